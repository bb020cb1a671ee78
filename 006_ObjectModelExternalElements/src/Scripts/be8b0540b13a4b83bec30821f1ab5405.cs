/*
 * Recomputes the text and visibility of an RtfText primitive each time one of its two named
 * transformations fires. _KrugScriptLoad keeps the module and client, fetches a numeric and a
 * Boolean argument binding by GUID, resolves the Transformation_Text and Transformation_Visibility
 * sources by name, and attaches to each through an EventProxy. The text handler hands the numeric
 * binding and an empty pair table to FunctionExpressionDiscret. The visibility handler hands the
 * Boolean binding and a two-entry table to FunctionExpression. Both write their result back to the
 * client, and _Stop reverses the load.
 */
#define TRACE
using System;
using System.Data;
using System.Diagnostics;
using Krug.Tools;
using Krug.Tools.Logging;
using Krug.Tools.Security;
using Krug.Tools.Collections;
using Krug.Tools.ExceptionManagement;
using Krug.Tools.Scripting;
using Krug.Tools.Scripting.Designer;
using Krug.Tools.Scripting.Arguments;
using Krug.Tools.Scripting.Attributes;
using Krug.Tools.Scripting.CodeSnippets;
using Krug.Tools.Scripting.EventsBasedScripting;
using Krug.Tools.Scripting.Binding;
using Krug.Tools.Scripting.MathFuncEvaluation;
using Krug.Tools.Attributes;
using Krug.Tools.Binding;
using Krug.Tools.CalcTag;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Core;
using Krug.GraphicEngine.Primitives;
using Krug.GraphicEngine.Primitives.User;
using Krug.GraphicEngine.Algorithms;
using Krug.ObjectModel;
using Krug.ObjectModel.Scripting;
using Krug.ObjectModel.Reports;
using Krug.ObjectModel.Alarms;
using Krug.ObjectModel.Filtering;
using Krug.ObjectModel.Trends;
using Krug.Reporting.Core.Data;
using Krug.Reporting;
using Krug.Reporting.Core;
using Krug.Reporting.Utils;
using Krug.Reporting.Elements;
using Krug.API.Core.ExcelAdxService;
using Krug.API.Core.RrdManagerService;
using Krug.ActiveXServer.CalculationTagClient;
using Krug.ActiveXServer.ViewData;
using Krug.ActiveXServer.ActiveXServerClient;
using Krug.ActiveXServer.ArchiveDataStorageClient;
using Krug.ActiveXServer.ArchiveDataStorage;
using Krug.ActiveXServer.SQLArchiveClient;
using Krug.ActiveXServer.TrendClient;
using Krug.ActiveXServer.TrendComparator;
using Krug.ActiveXServer.TrendSetterClient;
using Krug.ActiveXServer.TrendHistory;
using Krug.ActiveXServer.TrendHistory.TrendHistoryEvent;
using Krug.ActiveXServer.Tags;
using Krug.ActiveXServer.Filter;
using Krug.ActiveXServer.Filter.FilterEvent;
using Krug.ActiveXServer.Filter.FilterGetSetOperations;
using Krug.ActiveXServer.Filter.FilterGroupOperations;
using Krug.ActiveXServer.Filter.FilterIDOperations;
using Krug.ActiveXServer.Filter.FilterParameterOperations;
using Krug.ActiveXServer.Filter.FilterParameterAccess;
using Krug.ActiveXServer.Filter.FilterRRDparam;
using Krug.ActiveXServer.Filter.FilterRTStateOperations;
using Krug.ActiveXServer.Filter.FilterServerOperations;
using Krug.ActiveXServer.Filter.FilterUserOperations;
using Krug.ActiveXServer.AlarmsManager;
using Krug.ActiveXServer.AlarmsManager.Alarms;
using Krug.ActiveXServer.AlarmsManager.Kernel;
using Krug.ActiveXServer.AlarmsManager.Kernel.Client;
using Krug.ActiveXServer.AlarmsManager.Kernel.Server;
using Krug.ActiveXServer.AlarmsManager.Kernel.History;
using Krug.ActiveXServer.AlarmsManager.ActiveXServerClient;
using Krug.ActiveXServer.AlarmsManager.ActiveXServerClient.AlarmClientCollection;
using Krug.ActiveXServer.UsersManager;
using Krug.ActiveXServer.ConfigClient;
using Krug.ActiveXServer.VariantExchange;
using Krug.API.Core.Filter.FilterEvent;
using Krug.API.Core.Filter.FilterGetSetOperations;
using Krug.API.Core.Filter.FilterGroupOperations;
using Krug.API.Core.Filter.FilterIDOperations;
using Krug.API.Core.Filter.FilterParameterOperations;
using Krug.API.Core.Filter.FilterParameterAccess;
using Krug.API.Core.Filter.FilterRRDparam;
using Krug.API.Core.Filter.FilterRTStateOperations;
using Krug.API.Core.Filter.FilterServerOperations;
using Krug.API.Core.Filter.FilterUserOperations;
using Krug.API.Core.ActiveXServer;
using Krug.API.Core.AlarmsManager;
using Krug.API.Core.AlarmsManager.Alarms;
using Krug.API.Core.AlarmsManager.Kernel;
using Krug.API.Core.AlarmsManager.Kernel.Server;
using Krug.API.Core.AlarmsManager.Kernel.Client;
using Krug.API.Core.PPRA;
using Krug.API.Core.TrendHistory;
using Krug.API.Core.TrendHistory.TrendHistoryEvent;
using Krug.API.Core.Tags;
using Krug.API.Core.TagInformation;
using Krug.API.Core.TagProperties;
using Krug.API.Core.ViewState;
using Krug.API.Core.VariantExchange;
using Krug.API.Core.ArchiveDataStorage;
using Krug.API.Core.ArchiveOperations;
using Krug.API.Core.RevisionOperations;
using Krug.API.Core.SinhrOperations;
using Krug.API.Core.TransactionOperations;
using Krug.API.Core.TrendComparator;
using Krug.API.Core.SQLArchive;
using Krug.API.Core.SQLArchiveExeption;
using Krug.API.Core.TrendSetter;
using Krug.Tools.Logging.Event_Sinks;
using Krug.Tools.Logging.Event_Sinks.AdoNet_Database_Function_Event_Sink;

namespace Krug6f61360499874b1a85b2d026a9420797
{
/// <summary>
/// Deriving from MarshalByRefObject lets a host in another application domain call this loader by
/// reference.
/// </summary>
public sealed class _KrugScriptLoader:MarshalByRefObject, Krug.Tools.Scripting.IStandartScript
{
Krug.GraphicEngine.Primitives.RtfText Client;
Krug.Tools.Scripting.ScriptModule Module;
/// <summary>
/// Held so that _Stop detaches with the identical proxy instance. A delegate to OnEvent on some
/// other proxy would not be equal, and the handler would remain subscribed.
/// </summary>
Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationText_Proxy;
Krug.Tools.Scripting.EventsBasedScripting.EventProxy _OnOnTransformationVisibility_Proxy;
Krug.GraphicEngine.Primitives.RtfText _primitive;
Krug.GraphicEngine.Transformation Transformation_Text;
Krug.GraphicEngine.Transformation Transformation_Visibility;
Krug.Tools.Binding.BoundValue _Number2;
Krug.Tools.Binding.BoundValue _Value;
/// <summary>
/// Reads the binding as Single. With no binding it returns the value of a newly created
/// Single-typed AttributeValue, so access before _KrugScriptLoad does not throw.
/// </summary>
public Single Number2{
get{
if (_Number2 == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Single).AsSingle;
return _Number2.GetValue().AsSingle;
}
set{
// Assignments do nothing while _Number2 is null, such as before the load.
if (_Number2 != null)
_Number2.SetValue(new AttributeValue(value));
}
}
public Boolean Value{
get{
if (_Value == null) return new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Boolean).AsBoolean;
return _Value.GetValue().AsBoolean;
}
set{
if (_Value != null)
_Value.SetValue(new AttributeValue(value));
}
}
/// <summary>
/// The order is required: Module must be set before its argument engine is read, the proxies must
/// exist before they are attached, and both transformations must be fetched before subscribing. The
/// casts throw InvalidCastException when the client is not an RtfText or the engine is not an
/// ArgumentEngineWithBoundValues, ending the load before any handler is attached.
/// </summary>
public void _KrugScriptLoad(Krug.Tools.Scripting.ScriptModule module)
{
Module = module;
Client = (Krug.GraphicEngine.Primitives.RtfText)module.Client;
_Number2 = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"95f05148-2d54-4e33-9a2f-3f72d22e8d25"));
_Value = ((Krug.Tools.Scripting.Arguments.ArgumentEngineWithBoundValues)Module.ArgumentEngine).GetBoundValue(new Guid(@"12771c67-3a07-40b3-91ba-81b570b3c495"));
_OnOnTransformationText_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationText));
_OnOnTransformationVisibility_Proxy = new Krug.Tools.Scripting.EventsBasedScripting.EventProxy(new EventHandler(OnOnTransformationVisibility));
_primitive = (Krug.GraphicEngine.Primitives.RtfText)Module.Client.GetEventSourceInstance(@"_primitive");
// Should GetEventSourceInstance return null for either name, the subscriptions below throw
// NullReferenceException.
Transformation_Text = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance(@"Transformation_Text");
Transformation_Visibility = (Krug.GraphicEngine.Transformation)Module.Client.GetEventSourceInstance(@"Transformation_Visibility");
Transformation_Text.OnTransformation += _OnOnTransformationText_Proxy.OnEvent;
Transformation_Visibility.OnTransformation += _OnOnTransformationVisibility_Proxy.OnEvent;

_StartUserCode();
}
/// <summary>
/// Reverses _KrugScriptLoad: first the user stop hook, then the handlers are detached, then
/// references are dropped. Detaching has to happen before the proxies are nulled, because reading
/// OnEvent from a null proxy throws NullReferenceException. So a completed load is needed
/// beforehand.
/// </summary>
public void _Stop()
{
_StopUserCode();

Transformation_Text.OnTransformation -= _OnOnTransformationText_Proxy.OnEvent;
Transformation_Visibility.OnTransformation -= _OnOnTransformationVisibility_Proxy.OnEvent;

_OnOnTransformationText_Proxy = null;
_OnOnTransformationVisibility_Proxy = null;

Transformation_Text = null;
Transformation_Visibility = null;

_primitive = null;
}

/// <summary>
/// Recomputes Client.Text on each text transformation. FunctionExpressionDiscret receives the
/// current text, the _Number2 binding object, the pair table, the client and a fixed GUID, and its
/// string result replaces the text.
/// </summary>
void OnOnTransformationText(object sender,EventArgs e)
{


try {
if (true) {
Krug.GraphicEngine.Algorithms.InOutValuePairCollection pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
String value = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformString.FunctionExpressionDiscret( 
 Client.Text, 
 _Number2, 
 pairs,
 Client,
 new Guid(@"6e9e2943-6269-4a24-a4ef-f911e6838697"));

// A null result makes ToString throw NullReferenceException, which the catch below logs, leaving
// the previous text.
Client.Text = value.ToString();
}

}
catch(Exception ex)
{
// Logged as a Warning with event id 0 and not rethrown, so a failure never propagates to whoever
// raised OnTransformation.
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
}

}
/// <summary>
/// Recomputes Client.Visibility on each visibility transformation from the current visibility, the
/// _Value binding and a fixed two-entry table.
/// </summary>
void OnOnTransformationVisibility(object sender,EventArgs e)
{


try {
if (true) {
Krug.GraphicEngine.Algorithms.InOutValuePairCollection pairs = new Krug.GraphicEngine.Algorithms.InOutValuePairCollection();
// Inputs are stored with the Object type code and results as Int32. The table maps input 0 to
// result 0 and input 1 to result 1.
AttributeValue constantValue = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
constantValue.AsObject = 0;
AttributeValue constantResultValue = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
constantResultValue.AsInt32 = 0;
pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(constantValue, constantResultValue));
AttributeValue constantValue_2 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Object);
constantValue_2.AsObject = 1;
AttributeValue constantResultValue_2 = new AttributeValue(Krug.Tools.AttributeValue.TypeCode.Int32);
constantResultValue_2.AsInt32 = 1;
pairs.Add(new Krug.GraphicEngine.Algorithms.InOutValuePair(constantValue_2, constantResultValue_2));
Krug.GraphicEngine.VisibilityX value = Krug.GraphicEngine.Algorithms.AlgorithmBasicTransformVisibilityX.FunctionExpression( 
 Client.Visibility, 
_Value, 
 pairs,
 Client,
 new Guid(@"20d554f2-8971-4224-a786-4fb0c39b7138"));

Client.Visibility = value;
}

}
catch(Exception ex)
{
// Same warning-only handling as the text handler, so a failure keeps the previous visibility.
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
}

}
/// <summary>
/// Hook run at the end of _KrugScriptLoad. Its try block contains no statements, and anything put
/// there that throws is logged instead of failing the load.
/// </summary>
void _StartUserCode()
{
try {
}
catch(Exception ex) {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
}

}
/// <summary>
/// Runs first in _Stop while both handlers are still attached. Exceptions are logged as warnings,
/// so the detaching that follows still runs.
/// </summary>
void _StopUserCode()
{
try {
}
catch(Exception ex) {
Krug.Tools.Logging.Log.System.TraceData(System.Diagnostics.TraceEventType.Warning,0,ex);
}

}
}
}
