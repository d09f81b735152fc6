/*
 * Number correction dialog of the event and stay lists. It shows the event's snapshot and plate
 * pictures and fills the region, class, kana and serial boxes from the current number. OK checks
 * the serial (1 to 9999), puts the new number into Info and closes with OK; Cancel leaves Info
 * null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer
{
    /// <summary>
    /// ナンバー修正
    /// </summary>
    public partial class FormEditNum : Form
    {
        /// <summary>
        /// 修正後のナンバー(OK で設定)
        /// </summary>
        public NumberInfo Info;

        /// <summary>
        /// 構築子
        /// </summary>
        /// <param name="num">現在のナンバー</param>
        /// <param name="snapshot">撮影画像(なし：null)</param>
        /// <param name="plate">ナンバー画像(なし：null)</param>
        public FormEditNum(NumberInfo num, Bitmap snapshot, Bitmap plate)
        {
            InitializeComponent();
            PictureSnapshot.Image = snapshot;
            PicturePlate.Image = plate;
            TextRegion.Text = num.Region;
            TextClass.Text = num.CarClass;
            TextKana.Text = num.Kana;
            TextSerial.Text = num.Serial.ToString();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!int.TryParse(TextSerial.Text, out var serial) || serial < 1 || serial > 9999)
                {
                    MessageBox.Show("車両番号は1～9999で入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Info = new NumberInfo
                {
                    Region = TextRegion.Text,
                    CarClass = TextClass.Text,
                    Kana = TextKana.Text,
                    Serial = serial,
                };
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}
