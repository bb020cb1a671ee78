// Stands in for the Krug runtime's object model: tag access for handlers and the alarm service.
// Services with no result for the script write one line naming the call to Log.System.
using System;
using System.Linq;
using Krug.Tools;
using Krug.Tools.Logging;

namespace Krug.ObjectModel
{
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
    public static void SendEvent(object source, string name, string text, int code, object[] args)
    {
      Log.System.TraceInformation("AlarmServiceHelper.SendEvent source={0} name={1} text={2} code={3} args=[{4}]",
        source == null ? "" : source.GetType().Name, name, text, code, string.Join(", ", (args ?? new object[0]).Select(a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))));
    }
  }
}
