// Stands in for the Krug runtime's object model: tag access for handlers and the alarm service.
// Services with no result for the script write one line naming the call to Log.System.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using Krug.GraphicEngine;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;

namespace Krug.ObjectModel
{
  public interface ITaggedObject
  {
    PresentationCollection Presentations { get; }
  }

  /// <summary>An object of the project: its tags and its presentations (screens, reports).</summary>
  public class TaggedObject : ITaggedObject
  {
    readonly PresentationCollection presentations = new PresentationCollection();
    public PresentationCollection Presentations { get { return presentations; } }
  }

  /// <summary>An object's presentations by name; a report presentation is made on first use.</summary>
  public class PresentationCollection
  {
    readonly Dictionary<string, object> items = new Dictionary<string, object>();

    public object this[string name]
    {
      get
      {
        object item;
        if (!items.TryGetValue(name, out item)) items[name] = item = new Reports.ReportPresentation(name);
        return item;
      }
    }
  }

  /// <summary>The attributes of the tags a handler reads and writes; the runtime hands it in.</summary>
  public interface ITaggedObjectDataAccess
  {
    AttributeValue GetValue(string tagName, string attributeName);
    void SetValue(string tagName, string attributeName, AttributeValue value);
  }
}

namespace Krug.ObjectModel.ScriptHandlers
{
  using Krug.ObjectModel;

  /// <summary>A tag handler: the runtime calls Run when an attribute of its tag changes.</summary>
  public interface IHandlerScript
  {
    void Run(ITaggedObjectDataAccess dataAccess, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue);
  }
}

namespace Krug.ObjectModel.AlarmServiceInterfaces
{
  public static class AlarmServiceHelper
  {
    /// <summary>Sends an event to the alarm service (logged with its source, code and arguments).</summary>
    public static void SendEvent(object source, string name, string text, int code, params object[] args)
    {
      Log.System.TraceEvent(TraceEventType.Information, 0, "AlarmServiceHelper.SendEvent source={0} name={1} text={2} code={3} args=[{4}]",
        source == null ? "" : source.GetType().Name, name, text, code, string.Join(", ", (args ?? new object[0]).Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))));
    }
  }
}

namespace Krug.ObjectModel.ScriptManaging
{
  /// <summary>The client of an object-model script: the object that owns the script.</summary>
  public class ScriptDescriptor : IScriptModuleClient
  {
    public object OwnerObject = new TaggedObject();

    public object GetEventSourceInstance(string name) { return null; }
  }
}

namespace Krug.ObjectModel.ProjectManaging
{
  /// <summary>What a primitive or script belongs to: a presentation bound to its owner object.</summary>
  public interface IProjectItemBoundObject
  {
    object Owner { get; }
  }

  public class ProjectItemBoundObject : IProjectItemBoundObject
  {
    readonly object owner = new TaggedObject();
    public object Owner { get { return owner; } }
  }

  /// <summary>The project open in the runtime; the host sets its file name.</summary>
  public class Project
  {
    public static readonly Project Instance = new Project();
    public string FileName;
  }
}

namespace Krug.ObjectModel.Reports
{
  using Krug.Reporting.Core.Model;

  public interface IReportPresentation
  {
    ReportSnapshot QueryDataSnapshot(params ReportParameter[] parameters);
    void FolderPublish(ReportSnapshot snapshot);
  }

  /// <summary>The data of a report for its parameters.</summary>
  public class ReportSnapshot
  {
    public string Report;
    public ReportParameter[] Parameters;
  }

  /// <summary>A report of an object, the client of report scripts; publishing it is logged.</summary>
  public class ReportPresentation : IScriptModuleClient, IReportPresentation
  {
    public string Name;

    public ReportPresentation() { }
    public ReportPresentation(string name) { Name = name; }

    public object GetEventSourceInstance(string name) { return null; }

    public ReportSnapshot QueryDataSnapshot(params ReportParameter[] parameters)
    {
      return new ReportSnapshot { Report = Name, Parameters = parameters };
    }

    public void FolderPublish(ReportSnapshot snapshot)
    {
      Log.System.TraceEvent(TraceEventType.Information, 0, "ReportPresentation.FolderPublish report={0} parameters=[{1}]", snapshot.Report,
        string.Join(", ", snapshot.Parameters.Select(p => p.Name + ":" + p.Type.Name + "=" + Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture))));
    }
  }
}

namespace Krug.Reporting.Core.Model
{
  public class ReportParameter
  {
    public string Name;
    public Type Type;
    public object Value;
    public ReportParameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
  }
}

namespace Krug.ObjectModel.Binding
{
  /// <summary>Where a screen is; it keeps the base64 text the script passes (nothing deserializes it).</summary>
  [Serializable]
  public class PresentationLocator : Locator
  {
    public readonly string Base64;
    public PresentationLocator(string base64) { Base64 = base64; }
  }
}

namespace Krug.ObjectModel.AlarmService.GraphicalElement
{
  /// <summary>The runtime's event viewer on a screen.</summary>
  public class EventViewer : Primitive { }

  public static class AlgorithmEventsProtocol
  {
    /// <summary>Runs the runtime's events protocol for the viewer (logged).</summary>
    public static void FunctionExpression(IScriptModuleClient client, Guid id)
    {
      Log.System.TraceEvent(TraceEventType.Information, 0, "AlgorithmEventsProtocol.FunctionExpression client={0} id={1}", client.GetType().Name, id);
    }
  }
}

namespace Krug.SCADA.Core.Desktops
{
  using Krug.ObjectModel.Binding;

  public enum AlgorithmCrossingBehavior { ByLocator, SetOfParameters, Expression }

  public static class AlgorithmCrossing
  {
    public static PresentationLocator Base64StringToPresentationLocator(string base64) { return new PresentationLocator(base64); }

    /// <summary>Opens another screen (logged).</summary>
    public static void FunctionExpression(IScriptModuleClient client, AlgorithmCrossingBehavior behavior, Guid first, Guid second, Guid third, Locator locator, Point location, Size size)
    {
      PresentationLocator presentation = locator as PresentationLocator;
      Log.System.TraceEvent(TraceEventType.Information, 0, "AlgorithmCrossing.FunctionExpression client={0} behavior={1} ids={2},{3},{4} locator={5} location={6},{7} size={8}x{9}",
        client.GetType().Name, behavior, first, second, third, presentation == null ? "" : presentation.Base64, location.X, location.Y, size.Width, size.Height);
    }
  }
}

namespace Krug.Clients.OPCClient
{
  /// <summary>OPC DA quality: bits 7..6 are 00 bad, 01 uncertain, 11 good.</summary>
  public static class OPCQualityUtilities
  {
    public static bool IsBadQuality(int quality) { return (quality & 0xC0) == 0x00; }
    public static bool IsUncertainQuality(int quality) { return (quality & 0xC0) == 0x40; }
  }
}
