namespace LetsNumViewer
{
    partial class FormEditCar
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
            this.PictureSnapshot = new System.Windows.Forms.PictureBox();
            this.PanelNum = new System.Windows.Forms.Panel();
            this.UcNum = new LetsNumViewer.UCNumber();
            this.LabelNum = new System.Windows.Forms.Label();
            this.LabelId = new System.Windows.Forms.Label();
            this.TextId = new System.Windows.Forms.TextBox();
            this.LabelKind = new System.Windows.Forms.Label();
            this.ComboKind = new System.Windows.Forms.ComboBox();
            this.LabelCompany = new System.Windows.Forms.Label();
            this.TextCompany = new System.Windows.Forms.TextBox();
            this.LabelName = new System.Windows.Forms.Label();
            this.TextName = new System.Windows.Forms.TextBox();
            this.LabelNote = new System.Windows.Forms.Label();
            this.TextNote = new System.Windows.Forms.TextBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).BeginInit();
            this.PanelNum.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureSnapshot
            // 
            this.PictureSnapshot.BackColor = System.Drawing.Color.Black;
            this.PictureSnapshot.Location = new System.Drawing.Point(12, 12);
            this.PictureSnapshot.Name = "PictureSnapshot";
            this.PictureSnapshot.Size = new System.Drawing.Size(320, 180);
            this.PictureSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureSnapshot.TabIndex = 0;
            this.PictureSnapshot.TabStop = false;
            // 
            // PanelNum
            // 
            this.PanelNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelNum.Controls.Add(this.UcNum);
            this.PanelNum.Location = new System.Drawing.Point(344, 12);
            this.PanelNum.Name = "PanelNum";
            this.PanelNum.Size = new System.Drawing.Size(102, 52);
            this.PanelNum.TabIndex = 1;
            // 
            // UcNum
            // 
            this.UcNum.Location = new System.Drawing.Point(0, 0);
            this.UcNum.Name = "UcNum";
            this.UcNum.Size = new System.Drawing.Size(100, 50);
            this.UcNum.TabIndex = 0;
            // 
            // LabelNum
            // 
            this.LabelNum.AutoSize = true;
            this.LabelNum.Location = new System.Drawing.Point(344, 72);
            this.LabelNum.Name = "LabelNum";
            this.LabelNum.Size = new System.Drawing.Size(0, 18);
            this.LabelNum.TabIndex = 2;
            // 
            // LabelId
            // 
            this.LabelId.AutoSize = true;
            this.LabelId.Location = new System.Drawing.Point(12, 207);
            this.LabelId.Name = "LabelId";
            this.LabelId.Size = new System.Drawing.Size(20, 18);
            this.LabelId.TabIndex = 3;
            this.LabelId.Text = "ID";
            // 
            // TextId
            // 
            this.TextId.Location = new System.Drawing.Point(60, 204);
            this.TextId.MaxLength = 40;
            this.TextId.Name = "TextId";
            this.TextId.Size = new System.Drawing.Size(150, 25);
            this.TextId.TabIndex = 4;
            // 
            // LabelKind
            // 
            this.LabelKind.AutoSize = true;
            this.LabelKind.Location = new System.Drawing.Point(232, 207);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(32, 18);
            this.LabelKind.TabIndex = 5;
            this.LabelKind.Text = "種別";
            // 
            // ComboKind
            // 
            this.ComboKind.FormattingEnabled = true;
            this.ComboKind.Location = new System.Drawing.Point(280, 204);
            this.ComboKind.Name = "ComboKind";
            this.ComboKind.Size = new System.Drawing.Size(150, 26);
            this.ComboKind.TabIndex = 6;
            // 
            // LabelCompany
            // 
            this.LabelCompany.AutoSize = true;
            this.LabelCompany.Location = new System.Drawing.Point(12, 239);
            this.LabelCompany.Name = "LabelCompany";
            this.LabelCompany.Size = new System.Drawing.Size(32, 18);
            this.LabelCompany.TabIndex = 7;
            this.LabelCompany.Text = "会社";
            // 
            // TextCompany
            // 
            this.TextCompany.Location = new System.Drawing.Point(60, 236);
            this.TextCompany.Name = "TextCompany";
            this.TextCompany.Size = new System.Drawing.Size(448, 25);
            this.TextCompany.TabIndex = 8;
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(12, 270);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(32, 18);
            this.LabelName.TabIndex = 9;
            this.LabelName.Text = "名前";
            // 
            // TextName
            // 
            this.TextName.Location = new System.Drawing.Point(60, 267);
            this.TextName.Name = "TextName";
            this.TextName.Size = new System.Drawing.Size(448, 25);
            this.TextName.TabIndex = 10;
            // 
            // LabelNote
            // 
            this.LabelNote.AutoSize = true;
            this.LabelNote.Location = new System.Drawing.Point(12, 301);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Size = new System.Drawing.Size(32, 18);
            this.LabelNote.TabIndex = 11;
            this.LabelNote.Text = "備考";
            // 
            // TextNote
            // 
            this.TextNote.Location = new System.Drawing.Point(60, 298);
            this.TextNote.Name = "TextNote";
            this.TextNote.Size = new System.Drawing.Size(448, 25);
            this.TextNote.TabIndex = 12;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(330, 338);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
            this.ButtonCancel.TabIndex = 13;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(424, 338);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 28);
            this.ButtonOK.TabIndex = 14;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // FormEditCar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(520, 378);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.TextNote);
            this.Controls.Add(this.LabelNote);
            this.Controls.Add(this.TextName);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.TextCompany);
            this.Controls.Add(this.LabelCompany);
            this.Controls.Add(this.ComboKind);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.TextId);
            this.Controls.Add(this.LabelId);
            this.Controls.Add(this.LabelNum);
            this.Controls.Add(this.PanelNum);
            this.Controls.Add(this.PictureSnapshot);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditCar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "車両登録";
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).EndInit();
            this.PanelNum.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PictureSnapshot;
        private System.Windows.Forms.Panel PanelNum;
        private LetsNumViewer.UCNumber UcNum;
        private System.Windows.Forms.Label LabelNum;
        private System.Windows.Forms.Label LabelId;
        private System.Windows.Forms.TextBox TextId;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.ComboBox ComboKind;
        private System.Windows.Forms.Label LabelCompany;
        private System.Windows.Forms.TextBox TextCompany;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextName;
        private System.Windows.Forms.Label LabelNote;
        private System.Windows.Forms.TextBox TextNote;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
    }
}
