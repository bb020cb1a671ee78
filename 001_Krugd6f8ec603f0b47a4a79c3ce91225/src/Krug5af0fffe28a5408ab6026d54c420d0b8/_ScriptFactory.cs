/*
 * Handler entry point: Run builds a _KrugScriptLoader from the handler arguments and discards it,
 * since its constructor does all the work, so nothing is kept between calls.
 */
using System;
using System.Runtime.CompilerServices;
using Krug;
using Krug.Tools;
using Krug.ObjectModel;
using Krug.ObjectModel.ScriptHandlers;

namespace Krug5af0fffe28a5408ab6026d54c420d0b8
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
