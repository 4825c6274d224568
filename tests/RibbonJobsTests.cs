/*
 * Drives the ribbon the way a user would. Each test loads a fresh Ribbon_PCTime from the shared
 * fixture, clicks, types or picks through the controls' Perform members, then checks what was
 * saved into the shared Calendar or what a second load reads back. Checkbox clicks flip the saved
 * state, so the constructor clears both the calendar and the settings folder to make every test
 * start from the defaults.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using PCTime_Common;
using PCTime_Outloolk;
using Xunit;

/// <summary>
/// The jobs of the ribbon tab 勤務, through ThisAddIn, the stand-in and Ribbon_PCTime as Outlook joins them.
/// </summary>
[Collection("Outlook")]
public class RibbonJobsTests
{
    private readonly OutlookFixture _outlook;

    public RibbonJobsTests(OutlookFixture outlook)
    {
        this._outlook = outlook;
        // xUnit builds a new instance of this class for each test, so this cleanup runs before
        // every one of them.
        this._outlook.Application.Calendar.Clear();
        // The same folder that PCTime_SettingModel uses under XDG_CONFIG_HOME. Once it is deleted,
        // Load finds no file and keeps the defaults.
        string settings = Path.Combine(outlook.ConfigFolder, "PCTime_Outlook");
        if (Directory.Exists(settings))
        {
            Directory.Delete(settings, true);
        }
    }

    private void Click(Ribbon_PCTime ribbon, string name)
    {
        RibbonComponent control = OutlookFixture.Control<RibbonComponent>(ribbon, name);
        if (control is RibbonCheckBox checkBox) checkBox.PerformClick(); else ((RibbonButton)control).PerformClick();
    }

    [Fact]
    public void Load_OffersTodaysLaunchTimesSortedWithoutShutdown()
    {
        var labels = OutlookFixture.Control<RibbonDropDown>(this._outlook.LoadRibbon(), "dropDown_LaunchTime").Items.Select(item => item.Label).ToList();

        // The fixture gives three of today's entries that are not a shutdown: the start, the
        // wake-up and the logon. One more is expected when the machine itself started today, e.g.
        // 3 + 1 = 4.
        int cpuStartToday = PCTimeClass.GetPcLaunchTime().Date == DateTime.Today ? 1 : 0;
        Assert.Equal(3 + cpuStartToday, labels.Count);
        // The labels must already be in ordinal order, which means the drop-down lists them
        // ascending, earliest first.
        Assert.Equal(labels.OrderBy(label => label, StringComparer.Ordinal), labels);
        Assert.All(labels, label => Assert.StartsWith(DateTime.Today.ToString("yyyy/MM/dd"), label));
    }

    [Fact]
    public void SetLaunchTime_SavesStartOfWorkAtEarliestLaunchTime_WithHistoryAndDisplay()
    {
        Ribbon_PCTime ribbon = this._outlook.LoadRibbon();
        // The settings folder was deleted, so both boxes start unchecked and one click turns each
        // on.
        this.Click(ribbon, "checkBox_PChistory");
        this.Click(ribbon, "checkBoxShow");
        StringWriter console = new StringWriter();
        TextWriter stdout = Console.Out;
        // Console output is captured to see the Display call. It is restored in finally so that a
        // failing click does not leave later tests writing into the StringWriter.
        Console.SetOut(console);
        try
        {
            this.Click(ribbon, "buttonSetLaunchTime");
        }
        finally
        {
            Console.SetOut(stdout);
        }

        AppointmentItem item = Assert.Single(this._outlook.Application.Calendar);
        Assert.Equal("PC 起動時間", item.Subject);
        DateTime earliest = DateTime.Parse(OutlookFixture.Control<RibbonDropDown>(ribbon, "dropDown_LaunchTime").Items[0].Label);
        // The start is compared with a time parsed back from the label text, so it may differ by
        // up to a second rather than matching exactly.
        Assert.InRange(item.Start, earliest.AddSeconds(-1), earliest.AddSeconds(1));
        Assert.Equal(item.Start.AddMinutes(1), item.End);
        Assert.False(item.ReminderSet);
        Assert.Equal(OlSensitivity.olConfidential, item.Sensitivity);
        // The log lines appear in the body only because the history checkbox was turned on above.
        Assert.Contains(",起動[12]", item.Body);
        Assert.Contains(",ログオン[7001]", item.Body);
        Assert.Contains("PC 起動時間", console.ToString());
    }

    [Fact]
    public void SetLaunchTime_WithEndOfWork_SavesEndAfterBreakAndWorkTime_NoneWhenWorkTimeEmpty()
    {
        Ribbon_PCTime ribbon = this._outlook.LoadRibbon();
        this.Click(ribbon, "checkBoxEndOfWork");
        RibbonEditBox workTime = OutlookFixture.Control<RibbonEditBox>(ribbon, "editBoxWorkTime");
        workTime.PerformTextChanged("07:30");
        this.Click(ribbon, "buttonSetLaunchTime");

        Assert.Equal(2, this._outlook.Application.Calendar.Count);
        AppointmentItem start = this._outlook.Application.Calendar[0];
        AppointmentItem end = this._outlook.Application.Calendar[1];
        Assert.Equal("終業予定時間", end.Subject);
        // Worked case: the work time of 07:30 typed above plus the default break of 01:00 puts the
        // end 8 h 30 min after the start.
        Assert.Equal(start.Start + new TimeSpan(8, 30, 0), end.Start);
        Assert.True(end.ReminderSet);
        Assert.Equal(5, end.ReminderMinutesBeforeStart);
        Assert.Contains(start.Start.ToString("yyyy/MM/dd HH:mm:ss"), end.Body);
        Assert.Contains("07:30", end.Body);
        Assert.Contains("01:00", end.Body);

        this._outlook.Application.Calendar.Clear();
        // With the work time empty, no end appointment is made and only the start is saved.
        workTime.PerformTextChanged("");
        this.Click(ribbon, "buttonSetLaunchTime");
        Assert.Equal("PC 起動時間", Assert.Single(this._outlook.Application.Calendar).Subject);
    }

    [Fact]
    public void SetLaunchTime_AfterPick_StartsAtPickedTime()
    {
        Ribbon_PCTime ribbon = this._outlook.LoadRibbon();
        RibbonDropDown launchTime = OutlookFixture.Control<RibbonDropDown>(ribbon, "dropDown_LaunchTime");
        // The last item is the latest of today's times, so the start here differs from the default
        // earliest pick.
        launchTime.PerformSelectionChanged(launchTime.Items.Count - 1);
        this.Click(ribbon, "buttonSetLaunchTime");

        // Here the start must equal the parsed label exactly.
        Assert.Equal(DateTime.Parse(launchTime.Items.Last().Label), Assert.Single(this._outlook.Application.Calendar).Start);
    }

    [Fact]
    public void Settings_AreSavedAtOnceAndComeBackOnLoad_TextThatIsNoTimeIsNot()
    {
        Ribbon_PCTime ribbon = this._outlook.LoadRibbon();
        this.Click(ribbon, "checkBox_PChistory");
        this.Click(ribbon, "checkBoxShow");
        this.Click(ribbon, "checkBoxEndOfWork");
        OutlookFixture.Control<RibbonEditBox>(ribbon, "editBoxBreakTime").PerformTextChanged("00:45");
        // "abc" is not an hh:mm time; the reload below expects WorkTime to stay at its default of
        // 08:00.
        OutlookFixture.Control<RibbonEditBox>(ribbon, "editBoxWorkTime").PerformTextChanged("abc");

        // A new ribbon object shares nothing with the first, so these values can only come from
        // the settings file.
        Ribbon_PCTime again = this._outlook.LoadRibbon();
        Assert.True(OutlookFixture.Control<RibbonCheckBox>(again, "checkBox_PChistory").Checked);
        Assert.True(OutlookFixture.Control<RibbonCheckBox>(again, "checkBoxShow").Checked);
        Assert.True(OutlookFixture.Control<RibbonCheckBox>(again, "checkBoxEndOfWork").Checked);
        Assert.Equal("00:45", OutlookFixture.Control<RibbonEditBox>(again, "editBoxBreakTime").Text);
        Assert.Equal("08:00", OutlookFixture.Control<RibbonEditBox>(again, "editBoxWorkTime").Text);
    }
}
