/*
 * Holds one event as data set once in the constructor: ID, time, system message and a display
 * label, exposed through read-only properties.
 */
using System;

namespace PCTime_Common
{
    /// <summary>
    /// Windowsイベントログのイベントで必要なデータを格納するクラス
    /// </summary>
    public class WinEvent
    {
        #region Private Member
        /// <summary>
        /// イベントのイベントID
        /// 各IDは列挙型EventIDで定義
        /// </summary>
        private int _eventID;
        /// <summary>
        /// イベントが発生した時間
        /// </summary>
        private DateTime _eventTime;
        /// <summary>
        /// システムから提供されたイベントのメッセージ
        /// </summary>
        private string _messageFromEvent;
        /// <summary>
        /// このアプリ視点で、ユーザが解釈しやすいメッセージ
        /// （起動、再開、の単語とイベントIDを組み合わせる）
        /// </summary>
        private string _messageUser;
        #endregion

        #region public member
        /// <summary>
        /// A plain int, compared against EventID values cast to int in PCTimeClass.
        /// </summary>
        public int EventID
        {
            get { return _eventID; }
        }
        public DateTime EventTime
        {
            get { return _eventTime; }
        }
        public string UserMeesage
        {
            get { return _messageUser; }
        }
        #endregion

        #region Constructor
        public WinEvent(int eventID, DateTime eventTime, string messageFromEvent, string messageUser)
        {
            this._eventID = eventID;
            this._eventTime = eventTime;
            this._messageFromEvent = messageFromEvent;
            // Appends the ID in brackets so labels shared by several IDs stay distinct; for
            // example label 起動 with ID 6005 becomes 起動[6005].
            this._messageUser = messageUser + "[" + eventID.ToString() + "]";
        }
        #endregion
    }


}
