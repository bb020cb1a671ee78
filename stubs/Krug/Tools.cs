// Stands in for the Krug runtime (it is the host and can't be had here): values, binding,
// script modules and the log, as the scripts call them. Not part of the product.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Krug.Tools
{
  public delegate T CreateAction<T>();

  /// <summary>A typed attribute value; the As* members convert to what the caller asks.</summary>
  [Serializable]
  public class AttributeValue
  {
    /// <summary>The runtime's type codes, with every spelling the scripts use as aliases.</summary>
    public enum TypeCode
    {
      Object = 0, Boolean = 1, Byte = 2, Int32 = 3, Int64 = 4, Single = 5, Double = 6, String = 7,
      DateTime = 8, DBNull = 9, Enum = 10, Visibility = 11,
      Bool = Boolean, UInt8 = Byte, Float = Single, Discrete = Boolean,
      AsObject = Object, AsBoolean = Boolean, AsInt32 = Int32,
      ObjectTypeCode = Object, BoolTypeCode = Boolean, IntTypeCode = Int32, SingleTypeCode = Single,
      SysObject = Object, AnyLookupItem = Object, DiscreteAssemblyDataObjectsAttribute = Boolean
    }

    public object Value;

    public AttributeValue() { }
    public AttributeValue(TypeCode type) { }
    public AttributeValue(object value) { Value = value; }

    internal T To<T>() { return (T)To(typeof(T)); }

    object To(Type type)
    {
      object value = Value is Enum ? System.Convert.ToInt32(Value) : Value;
      if (value == null || value is DBNull) return type.IsValueType ? Activator.CreateInstance(type) : type == typeof(string) ? "" : null;
      if (type.IsInstanceOfType(value)) return value;
      if (type == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
      if (type.IsEnum) return Enum.ToObject(type, (int)To(typeof(int)));
      if (type == typeof(System.Drawing.Color))
        return value is Colors.BrushX ? ((Colors.BrushX)value).Color
          : value is string ? System.Drawing.ColorTranslator.FromHtml((string)value) : System.Drawing.Color.FromArgb((int)To(typeof(int)));
      if (type == typeof(Colors.BrushX)) return new Colors.BrushX((System.Drawing.Color)To(typeof(System.Drawing.Color)));
      if (value is string && type != typeof(DateTime))
        value = type == typeof(bool) ? (object)bool.Parse((string)value) : double.Parse((string)value, CultureInfo.InvariantCulture);
      return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }

    public bool AsBoolean { get { return To<bool>(); } set { Value = value; } }
    public byte AsByte { get { return To<byte>(); } set { Value = value; } }
    public int AsInt32 { get { return To<int>(); } set { Value = value; } }
    public long AsInt64 { get { return To<long>(); } set { Value = value; } }
    public float AsSingle { get { return To<float>(); } set { Value = value; } }
    public double AsDouble { get { return To<double>(); } set { Value = value; } }
    public string AsString { get { return To<string>(); } set { Value = value; } }
    public DateTime AsDateTime { get { return To<DateTime>(); } set { Value = value; } }
    public object AsObject { get { return Value; } set { Value = value; } }

    /// <summary>Equal values: false/true and 0/1 compare equal, numbers by value, the rest by text.</summary>
    public bool ValueEquals(AttributeValue other)
    {
      object a = Value, b = other == null ? null : other.Value;
      if (a == null || b == null) return a == b;
      if (IsNumber(a) && IsNumber(b)) return System.Convert.ToDouble(a) == System.Convert.ToDouble(b);
      return Equals(a, b) || System.Convert.ToString(a, CultureInfo.InvariantCulture) == System.Convert.ToString(b, CultureInfo.InvariantCulture);
    }

    static bool IsNumber(object v)
    {
      return v is bool || v is Enum || (System.Convert.GetTypeCode(v) >= System.TypeCode.SByte && System.Convert.GetTypeCode(v) <= System.TypeCode.Decimal);
    }

    public override string ToString() { return AsString; }
  }

  /// <summary>Expands the runtime's path macros; the host sets the shared project items folder.</summary>
  public static class PathMacroses
  {
    public static string SharedProjectItems = "";

    public static string ProcessPathMacroses(string path) { return path.Replace("%SharedProjectItems%", SharedProjectItems); }
  }
}

namespace Krug.Tools.Binding
{
  [Serializable]
  public class Locator { }

  public interface IValueChangedCallback
  {
    void OnAttributeChanged(BoundValue value);
  }

  /// <summary>A value bound to a script: it keeps its value and calls the advised scripts when it changes.</summary>
  public class BoundValue
  {
    readonly List<IValueChangedCallback> callbacks = new List<IValueChangedCallback>();
    AttributeValue value = new AttributeValue();

    public Guid Id;
    public BoundValue(Guid id) { Id = id; }

    public AttributeValue GetValue() { return value; }

    public void SetValue(AttributeValue newValue)
    {
      bool changed = !value.ValueEquals(newValue);
      value = newValue;
      if (changed)
        foreach (IValueChangedCallback callback in callbacks.ToArray()) callback.OnAttributeChanged(this);
    }

    public void Advise(IValueChangedCallback callback) { callbacks.Add(callback); }
    public void Unadvise(IValueChangedCallback callback) { callbacks.Remove(callback); }
  }
}

namespace Krug.Tools.Scripting
{
  using Krug.Tools.Scripting.Arguments;

  public interface IScriptModuleClient
  {
    object GetEventSourceInstance(string name);
  }

  public interface IStandartScript
  {
    void _KrugScriptLoad(ScriptModule module);
    void _Stop();
  }

  /// <summary>What the runtime hands a script at load: its client and its arguments.</summary>
  public class ScriptModule
  {
    public IScriptModuleClient Client;
    public ArgumentEngineWithBoundValues ArgumentEngine;

    public ScriptModule(IScriptModuleClient client, ArgumentEngineWithBoundValues argumentEngine)
    {
      Client = client;
      ArgumentEngine = argumentEngine;
    }
  }
}

namespace Krug.Tools.Scripting
{
  /// <summary>Only an alias target of the scripts.</summary>
  public static class ConvertUtility { }
}

namespace Krug.Tools.Scripting.Arguments
{
  using Krug.Tools.Binding;

  public class Argument
  {
    /// <summary>True: the scripts run at start.</summary>
    public bool IsStartScript = true;
  }

  /// <summary>The script's arguments: one bound value per argument id, made on first use.</summary>
  public class ArgumentEngineWithBoundValues
  {
    public Argument GetArgument(Guid id) { return new Argument(); }

    public readonly Dictionary<Guid, BoundValue> BoundValues = new Dictionary<Guid, BoundValue>();

    public BoundValue GetBoundValue(Guid id)
    {
      BoundValue value;
      if (!BoundValues.TryGetValue(id, out value)) BoundValues[id] = value = new BoundValue(id);
      return value;
    }
  }
}

namespace Krug.Tools.Scripting.EventsBasedScripting
{
  public class EventProxy
  {
    readonly EventHandler handler;
    public EventProxy(EventHandler handler) { this.handler = handler; }
    public void OnEvent(object sender, EventArgs e) { handler(sender, e); }
  }
}

namespace Krug.Tools.Logging
{
  public static class Log
  {
    /// <summary>The runtime's system log; the host prints it and tests listen to it.</summary>
    public static readonly global::System.Diagnostics.TraceSource System =
      new global::System.Diagnostics.TraceSource("Krug.System", global::System.Diagnostics.SourceLevels.All);
  }
}
