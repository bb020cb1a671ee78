/*
 * Handles a script call on one tag. When the tag's Receipting attribute is true, it clears that
 * attribute and sets the matching New flag for each of five alarm attributes that is currently
 * true. The constructor stores the data access and tag name and then runs this logic at once, so
 * creating the object is the whole operation. Every property passes straight through to read or
 * write one named attribute of that tag, converting with the matching AttributeValue accessor.
 * Nothing is cached, so each read returns the value stored at that moment.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Krug;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.ObjectModel;

namespace Krugd6f8ec603f0b47a4a79c3ce91225e414
{
  public sealed class _KrugScriptLoader :
    MarshalByRefObject
  {
    /// <summary>
    /// Every property uses this field and the tag name field below to locate its attribute, so both
    /// must be set before any property is touched.
    /// </summary>
    private ITaggedObjectDataAccess _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6;
    /// <summary>
    /// All properties of one instance act on this single tag.
    /// </summary>
    private string _TagNameD06A1BB0D3EA4ec0BB071203B30277A6;
    private string _AttributeNameD06A1BB0D3EA4ec0BB071203B30277A6;
    private string _ProjectNameD06A1BB0D3EA4ec0BB071203B30277A6;
    private string _ObjectNameD06A1BB0D3EA4ec0BB071203B30277A6;
    private AttributeValue _OldValueD06A1BB0D3EA4ec0BB071203B30277A6;
    private AttributeValue _NewValueD06A1BB0D3EA4ec0BB071203B30277A6;
    /// <summary>
    /// All fields are assigned first and _Run is called only after that, because _Run works through
    /// the properties, which read the data access and tag name fields. Calling it earlier would
    /// make the first property access fail, and the failure would only be logged. Anything thrown
    /// inside _Run is caught there, so construction itself completes.
    /// </summary>
    public _KrugScriptLoader(ITaggedObjectDataAccess dataAccess, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue)
    {
      _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6 = dataAccess;
      _TagNameD06A1BB0D3EA4ec0BB071203B30277A6 = TagName;
      _AttributeNameD06A1BB0D3EA4ec0BB071203B30277A6 = AttributeName;
      _ProjectNameD06A1BB0D3EA4ec0BB071203B30277A6 = ProjectName;
      _ObjectNameD06A1BB0D3EA4ec0BB071203B30277A6 = ObjectName;
      _OldValueD06A1BB0D3EA4ec0BB071203B30277A6 = OldValue;
      _NewValueD06A1BB0D3EA4ec0BB071203B30277A6 = NewValue;
      // _Run reads and writes the tag through the properties and their fields, not through these
      // parameters, so changing only the arguments passed here would not change what it touches.
      _Run(dataAccess, TagName, AttributeName, ProjectName, ObjectName, OldValue, NewValue);
    }
    /// <summary>
    /// Each condition is a fresh GetValue call and each assignment a SetValue call, so one run
    /// makes up to six reads and six writes. Example: Receipting, On Alml and Valid Alm are true
    /// and the others false, so Receipting is written false, On Alml New and Valid Alm New are
    /// written true, and the other three New flags keep their values.
    /// </summary>
    private void _Run(ITaggedObjectDataAccess Client, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue)
    {
      try
      {
        // When Receipting reads false, nothing is written at all.
        if (Receipting)
        {
          // Receipting is cleared before any New flag is set. If a later read or write throws, the
          // tag ends with Receipting false and only the flags handled before the failure raised,
          // and the rest are not retried until Receipting is set true again.
          Receipting = false;
          // New flags are only ever set to true here and never cleared, so a New flag whose alarm
          // is off keeps whatever value it already had.
          if (On_32Almll)
          {
            On_32Almll_32New = true;
          }
          if (On_32Alml)
          {
            On_32Alml_32New = true;
          }
          if (On_32Almhh)
          {
            On_32Almhh_32New = true;
          }
          if (On_32Almh)
          {
            On_32Almh_32New = true;
          }
          // Valid Alm is handled the same way as the four limit alarms, as the fifth and last
          // check.
          if (Valid_32Alm)
          {
            Valid_32Alm_32New = true;
          }
        }
      }
      catch (System.Exception E) 
      {
        // Any exception is logged at warning level with event id 0 and swallowed, so the call
        // never fails to its caller, and writes already made stay in place.
        Log.System.TraceData(TraceEventType.Warning, 0, E);
      }
    }
    /// <summary>
    /// Read through AsDateTime and written by wrapping the value in a new AttributeValue. Every
    /// other property follows the same get and set pattern, each with its own attribute name and
    /// converter.
    /// </summary>
    public DateTime Time
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Time").AsDateTime;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Time", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Quality is held as text here and as an integer in QualityN. They are separate attributes,
    /// and setting one does not change the other in this code.
    /// </summary>
    public string Quality
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Quality").AsString;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Quality", new AttributeValue(value));
      }
    }
    public int QualityN
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "QualityN").AsInt32;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "QualityN", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Integer attribute read with AsInt32 and written as an int.
    /// </summary>
    public int Error
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Error").AsInt32;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Error", new AttributeValue(value));
      }
    }
    public int WriteError
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "WriteError").AsInt32;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "WriteError", new AttributeValue(value));
      }
    }
    public bool StopOpros
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "StopOpros").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "StopOpros", new AttributeValue(value));
      }
    }
    public string Name
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Name").AsString;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Name", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Value and the limit properties below all convert through AsSingle, so their values travel as
    /// float.
    /// </summary>
    public float Value
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Value").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Value", new AttributeValue(value));
      }
    }
    /// <summary>
    /// The property name differs from the attribute key it addresses. Renaming the property leaves
    /// the stored attribute alone, while changing the string points it at a different attribute.
    /// </summary>
    public float _95Low_32EU
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Low EU").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Low EU", new AttributeValue(value));
      }
    }
    public float _95High_32EU
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#High EU").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#High EU", new AttributeValue(value));
      }
    }
    public string _95Description
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Description").AsString;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Description", new AttributeValue(value));
      }
    }
    public bool Alarm_32Inh
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Alarm Inh").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Alarm Inh", new AttributeValue(value));
      }
    }
    /// <summary>
    /// These four limits pair in name with the four #Old limit attributes further down. This class
    /// reads and writes each one independently and never copies between them.
    /// </summary>
    public float _95LoLo_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#LoLo Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#LoLo Limit", new AttributeValue(value));
      }
    }
    public float _95Lo_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Lo Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Lo Limit", new AttributeValue(value));
      }
    }
    public float _95Hi_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Hi Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#Hi Limit", new AttributeValue(value));
      }
    }
    public float _95HiHi_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#HiHi Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#HiHi Limit", new AttributeValue(value));
      }
    }
    public string Tag
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Tag").AsString;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Tag", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Read with AsByte, so values are limited to 0 to 255, and the setter wraps a byte.
    /// </summary>
    public byte Status_32Color
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Status Color").AsByte;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Status Color", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Each alarm has a state attribute and a New attribute. _Run reads only the state and writes
    /// only the New one.
    /// </summary>
    public bool Valid_32Alm_32New
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Valid Alm New").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Valid Alm New", new AttributeValue(value));
      }
    }
    public bool Valid_32Alm
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Valid Alm").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Valid Alm", new AttributeValue(value));
      }
    }
    public bool On_32Almh_32New
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almh New").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almh New", new AttributeValue(value));
      }
    }
    public bool On_32Almh
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almh").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almh", new AttributeValue(value));
      }
    }
    public bool On_32Alml_32New
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Alml New").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Alml New", new AttributeValue(value));
      }
    }
    public bool On_32Alml
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Alml").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Alml", new AttributeValue(value));
      }
    }
    public bool On_32Almhh_32New
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almhh New").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almhh New", new AttributeValue(value));
      }
    }
    public bool On_32Almhh
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almhh").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almhh", new AttributeValue(value));
      }
    }
    public bool On_32Almll_32New
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almll New").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almll New", new AttributeValue(value));
      }
    }
    public bool On_32Almll
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almll").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "On Almll", new AttributeValue(value));
      }
    }
    public string UnitMeasure
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "UnitMeasure").AsString;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "UnitMeasure", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Trigger for _Run: a true value starts the processing, and _Run writes it back to false.
    /// </summary>
    public bool Receipting
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Receipting").AsBoolean;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Receipting", new AttributeValue(value));
      }
    }
    public float _95OldHi_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldHi Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldHi Limit", new AttributeValue(value));
      }
    }
    public float _95OldLo_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldLo Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldLo Limit", new AttributeValue(value));
      }
    }
    public float _95OldLoLo_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldLoLo Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldLoLo Limit", new AttributeValue(value));
      }
    }
    public float _95OldHiHi_32Limit
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldHiHi Limit").AsSingle;
      }
      set
      {
        _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "#OldHiHi Limit", new AttributeValue(value));
      }
    }
    /// <summary>
    /// Getter only, so this class can read Receipting_Start but cannot write it. It is a separate
    /// attribute from Receipting, which is the one _Run checks.
    /// </summary>
    public bool Receipting_Start
    {
      get
      {
        return _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, "Receipting_Start").AsBoolean;
      }
    }
  }
}
