/*
 * Handler entry point for this namespace: Run constructs a _KrugScriptLoader, whose constructor
 * performs the whole handling, and keeps no reference, so no state carries over between calls.
 */
using System;
using System.Runtime.CompilerServices;
using Krug;
using Krug.Tools;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptHandlers;

namespace Krugd6f8ec603f0b47a4a79c3ce91225e414
{
  public sealed class _ScriptFactory :
    MarshalByRefObject,
    IHandlerScript
  {
    public void Run(ITaggedObjectDataAccess dataAccess, string TagName, string AttributeName, string ProjectName, string ObjectName, AttributeValue OldValue, AttributeValue NewValue)
    {
      new _KrugScriptLoader(dataAccess, TagName, AttributeName, ProjectName, ObjectName, OldValue, NewValue);
    }
  }
}
