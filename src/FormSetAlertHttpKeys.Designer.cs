namespace LetsNumViewer
{
    partial class FormSetAlertHttpKeys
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
            this.ButtonApply = new System.Windows.Forms.Button();
            this.LabelHttpToken = new System.Windows.Forms.Label();
            this.ComboHttpToken = new System.Windows.Forms.ComboBox();
            this.LabelLine = new System.Windows.Forms.Label();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.TextSample = new System.Windows.Forms.TextBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.PanelUC = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ButtonApply
            // 
            this.ButtonApply.Enabled = false;
            this.ButtonApply.Location = new System.Drawing.Point(180, 10);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Size = new System.Drawing.Size(45, 28);
            this.ButtonApply.TabIndex = 2;
            this.ButtonApply.Text = "使用";
            this.ButtonApply.UseVisualStyleBackColor = true;
            this.ButtonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            // 
            // LabelHttpToken
            // 
            this.LabelHttpToken.AutoSize = true;
            this.LabelHttpToken.Location = new System.Drawing.Point(12, 15);
            this.LabelHttpToken.Name = "LabelHttpToken";
            this.LabelHttpToken.Size = new System.Drawing.Size(56, 18);
            this.LabelHttpToken.TabIndex = 0;
            this.LabelHttpToken.Text = "トークン";
            // 
            // ComboHttpToken
            // 
            this.ComboHttpToken.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboHttpToken.FormattingEnabled = true;
            this.ComboHttpToken.Location = new System.Drawing.Point(74, 12);
            this.ComboHttpToken.Name = "ComboHttpToken";
            this.ComboHttpToken.Size = new System.Drawing.Size(100, 26);
            this.ComboHttpToken.TabIndex = 1;
            this.ComboHttpToken.SelectedIndexChanged += new System.EventHandler(this.ComboHttpToken_SelectedIndexChanged);
            // 
            // LabelLine
            // 
            this.LabelLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LabelLine.Location = new System.Drawing.Point(12, 48);
            this.LabelLine.Name = "LabelLine";
            this.LabelLine.Size = new System.Drawing.Size(450, 1);
            this.LabelLine.TabIndex = 0;
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.Enabled = false;
            this.ButtonAdd.Location = new System.Drawing.Point(12, 90);
            this.ButtonAdd.Name = "ButtonAdd";
            this.ButtonAdd.Size = new System.Drawing.Size(45, 28);
            this.ButtonAdd.TabIndex = 3;
            this.ButtonAdd.Text = "追加";
            this.ButtonAdd.UseVisualStyleBackColor = true;
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // TextSample
            // 
            this.TextSample.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextSample.Location = new System.Drawing.Point(12, 124);
            this.TextSample.MaxLength = 2000;
            this.TextSample.Multiline = true;
            this.TextSample.Name = "TextSample";
            this.TextSample.ReadOnly = true;
            this.TextSample.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.TextSample.Size = new System.Drawing.Size(450, 45);
            this.TextSample.TabIndex = 4;
            this.TextSample.WordWrap = false;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(290, 179);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Enabled = false;
            this.ButtonOK.Location = new System.Drawing.Point(378, 179);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 28);
            this.ButtonOK.TabIndex = 6;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // PanelUC
            // 
            this.PanelUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelUC.Location = new System.Drawing.Point(12, 56);
            this.PanelUC.Name = "PanelUC";
            this.PanelUC.Size = new System.Drawing.Size(450, 28);
            this.PanelUC.TabIndex = 0;
            this.PanelUC.Visible = false;
            // 
            // FormSetAlertHttpKeys
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(474, 215);
            this.Controls.Add(this.PanelUC);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.TextSample);
            this.Controls.Add(this.ButtonAdd);
            this.Controls.Add(this.LabelLine);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.LabelHttpToken);
            this.Controls.Add(this.ComboHttpToken);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetAlertHttpKeys";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button ButtonApply;
        private System.Windows.Forms.Label LabelHttpToken;
        private System.Windows.Forms.ComboBox ComboHttpToken;
        private System.Windows.Forms.Label LabelLine;
        private System.Windows.Forms.Button ButtonAdd;
        private System.Windows.Forms.TextBox TextSample;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Panel PanelUC;
    }
}
