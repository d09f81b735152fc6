/*
 * Small helpers shared by the forms: the error box every handler shows, error and debug output,
 * the direction text of a gate and the stay-time text of the stay list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public static class CommonFunc
    {
        /// <summary>
        /// 例外をシステムログに記録し、エラーメッセージを表示する
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="title">タイトル</param>
        public static void ShowErrMsgBox(Exception ex, string title = "")
        {
            ErrLogWrite(ex);
            MessageBox.Show(ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 例外をシステムログに記録する
        /// </summary>
        /// <param name="ex">例外</param>
        public static void ErrLogWrite(Exception ex)
        {
            SystemLog.WriteException(ex);
        }

        /// <summary>
        /// デバッグ出力(システムログには記録しない)
        /// </summary>
        public static void DebugWrite(string msg)
        {
            Debug.WriteLine(msg);
        }

        /// <summary>
        /// 例外のデバッグ出力(システムログには記録しない)
        /// </summary>
        public static void DebugWrite(Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }

        /// <summary>
        /// ゲートの通過方向の表示文字列
        /// </summary>
        /// <param name="dir">通過方向</param>
        public static string DirectionToString(AplSet.GateDirection dir)
        {
            if (dir == AplSet.GateDirection.All) return "すべて";
            if (dir == AplSet.GateDirection.None) return "なし";
            var names = new List<string>();
            if (dir.HasFlag(AplSet.GateDirection.RightUp)) names.Add("右上");
            if (dir.HasFlag(AplSet.GateDirection.LeftUp)) names.Add("左上");
            if (dir.HasFlag(AplSet.GateDirection.LeftDown)) names.Add("左下");
            if (dir.HasFlag(AplSet.GateDirection.RightDown)) names.Add("右下");
            return string.Join("・", names);
        }

        /// <summary>
        /// 滞在時間の表示文字列 (例：2日 03:04:05、1日未満は 03:04:05)
        /// </summary>
        /// <param name="enter">入場日時</param>
        /// <param name="now">現在日時</param>
        public static string GetStayTime(DateTime enter, DateTime now)
        {
            var span = now - enter;
            var time = $"{span.Hours:00}:{span.Minutes:00}:{span.Seconds:00}";
            return span.Days > 0 ? $"{span.Days}日 {time}" : time;
        }
    }
}
