namespace LetsNumViewer
{
    partial class FormAlert
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PictureSnapshot = new System.Windows.Forms.PictureBox();
            this.LabelNum = new System.Windows.Forms.Label();
            this.TextMsg = new System.Windows.Forms.TextBox();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.TimerClose = new System.Windows.Forms.Timer(this.components);
            this.TimerSound = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureSnapshot
            // 
            this.PictureSnapshot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureSnapshot.Location = new System.Drawing.Point(12, 12);
            this.PictureSnapshot.Name = "PictureSnapshot";
            this.PictureSnapshot.Size = new System.Drawing.Size(476, 268);
            this.PictureSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureSnapshot.TabIndex = 0;
            this.PictureSnapshot.TabStop = false;
            // 
            // LabelNum
            // 
            this.LabelNum.AutoSize = false;
            this.LabelNum.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Bold);
            this.LabelNum.Location = new System.Drawing.Point(12, 286);
            this.LabelNum.Name = "LabelNum";
            this.LabelNum.Size = new System.Drawing.Size(476, 36);
            this.LabelNum.TabIndex = 0;
            this.LabelNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TextMsg
            // 
            this.TextMsg.Location = new System.Drawing.Point(12, 328);
            this.TextMsg.Multiline = true;
            this.TextMsg.Name = "TextMsg";
            this.TextMsg.ReadOnly = true;
            this.TextMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextMsg.Size = new System.Drawing.Size(476, 70);
            this.TextMsg.TabIndex = 2;
            this.TextMsg.TabStop = false;
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.Location = new System.Drawing.Point(404, 406);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(84, 28);
            this.ButtonClose.TabIndex = 3;
            this.ButtonClose.Text = "閉じる";
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // TimerClose
            // 
            this.TimerClose.Tick += new System.EventHandler(this.TimerClose_Tick);
            // 
            // TimerSound
            // 
            this.TimerSound.Interval = 2000;
            this.TimerSound.Tick += new System.EventHandler(this.TimerSound_Tick);
            // 
            // FormAlert
            // 
            this.AcceptButton = this.ButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(500, 442);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.TextMsg);
            this.Controls.Add(this.LabelNum);
            this.Controls.Add(this.PictureSnapshot);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlert";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormAlert_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAlert_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PictureSnapshot;
        private System.Windows.Forms.Label LabelNum;
        private System.Windows.Forms.TextBox TextMsg;
        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Timer TimerClose;
        private System.Windows.Forms.Timer TimerSound;
    }
}
