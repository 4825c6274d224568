/*
 * Reads the System event log for power, boot and logon entries, wraps each match in a WinEvent
 * with a readable label, and answers questions about today's start times. A caller constructs the
 * class, which fills the ID-to-label dictionary, then calls GetEventsFromLog and optionally
 * AddEvent, and then queries. Every query reads the shared _winEventList and classifies IDs
 * through MakeLaunchTimeDict. The static helpers estimate boot time from the tick counter and
 * parse hh:mm text, returning fallback values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PCTime_Common
{
    /// <summary>
    /// 起動時間計測ダイアログに必要な処理群
    /// </summary> 
    public class PCTimeClass
    {
        #region private member

        /// <summary>
        /// ソースリスト（ソースごとに取得するイベントID）
        /// </summary>
        private Dictionary<string, EventID[]> _sourceList = new Dictionary<string, EventID[]>{
        { "Kernel-General", new EventID[]{ EventID.Launch, EventID.Shutdown } },//12,13
        { "Kernel-Power", new EventID[]{ EventID.ToSleep } },//42
        { "Power-Troubleshooter", new EventID[]{ EventID.Wakeup } },//1
        { "EventLog", new EventID[]{ EventID.SystemStart, EventID.SystemShutdown } },//6005,6006
        { "Winlogon", new EventID[]{ EventID.LogOn, EventID.LogOff } },//7001,7002
    };

        /// <summary>
        /// 取得するログの単位数
        /// </summary>
        private int _countLimit = 100;
        /// <summary>
        /// Event_IDからユーザ向けメッセージを取得する辞書
        /// </summary>
        private Dictionary<int, string> _eventDict;
        /// <summary>
        /// イベントリスト
        /// </summary>
        private List<WinEvent> _winEventList;
        #endregion

        #region public member
        //Datetimeクラスの変換用文字列
        public const string Convert_FromTimeSpanToString_HM = "hh\\:mm";
        #endregion
        #region public method
        /// <summary>
        /// PC起動時間を取ってくるメソッド
        /// </summary>
        /// <returns>起動時間</returns>
        public static DateTime GetPcLaunchTime()
        {
            // Returned unchanged if anything below throws, so callers see DateTime.MinValue as the
            // failure value.
            DateTime launchTime = DateTime.MinValue;
            try
            {
                // TickCountは符号なし32ビットの経過ミリ秒（約49.7日で一周する）
                uint cpuTick = (uint)Environment.TickCount;
                // Casting to uint keeps elapsed time non-negative after the int tick count passes
                // Int32.MaxValue and turns negative.
                TimeSpan ts = TimeSpan.FromMilliseconds(cpuTick);
                // Launch time is now minus uptime; for example an uptime of 5400000 ms (1.5 h)
                // read at 10:00 gives 08:30.
                launchTime = DateTime.Now - ts;
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return launchTime;
        }

        /// <summary>
        /// 入力文字列からTimeSpanを作成するメソッド
        /// </summary>
        /// <param name="input">入力文字列</param>
        /// <returns>作成したTimeSpan。変換できない場合はTimeSpan.Zero</returns>
        public static TimeSpan GetDateTime(string input)
        {
            // TimeSpan.Zero is the failure value, so callers cannot tell invalid text from a
            // genuine 00:00 and treat both as missing.
            TimeSpan timespan = new TimeSpan(0);
            try
            {
                // Parses with the current culture; 08:00 gives eight hours, while a bare number
                // such as 8 parses as eight days.
                timespan = TimeSpan.Parse(input);
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return timespan;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// イベントクラスの初期化
        /// </summary>
        public PCTimeClass()
        {
            this._winEventList = new List<WinEvent>();
            this._eventDict = new Dictionary<int, string>();
            // Called only here; a second call would throw, since Dictionary.Add rejects keys
            // already present.
            this.MakeEventIdDict();
        }

        #endregion

        #region PrivateMethod

        /// <summary>
        /// IDと振る舞いの結び付けの辞書を作成するメソッド
        /// </summary>
        private void MakeEventIdDict()
        {
            // Every ID in _sourceList needs a label here, because GetEventsFromLog indexes this
            // dictionary without checking.
            this._eventDict.Add((int)EventID.Wakeup, "Sleepからの起動");
            this._eventDict.Add((int)EventID.ToSleep, "Sleepへの移行");
            this._eventDict.Add((int)EventID.Launch, "起動");
            this._eventDict.Add((int)EventID.Shutdown, "シャットダウン");
            this._eventDict.Add((int)EventID.SystemStart, "起動");
            this._eventDict.Add((int)EventID.SystemShutdown, "シャットダウン");
            this._eventDict.Add((int)EventID.LogOn, "ログオン");
            this._eventDict.Add((int)EventID.LogOff, "ログオフ");
        }
        #endregion

        #region public method

        /// <summary>
        /// 外部にイベントを追加するメソッド
        /// </summary>
        /// <param name="winEvent">追加するイベント</param>
        public void AddEvent(WinEvent winEvent)
        {
            // No filtering or de-duplication: log events and hand-added events sit together in
            // insertion order, which GetTotalEventsList keeps.
            this._winEventList.Add(winEvent);
        }

        /// <summary>
        /// Windowsイベントログから今日の起動、再開、シャットダウンのイベント
        /// 取得するメソッド
        /// </summary>
        public void GetEventsFromLog()
        {
            // Any failure, such as lacking access to a log, ends the scan silently; events already
            // added stay in the list.
            try
            {
                foreach (EventLog elog in EventLog.GetEventLogs())
                {
                    if (elog.Log != "System")
                    {
                        continue;
                    }
                    // The match counter is per log, so the limit applies to this log's entries
                    // only.
                    int count = 0;
                    // Walks from the highest index down, so the limit keeps the entries stored
                    // last in the log.
                    for (int index = elog.Entries.Count - 1; index >= 0; index--)
                    {
                        foreach (KeyValuePair<string, EventID[]> source in _sourceList)
                        {
                            // Substring match on the source name, so any source whose name
                            // contains a key qualifies.
                            if (elog.Entries[index].Source.Contains(source.Key))
                            {
                                foreach (EventID id in source.Value)
                                {
                                    int eventID = (int)id;
                                    // 旧形式のソースのInstanceIdは上位16ビットに修飾子を持つ
                                    if ((elog.Entries[index].InstanceId & 0xFFFF) == eventID)
                                    {
                                        // This lookup cannot miss, because every ID in _sourceList
                                        // has a label from MakeEventIdDict; the log message is
                                        // kept as the system text.
                                        this.AddEvent(new WinEvent(eventID,
                                            elog.Entries[index].TimeGenerated,
                                            elog.Entries[index].Message,
                                            this._eventDict[eventID]));
                                        count++;
                                    }
                                }
                            }
                        }
                        // Checked after each whole entry: with _countLimit 100, the loop stops
                        // once 100 matching events have been added from this log.
                        if (count > this._countLimit - 1)
                        {
                            break;
                        }
                    }
                    elog.Dispose();
                }

            }
            catch (Exception e)
            {
                e.ToString();
            }
        }

        /// <summary>
        /// 現在取得済みのイベント数を返すメソッド
        /// </summary>
        /// <returns>イベントの数</returns>
        public int GetEventNum()
        {
            int num = 0;
            if(this._winEventList == null)
            {
                return 0;
            }
            if (this._winEventList != null)
            {
                num = this._winEventList.Count;
            }
            return num;
        }
        #endregion

        /// <summary>
        /// Joins every stored event in insertion order, one line each in the form [yyyy/MM/dd
        /// HH:mm:ss],label[id]; returns an empty string when no list exists.
        /// </summary>
        public string GetTotalEventsList()
        {
            string response = string.Empty;
            if (this._winEventList == null)
            {
                return response;
            }
            try
            {
                foreach (WinEvent temp in this._winEventList)
                {
                    response += temp.EventTime.ToString("[yyyy/MM/dd HH:mm:ss]") + "," +
                        temp.UserMeesage + Environment.NewLine;
                }
            }
            catch (Exception e)
            {
                response = e.ToString();
            }
            return response;
        }

        /// <summary>
        /// 本日の起動イベントの一番早いものを取得する
        /// </summary>
        public DateTime GetFirstestDateTimeOfToday()
        {
            // Starts one millisecond before the end of the day, so only events within today's 24
            // hours can replace it.
            TimeSpan ts = new TimeSpan(0, 23, 59, 59, 999);
            DateTime response = DateTime.Today;
            // Only IDs mapped to true are start-type events; IDs missing from the map are ignored.
            Dictionary<int, bool> dict = this.MakeLaunchTimeDict();
            try
            {
                for (int index = 0; index < this._winEventList.Count; index++)
                {
                    if (dict.ContainsKey(this._winEventList[index].EventID) &&
                        dict[this._winEventList[index].EventID])
                    {
                        TimeSpan tempTs = this._winEventList[index].EventTime - DateTime.Today;
                        // Strictly above zero, so events at exactly midnight or on earlier days
                        // are skipped; with events at 08:30 and 09:10, 08:30 is returned.
                        if (tempTs.TotalMilliseconds > 0 &&
                            ts.TotalMilliseconds >= tempTs.TotalMilliseconds)
                        {
                            ts = tempTs;
                            response = this._winEventList[index].EventTime;
                        }

                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return response;
        }

        /// <summary>
        /// Returns today's start-type event times in ascending order, duplicates included; both
        /// midnights count, unlike GetFirstestDateTimeOfToday.
        /// </summary>
        public List<DateTime> GetTodayList()
        {
            List<DateTime> list = new List<DateTime>();
            Dictionary<int, bool> dict = this.MakeLaunchTimeDict();
            try
            {
                for (int index = 0; index < this._winEventList.Count; index++)
                {
                    if (dict.ContainsKey(this._winEventList[index].EventID) &&
                        dict[this._winEventList[index].EventID])
                    {
                        DateTime todayStart = DateTime.Today;
                        DateTime todayEnd = DateTime.Today.AddDays(1);
                        TimeSpan firstTimeSpan = this._winEventList[index].EventTime - todayStart;
                        TimeSpan todayTimeSpan = this._winEventList[index].EventTime - todayEnd;
                        // Keeps times from today 00:00 through tomorrow 00:00, both ends included.
                        if (firstTimeSpan.TotalMilliseconds >= 0 && todayTimeSpan.TotalMilliseconds <= 0)
                        {
                            list.Add(this._winEventList[index].EventTime);
                        }
                    }
                }
                list.Sort((a, b) => a.CompareTo(b));
            }
            catch (Exception e)
            {

                e.ToString();
            }
            return list;
        }

        /// <summary>
        /// 起動イベントかどうか判断する辞書を作る
        /// </summary>
        /// <returns>判断する辞書</returns>
        private Dictionary<int, bool> MakeLaunchTimeDict()
        {
            // A fresh map per call; true marks start-type IDs including Strange, false marks
            // end-type IDs, and nothing else is listed.
            return new Dictionary<int, bool>()
            {
                {(int)EventID.Wakeup, true },{(int)EventID.ToSleep, false },
                {(int)EventID.Launch, true },{(int)EventID.Shutdown, false },
                {(int)EventID.SystemStart, true },{(int)EventID.SystemShutdown, false },
                {(int)EventID.LogOn, true },{(int)EventID.LogOff, false },
                { (int)EventID.Strange, true }
            };
        }
    }
}
