namespace LetsNumViewer
{
    partial class FormUserList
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
            this.ListViewUser = new System.Windows.Forms.ListView();
            this.ColumnUid = new System.Windows.Forms.ColumnHeader();
            this.ColumnKind = new System.Windows.Forms.ColumnHeader();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.BtnEdit = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ListViewUser
            // 
            this.ListViewUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColumnUid,
            this.ColumnKind});
            this.ListViewUser.FullRowSelect = true;
            this.ListViewUser.GridLines = true;
            this.ListViewUser.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListViewUser.HideSelection = false;
            this.ListViewUser.Location = new System.Drawing.Point(12, 12);
            this.ListViewUser.MultiSelect = false;
            this.ListViewUser.Name = "ListViewUser";
            this.ListViewUser.Size = new System.Drawing.Size(360, 240);
            this.ListViewUser.TabIndex = 0;
            this.ListViewUser.UseCompatibleStateImageBehavior = false;
            this.ListViewUser.View = System.Windows.Forms.View.Details;
            this.ListViewUser.SelectedIndexChanged += new System.EventHandler(this.ListViewUser_SelectedIndexChanged);
            // 
            // ColumnUid
            // 
            this.ColumnUid.Text = "ユーザーID";
            this.ColumnUid.Width = 240;
            // 
            // ColumnKind
            // 
            this.ColumnKind.Text = "種別";
            this.ColumnKind.Width = 90;
            // 
            // BtnAdd
            // 
            this.BtnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnAdd.Location = new System.Drawing.Point(12, 262);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(80, 29);
            this.BtnAdd.TabIndex = 1;
            this.BtnAdd.Text = "追加";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // BtnEdit
            // 
            this.BtnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnEdit.Enabled = false;
            this.BtnEdit.Location = new System.Drawing.Point(98, 262);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(80, 29);
            this.BtnEdit.TabIndex = 2;
            this.BtnEdit.Text = "編集";
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClose.Location = new System.Drawing.Point(272, 262);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(100, 29);
            this.BtnClose.TabIndex = 3;
            this.BtnClose.Text = "閉じる";
            this.BtnClose.UseVisualStyleBackColor = true;
            // 
            // FormUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.BtnClose;
            this.ClientSize = new System.Drawing.Size(384, 303);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnEdit);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.ListViewUser);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ユーザー管理";
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ListView ListViewUser;
        private System.Windows.Forms.ColumnHeader ColumnUid;
        private System.Windows.Forms.ColumnHeader ColumnKind;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Button BtnEdit;
        private System.Windows.Forms.Button BtnClose;
    }
}
