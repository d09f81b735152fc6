namespace LetsNumViewer
{
    partial class UCHttpJson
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.ButtonAddToken = new System.Windows.Forms.Button();
            this.LabelToken = new System.Windows.Forms.Label();
            this.ComboToken = new System.Windows.Forms.ComboBox();
            this.ButtonTmp = new System.Windows.Forms.Button();
            this.TextMsg = new System.Windows.Forms.TextBox();
            this.TextEdit = new System.Windows.Forms.TextBox();
            this.LabelMsg = new System.Windows.Forms.Label();
            this.LabelEdit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonAddToken
            // 
            this.ButtonAddToken.Enabled = false;
            this.ButtonAddToken.Location = new System.Drawing.Point(204, 0);
            this.ButtonAddToken.Name = "ButtonAddToken";
            this.ButtonAddToken.Size = new System.Drawing.Size(45, 28);
            this.ButtonAddToken.TabIndex = 2;
            this.ButtonAddToken.Text = "追加";
            this.ButtonAddToken.UseVisualStyleBackColor = true;
            this.ButtonAddToken.Click += new System.EventHandler(this.ButtonAddToken_Click);
            // 
            // LabelToken
            // 
            this.LabelToken.AutoSize = true;
            this.LabelToken.Location = new System.Drawing.Point(36, 5);
            this.LabelToken.Name = "LabelToken";
            this.LabelToken.Size = new System.Drawing.Size(56, 18);
            this.LabelToken.TabIndex = 0;
            this.LabelToken.Text = "トークン";
            // 
            // ComboToken
            // 
            this.ComboToken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboToken.FormattingEnabled = true;
            this.ComboToken.Location = new System.Drawing.Point(98, 2);
            this.ComboToken.Name = "ComboToken";
            this.ComboToken.Size = new System.Drawing.Size(100, 26);
            this.ComboToken.TabIndex = 1;
            this.ComboToken.SelectedIndexChanged += new System.EventHandler(this.ComboToken_SelectedIndexChanged);
            // 
            // ButtonTmp
            // 
            this.ButtonTmp.Location = new System.Drawing.Point(255, 0);
            this.ButtonTmp.Name = "ButtonTmp";
            this.ButtonTmp.Size = new System.Drawing.Size(96, 28);
            this.ButtonTmp.TabIndex = 3;
            this.ButtonTmp.Text = "テンプレート";
            this.ButtonTmp.UseVisualStyleBackColor = true;
            this.ButtonTmp.Click += new System.EventHandler(this.ButtonTmp_Click);
            // 
            // TextMsg
            // 
            this.TextMsg.Location = new System.Drawing.Point(98, 229);
            this.TextMsg.MaxLength = 2000;
            this.TextMsg.Multiline = true;
            this.TextMsg.Name = "TextMsg";
            this.TextMsg.ReadOnly = true;
            this.TextMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextMsg.Size = new System.Drawing.Size(436, 189);
            this.TextMsg.TabIndex = 5;
            // 
            // TextEdit
            // 
            this.TextEdit.Location = new System.Drawing.Point(98, 34);
            this.TextEdit.MaxLength = 1000;
            this.TextEdit.Multiline = true;
            this.TextEdit.Name = "TextEdit";
            this.TextEdit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextEdit.Size = new System.Drawing.Size(436, 189);
            this.TextEdit.TabIndex = 4;
            this.TextEdit.TextChanged += new System.EventHandler(this.TextEdit_TextChanged);
            // 
            // LabelMsg
            // 
            this.LabelMsg.AutoSize = true;
            this.LabelMsg.Location = new System.Drawing.Point(0, 232);
            this.LabelMsg.Name = "LabelMsg";
            this.LabelMsg.Size = new System.Drawing.Size(92, 18);
            this.LabelMsg.TabIndex = 0;
            this.LabelMsg.Text = "メッセージ例文";
            // 
            // LabelEdit
            // 
            this.LabelEdit.AutoSize = true;
            this.LabelEdit.Location = new System.Drawing.Point(0, 37);
            this.LabelEdit.Name = "LabelEdit";
            this.LabelEdit.Size = new System.Drawing.Size(92, 18);
            this.LabelEdit.TabIndex = 0;
            this.LabelEdit.Text = "ボックスの編集";
            // 
            // UCHttpJson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ButtonAddToken);
            this.Controls.Add(this.LabelToken);
            this.Controls.Add(this.ComboToken);
            this.Controls.Add(this.ButtonTmp);
            this.Controls.Add(this.TextMsg);
            this.Controls.Add(this.TextEdit);
            this.Controls.Add(this.LabelMsg);
            this.Controls.Add(this.LabelEdit);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCHttpJson";
            this.Size = new System.Drawing.Size(536, 420);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ButtonAddToken;
        private System.Windows.Forms.Label LabelToken;
        private System.Windows.Forms.ComboBox ComboToken;
        private System.Windows.Forms.Button ButtonTmp;
        private System.Windows.Forms.TextBox TextMsg;
        private System.Windows.Forms.TextBox TextEdit;
        private System.Windows.Forms.Label LabelMsg;
        private System.Windows.Forms.Label LabelEdit;
    }
}
