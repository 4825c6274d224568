namespace PCTime_Outloolk
{
    using Microsoft.Office.Tools.Ribbon;

    [System.Diagnostics.DebuggerNonUserCodeAttribute()] [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed partial class ThisRibbonCollection : RibbonCollectionBase
    {
        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }

        internal Ribbon_PCTime Ribbon_PCTime
        {
            get
            {
                return this.GetRibbon<Ribbon_PCTime>();
            }
        }
        
        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
            }
        }
        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
            }
        }
    }
}
