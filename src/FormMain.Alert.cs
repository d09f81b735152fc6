/*
 * The alert part of the main window. FireGateAlerts runs right after each added event and sends
 * every gate-passed alert of that gate and car kind. CheckLongStayAlerts runs on a timer and sends
 * every long-stay alert once per stay that has lasted its time. Sending shows the alert dialog
 * and starts the TCP and HTTP sends without waiting for them; each send's outcome is written to
 * the system log. The sends start on the UI thread, so their continuations (and AlertToken, which
 * keeps the event in a static field) stay on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace LetsNumViewer
{
    public partial class FormMain
    {
        /// <summary>
        /// 長期滞在通知済み(通知名, 入場時刻, ゲート, ナンバー)
        /// </summary>
        private readonly HashSet<(string Name, DateTime Time, string Gate, string Num)> LongStayAlerted = new HashSet<(string Name, DateTime Time, string Gate, string Num)>();

        /// <summary>
        /// ゲート通過通知
        /// </summary>
        /// <param name="info">追加したイベント</param>
        /// <param name="snapshot">スナップショット(呼び出し後に破棄されてよい)</param>
        internal void FireGateAlerts(EventLog.LogInfo info, Bitmap snapshot)
        {
            foreach (var alert in AplSet.Xd.Alerts.Where(a => a.Type == AplSet.AlertType.GatePassed && a.Gate == info.Gate && IsKindMatched(a, info)))
            {
                SendAlert(alert, info, snapshot);
            }
        }

        /// <summary>
        /// 長期滞在通知(タイマーから呼ばれる)
        /// </summary>
        /// <param name="now">現在時刻</param>
        internal void CheckLongStayAlerts(DateTime now)
        {
            var alerts = AplSet.Xd.Alerts.Where(a => a.Type == AplSet.AlertType.LongStay).ToList();
            if (alerts.Count == 0) return;

            var stays = EventLog.GetStayLogs();
            foreach (var stay in stays)
            {
                var due = alerts.Where(a => (now - stay.Time).TotalSeconds >= a.StaySeconds && IsKindMatched(a, stay) && !LongStayAlerted.Contains(LongStayKey(a, stay))).ToList();
                if (due.Count == 0) continue;

                // The entry snapshot is read once for all alerts due for this stay.
                using (var snapshot = EventLog.GetSnapshot(stay.Time, stay.Gate))
                {
                    foreach (var alert in due)
                    {
                        LongStayAlerted.Add(LongStayKey(alert, stay));
                        SendAlert(alert, stay, snapshot);
                    }
                }
            }
            // Stays that have left the list are forgotten, so the set does not grow for ever.
            LongStayAlerted.RemoveWhere(k => !stays.Any(s => k.Time == s.Time && k.Gate == s.Gate && k.Num == s.GetNum().StrNum2));
        }

        /// <summary>車両種別が空(すべて)か一致するか</summary>
        private static bool IsKindMatched(AplSet.AlertSet alert, EventLog.LogInfo info) =>
            string.IsNullOrEmpty(alert.Kind) || alert.Kind == info.Car?.Kind;

        private static (string, DateTime, string, string) LongStayKey(AplSet.AlertSet alert, EventLog.LogInfo stay) =>
            (alert.Name, stay.Time, stay.Gate, stay.GetNum().StrNum2);

        /// <summary>
        /// 有効な出力へ通知する
        /// </summary>
        private void SendAlert(AplSet.AlertSet alert, EventLog.LogInfo info, Bitmap snapshot)
        {
            if (alert.Dlg.Valid)
            {
                // The dialog keeps its own copy, since the caller may dispose the snapshot.
                var form = new FormAlert(alert, info, snapshot == null ? null : new Bitmap(snapshot));
                form.Show(this);
            }
            if (alert.Tcp.Valid)
            {
                _ = SendTcpAlert(alert, info);
            }
            if (alert.Http.Valid)
            {
                // HttpAlert builds the body, snapshot included, before its first await, so the
                // snapshot is not used after this call returns.
                _ = SendHttpAlert(alert, info, snapshot);
            }
        }

        private static async Task SendTcpAlert(AplSet.AlertSet alert, EventLog.LogInfo info)
        {
            try
            {
                var (success, message) = await TcpAlert.SendAlert(alert.Tcp, info);
                if (success)
                    SystemLog.WriteInformation($"TCP通知を送信しました。({alert.Name})");
                else
                    SystemLog.WriteError($"TCP通知の送信に失敗しました。({alert.Name}：{message})");
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        private static async Task SendHttpAlert(AplSet.AlertSet alert, EventLog.LogInfo info, Bitmap snapshot)
        {
            try
            {
                var (success, status) = await HttpAlert.SendAlert(alert.Http, info, snapshot);
                if (success)
                    SystemLog.WriteInformation($"HTTP通知を送信しました。({alert.Name}：{(int)status})");
                else
                    SystemLog.WriteError($"HTTP通知の送信に失敗しました。({alert.Name}：{(int)status} {status})");
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }
    }
}
