// Stand-in for Outlook and its VSTO runtime (no registry serves them): the ribbon that the add-in builds.
// Controls keep what is set on them; the host raises what the user does through one Perform… member a kind of act.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType { Custom, Office }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonControlEventArgs : EventArgs { }

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonPosition
    {
        public string Place { get; private set; }

        public RibbonPosition BeforeOfficeId(string officeId) { return new RibbonPosition { Place = "before " + officeId }; }

        public RibbonPosition AfterOfficeId(string officeId) { return new RibbonPosition { Place = "after " + officeId }; }
    }

    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }

        /// <summary>
        /// These three layout calls do nothing in this stub, whereas the VSTO ribbon components use
        /// them to suspend and resume their layout logic.
        /// </summary>
        public void SuspendLayout() { }

        public void ResumeLayout(bool performLayout) { }

        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
        public RibbonPosition Position { get; set; }
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonComponent> Items { get; } = new List<RibbonComponent>();
        public RibbonPosition Position { get; set; }
    }

    public class RibbonDropDownItem : RibbonComponent { }

    public class RibbonDropDown : RibbonComponent
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public RibbonDropDownItem SelectedItem { get; set; }
        public event RibbonControlEventHandler SelectionChanged;

        /// <summary>The user picks the item at index.</summary>
        public void PerformSelectionChanged(int index)
        {
            this.SelectedItem = this.Items[index];
            this.SelectionChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonCheckBox : RibbonComponent
    {
        public bool Checked { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>The user clicks: the tick flips, then Click is raised.</summary>
        public void PerformClick()
        {
            this.Checked = !this.Checked;
            this.Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonButton : RibbonComponent
    {
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public string OfficeImageId { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        public void PerformClick()
        {
            this.Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonEditBox : RibbonComponent
    {
        /// <summary>
        /// MaxLength is only stored here: PerformTextChanged puts text of any length into the box,
        /// while Office's edit box lets the user type no more than MaxLength characters.
        /// </summary>
        public int MaxLength { get; set; }
        public string ScreenTip { get; set; }
        public string Text { get; set; }
        public event RibbonControlEventHandler TextChanged;

        /// <summary>The user's text is put into the box, then TextChanged is raised.</summary>
        public void PerformTextChanged(string text)
        {
            this.Text = text;
            this.TextChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonFactory
    {
        internal List<RibbonBase> Ribbons { get; } = new List<RibbonBase>();
        public RibbonPosition RibbonPosition { get; } = new RibbonPosition();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }

        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }

        public RibbonDropDown CreateRibbonDropDown() { return new RibbonDropDown(); }

        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }

        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }

        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }

        public RibbonEditBox CreateRibbonEditBox() { return new RibbonEditBox(); }
    }

    public class RibbonBase : RibbonComponent
    {
        public RibbonBase(RibbonFactory factory)
        {
            this.Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        /// <summary>Outlook loads the ribbon.</summary>
        public void PerformLoad()
        {
            this.Load?.Invoke(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory _factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this._factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return this._factory.Ribbons.OfType<T>().FirstOrDefault();
        }

        /// <summary>The stand-in has one window, so every window's collection is this one.</summary>
        protected T GetRibbonContextCollection<T>(object windowContext) where T : RibbonCollectionBase
        {
            return (T)(object)this;
        }
    }
}
