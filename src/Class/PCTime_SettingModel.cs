/*
 * Stores the ribbon's three checkbox settings and its two hh:mm time strings for the current user,
 * as XML under the ApplicationData folder. Load fills this instance from a newly deserialized
 * copy. Save writes every public property back, so the file always holds a whole object. The path
 * is a static field, fixed the first time the type is used, so anything that redirects
 * ApplicationData must happen before that.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace PCTime_Common
{
    /// <summary>
    /// リボンのチェックボックスと時間入力をユーザごとに保存する設定クラス
    /// </summary>
    public class PCTime_SettingModel
    {
        #region Private Member
        /// <summary>
        /// 設定ファイルのパス（ユーザのApplicationData配下）
        /// </summary>
        private static readonly string _settingPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PCTime_Outlook", "PCTime_Setting.xml");
        #endregion

        #region public member
        /// <summary>
        /// 履歴入力
        /// </summary>
        public bool PcHistoryShow { get; set; }
        /// <summary>
        /// 表示して確認
        /// </summary>
        public bool ShowByDialog { get; set; }
        /// <summary>
        /// 終業予定時間の出力
        /// </summary>
        public bool WorkEndTimeOutput { get; set; }
        /// <summary>
        /// 休憩時間(hh:mm)
        /// </summary>
        public string BreakTime { get; set; } = "01:00";
        /// <summary>
        /// 勤務時間(hh:mm)
        /// </summary>
        public string WorkTime { get; set; } = "08:00";
        #endregion

        #region public method
        /// <summary>
        /// 設定ファイルから読み込むメソッド。ファイルがなければ既定値のまま
        /// </summary>
        public void Load()
        {
            if (!File.Exists(_settingPath))
            {
                return;
            }
            PCTime_SettingModel saved;
            using (FileStream stream = File.OpenRead(_settingPath))
            {
                // XmlSerializer runs the parameterless constructor first, so an element missing
                // from the file keeps its default (BreakTime "01:00", WorkTime "08:00", the flags
                // false); a malformed file makes Deserialize throw, and Load does not catch it.
                saved = (PCTime_SettingModel)new XmlSerializer(typeof(PCTime_SettingModel)).Deserialize(stream);
            }
            // A method cannot replace its own object, so each property is copied across; a
            // property added to the class must also be added here or it will never be loaded.
            this.PcHistoryShow = saved.PcHistoryShow;
            this.ShowByDialog = saved.ShowByDialog;
            this.WorkEndTimeOutput = saved.WorkEndTimeOutput;
            this.BreakTime = saved.BreakTime;
            this.WorkTime = saved.WorkTime;
        }

        /// <summary>
        /// 設定ファイルに保存するメソッド
        /// </summary>
        public void Save()
        {
            // CreateDirectory does nothing if the folder exists; File.Create then truncates any
            // old file, so the new XML replaces it rather than being appended.
            Directory.CreateDirectory(Path.GetDirectoryName(_settingPath));
            using (FileStream stream = File.Create(_settingPath))
            {
                new XmlSerializer(typeof(PCTime_SettingModel)).Serialize(stream, this);
            }
        }
        #endregion
    }
}
