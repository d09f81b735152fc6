/*
 * Shows one number as a plate does in a 100×50 box: region and class on the upper line, kana and
 * the serial (NumberInfo.StrSerial) on the lower one. Set shows the corrected number when there
 * is one, else the recognised one, and keeps the shown number in Info for the 滞在履歴 and 車両登録
 * buttons; Clear empties the plate and Info.
 */
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class UCNumber : UserControl
    {
        /// <summary>
        /// 表示中のナンバー(なし：null)
        /// </summary>
        public NumberInfo Info;

        public UCNumber()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ナンバー表示
        /// </summary>
        /// <param name="num">認識ナンバー</param>
        /// <param name="numChanged">修正後ナンバー(なし：null)</param>
        public void Set(NumberInfo num, NumberInfo numChanged)
        {
            Info = numChanged ?? num;
            if (Info == null)
            {
                Clear();
                return;
            }
            LabelUpper.Text = $"{Info.Region} {Info.CarClass}";
            LabelKana.Text = Info.Kana;
            LabelSerial.Text = Info.StrSerial;
        }

        /// <summary>
        /// 表示クリア
        /// </summary>
        public void Clear()
        {
            Info = null;
            LabelUpper.Text = LabelKana.Text = LabelSerial.Text = "";
        }
    }
}
