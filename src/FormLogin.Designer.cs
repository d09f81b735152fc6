namespace LetsNumViewer
{
    partial class FormLogin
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
            this.LblUid = new System.Windows.Forms.Label();
            this.TxtBoxUid = new System.Windows.Forms.TextBox();
            this.LblPass = new System.Windows.Forms.Label();
            this.TxtBoxPass = new System.Windows.Forms.TextBox();
            this.ChkAutoLogin = new System.Windows.Forms.CheckBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblUid
            // 
            this.LblUid.AutoSize = true;
            this.LblUid.Location = new System.Drawing.Point(12, 25);
            this.LblUid.Name = "LblUid";
            this.LblUid.Size = new System.Drawing.Size(70, 18);
            this.LblUid.TabIndex = 0;
            this.LblUid.Text = "ユーザーID";
            // 
            // TxtBoxUid
            // 
            this.TxtBoxUid.Location = new System.Drawing.Point(100, 22);
            this.TxtBoxUid.MaxLength = 40;
            this.TxtBoxUid.Name = "TxtBoxUid";
            this.TxtBoxUid.Size = new System.Drawing.Size(250, 25);
            this.TxtBoxUid.TabIndex = 1;
            // 
            // LblPass
            // 
            this.LblPass.AutoSize = true;
            this.LblPass.Location = new System.Drawing.Point(12, 60);
            this.LblPass.Name = "LblPass";
            this.LblPass.Size = new System.Drawing.Size(68, 18);
            this.LblPass.TabIndex = 2;
            this.LblPass.Text = "パスワード";
            // 
            // TxtBoxPass
            // 
            this.TxtBoxPass.Location = new System.Drawing.Point(100, 57);
            this.TxtBoxPass.MaxLength = 20;
            this.TxtBoxPass.Name = "TxtBoxPass";
            this.TxtBoxPass.Size = new System.Drawing.Size(250, 25);
            this.TxtBoxPass.TabIndex = 3;
            this.TxtBoxPass.UseSystemPasswordChar = true;
            // 
            // ChkAutoLogin
            // 
            this.ChkAutoLogin.AutoSize = true;
            this.ChkAutoLogin.Location = new System.Drawing.Point(100, 92);
            this.ChkAutoLogin.Name = "ChkAutoLogin";
            this.ChkAutoLogin.Size = new System.Drawing.Size(87, 22);
            this.ChkAutoLogin.TabIndex = 4;
            this.ChkAutoLogin.Text = "自動ログイン";
            this.ChkAutoLogin.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.Location = new System.Drawing.Point(144, 129);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(100, 29);
            this.BtnOk.TabIndex = 5;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(250, 129);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 29);
            this.BtnCancel.TabIndex = 6;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // FormLogin
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(362, 170);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.ChkAutoLogin);
            this.Controls.Add(this.TxtBoxPass);
            this.Controls.Add(this.LblPass);
            this.Controls.Add(this.TxtBoxUid);
            this.Controls.Add(this.LblUid);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ログイン";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label LblUid;
        private System.Windows.Forms.TextBox TxtBoxUid;
        private System.Windows.Forms.Label LblPass;
        private System.Windows.Forms.TextBox TxtBoxPass;
        private System.Windows.Forms.CheckBox ChkAutoLogin;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.Button BtnCancel;
    }
}
