/*
 * Defines the TRACE symbol for this file, so calls to methods marked Conditional("TRACE") are
 * compiled in. The class does all its work while it is being constructed. It keeps a data-access
 * client and a tag name. It then checks four alarm limits (Hi, HiHi, Lo, LoLo) against a stored
 * "Old" copy of each. When a pair differs, it sends an alarm-service event and copies the current
 * limit into the Old attribute, so the same change is reported only once. Every property reads or
 * writes one tag attribute through the client each time it is accessed, and nothing is cached in
 * the object. Exceptions raised during the checks are logged as warnings, and construction still
 * finishes.
 */
#define TRACE
using System;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;
using Krug.Tools;
using Krug.Tools.Logging;

namespace Krug5af0fffe28a5408ab6026d54c420d0b8
{
/// <summary>
/// Deriving from MarshalByRefObject lets callers in another application domain use an instance
/// through a proxy instead of a serialized copy.
/// </summary>
public sealed class _KrugScriptLoader : MarshalByRefObject
{
	/// <summary>
	/// Every property below goes through this client, so it must be set before any property is
	/// read.
	/// </summary>
	private ITaggedObjectDataAccess _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6;
	/// <summary>
	/// Passed as the first argument to every GetValue and SetValue call, so all attributes are read
	/// from this one tag.
	/// </summary>
	private string _TagNameD06A1BB0D3EA4ec0BB071203B30277A6;
	private string _AttributeNameD06A1BB0D3EA4ec0BB071203B30277A6;
	private string _ProjectNameD06A1BB0D3EA4ec0BB071203B30277A6;
	private string _ObjectNameD06A1BB0D3EA4ec0BB071203B30277A6;
	/// <summary>
	/// These AttributeValue objects come from the constructor arguments. They are separate from the
	/// float OldValue property at the end of the class, which reads the tag's "OldValue" attribute
	/// instead.
	/// </summary>
	private AttributeValue _OldValueD06A1BB0D3EA4ec0BB071203B30277A6;
	private AttributeValue _NewValueD06A1BB0D3EA4ec0BB071203B30277A6;

	/// <summary>
	/// Creating an instance runs the limit checks right away. Each construction can therefore send
	/// up to four events and write up to four attributes before the constructor returns.
	/// </summary>
	public _KrugScriptLoader(ITaggedObjectDataAccess dataAccess, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue)
	{
		_DataAccessD06A1BB0D3EA4ec0BB071203B30277A6 =  dataAccess;
		_TagNameD06A1BB0D3EA4ec0BB071203B30277A6 =  TagName;
		_AttributeNameD06A1BB0D3EA4ec0BB071203B30277A6 =  AttributeName;
		_ProjectNameD06A1BB0D3EA4ec0BB071203B30277A6 =  ProjectName;
		_ObjectNameD06A1BB0D3EA4ec0BB071203B30277A6 =  ObjectName;
		_OldValueD06A1BB0D3EA4ec0BB071203B30277A6 =  OldValue;
		_NewValueD06A1BB0D3EA4ec0BB071203B30277A6 =  NewValue;
		// This call must stay after the field assignments. The properties used by _Run read
		// _DataAccess and _TagName from the fields and would fail on null if those were not yet
		// set.
		_Run(dataAccess,TagName,AttributeName,ProjectName,ObjectName,OldValue,NewValue);
	}

	/// <summary>
	/// Client is the same object as the stored data-access field. SendEvent is given the parameter,
	/// while the property reads use the field.
	/// </summary>
	private void _Run(ITaggedObjectDataAccess Client, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue)
	{
		try
		{
			// The values are compared with exact float inequality, so any change at all triggers
			// an event. A NaN limit never equals its stored copy, so it would trigger an event on
			// every run.
			if ((_95Hi_32Limit != _95OldHi_32Limit))
			{
				// Event code 10 is sent with Name as the source and the arguments {Tag, old limit,
				// new limit}. Each property access is a fresh read, so the values in the event are
				// read again rather than reused from the comparison. For example, if the Hi limit
				// goes from 80 to 90, the event carries {Tag, 80, 90}.
				AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 10, new object[] {Tag,_95OldHi_32Limit,_95Hi_32Limit});
				// The stored copy is updated only after the event is sent. Continuing the example,
				// #OldHi Limit becomes 90, and the next run sees equal values and sends nothing.
				// If SendEvent throws, this line is skipped, so the same change is sent again on a
				// later run.
				_95OldHi_32Limit = _95Hi_32Limit;
			}
			if ((_95HiHi_32Limit != _95OldHiHi_32Limit))
			{
				// Same pattern as the Hi check, using event code 11 for the HiHi limit.
				AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 11, new object[] {Tag,_95OldHiHi_32Limit,_95HiHi_32Limit});
				_95OldHiHi_32Limit = _95HiHi_32Limit;
			}
			if ((_95Lo_32Limit != _95OldLo_32Limit))
			{
				// Same pattern, using event code 12 for the Lo limit.
				AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 12, new object[] {Tag,_95OldLo_32Limit,_95Lo_32Limit});
				_95OldLo_32Limit = _95Lo_32Limit;
			}
			if ((_95LoLo_32Limit != _95OldLoLo_32Limit))
			{
				// Same pattern, using event code 13 for the LoLo limit.
				AlarmServiceHelper.SendEvent(Client, Name, string.Empty, 13, new object[] {Tag,_95OldLoLo_32Limit,_95LoLo_32Limit});
				_95OldLoLo_32Limit = _95LoLo_32Limit;
			}
		}
		catch (Exception ex)
		{
			// A single catch covers all four checks. An exception in one check skips the checks
			// after it, it is logged at Warning level, and it is not rethrown, so the constructor
			// still returns normally.
			Log.System.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
		}
	}

	#region Attributes access methods
	/// <summary>
	/// Each property works the same way. The getter calls GetValue with the tag name and a fixed
	/// attribute name and converts the result with the matching As accessor. The setter wraps the
	/// value in a new AttributeValue and calls SetValue. Each access is a separate call on the
	/// client.
	/// </summary>
	public DateTime Time
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Time").AsDateTime;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Time", new AttributeValue(value));
	}

	public string Quality
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Quality").AsString;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Quality", new AttributeValue(value));
	}

	public int QualityN
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"QualityN").AsInt32;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"QualityN", new AttributeValue(value));
	}

	public int Error
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Error").AsInt32;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Error", new AttributeValue(value));
	}

	public int WriteError
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"WriteError").AsInt32;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"WriteError", new AttributeValue(value));
	}

	public bool StopOpros
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"StopOpros").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"StopOpros", new AttributeValue(value));
	}

	public string Name
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Name").AsString;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Name", new AttributeValue(value));
	}

	public float Value
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Value").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Value", new AttributeValue(value));
	}

	/// <summary>
	/// In the property names, _95 stands where the attribute name has '#' and _32 where it has a
	/// space. For example, _95Low_32EU maps to "#Low EU".
	/// </summary>
	public float _95Low_32EU
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Low EU").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Low EU", new AttributeValue(value));
	}

	public float _95High_32EU
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#High EU").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#High EU", new AttributeValue(value));
	}

	public string _95Description
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Description").AsString;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Description", new AttributeValue(value));
	}

	public bool Alarm_32Inh
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Alarm Inh").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Alarm Inh", new AttributeValue(value));
	}

	/// <summary>
	/// The four current limits are read-only here. _Run only compares them and never writes them.
	/// </summary>
	public float _95LoLo_32Limit => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#LoLo Limit").AsSingle;

	public float _95Lo_32Limit => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Lo Limit").AsSingle;

	public float _95Hi_32Limit => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#Hi Limit").AsSingle;

	public float _95HiHi_32Limit => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#HiHi Limit").AsSingle;

	public string Tag
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Tag").AsString;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Tag", new AttributeValue(value));
	}

	/// <summary>
	/// The attribute value is converted with AsByte, so the property's type must match that
	/// accessor.
	/// </summary>
	public byte Status_32Color
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Status Color").AsByte;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Status Color", new AttributeValue(value));
	}

	public bool Valid_32Alm_32New
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Valid Alm New").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Valid Alm New", new AttributeValue(value));
	}

	public bool Valid_32Alm
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Valid Alm").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Valid Alm", new AttributeValue(value));
	}

	public bool On_32Almh_32New
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almh New").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almh New", new AttributeValue(value));
	}

	public bool On_32Almh
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almh").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almh", new AttributeValue(value));
	}

	public bool On_32Alml_32New
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Alml New").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Alml New", new AttributeValue(value));
	}

	public bool On_32Alml
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Alml").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Alml", new AttributeValue(value));
	}

	public bool On_32Almhh_32New
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almhh New").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almhh New", new AttributeValue(value));
	}

	public bool On_32Almhh
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almhh").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almhh", new AttributeValue(value));
	}

	public bool On_32Almll_32New
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almll New").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almll New", new AttributeValue(value));
	}

	public bool On_32Almll
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almll").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"On Almll", new AttributeValue(value));
	}

	public string UnitMeasure
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"UnitMeasure").AsString;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"UnitMeasure", new AttributeValue(value));
	}

	public bool Receipting
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Receipting").AsBoolean;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"Receipting", new AttributeValue(value));
	}

	/// <summary>
	/// Stores the last Hi limit that was reported. Within this class, only _Run writes it, and only
	/// right after sending the change event.
	/// </summary>
	public float _95OldHi_32Limit
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldHi Limit").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldHi Limit", new AttributeValue(value));
	}

	/// <summary>
	/// Stores the last reported Lo limit, updated together with event code 12.
	/// </summary>
	public float _95OldLo_32Limit
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldLo Limit").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldLo Limit", new AttributeValue(value));
	}

	/// <summary>
	/// Stores the last reported LoLo limit, updated together with event code 13.
	/// </summary>
	public float _95OldLoLo_32Limit
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldLoLo Limit").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldLoLo Limit", new AttributeValue(value));
	}

	/// <summary>
	/// Stores the last reported HiHi limit, updated together with event code 11.
	/// </summary>
	public float _95OldHiHi_32Limit
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldHiHi Limit").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"#OldHiHi Limit", new AttributeValue(value));
	}

	/// <summary>
	/// Reads and writes the tag's "OldValue" attribute as a float. It is separate from the OldValue
	/// constructor argument kept in _OldValue.
	/// </summary>
	public float OldValue
	{
		get => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.GetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"OldValue").AsSingle;
		set => _DataAccessD06A1BB0D3EA4ec0BB071203B30277A6.SetValue(_TagNameD06A1BB0D3EA4ec0BB071203B30277A6, @"OldValue", new AttributeValue(value));
	}
	#endregion Attributes access methods
} // end class
}
