/*
 * Car registration dialog of the event and stay lists. It shows the selected number on a plate
 * and the event's snapshot, and takes the ID, 種別 (an editable combo of the registered kinds),
 * 会社, 名前 and 備考. OK refuses a number that is already registered, else saves the car through
 * CarFunc.AddCar and closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer
{
    /// <summary>
    /// 車両登録
    /// </summary>
    public partial class FormEditCar : Form
    {
        /// <summary>登録するナンバー</summary>
        private readonly NumberInfo Num;

        /// <summary>
        /// 構築子
        /// </summary>
        /// <param name="num">ナンバー</param>
        /// <param name="snapshot">撮影画像(なし：null)</param>
        public FormEditCar(NumberInfo num, Bitmap snapshot)
        {
            InitializeComponent();
            Num = num;
            UcNum.Set(num, null);
            LabelNum.Text = num.StrNum;
            PictureSnapshot.Image = snapshot;
            ComboKind.Items.AddRange(CarFunc.GetKinds().ToArray());
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (CarFunc.GetMatchedCar(Num) != null)
                {
                    MessageBox.Show("このナンバーは登録済みです。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                CarFunc.AddCar(new CarFunc.CarInfo
                {
                    Num = (NumberInfo)Num.Clone(),
                    Id = TextId.Text,
                    Kind = ComboKind.Text,
                    Company = TextCompany.Text,
                    Name = TextName.Text,
                    Note = TextNote.Text,
                });
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}
