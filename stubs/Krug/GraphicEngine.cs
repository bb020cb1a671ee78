// Stands in for the Krug runtime's graphic engine: the primitives keep the state that scripts
// set, event sources are raised by the host, and the transform algorithms compute from their inputs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Krug.Tools;
using Krug.Tools.Binding;
using Krug.Tools.Colors;
using Krug.Tools.Logging;
using Krug.Tools.Scripting;

namespace Krug.Tools.Colors
{
  /// <summary>A fill brush: a solid colour.</summary>
  [Serializable]
  public class BrushX
  {
    public Color Color;
    public BrushX(Color color) { Color = color; }
    public override string ToString() { return "BrushX(" + Color.Name + ")"; }
  }
}

namespace Krug.GraphicEngine
{
  public enum VisibilityX { Invisible = 0, Visible = 1 }

  public enum Visibility { Hidden = 0, Visible = 1 }

  /// <summary>A redraw of one property; the host raises it.</summary>
  public class Transformation
  {
    public event EventHandler OnTransformation;
    public void Raise() { if (OnTransformation != null) OnTransformation(this, EventArgs.Empty); }
  }

  /// <summary>A primitive of a screen: the script's client and the owner of its event sources.</summary>
  public class Primitive : IScriptModuleClient
  {
    /// <summary>Event sources by the names scripts ask for; the host fills them before load.</summary>
    public readonly Dictionary<string, object> EventSources = new Dictionary<string, object>();
    public VisibilityX Visibility = VisibilityX.Visible;
    public object OwnerObject = new Krug.ObjectModel.ProjectManaging.ProjectItemBoundObject();

    public object GetEventSourceInstance(string name)
    {
      object source;
      if (name == "_primitive") return this;
      EventSources.TryGetValue(name, out source);
      return source;
    }
  }

  public class Figure : Primitive
  {
    public Color LineColor = Color.Black;
  }

  public class ClosedFigure : Figure
  {
    public BrushX FillBrush = new BrushX(Color.White);
  }

  public class Group : Primitive { }

  public class Mnemoscheme : Group { }
}

namespace Krug.GraphicEngine.Primitives
{
  public class Rectangle : ClosedFigure { }
  public class RoundRect : ClosedFigure { }
  public class Ellipse : ClosedFigure { }
  public class Polygon : ClosedFigure { }
  public class VolumeRectangle : ClosedFigure
  {
    public bool IsInversion;
  }
  public class Polyline : Figure { }
  public class StrightLine : Figure { }
  public class Image : Primitive { }

  public class RtfText : Rectangle
  {
    public string Text = "";
    public Color TextColor = Color.Black;
  }
}

namespace Krug.GraphicEngine.Algorithms.Reactions
{
  /// <summary>A click on a primitive; the host raises it.</summary>
  public class Reaction
  {
    public event EventHandler ReactionStart;
    public void Raise() { if (ReactionStart != null) ReactionStart(this, EventArgs.Empty); }
  }
}

namespace Krug.GraphicEngine.Algorithms
{
  public class InOutValuePair
  {
    public AttributeValue In, Out;
    public InOutValuePair(AttributeValue input, AttributeValue output) { In = input; Out = output; }
  }

  public class InOutValuePairCollection : List<InOutValuePair> { }

  /// <summary>The runtime's transform: with a table, the output of the pair whose input equals the
  /// bound value, else the current value; without a table, the bound value converted.</summary>
  public static class AlgorithmBasicTransform
  {
    public static T Apply<T>(T current, object value, InOutValuePairCollection table)
    {
      AttributeValue input = value is BoundValue ? ((BoundValue)value).GetValue()
        : value as AttributeValue ?? new AttributeValue(value);
      if (table == null || table.Count == 0) return input.To<T>();
      foreach (InOutValuePair pair in table)
        if (pair.In.ValueEquals(input)) return pair.Out.To<T>();
      return current;
    }
  }

  public static class AlgorithmBasicTransformVisibilityX
  {
    public static VisibilityX FunctionExpression(VisibilityX current, object value, InOutValuePairCollection table, IScriptModuleClient client, Guid id)
    {
      return AlgorithmBasicTransform.Apply(current, value, table);
    }
  }

  public static class AlgorithmBasicTransformString
  {
    public static string FunctionExpressionDiscret(string current, object value, InOutValuePairCollection table, IScriptModuleClient client, Guid id)
    {
      return AlgorithmBasicTransform.Apply(current, value, table);
    }
  }

  public static class AlgorithmBasicTransformColor
  {
    public static Color FunctionExpressionDiscret(Color current, object value, InOutValuePairCollection table, IScriptModuleClient client, Guid id)
    {
      return AlgorithmBasicTransform.Apply(current, value, table);
    }
  }

  public static class AlgorithmBasicTransformBrushX
  {
    public static BrushX FunctionExpressionDiscret(BrushX current, object value, InOutValuePairCollection table, IScriptModuleClient client, Guid id)
    {
      return AlgorithmBasicTransform.Apply(current, value, table);
    }
  }

  public static class AlgorithmBasicTransformBool
  {
    public static bool FunctionExpression(bool current, object value, InOutValuePairCollection table, IScriptModuleClient client, Guid id)
    {
      return AlgorithmBasicTransform.Apply(current, value, table);
    }
  }

  public static class AlgorithmInputField
  {
    public static class InputField
    {
      /// <summary>Opens the runtime's value-entry field over the primitive (logged).</summary>
      public static void FunctionExpressionDiscret2(IScriptModuleClient client, Guid id)
      {
        Log.System.TraceEvent(TraceEventType.Information, 0, "InputField.FunctionExpressionDiscret2 client={0} id={1}", client.GetType().Name, id);
      }
    }
  }
}

namespace Krug.ObjectModel.HistoricalService.Primitives.PrimitiveTrend
{
  public class Trend : Krug.GraphicEngine.Primitive { }
}
