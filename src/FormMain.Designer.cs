namespace LetsNumViewer {
    public partial class FormMain {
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
            this.components = new System.ComponentModel.Container();
            this.MenuStripMain = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView8 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEventLog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStayList = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetApl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUsers = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStripMain = new System.Windows.Forms.StatusStrip();
            this.LabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.SplitMain = new System.Windows.Forms.SplitContainer();
            this.PanelCamera = new System.Windows.Forms.Panel();
            this.ListViewEvent = new System.Windows.Forms.ListView();
            this.TimerStatus = new System.Windows.Forms.Timer(this.components);
            this.TimerLongStay = new System.Windows.Forms.Timer(this.components);
            this.MenuStripMain.SuspendLayout();
            this.StatusStripMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).BeginInit();
            this.SplitMain.Panel1.SuspendLayout();
            this.SplitMain.Panel2.SuspendLayout();
            this.SplitMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStripMain
            // 
            this.MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuView,
            this.MenuEventLog,
            this.MenuStayList,
            this.MenuSetting});
            this.MenuStripMain.Location = new System.Drawing.Point(0, 0);
            this.MenuStripMain.Name = "MenuStripMain";
            this.MenuStripMain.Size = new System.Drawing.Size(1024, 26);
            this.MenuStripMain.TabIndex = 0;
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuLogout,
            this.MenuExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(68, 22);
            this.MenuFile.Text = "ファイル";
            // 
            // MenuLogout
            // 
            this.MenuLogout.Name = "MenuLogout";
            this.MenuLogout.Size = new System.Drawing.Size(180, 22);
            this.MenuLogout.Text = "ログアウト";
            this.MenuLogout.Click += new System.EventHandler(this.MenuLogout_Click);
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Size = new System.Drawing.Size(180, 22);
            this.MenuExit.Text = "終了";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // MenuView
            // 
            this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuView1,
            this.MenuView4,
            this.MenuView8});
            this.MenuView.Name = "MenuView";
            this.MenuView.Size = new System.Drawing.Size(44, 22);
            this.MenuView.Text = "表示";
            // 
            // MenuView1
            // 
            this.MenuView1.Name = "MenuView1";
            this.MenuView1.Size = new System.Drawing.Size(180, 22);
            this.MenuView1.Tag = 1;
            this.MenuView1.Text = "1画面";
            this.MenuView1.Click += new System.EventHandler(this.MenuViewMode_Click);
            // 
            // MenuView4
            // 
            this.MenuView4.Name = "MenuView4";
            this.MenuView4.Size = new System.Drawing.Size(180, 22);
            this.MenuView4.Tag = 4;
            this.MenuView4.Text = "4画面";
            this.MenuView4.Click += new System.EventHandler(this.MenuViewMode_Click);
            // 
            // MenuView8
            // 
            this.MenuView8.Name = "MenuView8";
            this.MenuView8.Size = new System.Drawing.Size(180, 22);
            this.MenuView8.Tag = 8;
            this.MenuView8.Text = "8画面";
            this.MenuView8.Click += new System.EventHandler(this.MenuViewMode_Click);
            // 
            // MenuEventLog
            // 
            this.MenuEventLog.Name = "MenuEventLog";
            this.MenuEventLog.Size = new System.Drawing.Size(80, 22);
            this.MenuEventLog.Text = "イベントログ";
            this.MenuEventLog.Click += new System.EventHandler(this.MenuEventLog_Click);
            // 
            // MenuStayList
            // 
            this.MenuStayList.Name = "MenuStayList";
            this.MenuStayList.Size = new System.Drawing.Size(68, 22);
            this.MenuStayList.Text = "滞在車両";
            this.MenuStayList.Click += new System.EventHandler(this.MenuStayList_Click);
            // 
            // MenuSetting
            // 
            this.MenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSetApl,
            this.MenuUsers});
            this.MenuSetting.Name = "MenuSetting";
            this.MenuSetting.Size = new System.Drawing.Size(44, 22);
            this.MenuSetting.Text = "設定";
            // 
            // MenuSetApl
            // 
            this.MenuSetApl.Name = "MenuSetApl";
            this.MenuSetApl.Size = new System.Drawing.Size(200, 22);
            this.MenuSetApl.Text = "アプリケーション設定";
            this.MenuSetApl.Click += new System.EventHandler(this.MenuSetApl_Click);
            // 
            // MenuUsers
            // 
            this.MenuUsers.Name = "MenuUsers";
            this.MenuUsers.Size = new System.Drawing.Size(200, 22);
            this.MenuUsers.Text = "ユーザー管理";
            this.MenuUsers.Click += new System.EventHandler(this.MenuUsers_Click);
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LabelStatus});
            this.StatusStripMain.Location = new System.Drawing.Point(0, 658);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Size = new System.Drawing.Size(1024, 22);
            this.StatusStripMain.TabIndex = 2;
            // 
            // LabelStatus
            // 
            this.LabelStatus.ForeColor = System.Drawing.Color.Red;
            this.LabelStatus.Name = "LabelStatus";
            this.LabelStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // SplitMain
            // 
            this.SplitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitMain.Location = new System.Drawing.Point(0, 26);
            this.SplitMain.Name = "SplitMain";
            this.SplitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitMain.Panel1
            // 
            this.SplitMain.Panel1.Controls.Add(this.PanelCamera);
            // 
            // SplitMain.Panel2
            // 
            this.SplitMain.Panel2.Controls.Add(this.ListViewEvent);
            this.SplitMain.Size = new System.Drawing.Size(1024, 632);
            this.SplitMain.SplitterDistance = 440;
            this.SplitMain.TabIndex = 1;
            // 
            // PanelCamera
            // 
            this.PanelCamera.BackColor = System.Drawing.Color.Black;
            this.PanelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCamera.Location = new System.Drawing.Point(0, 0);
            this.PanelCamera.Name = "PanelCamera";
            this.PanelCamera.Size = new System.Drawing.Size(1024, 440);
            this.PanelCamera.TabIndex = 0;
            this.PanelCamera.Resize += new System.EventHandler(this.PanelCamera_Resize);
            // 
            // ListViewEvent
            // 
            this.ListViewEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewEvent.FullRowSelect = true;
            this.ListViewEvent.GridLines = true;
            this.ListViewEvent.HideSelection = false;
            this.ListViewEvent.Location = new System.Drawing.Point(0, 0);
            this.ListViewEvent.MultiSelect = false;
            this.ListViewEvent.Name = "ListViewEvent";
            this.ListViewEvent.Size = new System.Drawing.Size(1024, 188);
            this.ListViewEvent.TabIndex = 0;
            this.ListViewEvent.UseCompatibleStateImageBehavior = false;
            this.ListViewEvent.View = System.Windows.Forms.View.Details;
            this.ListViewEvent.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.ListViewEvent_ColumnWidthChanged);
            // 
            // TimerStatus
            // 
            this.TimerStatus.Interval = 1000;
            this.TimerStatus.Tick += new System.EventHandler(this.TimerStatus_Tick);
            // 
            // TimerLongStay
            // 
            this.TimerLongStay.Interval = 10000;
            this.TimerLongStay.Tick += new System.EventHandler(this.TimerLongStay_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 680);
            this.Controls.Add(this.SplitMain);
            this.Controls.Add(this.StatusStripMain);
            this.Controls.Add(this.MenuStripMain);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainMenuStrip = this.MenuStripMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LetsNumViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.MenuStripMain.ResumeLayout(false);
            this.MenuStripMain.PerformLayout();
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            this.SplitMain.Panel1.ResumeLayout(false);
            this.SplitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitMain)).EndInit();
            this.SplitMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private System.Windows.Forms.MenuStrip MenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem MenuLogout;
        private System.Windows.Forms.ToolStripMenuItem MenuExit;
        private System.Windows.Forms.ToolStripMenuItem MenuView;
        private System.Windows.Forms.ToolStripMenuItem MenuView1;
        private System.Windows.Forms.ToolStripMenuItem MenuView4;
        private System.Windows.Forms.ToolStripMenuItem MenuView8;
        private System.Windows.Forms.ToolStripMenuItem MenuEventLog;
        private System.Windows.Forms.ToolStripMenuItem MenuStayList;
        private System.Windows.Forms.ToolStripMenuItem MenuSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuSetApl;
        private System.Windows.Forms.ToolStripMenuItem MenuUsers;
        private System.Windows.Forms.StatusStrip StatusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel LabelStatus;
        private System.Windows.Forms.SplitContainer SplitMain;
        private System.Windows.Forms.Panel PanelCamera;
        private System.Windows.Forms.ListView ListViewEvent;
        private System.Windows.Forms.Timer TimerStatus;
        private System.Windows.Forms.Timer TimerLongStay;
    }
}
