namespace PCTime_Outloolk
{
    using global::Microsoft.Office.Tools.Ribbon;

    partial class Ribbon_PCTime : Microsoft.Office.Tools.Ribbon.RibbonBase
    {

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Ribbon_PCTime() : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を渡し、その他の場合は false を渡してください。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Web フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tab_PCTime = this.Factory.CreateRibbonTab();
            this.group_PcTime = this.Factory.CreateRibbonGroup();
            this.dropDown_LaunchTime = this.Factory.CreateRibbonDropDown();
            this.checkBox_PChistory = this.Factory.CreateRibbonCheckBox();
            this.checkBoxShow = this.Factory.CreateRibbonCheckBox();
            this.buttonSetLaunchTime = this.Factory.CreateRibbonButton();
            this.group_WorkTime = this.Factory.CreateRibbonGroup();
            this.editBoxBreakTime = this.Factory.CreateRibbonEditBox();
            this.editBoxWorkTime = this.Factory.CreateRibbonEditBox();
            this.checkBoxEndOfWork = this.Factory.CreateRibbonCheckBox();
            this.tab_PCTime.SuspendLayout();
            this.group_PcTime.SuspendLayout();
            this.group_WorkTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_PCTime
            // 
            this.tab_PCTime.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab_PCTime.Groups.Add(this.group_PcTime);
            this.tab_PCTime.Groups.Add(this.group_WorkTime);
            this.tab_PCTime.Label = "勤務";
            this.tab_PCTime.Name = "tab_PCTime";
            this.tab_PCTime.Position = this.Factory.RibbonPosition.BeforeOfficeId("TabJournal");
            // 
            // group_PcTime
            // 
            this.group_PcTime.Items.Add(this.buttonSetLaunchTime);
            this.group_PcTime.Items.Add(this.dropDown_LaunchTime);
            this.group_PcTime.Items.Add(this.checkBox_PChistory);
            this.group_PcTime.Items.Add(this.checkBoxShow);
            this.group_PcTime.Label = "PC 起動時間(出勤)";
            this.group_PcTime.Name = "group_PcTime";
            this.group_PcTime.Position = this.Factory.RibbonPosition.AfterOfficeId("TabJournal");
            // 
            // dropDown_LaunchTime
            // 
            this.dropDown_LaunchTime.Label = "起動時間";
            this.dropDown_LaunchTime.Name = "dropDown_LaunchTime";
            this.dropDown_LaunchTime.SelectionChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.dropDown_LaunchTime_SelectionChanged);
            // 
            // checkBox_PChistory
            // 
            this.checkBox_PChistory.Label = "履歴入力";
            this.checkBox_PChistory.Name = "checkBox_PChistory";
            this.checkBox_PChistory.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBox_PChistory_Click);
            // 
            // checkBoxShow
            // 
            this.checkBoxShow.Label = "表示して確認";
            this.checkBoxShow.Name = "checkBoxShow";
            this.checkBoxShow.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBoxShow_Click);
            // 
            // buttonSetLaunchTime
            // 
            this.buttonSetLaunchTime.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.buttonSetLaunchTime.Label = "予定表に出力";
            this.buttonSetLaunchTime.Name = "buttonSetLaunchTime";
            this.buttonSetLaunchTime.OfficeImageId = "DateAndTimeInsert";
            this.buttonSetLaunchTime.ShowImage = true;
            this.buttonSetLaunchTime.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.buttonSetLaunchTime_Click);
            // 
            // group_WorkTime
            // 
            this.group_WorkTime.Items.Add(this.editBoxBreakTime);
            this.group_WorkTime.Items.Add(this.editBoxWorkTime);
            this.group_WorkTime.Items.Add(this.checkBoxEndOfWork);
            this.group_WorkTime.Label = "労働関連時間";
            this.group_WorkTime.Name = "group_WorkTime";
            // 
            // editBoxBreakTime
            // 
            this.editBoxBreakTime.Label = "休憩時間";
            this.editBoxBreakTime.MaxLength = 7;
            this.editBoxBreakTime.Name = "editBoxBreakTime";
            this.editBoxBreakTime.ScreenTip = "hh:mm (時間:分で入力してください)";
            this.editBoxBreakTime.Text = "01:00";
            this.editBoxBreakTime.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBoxBreakTime_TextChanged);
            // 
            // editBoxWorkTime
            // 
            this.editBoxWorkTime.Label = "勤務時間";
            this.editBoxWorkTime.MaxLength = 7;
            this.editBoxWorkTime.Name = "editBoxWorkTime";
            this.editBoxWorkTime.ScreenTip = "hh:mm (時間:分で入力してください)";
            this.editBoxWorkTime.Text = "08:00";
            this.editBoxWorkTime.TextChanged += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.editBoxWorkTime_TextChanged);
            // 
            // checkBoxEndOfWork
            // 
            this.checkBoxEndOfWork.Label = "終業予定時間";
            this.checkBoxEndOfWork.Name = "checkBoxEndOfWork";
            this.checkBoxEndOfWork.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.checkBoxEndOfWork_Click);
            // 
            // Ribbon_PCTime
            // 
            this.Name = "Ribbon_PCTime";
            this.RibbonType = "Microsoft.Outlook.Explorer, Microsoft.Outlook.Journal";
            this.Tabs.Add(this.tab_PCTime);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon_PCTime_Load);
            this.tab_PCTime.ResumeLayout(false);
            this.tab_PCTime.PerformLayout();
            this.group_PcTime.ResumeLayout(false);
            this.group_PcTime.PerformLayout();
            this.group_WorkTime.ResumeLayout(false);
            this.group_WorkTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal RibbonTab tab_PCTime;
        internal RibbonGroup group_PcTime;
        internal RibbonCheckBox checkBox_PChistory;
        internal RibbonCheckBox checkBoxShow;
        internal RibbonButton buttonSetLaunchTime;
        internal RibbonDropDown dropDown_LaunchTime;
        internal RibbonEditBox editBoxBreakTime;
        internal RibbonEditBox editBoxWorkTime;
        internal RibbonGroup group_WorkTime;
        internal RibbonCheckBox checkBoxEndOfWork;
    }
}
