/*
 * Maps string keys to factory delegates, each building a new _ScriptFactory from the namespace
 * that bears the key's name. The static constructor fills the dictionary once, before the class is
 * first used.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Krug;
using Krug.Tools;
using Krug.ObjectModel;
using Krug.ObjectModel.AlarmServiceInterfaces;

namespace Engine620d6e61fa6342d884c27e8e8f4f83a0
{
  public static class ScriptAssembly
  {
    public static readonly Dictionary<string, CreateAction<object>> ModuleFactories;

    static ScriptAssembly()
    {
      ModuleFactories = new Dictionary<string, CreateAction<object>>();
      // Assigning through the indexer rather than Add means a repeated key would replace the
      // earlier delegate instead of throwing.
      ModuleFactories["Krugd6f8ec603f0b47a4a79c3ce91225e414"] = delegate() {
        return new Krugd6f8ec603f0b47a4a79c3ce91225e414._ScriptFactory();
      };
      ModuleFactories["Krug5af0fffe28a5408ab6026d54c420d0b8"] = delegate() {
        return new Krug5af0fffe28a5408ab6026d54c420d0b8._ScriptFactory();
      };
    }
  }
}
