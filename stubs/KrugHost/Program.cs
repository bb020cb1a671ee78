// Stands in for the Krug runtime: the start of the program.
//   KrugHost.exe <part> [<key>] [Name=value ...] [--change=Attribute=value] [--run=seconds]
//                [--project=<project file>] [--shared=<shared project items folder>]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Krug.ObjectModel.ProjectManaging;
using Krug.ObjectModel.ScriptHandlers;
using Krug.Tools;

namespace KrugHost
{
  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length == 0)
      {
        Console.WriteLine("usage: KrugHost.exe <part> [<key>] [Name=value ...] [--change=Attribute=value] [--run=seconds]");
        return 2;
      }
      Dictionary<string, string> options = args.Where(a => a.StartsWith("--"))
        .ToDictionary(a => a.Substring(2).Split('=')[0], a => a.Substring(a.IndexOf('=') + 1));
      List<string> plain = args.Where(a => !a.StartsWith("--")).ToList();
      string part = plain[0];
      string key = plain.Count > 1 && !plain[1].Contains("=") ? plain[1] : null;
      List<KeyValuePair<string, string>> values = plain.Skip(1).Where(a => a.Contains("="))
        .Select(a => new KeyValuePair<string, string>(a.Substring(0, a.IndexOf('=')), a.Substring(a.IndexOf('=') + 1))).ToList();
      string setting, change;
      if (options.TryGetValue("project", out setting)) Project.Instance.FileName = setting;
      if (options.TryGetValue("shared", out setting)) PathMacroses.SharedProjectItems = setting;
      if (!options.TryGetValue("change", out change)) change = "Value=1";

      using (LogRecorder log = new LogRecorder())
      {
        int failed = 0;
        foreach (string each in key == null ? Registry.Of(part).Keys.ToList() : new List<string> { key })
        {
          try
          {
            if (Registry.Of(part)[each]() is IHandlerScript) RunHandler(part, each, values, change, key != null);
            else RunScript(part, each, values, options, key != null);
            if (key == null) Console.WriteLine(each + ": loaded, redrawn, stopped");
          }
          catch (Exception e)
          {
            failed++;
            Console.WriteLine(each + ": FAILED " + e);
          }
        }
        if (key == null) Console.WriteLine("{0} scripts, {1} failed", Registry.Of(part).Count, failed);
        Console.WriteLine("-- log");
        Console.WriteLine(log.Text);
        return failed == 0 ? 0 : 1;
      }
    }

    static void RunScript(string part, string key, List<KeyValuePair<string, string>> values, Dictionary<string, string> options, bool print)
    {
      ScriptRun run = ScriptRun.Load(part, key);
      foreach (KeyValuePair<string, string> value in values) run.Set(value.Key, value.Value);
      if (print) run.Click();
      run.Redraw();
      string seconds;
      if (options.TryGetValue("run", out seconds)) Thread.Sleep(TimeSpan.FromSeconds(double.Parse(seconds, CultureInfo.InvariantCulture)));
      if (print) foreach (string line in run.Describe()) Console.WriteLine(line);
      run.Stop();
    }

    static void RunHandler(string part, string key, List<KeyValuePair<string, string>> values, string change, bool print)
    {
      TagRun tag = new TagRun();
      foreach (KeyValuePair<string, string> value in values) tag.SetValue(tag.TagName, value.Key, new AttributeValue(ScriptRun.Guess(value.Value)));
      string name = change.Substring(0, change.IndexOf('='));
      tag.Change(part, key, name, ScriptRun.Guess(change.Substring(name.Length + 1)));
      if (print) foreach (var attribute in tag.Attributes) Console.WriteLine(attribute.Key + " = " + ScriptRun.Show(attribute.Value.AsObject));
    }
  }
}
