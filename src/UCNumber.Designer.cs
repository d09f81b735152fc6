namespace LetsNumViewer
{
    partial class UCNumber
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
            this.LabelUpper = new System.Windows.Forms.Label();
            this.LabelKana = new System.Windows.Forms.Label();
            this.LabelSerial = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // LabelUpper
            // 
            this.LabelUpper.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelUpper.Location = new System.Drawing.Point(0, 1);
            this.LabelUpper.Name = "LabelUpper";
            this.LabelUpper.Size = new System.Drawing.Size(100, 18);
            this.LabelUpper.TabIndex = 0;
            this.LabelUpper.Text = "品川 500";
            this.LabelUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelKana
            // 
            this.LabelKana.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelKana.Location = new System.Drawing.Point(0, 22);
            this.LabelKana.Name = "LabelKana";
            this.LabelKana.Size = new System.Drawing.Size(20, 24);
            this.LabelKana.TabIndex = 1;
            this.LabelKana.Text = "あ";
            this.LabelKana.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelSerial
            // 
            this.LabelSerial.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelSerial.Location = new System.Drawing.Point(18, 17);
            this.LabelSerial.Name = "LabelSerial";
            this.LabelSerial.Size = new System.Drawing.Size(82, 32);
            this.LabelSerial.TabIndex = 2;
            this.LabelSerial.Text = "12-34";
            this.LabelSerial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LabelSerial);
            this.Controls.Add(this.LabelKana);
            this.Controls.Add(this.LabelUpper);
            this.ForeColor = System.Drawing.Color.DarkGreen;
            this.Name = "UCNumber";
            this.Size = new System.Drawing.Size(100, 50);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label LabelUpper;
        private System.Windows.Forms.Label LabelKana;
        private System.Windows.Forms.Label LabelSerial;
    }
}
