/*
 * Runs each entry of each listed part once, after first checking that the part holds the expected
 * number of entries. Handler entries get a single tag change, the rest are loaded, redrawn and
 * stopped, and any exception from any entry fails that part's case.
 */
using System.Collections.Generic;
using System.Linq;
using Krug.ObjectModel.ScriptHandlers;
using Krug.Tools;
using KrugHost;
using Xunit;

namespace Krug.Tests
{
  // Every registered script of a part is created by its registry, loads, redraws and stops.
  public class LoadingTests
  {
    [Theory]
    [InlineData("001_Krugd6f8ec603f0b47a4a79c3ce91225", 2)]
    [InlineData("002_Scripts", 15)]
    [InlineData("003_Ralvatix", 17)]
    [InlineData("004_Temp", 41)]
    [InlineData("005_KrugScripts", 22)]
    [InlineData("006_ObjectModelExternalElements", 129)]
    [InlineData("007_NNEVARGMUI", 10)]
    [InlineData("008_home", 15)]
    [InlineData("009_Dortebex", 29)]
    public void EveryScriptOfThePartLoadsRedrawsAndStops(string part, int count)
    {
      // A part whose registry holds a different count fails before any of its scripts runs; for
      // example 002_Scripts must hold exactly 15.
      Dictionary<string, CreateAction<object>> registry = Registry.Of(part);
      Assert.Equal(count, registry.Count);
      foreach (string key in registry.Keys.ToList())
      {
        // The factory is called only to test the type of what it creates. Handler entries are
        // driven through TagRun with a Value change to 1, the same change KrugHost makes when no
        // --change option is given.
        if (registry[key]() is IHandlerScript)
        {
          new TagRun().Change(part, key, "Value", 1);
          continue;
        }
        ScriptRun run = ScriptRun.Load(part, key);
        run.Redraw();
        run.Stop();
      }
    }
  }
}
