// Does Outlook's part for the add-in: creates it and its ribbon, carries out the user's acts
// given on the command line (click NAME, text NAME TEXT, select NAME INDEX), then prints the calendar.
using System;
using System.ComponentModel.Design;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using PCTime_Outloolk;

internal static class Program
{
    private static void Main(string[] args)
    {
        Application application = new Application();
        ServiceContainer services = new ServiceContainer();
        services.AddService(typeof(Application), application);
        // The add-in object is not kept here; it is built over this container, whose only service
        // is the Application whose Calendar is printed at the end.
        new ThisAddIn(new Factory(), services);
        Ribbon_PCTime ribbon = new Ribbon_PCTime();
        // Controls are listed only after Load has been raised, so the listing shows what the Load
        // handler put into them (checkbox states, edit box texts, drop-down items).
        ribbon.PerformLoad();

        foreach (RibbonTab tab in ribbon.Tabs)
        {
            Console.WriteLine("[" + tab.Label + "]");
            foreach (RibbonGroup group in tab.Groups)
            {
                Console.WriteLine("  " + group.Label);
                foreach (RibbonComponent control in group.Items)
                {
                    Console.WriteLine("    " + Show(control));
                }
            }
        }

        // Each act uses a different number of arguments: "click NAME" takes 2 and "text"/"select"
        // take 3. For example, args "click A text B 07:30" run with index 0 (length 2) and then
        // index 2 (length 3), and stop at 5. An unknown verb also counts 3, is printed, and
        // matches no case. A missing argument throws IndexOutOfRangeException.
        for (int index = 0, length = 0; index < args.Length; index += length)
        {
            length = args[index] == "click" ? 2 : 3;
            // The name is searched across every tab and group; Single throws if no control has
            // that name, or more than one does.
            RibbonComponent control = ribbon.Tabs.SelectMany(tab => tab.Groups).SelectMany(group => group.Items).Single(item => item.Name == args[index + 1]);
            Console.WriteLine("> " + string.Join(" ", args.Skip(index).Take(length)));
            switch (args[index])
            {
                case "click":
                    // A checkbox flips before its Click is raised. Any other control is cast to
                    // RibbonButton, so "click" on an edit box or drop-down throws
                    // InvalidCastException.
                    if (control is RibbonCheckBox checkBox) checkBox.PerformClick(); else ((RibbonButton)control).PerformClick();
                    break;
                case "text":
                    ((RibbonEditBox)control).PerformTextChanged(args[index + 2]);
                    break;
                case "select":
                    ((RibbonDropDown)control).PerformSelectionChanged(int.Parse(args[index + 2]));
                    break;
            }
        }

        Console.WriteLine("Calendar:");
        // The calendar holds copies taken at each Save, so every item prints as it was when saved.
        foreach (AppointmentItem item in application.Calendar)
        {
            Console.WriteLine(item);
            Console.WriteLine();
        }
    }

    private static string Show(RibbonComponent control)
    {
        switch (control)
        {
            // Each kind of control gets one line. A drop-down lists all its item labels rather
            // than the selected one, and buttons and any other kind fall to the default case,
            // which shows only the label in brackets.
            case RibbonCheckBox checkBox: return (checkBox.Checked ? "[x] " : "[ ] ") + checkBox.Label;
            case RibbonEditBox editBox: return editBox.Label + ": " + editBox.Text;
            case RibbonDropDown dropDown: return dropDown.Label + ": " + string.Join(" | ", dropDown.Items.Select(item => item.Label));
            default: return "(" + control.Label + ")";
        }
    }
}
