// Stands in for the Krug runtime: loads a part's scripts through its registry and runs them as the
// runtime does (client, event sources, bound values, load, clicks, redraws, stop; tag handlers).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Algorithms.Reactions;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptHandlers;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Arguments;

namespace KrugHost
{
  /// <summary>Collects the lines written to the runtime's log.</summary>
  public sealed class LogRecorder : TraceListener
  {
    public readonly List<string> Lines = new List<string>();
    string pending = "";

    public LogRecorder() { Log.System.Listeners.Add(this); }

    public override void Write(string message) { lock (Lines) pending += message; }

    public override void WriteLine(string message)
    {
      lock (Lines) { Lines.Add(pending + message); pending = ""; }
    }

    public string Text { get { lock (Lines) return string.Join(Environment.NewLine, Lines); } }

    protected override void Dispose(bool disposing) { Log.System.Listeners.Remove(this); base.Dispose(disposing); }
  }

  /// <summary>A part's registry, as the runtime finds it.</summary>
  public static class Registry
  {
    public static Dictionary<string, CreateAction<object>> Of(string part)
    {
      foreach (Type type in Assembly.Load(part).GetTypes())
      {
        FieldInfo field = type.GetField("ModuleFactories", BindingFlags.Public | BindingFlags.Static);
        if (field != null) return (Dictionary<string, CreateAction<object>>)field.GetValue(null);
      }
      throw new ArgumentException("no ScriptAssembly.ModuleFactories in " + part);
    }
  }

  /// <summary>One screen or object-model script, loaded against its client and event sources.</summary>
  public sealed class ScriptRun
  {
    const BindingFlags Instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public readonly string Key;
    public readonly IStandartScript Script;
    public readonly IScriptModuleClient Client;
    public readonly ArgumentEngineWithBoundValues Arguments = new ArgumentEngineWithBoundValues();
    public readonly List<Reaction> Reactions = new List<Reaction>();
    public readonly List<Transformation> Transformations = new List<Transformation>();

    public ScriptRun(string key, object script)
    {
      Key = key;
      Script = (IStandartScript)script;
      FieldInfo clientField = script.GetType().GetField("Client", Instance);
      Client = (IScriptModuleClient)Activator.CreateInstance(clientField == null ? typeof(Primitive) : clientField.FieldType);
      foreach (FieldInfo field in script.GetType().GetFields(Instance))
      {
        object source = null;
        if (typeof(Reaction).IsAssignableFrom(field.FieldType)) Reactions.Add((Reaction)(source = new Reaction()));
        if (typeof(Transformation).IsAssignableFrom(field.FieldType)) Transformations.Add((Transformation)(source = new Transformation()));
        if (source != null) ((Primitive)Client).EventSources[field.Name] = source;
      }
    }

    public static ScriptRun Load(string part, string key)
    {
      ScriptRun run = new ScriptRun(key, Registry.Of(part)[key]());
      run.Script._KrugScriptLoad(new ScriptModule(run.Client, run.Arguments));
      return run;
    }

    public void Click() { foreach (Reaction reaction in Reactions) reaction.Raise(); }

    public void Redraw() { foreach (Transformation transformation in Transformations) transformation.Raise(); }

    public void Stop() { Script._Stop(); }

    /// <summary>Sets the bound value Name: through its property, or the BoundValue behind a read-only one.</summary>
    public void Set(string name, string text)
    {
      PropertyInfo property = Script.GetType().GetProperty(name);
      object value = Parse(text, property.PropertyType);
      if (property.CanWrite) property.SetValue(Script, value, null);
      else ((BoundValue)Script.GetType().GetField("_" + name, Instance).GetValue(Script)).SetValue(new AttributeValue(value));
    }

    public object Get(string name) { return Script.GetType().GetProperty(name).GetValue(Script, null); }

    public static object Parse(string text, Type type)
    {
      if (type == typeof(string)) return text;
      if (type == typeof(DateTime)) return DateTime.Parse(text, CultureInfo.InvariantCulture);
      if (type == typeof(object)) return Guess(text);
      return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>A value typed from its text: bool, int, double, else string.</summary>
    public static object Guess(string text)
    {
      bool flag; int number; double real;
      if (bool.TryParse(text, out flag)) return flag;
      if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number)) return number;
      if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) return real;
      return text;
    }

    /// <summary>The client's state and the script's properties, a line each.</summary>
    public IEnumerable<string> Describe()
    {
      foreach (FieldInfo field in Client.GetType().GetFields().Where(f => f.Name != "EventSources"))
        yield return "client." + field.Name + " = " + Show(field.GetValue(Client));
      foreach (PropertyInfo property in Script.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
      {
        object value;
        try { value = property.GetValue(Script, null); }
        catch (TargetInvocationException e) { value = e.InnerException.Message; }
        yield return property.Name + " = " + Show(value);
      }
    }

    public static string Show(object value)
    {
      return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
  }

  /// <summary>A tag's attributes, held in memory, as the runtime hands them to a tag handler.</summary>
  public sealed class TagRun : ITaggedObjectDataAccess
  {
    public readonly SortedDictionary<string, AttributeValue> Attributes = new SortedDictionary<string, AttributeValue>();
    public string TagName = "Tag";

    public AttributeValue GetValue(string tagName, string attributeName)
    {
      AttributeValue value;
      return Attributes.TryGetValue(attributeName, out value) ? value : new AttributeValue();
    }

    public void SetValue(string tagName, string attributeName, AttributeValue value) { Attributes[attributeName] = value; }

    /// <summary>Changes one attribute and calls the handler's Run for that change.</summary>
    public void Change(string part, string key, string attributeName, object newValue)
    {
      AttributeValue oldValue = GetValue(TagName, attributeName), value = new AttributeValue(newValue);
      SetValue(TagName, attributeName, value);
      ((IHandlerScript)Registry.Of(part)[key]()).Run(this, TagName, attributeName, "Project", TagName, oldValue, value);
    }
  }
}
