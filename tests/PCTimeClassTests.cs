/*
 * Checks PCTimeClass without the ribbon. One test reads the System log that the fixture wrote; the
 * other feeds hand-made events and checks which of them count as today's start times.
 */
using System;
using System.Linq;
using PCTime_Common;
using Xunit;

/// <summary>
/// The library's collection of the day's events, and the rules the ribbon's jobs rest on.
/// </summary>
[Collection("Outlook")]
public class PCTimeClassTests
{
    [Fact]
    public void GetEventsFromLog_CollectsListedSourcesAndIdsOfTheSystemLog_NewestFirst_OldestIncluded()
    {
        PCTimeClass timeCls = new PCTimeClass();
        timeCls.GetEventsFromLog();

        // Four of the fixture's seven entries pass the source, number and log filter.
        Assert.Equal(4, timeCls.GetEventNum());
        string[] lines = timeCls.GetTotalEventsList().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        // Each line is cut after its first comma to drop the timestamp, so the order checked is
        // newest first: the reverse of the order the fixture wrote them.
        Assert.Equal(new[] { "シャットダウン[13]", "ログオン[7001]", "Sleepからの起動[1]", "起動[12]" }, lines.Select(line => line.Substring(line.IndexOf(',') + 1)));
        // The last line is the oldest entry; only its timestamp format is checked.
        Assert.Matches(@"^\[\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2}\],", lines[3]);
    }

    [Fact]
    public void TodayRules_PassOverOtherDaysAndShutdowns_SortLaunchTimes()
    {
        DateTime today = DateTime.Today;
        PCTimeClass timeCls = new PCTimeClass();
        // Worked case: the 07:00 shutdown would be the earliest but is passed over, and the launch
        // at -1 h falls on yesterday. That leaves the 09:00 wake-up as the first time and the list
        // [09:00, 10:00] sorted from events added out of order.
        timeCls.AddEvent(new WinEvent((int)EventID.LogOn, today.AddHours(10), "", "ログオン"));
        timeCls.AddEvent(new WinEvent((int)EventID.Shutdown, today.AddHours(7), "", "シャットダウン"));
        timeCls.AddEvent(new WinEvent((int)EventID.Wakeup, today.AddHours(9), "", "Sleepからの起動"));
        timeCls.AddEvent(new WinEvent((int)EventID.Launch, today.AddHours(-1), "", "起動"));

        Assert.Equal(today.AddHours(9), timeCls.GetFirstestDateTimeOfToday());
        Assert.Equal(new[] { today.AddHours(9), today.AddHours(10) }, timeCls.GetTodayList());
    }
}
