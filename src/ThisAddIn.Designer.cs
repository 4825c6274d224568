namespace PCTime_Outloolk
{
    using System;
    using Microsoft.Office.Tools;
    
    /// <summary>
    /// アドイン本体。Outlook が Factory とサービスプロバイダーを渡して作成する
    /// </summary>
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {
        internal Microsoft.Office.Interop.Outlook.Application Application;
        
        public ThisAddIn(global::Microsoft.Office.Tools.Outlook.Factory factory, global::System.IServiceProvider serviceProvider) : 
                base(factory, serviceProvider)
        {
            Globals.Factory = factory;
            this.Application = ((Microsoft.Office.Interop.Outlook.Application)(serviceProvider.GetService(typeof(Microsoft.Office.Interop.Outlook.Application))));
            Globals.ThisAddIn = this;
        }
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed partial class Globals
    {
        private Globals()
        {
        }
        
        private static ThisAddIn _ThisAddIn;
        
        private static global::Microsoft.Office.Tools.Outlook.Factory _factory;
        
        private static ThisRibbonCollection _ThisRibbonCollection;
        
        private static ThisFormRegionCollection _ThisFormRegionCollection;
        
        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return _ThisAddIn;
            }
            set
            {
				if ((_ThisAddIn == null))
				{
					_ThisAddIn = value;
				}
				else
				{
					throw new System.NotSupportedException();
				}
            }
        }
        
        internal static global::Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return _factory;
            }
            set
            {
				if ((_factory == null))
				{
					_factory = value;
				}
				else
				{
					throw new System.NotSupportedException();
				}
            }
        }
        
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
				if ((_ThisRibbonCollection == null))
				{
					_ThisRibbonCollection = new ThisRibbonCollection(_factory.GetRibbonFactory());
				}
                return _ThisRibbonCollection;
            }
        }
        
        internal static ThisFormRegionCollection FormRegions
        {
            get
            {
				if ((_ThisFormRegionCollection == null))
				{
					_ThisFormRegionCollection = new ThisFormRegionCollection(Globals.ThisAddIn.GetFormRegions());
				}
                return _ThisFormRegionCollection;
            }
        }
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed partial class ThisFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        public ThisFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }
        
        internal WindowFormRegionCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(explorer, typeof(WindowFormRegionCollection))));
            }
        }
        
        internal WindowFormRegionCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                return ((WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(inspector, typeof(WindowFormRegionCollection))));
            }
        }
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class WindowFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        public WindowFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }
    }
}
