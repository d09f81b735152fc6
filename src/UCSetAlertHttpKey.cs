/*
 * One key / value row of FormSetAlertHttpKeys: a key box, a value box and a delete button. The row
 * knows its position (Idx) only to pass it back: a change of either box calls TextChangedAction
 * with the position and both texts, and the delete button calls DelClickedAction. The form caches
 * the pair in Tag, which hides Control.Tag with a typed nullable tuple.
 */
using System;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class UCSetAlertHttpKey : UserControl
    {
        /// <summary>行位置</summary>
        public int Idx;

        /// <summary>フォームが保持するキーと値</summary>
        public new (string, string)? Tag;

        /// <summary>キーまたは値の変更(位置, キー, 値)</summary>
        public Action<int, string, string> TextChangedAction;

        /// <summary>削除ボタン押下(位置)</summary>
        public Action<int> DelClickedAction;

        public UCSetAlertHttpKey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// キーと値を設定する
        /// </summary>
        public void SetText(string key, string value)
        {
            // Each assignment raises TextChanged, so the form's cache ends up with both texts.
            TextKey.Text = key;
            TextValue.Text = value;
        }

        /// <summary>
        /// キー入力欄にフォーカスを移す
        /// </summary>
        public void SetFocusKey()
        {
            TextKey.Focus();
        }

        /// <summary>
        /// 値入力欄のキャレット位置に文字列を挿入する
        /// </summary>
        public void AddValueText(string text)
        {
            var pos = TextValue.SelectionStart;
            TextValue.Text = TextValue.Text.Insert(pos, text);
            TextValue.SelectionStart = pos + text.Length;
            TextValue.Focus();
        }

        private void Text_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextChangedAction?.Invoke(Idx, TextKey.Text, TextValue.Text);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }

        private void ButtonDel_Click(object sender, EventArgs e)
        {
            try
            {
                DelClickedAction?.Invoke(Idx);
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, Text);
            }
        }
    }
}
