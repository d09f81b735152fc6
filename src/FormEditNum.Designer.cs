namespace LetsNumViewer
{
    partial class FormEditNum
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
            this.PicturePlate = new System.Windows.Forms.PictureBox();
            this.LabelRegion = new System.Windows.Forms.Label();
            this.TextRegion = new System.Windows.Forms.TextBox();
            this.LabelClass = new System.Windows.Forms.Label();
            this.TextClass = new System.Windows.Forms.TextBox();
            this.LabelKana = new System.Windows.Forms.Label();
            this.TextKana = new System.Windows.Forms.TextBox();
            this.LabelSerial = new System.Windows.Forms.Label();
            this.TextSerial = new System.Windows.Forms.TextBox();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePlate)).BeginInit();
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
            // PicturePlate
            // 
            this.PicturePlate.BackColor = System.Drawing.Color.Black;
            this.PicturePlate.Location = new System.Drawing.Point(344, 12);
            this.PicturePlate.Name = "PicturePlate";
            this.PicturePlate.Size = new System.Drawing.Size(164, 82);
            this.PicturePlate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicturePlate.TabIndex = 1;
            this.PicturePlate.TabStop = false;
            // 
            // LabelRegion
            // 
            this.LabelRegion.AutoSize = true;
            this.LabelRegion.Location = new System.Drawing.Point(356, 107);
            this.LabelRegion.Name = "LabelRegion";
            this.LabelRegion.Size = new System.Drawing.Size(44, 18);
            this.LabelRegion.TabIndex = 2;
            this.LabelRegion.Text = "地域名";
            // 
            // TextRegion
            // 
            this.TextRegion.Location = new System.Drawing.Point(406, 104);
            this.TextRegion.MaxLength = 4;
            this.TextRegion.Name = "TextRegion";
            this.TextRegion.Size = new System.Drawing.Size(60, 25);
            this.TextRegion.TabIndex = 3;
            // 
            // LabelClass
            // 
            this.LabelClass.AutoSize = true;
            this.LabelClass.Location = new System.Drawing.Point(344, 138);
            this.LabelClass.Name = "LabelClass";
            this.LabelClass.Size = new System.Drawing.Size(56, 18);
            this.LabelClass.TabIndex = 4;
            this.LabelClass.Text = "分類番号";
            // 
            // TextClass
            // 
            this.TextClass.Location = new System.Drawing.Point(406, 135);
            this.TextClass.MaxLength = 4;
            this.TextClass.Name = "TextClass";
            this.TextClass.Size = new System.Drawing.Size(40, 25);
            this.TextClass.TabIndex = 5;
            // 
            // LabelKana
            // 
            this.LabelKana.AutoSize = true;
            this.LabelKana.Location = new System.Drawing.Point(368, 169);
            this.LabelKana.Name = "LabelKana";
            this.LabelKana.Size = new System.Drawing.Size(32, 18);
            this.LabelKana.TabIndex = 6;
            this.LabelKana.Text = "かな";
            // 
            // TextKana
            // 
            this.TextKana.Location = new System.Drawing.Point(406, 166);
            this.TextKana.MaxLength = 1;
            this.TextKana.Name = "TextKana";
            this.TextKana.Size = new System.Drawing.Size(24, 25);
            this.TextKana.TabIndex = 7;
            // 
            // LabelSerial
            // 
            this.LabelSerial.AutoSize = true;
            this.LabelSerial.Location = new System.Drawing.Point(344, 200);
            this.LabelSerial.Name = "LabelSerial";
            this.LabelSerial.Size = new System.Drawing.Size(56, 18);
            this.LabelSerial.TabIndex = 8;
            this.LabelSerial.Text = "車両番号";
            // 
            // TextSerial
            // 
            this.TextSerial.Location = new System.Drawing.Point(406, 197);
            this.TextSerial.MaxLength = 4;
            this.TextSerial.Name = "TextSerial";
            this.TextSerial.Size = new System.Drawing.Size(40, 25);
            this.TextSerial.TabIndex = 9;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(330, 236);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
            this.ButtonCancel.TabIndex = 10;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(424, 236);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 28);
            this.ButtonOK.TabIndex = 11;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // FormEditNum
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(520, 276);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.TextSerial);
            this.Controls.Add(this.LabelSerial);
            this.Controls.Add(this.TextKana);
            this.Controls.Add(this.LabelKana);
            this.Controls.Add(this.TextClass);
            this.Controls.Add(this.LabelClass);
            this.Controls.Add(this.TextRegion);
            this.Controls.Add(this.LabelRegion);
            this.Controls.Add(this.PicturePlate);
            this.Controls.Add(this.PictureSnapshot);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditNum";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ナンバー修正";
            ((System.ComponentModel.ISupportInitialize)(this.PictureSnapshot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePlate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox PictureSnapshot;
        private System.Windows.Forms.PictureBox PicturePlate;
        private System.Windows.Forms.Label LabelRegion;
        private System.Windows.Forms.TextBox TextRegion;
        private System.Windows.Forms.Label LabelClass;
        private System.Windows.Forms.TextBox TextClass;
        private System.Windows.Forms.Label LabelKana;
        private System.Windows.Forms.TextBox TextKana;
        private System.Windows.Forms.Label LabelSerial;
        private System.Windows.Forms.TextBox TextSerial;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
    }
}
