/*
 * Loads screen scripts of several parts through ScriptRun and sets bound values, then redraws,
 * clicks and stops them. The tests check the primitive reached through Client (its text, colours,
 * visibility or inversion) or the log lines a click leaves. Redrawn stops the script before
 * returning, so its checks read Client after Stop, and Clicked returns everything logged from load
 * to stop. Parallel execution is turned off for the whole assembly, which keeps tests that set
 * process-wide values, such as the project file name, the shared items folder and an environment
 * variable, from overlapping.
 */
using System;
using System.Drawing;
using System.Globalization;
using Krug.GraphicEngine;
using Krug.GraphicEngine.Primitives;
using KrugHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Krug.Tests
{
  // Screen scripts, loaded through their part's registry as KrugHost loads them.
  public class ScreenJobTests
  {
    /// <summary>
    /// Pairs arrive as separate arguments and are cut at the first '=', so a value such as
    /// "CurrentDrawTime=2026-12-10 12:00:00" may contain spaces. An argument without '=' makes
    /// Substring throw.
    /// </summary>
    static ScriptRun Load(string part, string key, params string[] values)
    {
      ScriptRun run = ScriptRun.Load(part, key);
      foreach (string value in values)
        run.Set(value.Substring(0, value.IndexOf('=')), value.Substring(value.IndexOf('=') + 1));
      return run;
    }

    static ScriptRun Redrawn(string part, string key, params string[] values)
    {
      ScriptRun run = Load(part, key, values);
      run.Redraw();
      run.Stop();
      return run;
    }

    /// <summary>
    /// The recorder also wraps Load and Stop, so lines they log come back along with the click's.
    /// </summary>
    static string Clicked(string part, string key, params string[] values)
    {
      using (LogRecorder log = new LogRecorder())
      {
        ScriptRun run = Load(part, key, values);
        run.Click();
        run.Stop();
        return log.Text;
      }
    }

    /// <summary>
    /// Every Client passed here must be a Primitive, or the cast throws InvalidCastException.
    /// </summary>
    static VisibilityX Visibility(ScriptRun run) { return ((Primitive)run.Client).Visibility; }

    [Fact]
    public void ShowsABoundValueAsText()
    {
      // The float 12.5 comes back as "12.5", and a time comes back in invariant-culture form. The
      // third script still writes its text while Value=false hides it.
      Assert.Equal("12.5", ((RtfText)Redrawn("005_KrugScripts", "Krug55e54c5ea9ae476c9255b8d9d5495ca4", "_95Lo_32Limit=12.5").Client).Text);
      Assert.Equal(new DateTime(2026, 12, 10, 10, 20, 30).ToString(CultureInfo.InvariantCulture),
        ((RtfText)Redrawn("004_Temp", "Krugbe31bf5680c44eba8ced3cb8a865f5e8", "LightPenDrawTime=2026-12-10 10:20:30").Client).Text);
      ScriptRun hidden = Redrawn("006_ObjectModelExternalElements", "Krug6ce5518f11f64c9bbd5b996cc8dee6c2", "Number6=7.5", "Value=false");
      Assert.Equal("7.5", ((RtfText)hidden.Client).Text);
      Assert.Equal(VisibilityX.Invisible, Visibility(hidden));
    }

    [Theory]
    [InlineData("005_KrugScripts", "Krugc841a10bfc3544fda6995f2685cfdb84", "Alarm_32Inh", true)]
    [InlineData("005_KrugScripts", "Krug672b139bea664b1f9e660a4a66dfa423", "StopOpros", false)]
    [InlineData("004_Temp", "Telnonix", "ShowFill", true)]
    [InlineData("006_ObjectModelExternalElements", "Krug8b88da499b5046c3b7a990b0102bf5a5", "Value", false)]
    public void ShowsOrHidesByAFlag(string part, string key, string flag, bool visibleWhenSet)
    {
      // visibleWhenSet flips the expectation: for StopOpros and the 006 Value flag, the primitive
      // is shown only while the flag is false.
      Assert.Equal(visibleWhenSet ? VisibilityX.Visible : VisibilityX.Invisible, Visibility(Redrawn(part, key, flag + "=true")));
      Assert.Equal(visibleWhenSet ? VisibilityX.Invisible : VisibilityX.Visible, Visibility(Redrawn(part, key, flag + "=false")));
    }

    [Fact]
    public void ColoursFromABoundValue()
    {
      Assert.Equal(1, ((ClosedFigure)Redrawn("006_ObjectModelExternalElements", "Krugf4f5691ad566443781d2443f6f6d62c2", "Value=true").Client).FillBrush.Color.ToArgb());
      Assert.Equal(0, ((ClosedFigure)Redrawn("007_NNEVARGMUI", "Normevia", "Value=false").Client).FillBrush.Color.ToArgb());
      Assert.Equal(1, ((RtfText)Redrawn("007_NNEVARGMUI", "Lanbevio", "Value=true").Client).TextColor.ToArgb());
      // Assert.Equal uses Color.Equals, which also compares the known-colour name, so
      // "LineColor=Red" must yield the named Color.Red. The hex case is compared through ToArgb,
      // because a colour built from #00FF00 is not Equal to the named Lime even though its
      // channels match.
      Assert.Equal(Color.Red, ((Figure)Redrawn("004_Temp", "Fenvatro", "LineColor=Red").Client).LineColor);
      Assert.Equal(Color.Lime.ToArgb(), ((Figure)Redrawn("009_Dortebex", "Krug4cad36efb8e44b95b6988bb0477ff2d9", "LineColor=#00FF00").Client).LineColor.ToArgb());
      Polygon pen = (Polygon)Redrawn("004_Temp", "Krugdc16733e253349a4a378eb8762c781da", "IsLightPenMode=true").Client;
      Assert.Equal(1, pen.FillBrush.Color.ToArgb());
      Assert.Equal(1, pen.LineColor.ToArgb());
    }

    [Fact]
    public void StatusByteGivesValueTextColourAndVisibility()
    {
      foreach (string key in new[] { "007_NNEVARGMUI/Dormenix", "009_Dortebex/Krugaa1e4f491b874fb6bd22956469e50234" })
        for (int status = 1; status <= 10; status++)
        {
          // Each key string is split at '/' into part and script key. For every status from 1 to
          // 10, the text stays "42.5", and both the colour's ARGB and the Visibility value equal
          // status - 1, so status 3 gives 2 for both.
          RtfText text = (RtfText)Redrawn(key.Split('/')[0], key.Split('/')[1], "Value=42.5", "Status_32Color=" + status).Client;
          Assert.Equal("42.5", text.Text);
          Assert.Equal(status - 1, text.TextColor.ToArgb());
          Assert.Equal((VisibilityX)(status - 1), text.Visibility);
        }
    }

    [Fact]
    public void ScaleLabelsShowOnlyOnTheirPage()
    {
      foreach (string key in new[] { "Krug4f31415fa5bf45e6b5db308a609d1e3e", "Krugdd95a5e710f547a5b9d451289e8a2f56", "Krug0d301dccfcaf47dd9b0d14d126d3804a" })
        for (int page = 1; page <= 3; page++)
          Assert.Equal(page == 2, Visibility(Redrawn("006_ObjectModelExternalElements", key, "Listanie=" + page)) == VisibilityX.Visible);
    }

    [Fact]
    public void ClockHandsFollowTheCurrentTime()
    {
      // Expected angles in degrees. The hour hand turns 30 per hour plus Minute / 2 in integer
      // division, so 10:25 gives 300 + 12 = 312. Minutes and seconds turn 6 per unit.
      Func<DateTime, double>[] angles = { t => 30 * (t.Hour % 12) + t.Minute / 2, t => 6 * t.Minute, t => 6 * t.Second };
      string[] keys = { "Krugb6104037d4434135b251d8c4bf113601:Angle", "Krug708fb1ed2ab24f139f35d5a78fc1c6e3:Angel", "Krug924b67e04dff40e1bd4744253546c3b7:Angle" };
      for (int hand = 0; hand < 3; hand++)
      {
        DateTime before = DateTime.Now;
        ScriptRun run = Load("008_home", keys[hand].Split(':')[0]);
        run.Click();
        double angle = (double)run.Get(keys[hand].Split(':')[1]);
        // Accepting the angle for the time before loading or the time after the click covers a
        // clock tick between the two readings.
        Assert.Contains(angle, new[] { angles[hand](before), angles[hand](DateTime.Now) });
      }
    }

    [Theory]
    [InlineData("005_KrugScripts", "Krug37197b3507b0497d9c93c88d85f3071c", "StopOpros", true)]
    [InlineData("004_Temp", "Galrotor", "ShowFill", false)]
    [InlineData("004_Temp", "Meltelor", "IsLightPenMode", true)]
    [InlineData("009_Dortebex", "Krug9fe63e4e6cb44be58aed9080b0376d0f", "IsLightPenMode", true)]
    public void ClickTogglesTheFlagAndTheButtonDrawsIt(string part, string key, string flag, bool draws)
    {
      ScriptRun run = Load(part, key, flag + "=false");
      VolumeRectangle button = (VolumeRectangle)run.Client;
      run.Click();
      run.Redraw();
      Assert.True((bool)run.Get(flag));
      // pressed is the button's inversion after the first click, and draws says whether the second
      // click must change it. So Galrotor toggles ShowFill without the button showing it.
      bool pressed = button.IsInversion;
      run.Click();
      run.Redraw();
      Assert.False((bool)run.Get(flag));
      Assert.Equal(draws, pressed != button.IsInversion);
      run.Stop();
    }

    [Fact]
    public void ClickOpensTheValueEntryField()
    {
      Assert.Contains("InputField.FunctionExpressionDiscret2 client=Rectangle id=ee4e5db4-f325-49d7-942c-3eec31927901", Clicked("005_KrugScripts", "Krugff31d8ea88ff4550ac463de3039f0eb3"));
      Assert.Contains("InputField.FunctionExpressionDiscret2 client=Rectangle id=af270485-4f65-4f6b-8541-553b44413460", Clicked("009_Dortebex", "Valletor"));
    }

    [Fact]
    public void ClickOpensAnotherScreen()
    {
      string log = Clicked("009_Dortebex", "Krug362f79aeda954ba3943f9cd30d9a0adb");
      Assert.Contains("AlgorithmCrossing.FunctionExpression client=Group behavior=ByLocator", log);
      // The locator is matched only by its leading text.
      Assert.Contains("locator=AAEAAAD/////AQAAAAAAAAAMAgAAAFZLcnVnLk9iamVjdE1vZGVs", log);
      Assert.Contains("location=200,200 size=800x600", log);
      Assert.Contains("AlgorithmCrossing.FunctionExpression client=VolumeRectangle behavior=SetOfParameters", Clicked("003_Ralvatix", "Jallelix"));
    }

    [Theory]
    [InlineData("Krugbf758723405841c7b5c9afa65fbf8143", 2, 3)]
    [InlineData("Krugbf758723405841c7b5c9afa65fbf8143", 3, 3)]
    [InlineData("Krug4a875e9c84f14741b80cf8af948af9be", 2, 1)]
    [InlineData("Krug4a875e9c84f14741b80cf8af948af9be", 1, 1)]
    public void PageButtonsStayWithinOneToThree(string key, int page, int expected)
    {
      // Listanie stays within 1 to 3: the first key steps up and stops at 3, and the second steps
      // down and stops at 1, so page 2 gives 1 and page 1 stays 1.
      ScriptRun run = Load("006_ObjectModelExternalElements", key, "Listanie=" + page);
      run.Click();
      Assert.Equal(expected, Convert.ToInt32(run.Get("Listanie")));
    }

    [Theory]
    [InlineData("Priritor", -300)]
    [InlineData("Allaren", 300)]
    public void TrendCursorStepsByHalfTheWindow(string key, int seconds)
    {
      ScriptRun run = Load("004_Temp", key, "CurrentDrawTime=2026-12-10 12:00:00", "TimeLength=600");
      // Each click moves CurrentDrawTime by half of TimeLength's 600 seconds: back 300 for
      // Priritor and forward 300 for Allaren.
      run.Click();
      Assert.Equal(new DateTime(2026, 12, 10, 12, 0, 0).AddSeconds(seconds), run.Get("CurrentDrawTime"));
    }

    [Fact]
    public void AcknowledgeSetsTheFlagsTogglesStartAndSendsEvent14()
    {
      using (LogRecorder log = new LogRecorder())
      {
        ScriptRun run = Load("003_Ralvatix", "Krugda2c88fc37c44b3487959a3750f65cc8", "Name=Pump", "Tag=P1", "Receipting_Start1=true");
        // The click sets all three Receipting flags, turns Receipting_Start1 from true to false
        // and Receipting_Start2 to true, and sends event 14 for tag P1.
        run.Click();
        Assert.True((bool)run.Get("Receipting") && (bool)run.Get("Receipting1") && (bool)run.Get("Receipting2"));
        Assert.False((bool)run.Get("Receipting_Start1"));
        Assert.True((bool)run.Get("Receipting_Start2"));
        Assert.Contains("AlarmServiceHelper.SendEvent source=VolumeRectangle name=Pump text= code=14 args=[P1]", log.Text);
      }
    }

    [Fact]
    public void ClickOpensTheReportsFolderThroughProcessStart()
    {
      // The project file name is a process-wide setting and stays set after this test.
      Krug.ObjectModel.ProjectManaging.Project.Instance.FileName = "/tmp/project/Plant.krug";
      string log = Clicked("003_Ralvatix", "Krug92e76fe29e5048e6ad6dc132734041f4");
      // The check rests on the stack frame of Process.Start and the handler's name appearing in
      // the logged text.
      Assert.Contains("at System.Diagnostics.Process.Start (System.String fileName)", log);
      Assert.Contains("OnReactioned4a668a778d410fb9573ff4dc0155f3", log);
    }

    [Fact]
    public void WindowStartWritesTheDateAndTime()
    {
      DateTime before = DateTime.Now.AddSeconds(-1);
      ScriptRun run = Load("003_Ralvatix", "Garsalia");
      run.Click();
      DateTime shown = DateTime.Parse((string)run.Get("Text"));
      // The lower bound is one second before loading, truncated to a whole second, which allows
      // for text that holds only whole seconds: 12:00:05.700 becomes 12:00:04.
      Assert.InRange(shown, before.AddTicks(-before.Ticks % TimeSpan.TicksPerSecond), DateTime.Now);
    }

    [Fact]
    public void EventViewerRunsTheEventsProtocol()
    {
      Assert.Contains("AlgorithmEventsProtocol.FunctionExpression client=EventViewer id=f4aba26a-7ee3-4e7a-833a-64a2ec3c4e39", Clicked("003_Ralvatix", "Syvelor"));
    }
  }
}
