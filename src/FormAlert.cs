/*
 * The dialog output of an alert, shown without blocking the main window: the alert's name as
 * title, the number, the event's snapshot and the message with its tokens filled from the event.
 * It closes itself after Dlg.Time seconds. With Dlg.Sound it plays the chosen WAV file, or the
 * system sound picked by SoundNum, and with SoundRepeat keeps playing until it closes. The form
 * owns the snapshot it is given and disposes it on close.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormAlert : Form
    {
        /// <summary>ダイアログ設定</summary>
        private readonly AplSet.AlertDlgSet Dlg;
        /// <summary>スナップショット(閉じるときに破棄)</summary>
        private readonly Bitmap Snapshot;
        /// <summary>サウンドファイルの再生</summary>
        private SoundPlayer Player;

        public FormAlert(AplSet.AlertSet alert, EventLog.LogInfo info, Bitmap snapshot)
        {
            InitializeComponent();

            Dlg = alert.Dlg;
            Snapshot = snapshot;
            this.Text = alert.Name;
            LabelNum.Text = info.GetNum().StrNum;
            TextMsg.Text = AlertToken.Replace(Dlg.Msg, info);
            PictureSnapshot.Image = Snapshot;
        }

        private void FormAlert_Load(object sender, EventArgs e)
        {
            try
            {
                TimerClose.Interval = Dlg.Time * 1000;
                TimerClose.Start();

                if (Dlg.Sound)
                {
                    if (!string.IsNullOrEmpty(Dlg.SoundFile))
                    {
                        Player = new SoundPlayer(Dlg.SoundFile);
                        if (Dlg.SoundRepeat)
                            Player.PlayLooping();
                        else
                            Player.Play();
                    }
                    else
                    {
                        PlaySystemSound();
                        // A system sound is short, so repeating means playing it again on a timer.
                        if (Dlg.SoundRepeat)
                            TimerSound.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        /// <summary>
        /// SoundNumのシステムサウンドを鳴らす(1:Asterisk 2:Beep 3:Exclamation 4:Hand 5:Question)
        /// </summary>
        private void PlaySystemSound()
        {
            switch (Dlg.SoundNum)
            {
                case 1: SystemSounds.Asterisk.Play(); break;
                case 2: SystemSounds.Beep.Play(); break;
                case 3: SystemSounds.Exclamation.Play(); break;
                case 4: SystemSounds.Hand.Play(); break;
                case 5: SystemSounds.Question.Play(); break;
            }
        }

        private void TimerSound_Tick(object sender, EventArgs e)
        {
            try
            {
                PlaySystemSound();
            }
            catch (Exception ex)
            {
                TimerSound.Stop();
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void TimerClose_Tick(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }

        private void FormAlert_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                TimerClose.Stop();
                TimerSound.Stop();
                Player?.Stop();
                Player?.Dispose();
                PictureSnapshot.Image = null;
                Snapshot?.Dispose();
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, this.Text);
            }
        }
    }
}
