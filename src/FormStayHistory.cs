/*
 * Shows the stays of one number that EventLog.LoadStayHistory found, one row a stay: entry time
 * and gate, exit time and gate, and the stay time (up to now while the vehicle is still on site).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LetsNumViewer
{
    /// <summary>
    /// 滞在履歴
    /// </summary>
    public partial class FormStayHistory : Form
    {
        /// <summary>
        /// 構築子
        /// </summary>
        /// <param name="num">ナンバー</param>
        /// <param name="stays">入場と退場の組(滞在中：退場 null)の一覧</param>
        public FormStayHistory(NumberInfo num, List<(EventLog.LogInfo Enter, EventLog.LogInfo Exit)> stays)
        {
            InitializeComponent();
            LabelNum.Text = $"ナンバー：{num.StrNum}";

            ListViewStay.Columns.Add("入場日時", 140);
            ListViewStay.Columns.Add("入場ゲート", 100);
            ListViewStay.Columns.Add("退場日時", 140);
            ListViewStay.Columns.Add("退場ゲート", 100);
            ListViewStay.Columns.Add("滞在時間", 110, HorizontalAlignment.Right);

            var now = DateTime.Now;
            foreach (var (enter, exit) in stays)
            {
                var lvi = new ListViewItem($"{enter.Time:yyyy/MM/dd HH:mm:ss}");
                lvi.SubItems.Add(enter.Gate);
                lvi.SubItems.Add(exit == null ? "" : $"{exit.Time:yyyy/MM/dd HH:mm:ss}");
                lvi.SubItems.Add(exit?.Gate ?? "");
                lvi.SubItems.Add(CommonFunc.GetStayTime(enter.Time, exit?.Time ?? now));
                ListViewStay.Items.Add(lvi);
            }
        }
    }
}
