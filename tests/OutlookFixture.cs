/*
 * Sets up the process-wide Outlook environment once for every test in the "Outlook" collection.
 * First the per-user config folder and the event log are pointed into a fresh temporary folder.
 * Then a fixed set of log entries is written, and only after that is the add-in built over a new
 * Application. Tests then call LoadRibbon for a fresh ribbon and Control to find a control by type
 * and name. All of them share the one Application and its Calendar.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using PCTime_Outloolk;
using Xunit;

/// <summary>
/// Outlook's part, as the example does it, over a System log that the fixture writes in a temporary folder;
/// the settings file goes to a temporary folder too. Globals takes one add-in a process: all tests share it.
/// </summary>
public class OutlookFixture
{
    public readonly Application Application = new Application();
    public readonly string ConfigFolder = Path.Combine(Path.GetTempPath(), "PCTime_Tests_" + Guid.NewGuid().ToString("N"));

    public OutlookFixture()
    {
        // These variables must be set before anything reads them. On Unix, .NET takes
        // ApplicationData from XDG_CONFIG_HOME, and PCTime_SettingModel fixes its path the first
        // time the type is used. The "local:" form makes Mono keep event logs as files under the
        // given folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.ConfigFolder);
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(this.ConfigFolder, "eventlog"));
        Write("System", "Microsoft-Windows-Kernel-General", 12);
        Write("System", "Microsoft-Windows-Power-Troubleshooter", 1);
        Write("System", "Microsoft-Windows-Winlogon", 7001);
        Write("System", "Microsoft-Windows-Kernel-General", 1); // time change, no wake-up
        Write("System", "Microsoft-Windows-Kernel-General", 13);
        // The tests expect only four of these seven entries to be collected. The Kernel-General 1
        // shares its number with the Power-Troubleshooter wake-up, and this entry shares 7001 with
        // Winlogon, but neither is counted; the last entry goes to the Application log.
        Write("System", "Service Control Manager", 7001);
        Write("Application", "Microsoft-Windows-Kernel-Power", 42);
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(Application), this.Application);
        new ThisAddIn(new Factory(), services);
    }

    private static void Write(string log, string source, int id)
    {
        // A source is tied to one log when it is created, so it is created only on first use;
        // later writes reuse it.
        if (!EventLog.SourceExists(source))
        {
            EventLog.CreateEventSource(source, log);
        }
        EventLog.WriteEntry(source, "entry " + id, EventLogEntryType.Information, id);
    }

    public Ribbon_PCTime LoadRibbon()
    {
        Ribbon_PCTime ribbon = new Ribbon_PCTime();
        ribbon.PerformLoad();
        return ribbon;
    }

    public static T Control<T>(Ribbon_PCTime ribbon, string name) where T : RibbonComponent
    {
        // Single throws unless exactly one control of type T carries the name, so a wrong type or
        // name fails the test at once.
        return ribbon.Tabs.SelectMany(tab => tab.Groups).SelectMany(group => group.Items).OfType<T>().Single(control => control.Name == name);
    }
}

/// <summary>
/// Every class marked [Collection("Outlook")] gets this one fixture instance, and xUnit runs those
/// classes one after another rather than in parallel.
/// </summary>
[CollectionDefinition("Outlook")]
public class OutlookCollection : ICollectionFixture<OutlookFixture> { }
