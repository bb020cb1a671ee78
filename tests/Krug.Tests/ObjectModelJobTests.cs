/*
 * Drives tag handlers and object-model scripts through the KrugHost helpers and checks attribute
 * values, logged event codes, timers and threads. Handler tests build a TagRun, seed attributes
 * with SetValue and fire one Change. Script tests load a ScriptRun, apply Name=value pairs through
 * Set and read results back with Get. Event checks wrap the actions in a LogRecorder and pull the
 * codes of SendEvent lines out of its text. Script tests end with Stop, and timed behaviour is
 * awaited with SpinUntil bounded by the ten-second Timeout or with fixed sleeps.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Krug.Tools;
using KrugHost;
using Xunit;

namespace Krug.Tests
{
  // Tag handlers and object-model scripts, run through their registry as KrugHost runs them.
  public class ObjectModelJobTests
  {
    /// <summary>
    /// The part whose registry holds the tag handlers fired through TagRun.Change below.
    /// </summary>
    const string Handlers = "001_Krugd6f8ec603f0b47a4a79c3ce91225";
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The settings are applied after loading and in their written order, so a test case can append
    /// pairs that come after a base string of defaults.
    /// </summary>
    static ScriptRun Load(string part, string key, string values)
    {
      ScriptRun run = ScriptRun.Load(part, key);
      Set(run, values);
      return run;
    }

    static void Set(ScriptRun run, string values)
    {
      // The string is split on spaces with empty entries dropped, and each pair is cut at its
      // first '=', so a value may contain '=' but never a space. "Time13=2026-12-10T08:00:00"
      // gives the name Time13 and the whole timestamp as its value. A pair without '=' makes
      // IndexOf return -1, and Substring throws.
      foreach (string value in values.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
        run.Set(value.Substring(0, value.IndexOf('=')), value.Substring(value.IndexOf('=') + 1));
    }

    static int[] Codes(string log)
    {
      // Returns the code of each SendEvent line in log order. Since '.' does not cross a newline,
      // each line is matched on its own. A log with "... code=10 args=[P1, 50, 90]" and then "...
      // code=13 ..." gives {10, 13}.
      return Regex.Matches(log, "SendEvent .* code=(\\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToArray();
    }

    [Theory]
    [InlineData(true, true)]
    [InlineData(false, false)]
    public void AcknowledgeMarksTheActiveAlarmsNew(bool receipting, bool acknowledged)
    {
      TagRun tag = new TagRun();
      tag.SetValue(tag.TagName, "On Almll", new AttributeValue(true));
      tag.SetValue(tag.TagName, "Valid Alm", new AttributeValue(true));
      // With both alarm flags set, Receipting=true must raise the New flags of On Almll and Valid
      // Alm, while false must leave them clear. On Almh was never set, so its New flag stays false
      // in both cases. Receipting itself reads false afterwards either way.
      tag.Change(Handlers, "Krugd6f8ec603f0b47a4a79c3ce91225e414", "Receipting", receipting);
      Assert.Equal(acknowledged, tag.GetValue(tag.TagName, "On Almll New").AsBoolean);
      Assert.Equal(acknowledged, tag.GetValue(tag.TagName, "Valid Alm New").AsBoolean);
      Assert.False(tag.GetValue(tag.TagName, "On Almh New").AsBoolean);
      Assert.False(tag.GetValue(tag.TagName, "Receipting").AsBoolean);
    }

    [Fact]
    public void ChangedLimitsSendEvents10To13WithOldAndNewValue()
    {
      using (LogRecorder log = new LogRecorder())
      {
        TagRun tag = new TagRun();
        foreach (string limit in new[] { "Hi", "HiHi", "Lo", "LoLo" })
          tag.SetValue(tag.TagName, "#Old" + limit + " Limit", new AttributeValue(50f));
        // Against old values of 50, HiHi and Lo stay unchanged, LoLo moves to 5, and the Change
        // below moves Hi to 90.
        tag.SetValue(tag.TagName, "#HiHi Limit", new AttributeValue(50f));
        tag.SetValue(tag.TagName, "#Lo Limit", new AttributeValue(50f));
        tag.SetValue(tag.TagName, "#LoLo Limit", new AttributeValue(5f));
        tag.SetValue(tag.TagName, "Tag", new AttributeValue("P1"));
        tag.Change(Handlers, "Krug5af0fffe28a5408ab6026d54c420d0b8", "#Hi Limit", 90f);
        // Only the two changed limits may send events, in this order. The args show which is
        // which: code 10 carries Hi's 50 to 90 and code 13 carries LoLo's 50 to 5. After the
        // events, each #Old value holds its new limit.
        Assert.Equal(new[] { 10, 13 }, Codes(log.Text));
        Assert.Contains("code=10 args=[P1, 50, 90]", log.Text);
        Assert.Contains("code=13 args=[P1, 50, 5]", log.Text);
        Assert.Equal(90f, tag.GetValue(tag.TagName, "#OldHi Limit").AsSingle);
        Assert.Equal(5f, tag.GetValue(tag.TagName, "#OldLoLo Limit").AsSingle);
      }
    }

    [Theory]
    [InlineData("Value=50", 10)]
    [InlineData("Value=120", 5)]
    [InlineData("Value=120 On_32Almhh_32New=true", 8)]
    [InlineData("Value=5", 5)]
    [InlineData("Value=5 On_32Almll_32New=true", 8)]
    [InlineData("Value=90", 6)]
    [InlineData("Value=90 On_32Almh_32New=true", 9)]
    [InlineData("Value=15", 6)]
    [InlineData("Value=15 On_32Alml_32New=true", 9)]
    [InlineData("_95HiHi_32Limit=0 Value=120", 6)]
    [InlineData("_95LoLo_32Limit=0 Value=-5", 6)]
    [InlineData("Quality=0", 3)]
    [InlineData("Quality=64", 3)]
    [InlineData("Quality=0 Valid_32Alm_32New=true", 4)]
    [InlineData("Value=120 StopOpros=true", 1)]
    [InlineData("Value=120 Alarm_32Inh=true", 2)]
    public void StatusColourOfAnAnalogPoint(string values, int status)
    {
      // All three scripts must compute the same status for every case.
      foreach (string key in new[] { "Krug62f442c377644e37b20f10985e253b7c", "Krugf52f3cd0270949b3a4a4c4cc54d86a01", "Renravex" })
      {
        // The base sets quality 192 and limits 100, 80, 20 and 10 ahead of the case values, so a
        // case that names a limit again replaces it.
        ScriptRun run = Load("002_Scripts", key, "Quality=192 _95HiHi_32Limit=100 _95Hi_32Limit=80 _95Lo_32Limit=20 _95LoLo_32Limit=10 " + values);
        // Reading the cases: 50 lies inside all limits and gives 10. 120 and 5 are beyond HiHi and
        // LoLo and give 5, or 8 while that alarm's New flag is set. 90 and 15 lie between the
        // inner and outer limits and give 6, or 9 with the New flag. A zero outer limit turns 120
        // or -5 into the 6 case. Quality 0 or 64 gives 3, or 4 with Valid Alm New. StopOpros gives
        // 1 and Alarm Inh gives 2, even at 120.
        Assert.Equal((byte)status, run.Get("Status_32Color"));
        run.Stop();
      }
    }

    [Fact]
    public void AlarmEventsAreSentOncePerChange()
    {
      // Steps run in order on one loaded script, and codes[i] lists exactly what step i must send.
      // Going from 90 to 91 and repeating quality 0 send nothing, and with HiHi set to 0, a Value
      // of 120 sends 2, the same code as 90. Both arrays are read by the same index: a shorter
      // codes array throws, and extra codes go unchecked.
      string[] steps = { "Value=90", "Value=91", "Value=120", "Value=15", "Value=5", "Value=50", "Quality=64", "Quality=0", "Quality=0", "HiHi=0 Value=120 Quality=192", "LoLo=0 Value=-5" };
      int[][] codes = { new[] { 2 }, new int[0], new[] { 4 }, new[] { 3 }, new[] { 5 }, new[] { 1 }, new[] { 7 }, new[] { 6 }, new int[0], new[] { 2 }, new[] { 3 } };
      foreach (string key in new[] { "Krug57d02398ae91455e9686bef1c0b1558d", "Krugb271457ec93d4b6fbf87e13509004824", "Krugf694aac622b24908bcee0224f2248ef6" })
      {
        ScriptRun run = Load("002_Scripts", key, "Name=T1 Tag=P1 Value=50 HiHi=100 Hi=80 Lo=20 LoLo=10 Quality=192");
        for (int step = 0; step < steps.Length; step++)
          using (LogRecorder log = new LogRecorder())
          {
            Set(run, steps[step]);
            Assert.Equal(codes[step], Codes(log.Text));
            Assert.DoesNotContain("source=ScriptDescriptor", log.Text);
          }
        run.Stop();
      }
    }

    [Theory]
    [InlineData("Krugb13735c86c2b4e85aa1b4494752e8045")]
    [InlineData("Krugf8c69af29d0d48b7820d60cafbe48fff")]
    [InlineData("Nortanex")]
    public void OutLSetsStateAndOutHClearsIt(string key)
    {
      ScriptRun run = Load("002_Scripts", key, "OutL=true");
      Assert.True((bool)run.Get("State"));
      // State latches: clearing OutL leaves it true, and only OutH clears it.
      Set(run, "OutL=false");
      Assert.True((bool)run.Get("State"));
      Set(run, "OutH=true");
      Assert.False((bool)run.Get("State"));
      run.Stop();
    }

    [Fact]
    public void AlarmSoundPlaysEverySecondWhileUnacknowledged()
    {
      string folder = Path.Combine(Path.GetTempPath(), "krug-shared-" + Guid.NewGuid().ToString("N"));
      string sounds = Path.Combine(folder, "played.txt");
      Directory.CreateDirectory(folder);
      // The test reads the file named by this variable as one line per played sound. The shared
      // items folder is pointed at the same fresh temp folder, so the expected wav path can be
      // built from it.
      Environment.SetEnvironmentVariable("WINMM_PLAYSOUND_LOG", sounds);
      PathMacroses.SharedProjectItems = folder;
      Func<string[]> played = () => File.Exists(sounds) ? File.ReadAllLines(sounds) : new string[0];

      ScriptRun run = Load("002_Scripts", "Krugeaa6614dc0f549b287153e61e57e06a5", "Status_32Color2=5");
      // Two lines within the Timeout show the sound repeating. The first line must be the wav path
      // under the shared folder, a tab and the logged flags.
      Assert.True(SpinWait.SpinUntil(() => played().Length >= 2, Timeout));
      Assert.Equal(Path.Combine(folder, "Piiik.wav") + "\t0x20001", played()[0]);
      Set(run, "Status_32Color2=10");
      // After Status_32Color2=10, the 300 ms pause lets a play already under way be logged. The
      // count taken then must not grow over the next 1.5 s, which is longer than the one-second
      // repeat named in the test.
      Thread.Sleep(300);
      int count = played().Length;
      Thread.Sleep(1500);
      Assert.Equal(count, played().Length);
      run.Stop();
      Directory.Delete(folder, true);
    }

    [Fact]
    public void CommandResetsOneSecondAfterItIsSet()
    {
      ScriptRun run = Load("002_Scripts", "Krugc6c7e5b7e2014cefb3bc7d4c5e0fd673", "Vux_telejka=true");
      Assert.True((bool)run.Get("Vux_telejka"));
      // The flag reads true right after Set and must fall back to false on its own within the
      // Timeout.
      Assert.True(SpinWait.SpinUntil(() => !(bool)run.Get("Vux_telejka"), Timeout));
      run.Stop();
    }

    [Theory]
    [InlineData(true, 1000f)]
    [InlineData(false, -1000f)]
    public void WritesPlusOrMinus1000ByTheFlag(bool flag, float value)
    {
      // bool.ToString gives "True" or "False", so the pair is Value_osn=True or Value_osn=False.
      // All four outputs are compared as floats through Convert.ToSingle, whatever numeric type
      // Get returns.
      ScriptRun run = Load("002_Scripts", "Krug2e9fe23f02fa43318b921a4930027848", "Value_osn=" + flag);
      foreach (string name in new[] { "Value_gr", "Value_zona1", "Value_zona2", "Value_zona3" })
        Assert.Equal(value, Convert.ToSingle(run.Get(name)));
      run.Stop();
    }

    [Theory]
    [InlineData("VklNadpisi=true Number=0", true, true)]
    [InlineData("VklNadpisi=true Number=5", true, false)]
    [InlineData("VklNadpisi=false Number=0", false, false)]
    [InlineData("VklNadpisi=true Number=0 Pusk_tolk=true", false, false)]
    public void IndicatorTruthTable(string values, bool inscriptions, bool indicator)
    {
      // Indikacia is true only with inscriptions on and Number 0. A nonzero Number or inscriptions
      // off leave it false, and Pusk_tolk clears VklNadpisi as well as the indicator.
      ScriptRun run = Load("002_Scripts", "Torsatia", values);
      Assert.Equal(inscriptions, (bool)run.Get("VklNadpisi"));
      Assert.Equal(indicator, (bool)run.Get("Indikacia"));
      run.Stop();
    }

    [Fact]
    public void SimulatorMovesTheZonesAndStopJoinsItsThreads()
    {
      ScriptRun run = ScriptRun.Load("002_Scripts", "Krugea077391ea8a4d12bb72ec2ff2217b73");
      // Exact float equality means T1 must pass through 797 and then 798 while the test polls,
      // with T2 within 10 of 600 at that moment.
      Assert.True(SpinWait.SpinUntil(() => (float)run.Get("T1") == 797f, Timeout));
      Assert.True(SpinWait.SpinUntil(() => (float)run.Get("T1") == 798f, Timeout));
      Assert.InRange((float)run.Get("T2"), 590f, 610f);
      Assert.True((bool)run.Get("OutL3"));
      Assert.False((bool)run.Get("OutL1") || (bool)run.Get("OutH1"));
      run.Stop();
      // The three private Thread fields are read by reflection, and none may still be alive right
      // after Stop returns. A renamed field makes GetField return null, and the GetValue call then
      // throws.
      foreach (string name in new[] { "Thread1", "Thread2", "Thread3" })
        Assert.False(((Thread)run.Script.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(run.Script)).IsAlive);
    }

    [Fact]
    public void PushIsQueuedAndAFullQueuePublishesTheReport()
    {
      using (LogRecorder log = new LogRecorder())
      {
        // The first click with Number1=5 sends event 9 for tag T7 and publishes no report.
        ScriptRun run = Load("006_ObjectModelExternalElements", "Krug2f3399fead8c4adc8386e0f9303b9ce1", "Tag=T7 Name=Push Number1=5");
        run.Click();
        Assert.Contains("AlarmServiceHelper.SendEvent source=VolumeRectangle name=Push text= code=9 args=[T7]", log.Text);
        Assert.DoesNotContain("FolderPublish", log.Text);
        // Filling slot 13 makes the next click publish the report.
        Set(run, "Number13=7 Time13=2026-12-10T08:00:00");
        DateTime pushed = DateTime.Now;
        run.Click();
        DateTime time1 = (DateTime)run.Get("Time1");
        Assert.InRange(time1, pushed.AddSeconds(-1), DateTime.Now);
        // Deep is the rounded number of whole seconds from Time13 to the new Time1; a Time1 ten
        // minutes after Time13 gives 600.
        int deep = (int)Math.Round((time1 - new DateTime(2026, 12, 10, 8, 0, 0)).TotalSeconds);
        Assert.Contains("FolderPublish report=Отчет parameters=[Deep:Int32=" + deep + ", StartTime:DateTime=", log.Text);
        Assert.True((bool)run.Get("Value"));
        // What follows happens after the click returns. Within the Timeout, Time2 takes Time1's
        // value. Then Number1 reads 0, Number2 holds the 5 first pushed into Number1, Vux_telejka
        // is set and Value is clear again.
        Assert.True(SpinWait.SpinUntil(() => (DateTime)run.Get("Time2") == time1, Timeout));
        Assert.Equal(0f, run.Get("Number1"));
        Assert.Equal(5f, run.Get("Number2"));
        Assert.True((bool)run.Get("Vux_telejka"));
        Assert.False((bool)run.Get("Value"));
        run.Stop();
      }
    }
  }
}
