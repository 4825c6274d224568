/*
 * Gives a named value to each System event log ID the app tracks, in pairs of start and end kinds.
 * PCTimeClass matches log entries against these numbers. Strange marks the entry built from the
 * system tick count rather than read from the log.
 */
namespace PCTime_Common
{
    public enum EventID : int
    {
        /// <summary>
        /// スリープからの再起動
        /// </summary>
        Wakeup = 1,

        /// <summary>
        /// スリープへの移行
        /// </summary>
        ToSleep = 42,

        /// <summary>
        /// 起動
        /// </summary>
        Launch = 12,

        /// <summary>
        /// シャットダウン
        /// </summary>
        Shutdown = 13,

        /// <summary>
        /// システムによる起動
        /// </summary>
        SystemStart = 6005,

        /// <summary>
        /// システムによるシャットダウン
        /// </summary>
        SystemShutdown = 6006,

        /// <summary>
        /// ユーザによるログオン
        /// </summary>
        LogOn = 7001,

        /// <summary>
        /// ユーザによるログオフ
        /// </summary>
        LogOff = 7002,

        /// <summary>
        /// CPUチェックで取得できた場合の設定
        /// </summary>
        Strange = 9999999
    }
}
