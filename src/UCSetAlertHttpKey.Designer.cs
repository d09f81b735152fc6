namespace LetsNumViewer
{
    partial class UCSetAlertHttpKey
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
            this.TextKey = new System.Windows.Forms.TextBox();
            this.TextValue = new System.Windows.Forms.TextBox();
            this.ButtonDel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TextKey
            // 
            this.TextKey.Location = new System.Drawing.Point(0, 2);
            this.TextKey.MaxLength = 100;
            this.TextKey.Name = "TextKey";
            this.TextKey.Size = new System.Drawing.Size(150, 25);
            this.TextKey.TabIndex = 0;
            this.TextKey.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // TextValue
            // 
            this.TextValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextValue.Location = new System.Drawing.Point(156, 2);
            this.TextValue.MaxLength = 1000;
            this.TextValue.Name = "TextValue";
            this.TextValue.Size = new System.Drawing.Size(243, 25);
            this.TextValue.TabIndex = 1;
            this.TextValue.TextChanged += new System.EventHandler(this.Text_TextChanged);
            // 
            // ButtonDel
            // 
            this.ButtonDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDel.Location = new System.Drawing.Point(405, 0);
            this.ButtonDel.Name = "ButtonDel";
            this.ButtonDel.Size = new System.Drawing.Size(45, 28);
            this.ButtonDel.TabIndex = 2;
            this.ButtonDel.Text = "削除";
            this.ButtonDel.UseVisualStyleBackColor = true;
            this.ButtonDel.Click += new System.EventHandler(this.ButtonDel_Click);
            // 
            // UCSetAlertHttpKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.TextKey);
            this.Controls.Add(this.TextValue);
            this.Controls.Add(this.ButtonDel);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCSetAlertHttpKey";
            this.Size = new System.Drawing.Size(450, 28);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TextKey;
        private System.Windows.Forms.TextBox TextValue;
        private System.Windows.Forms.Button ButtonDel;
    }
}
