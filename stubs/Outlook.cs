// Stand-in for Outlook and its VSTO runtime (no registry serves them): the add-in's base, the factory and a calendar.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory() { return this._ribbonFactory; }
    }

    public interface IFormRegion { }

    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }

    /// <summary>The stand-in shows no form regions: every collection of them is empty.</summary>
    public class OutlookAddInBase
    {
        /// <summary>Outlook hands the add-in its factory and services; the stand-in's base keeps neither.</summary>
        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider) { }

        public IList<IFormRegion> GetFormRegions() { return new List<IFormRegion>(); }

        public FormRegionCollectionBase GetFormRegions(Explorer explorer, Type type) { return (FormRegionCollectionBase)Activator.CreateInstance(type, this.GetFormRegions()); }

        public FormRegionCollectionBase GetFormRegions(Inspector inspector, Type type) { return (FormRegionCollectionBase)Activator.CreateInstance(type, this.GetFormRegions()); }
    }
}

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem = 0, olAppointmentItem = 1 }

    public enum OlSensitivity { olNormal = 0, olPersonal = 1, olPrivate = 2, olConfidential = 3 }

    public class Explorer { }

    public class Inspector { }

    public class Application
    {
        /// <summary>What Save() has put into the calendar, as it was saved.</summary>
        public List<AppointmentItem> Calendar { get; } = new List<AppointmentItem>();

        public object CreateItem(OlItemType itemType)
        {
            if (itemType != OlItemType.olAppointmentItem)
            {
                // Outlook's CreateItem also makes mail and other items; in this stub every type
                // but olAppointmentItem throws NotSupportedException.
                throw new NotSupportedException("the stand-in makes appointments only");
            }
            return new AppointmentItem(this);
        }
    }

    public class AppointmentItem
    {
        private readonly Application _application;

        internal AppointmentItem(Application application)
        {
            this._application = application;
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }
        public OlSensitivity Sensitivity { get; set; }

        /// <summary>Puts a copy of the item as it is now into the calendar; later changes stay unsaved.</summary>
        public void Save()
        {
            this._application.Calendar.Add((AppointmentItem)this.MemberwiseClone());
        }

        /// <summary>Outlook's window for the item: the stand-in writes it to the console.</summary>
        public void Display(object modal)
        {
            // The modal argument is ignored here; in Outlook a true value makes the item's window
            // modal.
            Console.WriteLine(this);
        }

        public override string ToString()
        {
            return this.Subject + " | " + this.Start.ToString("yyyy/MM/dd HH:mm:ss") + " - " + this.End.ToString("yyyy/MM/dd HH:mm:ss") +
                " | reminder: " + (this.ReminderSet ? this.ReminderMinutesBeforeStart + " min before" : "none") +
                " | " + this.Sensitivity + Environment.NewLine + this.Body;
        }
    }
}
