namespace LetsNumViewer {
    public partial class FormEditUser {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.BtnCancel = new System.Windows.Forms.Button();
            this.BtnOk = new System.Windows.Forms.Button();
            this.TxtBoxPass = new System.Windows.Forms.TextBox();
            this.LblPass = new System.Windows.Forms.Label();
            this.LblUid = new System.Windows.Forms.Label();
            this.TxtBoxUid = new System.Windows.Forms.TextBox();
            this.LblKind = new System.Windows.Forms.Label();
            this.CmbKind = new System.Windows.Forms.ComboBox();
            this.ChkShowPass = new System.Windows.Forms.CheckBox();
            this.TxtBoxPass2 = new System.Windows.Forms.TextBox();
            this.LblPass2 = new System.Windows.Forms.Label();
            this.ChkShowPass2 = new System.Windows.Forms.CheckBox();
            this.LblPassWarning = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnCancel.Location = new System.Drawing.Point(365, 199);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(100, 29);
            this.BtnCancel.TabIndex = 11;
            this.BtnCancel.Text = "キャンセル";
            this.BtnCancel.UseVisualStyleBackColor = true;
            // 
            // BtnOk
            // 
            this.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnOk.Enabled = false;
            this.BtnOk.Location = new System.Drawing.Point(259, 199);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(100, 29);
            this.BtnOk.TabIndex = 10;
            this.BtnOk.Text = "OK";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // TxtBoxPass
            // 
            this.TxtBoxPass.Location = new System.Drawing.Point(121, 85);
            this.TxtBoxPass.MaxLength = 20;
            this.TxtBoxPass.Name = "TxtBoxPass";
            this.TxtBoxPass.Size = new System.Drawing.Size(270, 25);
            this.TxtBoxPass.TabIndex = 5;
            this.TxtBoxPass.UseSystemPasswordChar = true;
            this.TxtBoxPass.TextChanged += new System.EventHandler(this.TxtBox_TextChanged);
            // 
            // LblPass
            // 
            this.LblPass.AutoSize = true;
            this.LblPass.Location = new System.Drawing.Point(13, 90);
            this.LblPass.Name = "LblPass";
            this.LblPass.Size = new System.Drawing.Size(68, 18);
            this.LblPass.TabIndex = 4;
            this.LblPass.Text = "パスワード";
            // 
            // LblUid
            // 
            this.LblUid.AutoSize = true;
            this.LblUid.Location = new System.Drawing.Point(12, 55);
            this.LblUid.Name = "LblUid";
            this.LblUid.Size = new System.Drawing.Size(70, 18);
            this.LblUid.TabIndex = 2;
            this.LblUid.Text = "ユーザーID";
            // 
            // TxtBoxUid
            // 
            this.TxtBoxUid.Location = new System.Drawing.Point(121, 52);
            this.TxtBoxUid.MaxLength = 40;
            this.TxtBoxUid.Name = "TxtBoxUid";
            this.TxtBoxUid.Size = new System.Drawing.Size(270, 25);
            this.TxtBoxUid.TabIndex = 3;
            this.TxtBoxUid.TextChanged += new System.EventHandler(this.TxtBox_TextChanged);
            // 
            // LblKind
            // 
            this.LblKind.AutoSize = true;
            this.LblKind.Location = new System.Drawing.Point(12, 25);
            this.LblKind.Name = "LblKind";
            this.LblKind.Size = new System.Drawing.Size(80, 18);
            this.LblKind.TabIndex = 0;
            this.LblKind.Text = "ユーザー種別";
            // 
            // CmbKind
            // 
            this.CmbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbKind.FormattingEnabled = true;
            this.CmbKind.Items.AddRange(new object[] {
            "管理者",
            "一般"});
            this.CmbKind.Location = new System.Drawing.Point(121, 22);
            this.CmbKind.Name = "CmbKind";
            this.CmbKind.Size = new System.Drawing.Size(102, 26);
            this.CmbKind.TabIndex = 1;
            // 
            // ChkShowPass
            // 
            this.ChkShowPass.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkShowPass.Location = new System.Drawing.Point(397, 85);
            this.ChkShowPass.Name = "ChkShowPass";
            this.ChkShowPass.Size = new System.Drawing.Size(50, 27);
            this.ChkShowPass.TabIndex = 8;
            this.ChkShowPass.Text = "表示";
            this.ChkShowPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkShowPass.UseVisualStyleBackColor = true;
            this.ChkShowPass.CheckedChanged += new System.EventHandler(this.ChkShowPass_CheckedChanged);
            // 
            // TxtBoxPass2
            // 
            this.TxtBoxPass2.Location = new System.Drawing.Point(121, 118);
            this.TxtBoxPass2.MaxLength = 20;
            this.TxtBoxPass2.Name = "TxtBoxPass2";
            this.TxtBoxPass2.Size = new System.Drawing.Size(270, 25);
            this.TxtBoxPass2.TabIndex = 7;
            this.TxtBoxPass2.UseSystemPasswordChar = true;
            this.TxtBoxPass2.TextChanged += new System.EventHandler(this.TxtBox_TextChanged);
            // 
            // LblPass2
            // 
            this.LblPass2.AutoSize = true;
            this.LblPass2.Location = new System.Drawing.Point(13, 121);
            this.LblPass2.Name = "LblPass2";
            this.LblPass2.Size = new System.Drawing.Size(102, 18);
            this.LblPass2.TabIndex = 6;
            this.LblPass2.Text = "パスワード(確認)";
            // 
            // ChkShowPass2
            // 
            this.ChkShowPass2.Appearance = System.Windows.Forms.Appearance.Button;
            this.ChkShowPass2.Location = new System.Drawing.Point(397, 121);
            this.ChkShowPass2.Name = "ChkShowPass2";
            this.ChkShowPass2.Size = new System.Drawing.Size(50, 27);
            this.ChkShowPass2.TabIndex = 9;
            this.ChkShowPass2.Text = "表示";
            this.ChkShowPass2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChkShowPass2.UseVisualStyleBackColor = true;
            this.ChkShowPass2.CheckedChanged += new System.EventHandler(this.ChkShowPass2_CheckedChanged);
            // 
            // LblPassWarning
            // 
            this.LblPassWarning.ForeColor = System.Drawing.Color.Red;
            this.LblPassWarning.Location = new System.Drawing.Point(118, 151);
            this.LblPassWarning.Name = "LblPassWarning";
            this.LblPassWarning.Size = new System.Drawing.Size(347, 39);
            this.LblPassWarning.TabIndex = 12;
            this.LblPassWarning.Text = "パスワードは6文字以上20文字以下で、英大文字、英小文字、数字、および[!@#$%^&*()]で設定してくだ" +
    "さい。";
            // 
            // FormEditUser
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnCancel;
            this.ClientSize = new System.Drawing.Size(477, 240);
            this.Controls.Add(this.LblPassWarning);
            this.Controls.Add(this.ChkShowPass2);
            this.Controls.Add(this.LblPass2);
            this.Controls.Add(this.TxtBoxPass2);
            this.Controls.Add(this.ChkShowPass);
            this.Controls.Add(this.CmbKind);
            this.Controls.Add(this.LblKind);
            this.Controls.Add(this.TxtBoxPass);
            this.Controls.Add(this.LblPass);
            this.Controls.Add(this.LblUid);
            this.Controls.Add(this.TxtBoxUid);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザー登録";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.Button BtnOk;
        private System.Windows.Forms.TextBox TxtBoxPass;
        private System.Windows.Forms.Label LblPass;
        private System.Windows.Forms.Label LblUid;
        private System.Windows.Forms.TextBox TxtBoxUid;
        private System.Windows.Forms.Label LblKind;
        private System.Windows.Forms.ComboBox CmbKind;
        private System.Windows.Forms.CheckBox ChkShowPass;
        private System.Windows.Forms.TextBox TxtBoxPass2;
        private System.Windows.Forms.Label LblPass2;
        private System.Windows.Forms.CheckBox ChkShowPass2;
        private System.Windows.Forms.Label LblPassWarning;
    }
}
