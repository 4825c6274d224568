/*
 * Drives the Outlook ribbon tab that records today's PC start time as a calendar appointment and,
 * optionally, a reminder for the planned end of work. On load it fills the drop-down with today's
 * start-type times and restores saved settings. The output button picks its start time from the
 * selection, the tick-count estimate or the earliest start event of today, and stores it in
 * _workStartTime, which MakeAndOutputEndTimeItem then reads. Check boxes and edit boxes save their
 * values to settings as they change.
 */
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using PCTime_Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PCTime_Outloolk
{
    public partial class Ribbon_PCTime
    {
        #region Private Member

        /// <summary>
        /// Persisted user options, read in the load handler and saved by each control handler.
        /// </summary>
        PCTime_SettingModel _setting = new PCTime_SettingModel();
        /// <summary>
        /// Stays DateTime.MinValue until a drop-down label parses; the output button treats
        /// MinValue as no selection.
        /// </summary>
        DateTime _selecteDateTime;
        /// <summary>
        /// Once true it is never reset, so after any selection attempt the output button stops
        /// falling back to the earliest event of today.
        /// </summary>
        bool _selectedChanged;
        /// <summary>
        /// Set by the output button and read by MakeAndOutputEndTimeItem; before any click it is
        /// DateTime.MinValue.
        /// </summary>
        DateTime _workStartTime;

        #endregion

        #region Event Handlers

        private void Ribbon_PCTime_Load(object sender, RibbonUIEventArgs e)
        {
            PCTimeClass timeCls = new PCTimeClass();
            // 本日の起動時間をログから取ってくる。
            timeCls.GetEventsFromLog();
            // CPU起動時間を追加
            timeCls.AddEvent(new WinEvent((int)EventID.Strange, PCTimeClass.GetPcLaunchTime(), "Special User Event CPU", "CPU起動"));
            // The list includes the tick-count estimate as a Strange event, so the drop-down
            // offers it alongside log times.
            List<DateTime> list = timeCls.GetTodayList();
            foreach (DateTime d in list)
            {
                RibbonDropDownItem item = Globals.Factory.GetRibbonFactory().CreateRibbonDropDownItem();
                // This format must round-trip through DateTime.Parse in the selection handler.
                item.Label = d.ToString("yyyy/MM/dd HH:mm:ss");
                this.dropDown_LaunchTime.Items.Add(item);
            }
            try
            {
                // If loading fails, the controls keep the designer defaults of 01:00 break and
                // 08:00 work.
                this._setting.Load();
                this.checkBox_PChistory.Checked = this._setting.PcHistoryShow;
                this.checkBoxShow.Checked = this._setting.ShowByDialog;
                this.checkBoxEndOfWork.Checked = this._setting.WorkEndTimeOutput;
                this.editBoxBreakTime.Text = this._setting.BreakTime;
                this.editBoxWorkTime.Text = this._setting.WorkTime;
            }
            catch (System.Exception excep)
            {
                excep.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Windowsイベントログから起動時間を割り出し、予定表に出力するメソッド
        /// </summary>
        /// <param name="sender">直接的に参照しませんが、必要な恒例引数です</param>
        /// <param name="e">直接的に参照しませんが、必要な恒例引数です</param>
        private void buttonSetLaunchTime_Click(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Read once and reused both as the Strange event and as the fallback start, so
                // both use the same instant.
                DateTime cpuTime = PCTimeClass.GetPcLaunchTime();
                PCTimeClass timeCls = new PCTimeClass();
                timeCls.GetEventsFromLog();
                timeCls.AddEvent(new WinEvent((int)EventID.Strange, cpuTime, "Special User Event CPU", "CPU起動"));
                 
                DateTime time = timeCls.GetFirstestDateTimeOfToday();
                AppointmentItem item = (AppointmentItem)Globals.ThisAddIn.Application.CreateItem(OlItemType.olAppointmentItem);
                // Without a selection the earliest start-type event of today is used, which is
                // today's midnight when none exists.
                if (this._selectedChanged)
                {
                    // A selection whose label failed to parse leaves MinValue, and the tick-count
                    // estimate is used instead.
                    if (this._selecteDateTime.CompareTo(DateTime.MinValue) != 0)
                    {
                        item.Start = this._selecteDateTime;
                        item.End = this._selecteDateTime.AddMinutes(1);
                        this._workStartTime = this._selecteDateTime;
                    }
                    else
                    {
                        item.Start = cpuTime;
                        item.End = cpuTime.AddMinutes(1);
                        this._workStartTime = cpuTime;
                    }
                }
                else
                {
                    item.Start = time;
                    item.End = time.AddMinutes(1);
                    this._workStartTime = time;
                }
                if (this._setting.PcHistoryShow)
                {
                    item.Body = timeCls.GetTotalEventsList();
                }
                item.AllDayEvent = false;
                item.ReminderSet = false;
                item.Subject = "PC 起動時間";
                item.Sensitivity = OlSensitivity.olConfidential;
                item.Save();
                if (this._setting.ShowByDialog)
                {
                    // Modal display, so the handler waits until the user closes the appointment
                    // before creating the end-time item.
                    item.Display(true);
                }
                // 終業予定時間をチェックボタンで判断して追加するかどうか決定
                if (this._setting.WorkEndTimeOutput && 
                    PCTimeClass.GetDateTime(editBoxBreakTime.Text) != TimeSpan.Zero &&
                    PCTimeClass.GetDateTime(editBoxWorkTime.Text) != TimeSpan.Zero)
                {
                    // Runs only when both boxes parse to a non-zero span, so a 00:00 break
                    // suppresses the end-time item.
                    MakeAndOutputEndTimeItem(PCTimeClass.GetDateTime(editBoxBreakTime.Text),
                        PCTimeClass.GetDateTime(editBoxWorkTime.Text));
                }
            }
            catch (System.Exception excep)
            {
                MessageBox.Show("予定表に出力できませんでした。" + Environment.NewLine + excep.Message);
            }
        }

        /// <summary>
        /// 終業時間を計算してアイテムを予定表に出力するメソッド
        /// </summary>
        /// <param name="breakTime">休憩時間</param>
        /// <param name="workTime">就業時間</param>
        public void MakeAndOutputEndTimeItem(TimeSpan breakTime, TimeSpan workTime)
        {
            AppointmentItem item = (AppointmentItem)Globals.ThisAddIn.Application.CreateItem(OlItemType.olAppointmentItem);
            // Adds both spans to the start; for example start 09:00, break 01:00 and work 08:00
            // give 18:00.
            DateTime endTime = this._workStartTime + breakTime + workTime;
            item.Start = endTime;
            item.End = endTime.AddMinutes(1);
            item.ReminderSet = true;
            // Unlike the start-time item, this one reminds five minutes before the end time.
            item.ReminderMinutesBeforeStart = 5;
            item.AllDayEvent = false;
            item.Subject = "終業予定時間";
            // The hh:mm format shows only the hours and minutes components of each span.
            item.Body = "PC起動時間=" + this._workStartTime.ToString("yyyy/MM/dd HH:mm:ss") + "から計算" + Environment.NewLine +
                "業務時間 =" + workTime.ToString(PCTimeClass.Convert_FromTimeSpanToString_HM) + Environment.NewLine +
                "休憩時間 =" + breakTime.ToString(PCTimeClass.Convert_FromTimeSpanToString_HM);
            item.Save();
        }

        /// <summary>
        /// Each check box handler writes its state to settings and saves at once.
        /// </summary>
        private void checkBox_PChistory_Click(object sender, RibbonControlEventArgs e)
        {
            this._setting.PcHistoryShow = this.checkBox_PChistory.Checked;
            this._setting.Save();
        }

        private void checkBoxShow_Click(object sender, RibbonControlEventArgs e)
        {
            this._setting.ShowByDialog = this.checkBoxShow.Checked;
            this._setting.Save();
        }

        private void dropDown_LaunchTime_SelectionChanged(object sender, RibbonControlEventArgs e)
        {
            try
            {
                // Set before parsing, so the flag is true even when the label fails to parse.
                this._selectedChanged = true;
                string str = (sender as RibbonDropDown).SelectedItem.Label;
                this._selecteDateTime = DateTime.Parse(str);
            }
            catch (System.Exception excep)
            {
                excep.ToString();
            }
        }

        private void checkBoxEndOfWork_Click(object sender, RibbonControlEventArgs e)
        {
            this._setting.WorkEndTimeOutput = this.checkBoxEndOfWork.Checked;
            this._setting.Save();
        }

        /// <summary>
        /// 休憩時間編集のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBoxBreakTime_TextChanged(object sender, RibbonControlEventArgs e)
        {
            // Only non-zero parsable text is saved, so invalid or 00:00 input keeps the previously
            // stored value.
            if (PCTimeClass.GetDateTime(this.editBoxBreakTime.Text) != TimeSpan.Zero)
            {
                this._setting.BreakTime = this.editBoxBreakTime.Text;
                this._setting.Save();
            }
        }

        /// <summary>
        /// 勤務時間編集のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editBoxWorkTime_TextChanged(object sender, RibbonControlEventArgs e)
        {
            if (PCTimeClass.GetDateTime(this.editBoxWorkTime.Text) != TimeSpan.Zero)
            {
                this._setting.WorkTime = this.editBoxWorkTime.Text;
                this._setting.Save();
            }
        }
    }
}
