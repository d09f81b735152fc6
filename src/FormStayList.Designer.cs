namespace LetsNumViewer
{
    partial class FormStayList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.ListViewEvent = new System.Windows.Forms.ListView();
            this.GroupFilter = new System.Windows.Forms.GroupBox();
            this.ComboChanged = new System.Windows.Forms.ComboBox();
            this.LabelChange = new System.Windows.Forms.Label();
            this.ComboManualy = new System.Windows.Forms.ComboBox();
            this.LabelManualy = new System.Windows.Forms.Label();
            this.RadioO8h = new System.Windows.Forms.RadioButton();
            this.RadioU8h = new System.Windows.Forms.RadioButton();
            this.RadioU1h = new System.Windows.Forms.RadioButton();
            this.RadioAll = new System.Windows.Forms.RadioButton();
            this.ComboGate = new System.Windows.Forms.ComboBox();
            this.LabelGate = new System.Windows.Forms.Label();
            this.ComboKind = new System.Windows.Forms.ComboBox();
            this.LabelNote = new System.Windows.Forms.Label();
            this.TextNote = new System.Windows.Forms.TextBox();
            this.LabelName = new System.Windows.Forms.Label();
            this.TextName = new System.Windows.Forms.TextBox();
            this.LabelCompany = new System.Windows.Forms.Label();
            this.TextCompany = new System.Windows.Forms.TextBox();
            this.LabelKind = new System.Windows.Forms.Label();
            this.LabelSerial = new System.Windows.Forms.Label();
            this.TextSerial = new System.Windows.Forms.TextBox();
            this.LabelKana = new System.Windows.Forms.Label();
            this.TextKana = new System.Windows.Forms.TextBox();
            this.LabelClass = new System.Windows.Forms.Label();
            this.TextClass = new System.Windows.Forms.TextBox();
            this.LabelRegion = new System.Windows.Forms.Label();
            this.TextRegion = new System.Windows.Forms.TextBox();
            this.LabelId = new System.Windows.Forms.Label();
            this.TextId = new System.Windows.Forms.TextBox();
            this.ButtonLoad = new System.Windows.Forms.Button();
            this.PanelRcg = new System.Windows.Forms.Panel();
            this.ButtonHistory = new System.Windows.Forms.Button();
            this.ButtonCarReg = new System.Windows.Forms.Button();
            this.PanelUCNum = new System.Windows.Forms.Panel();
            this.ButtonNumEdit = new System.Windows.Forms.Button();
            this.PictureRcgNumber = new System.Windows.Forms.PictureBox();
            this.LabelRcgNumInfo = new System.Windows.Forms.Label();
            this.LabelRcgTitle = new System.Windows.Forms.Label();
            this.PictureRcgSnapshot = new System.Windows.Forms.PictureBox();
            this.LabelCount = new System.Windows.Forms.Label();
            this.GroupFilter.SuspendLayout();
            this.PanelRcg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureRcgNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureRcgSnapshot)).BeginInit();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Location = new System.Drawing.Point(1438, 761);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(84, 28);
            this.ButtonClose.TabIndex = 5;
            this.ButtonClose.Text = "閉じる";
            this.ButtonClose.UseVisualStyleBackColor = true;
            // 
            // ButtonExit
            // 
            this.ButtonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExit.Enabled = false;
            this.ButtonExit.Location = new System.Drawing.Point(12, 761);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(84, 28);
            this.ButtonExit.TabIndex = 2;
            this.ButtonExit.Text = "退場";
            this.ButtonExit.UseVisualStyleBackColor = true;
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            // 
            // ListViewEvent
            // 
            this.ListViewEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListViewEvent.FullRowSelect = true;
            this.ListViewEvent.GridLines = true;
            this.ListViewEvent.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListViewEvent.HideSelection = false;
            this.ListViewEvent.Location = new System.Drawing.Point(12, 135);
            this.ListViewEvent.Name = "ListViewEvent";
            this.ListViewEvent.Size = new System.Drawing.Size(1119, 620);
            this.ListViewEvent.TabIndex = 1;
            this.ListViewEvent.UseCompatibleStateImageBehavior = false;
            this.ListViewEvent.View = System.Windows.Forms.View.Details;
            this.ListViewEvent.SelectedIndexChanged += new System.EventHandler(this.ListViewEvent_SelectedIndexChanged);
            // 
            // GroupFilter
            // 
            this.GroupFilter.Controls.Add(this.ComboChanged);
            this.GroupFilter.Controls.Add(this.LabelChange);
            this.GroupFilter.Controls.Add(this.ComboManualy);
            this.GroupFilter.Controls.Add(this.LabelManualy);
            this.GroupFilter.Controls.Add(this.RadioO8h);
            this.GroupFilter.Controls.Add(this.RadioU8h);
            this.GroupFilter.Controls.Add(this.RadioU1h);
            this.GroupFilter.Controls.Add(this.RadioAll);
            this.GroupFilter.Controls.Add(this.ComboGate);
            this.GroupFilter.Controls.Add(this.LabelGate);
            this.GroupFilter.Controls.Add(this.ComboKind);
            this.GroupFilter.Controls.Add(this.LabelNote);
            this.GroupFilter.Controls.Add(this.TextNote);
            this.GroupFilter.Controls.Add(this.LabelName);
            this.GroupFilter.Controls.Add(this.TextName);
            this.GroupFilter.Controls.Add(this.LabelCompany);
            this.GroupFilter.Controls.Add(this.TextCompany);
            this.GroupFilter.Controls.Add(this.LabelKind);
            this.GroupFilter.Controls.Add(this.LabelSerial);
            this.GroupFilter.Controls.Add(this.TextSerial);
            this.GroupFilter.Controls.Add(this.LabelKana);
            this.GroupFilter.Controls.Add(this.TextKana);
            this.GroupFilter.Controls.Add(this.LabelClass);
            this.GroupFilter.Controls.Add(this.TextClass);
            this.GroupFilter.Controls.Add(this.LabelRegion);
            this.GroupFilter.Controls.Add(this.TextRegion);
            this.GroupFilter.Controls.Add(this.LabelId);
            this.GroupFilter.Controls.Add(this.TextId);
            this.GroupFilter.Controls.Add(this.ButtonLoad);
            this.GroupFilter.Location = new System.Drawing.Point(12, 12);
            this.GroupFilter.Name = "GroupFilter";
            this.GroupFilter.Size = new System.Drawing.Size(745, 117);
            this.GroupFilter.TabIndex = 0;
            this.GroupFilter.TabStop = false;
            this.GroupFilter.Text = "読み込み条件";
            // 
            // ComboChanged
            // 
            this.ComboChanged.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboChanged.FormattingEnabled = true;
            this.ComboChanged.Location = new System.Drawing.Point(642, 50);
            this.ComboChanged.Name = "ComboChanged";
            this.ComboChanged.Size = new System.Drawing.Size(40, 26);
            this.ComboChanged.TabIndex = 31;
            // 
            // LabelChange
            // 
            this.LabelChange.AutoSize = true;
            this.LabelChange.Location = new System.Drawing.Point(604, 53);
            this.LabelChange.Name = "LabelChange";
            this.LabelChange.Size = new System.Drawing.Size(32, 18);
            this.LabelChange.TabIndex = 30;
            this.LabelChange.Text = "修正";
            // 
            // ComboManualy
            // 
            this.ComboManualy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboManualy.FormattingEnabled = true;
            this.ComboManualy.Location = new System.Drawing.Point(558, 50);
            this.ComboManualy.Name = "ComboManualy";
            this.ComboManualy.Size = new System.Drawing.Size(40, 26);
            this.ComboManualy.TabIndex = 29;
            // 
            // LabelManualy
            // 
            this.LabelManualy.AutoSize = true;
            this.LabelManualy.Location = new System.Drawing.Point(520, 53);
            this.LabelManualy.Name = "LabelManualy";
            this.LabelManualy.Size = new System.Drawing.Size(32, 18);
            this.LabelManualy.TabIndex = 28;
            this.LabelManualy.Text = "手動";
            // 
            // RadioO8h
            // 
            this.RadioO8h.AutoSize = true;
            this.RadioO8h.Location = new System.Drawing.Point(234, 20);
            this.RadioO8h.Name = "RadioO8h";
            this.RadioO8h.Size = new System.Drawing.Size(81, 22);
            this.RadioO8h.TabIndex = 6;
            this.RadioO8h.Text = "8時間以上";
            this.RadioO8h.UseVisualStyleBackColor = true;
            // 
            // RadioU8h
            // 
            this.RadioU8h.AutoSize = true;
            this.RadioU8h.Location = new System.Drawing.Point(152, 21);
            this.RadioU8h.Name = "RadioU8h";
            this.RadioU8h.Size = new System.Drawing.Size(76, 22);
            this.RadioU8h.TabIndex = 5;
            this.RadioU8h.Text = "1～8時間";
            this.RadioU8h.UseVisualStyleBackColor = true;
            // 
            // RadioU1h
            // 
            this.RadioU1h.AutoSize = true;
            this.RadioU1h.Location = new System.Drawing.Point(65, 21);
            this.RadioU1h.Name = "RadioU1h";
            this.RadioU1h.Size = new System.Drawing.Size(81, 22);
            this.RadioU1h.TabIndex = 4;
            this.RadioU1h.Text = "1時間未満";
            this.RadioU1h.UseVisualStyleBackColor = true;
            // 
            // RadioAll
            // 
            this.RadioAll.AutoSize = true;
            this.RadioAll.Checked = true;
            this.RadioAll.Location = new System.Drawing.Point(9, 21);
            this.RadioAll.Name = "RadioAll";
            this.RadioAll.Size = new System.Drawing.Size(50, 22);
            this.RadioAll.TabIndex = 3;
            this.RadioAll.TabStop = true;
            this.RadioAll.Text = "全て";
            this.RadioAll.UseVisualStyleBackColor = true;
            // 
            // ComboGate
            // 
            this.ComboGate.FormattingEnabled = true;
            this.ComboGate.Location = new System.Drawing.Point(371, 18);
            this.ComboGate.Name = "ComboGate";
            this.ComboGate.Size = new System.Drawing.Size(100, 26);
            this.ComboGate.TabIndex = 8;
            // 
            // LabelGate
            // 
            this.LabelGate.AutoSize = true;
            this.LabelGate.Location = new System.Drawing.Point(321, 23);
            this.LabelGate.Name = "LabelGate";
            this.LabelGate.Size = new System.Drawing.Size(44, 18);
            this.LabelGate.TabIndex = 7;
            this.LabelGate.Text = "ゲート";
            // 
            // ComboKind
            // 
            this.ComboKind.FormattingEnabled = true;
            this.ComboKind.Location = new System.Drawing.Point(44, 82);
            this.ComboKind.Name = "ComboKind";
            this.ComboKind.Size = new System.Drawing.Size(100, 26);
            this.ComboKind.TabIndex = 20;
            // 
            // LabelNote
            // 
            this.LabelNote.AutoSize = true;
            this.LabelNote.Location = new System.Drawing.Point(438, 85);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Size = new System.Drawing.Size(32, 18);
            this.LabelNote.TabIndex = 25;
            this.LabelNote.Text = "備考";
            // 
            // TextNote
            // 
            this.TextNote.Location = new System.Drawing.Point(476, 82);
            this.TextNote.Name = "TextNote";
            this.TextNote.Size = new System.Drawing.Size(160, 25);
            this.TextNote.TabIndex = 26;
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(294, 85);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(32, 18);
            this.LabelName.TabIndex = 23;
            this.LabelName.Text = "名前";
            // 
            // TextName
            // 
            this.TextName.Location = new System.Drawing.Point(332, 82);
            this.TextName.Name = "TextName";
            this.TextName.Size = new System.Drawing.Size(100, 25);
            this.TextName.TabIndex = 24;
            // 
            // LabelCompany
            // 
            this.LabelCompany.AutoSize = true;
            this.LabelCompany.Location = new System.Drawing.Point(150, 85);
            this.LabelCompany.Name = "LabelCompany";
            this.LabelCompany.Size = new System.Drawing.Size(32, 18);
            this.LabelCompany.TabIndex = 21;
            this.LabelCompany.Text = "会社";
            // 
            // TextCompany
            // 
            this.TextCompany.Location = new System.Drawing.Point(188, 82);
            this.TextCompany.Name = "TextCompany";
            this.TextCompany.Size = new System.Drawing.Size(100, 25);
            this.TextCompany.TabIndex = 22;
            // 
            // LabelKind
            // 
            this.LabelKind.AutoSize = true;
            this.LabelKind.Location = new System.Drawing.Point(6, 85);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.Size = new System.Drawing.Size(32, 18);
            this.LabelKind.TabIndex = 19;
            this.LabelKind.Text = "種別";
            // 
            // LabelSerial
            // 
            this.LabelSerial.AutoSize = true;
            this.LabelSerial.Location = new System.Drawing.Point(412, 52);
            this.LabelSerial.Name = "LabelSerial";
            this.LabelSerial.Size = new System.Drawing.Size(56, 18);
            this.LabelSerial.TabIndex = 17;
            this.LabelSerial.Text = "車両番号";
            // 
            // TextSerial
            // 
            this.TextSerial.Location = new System.Drawing.Point(474, 49);
            this.TextSerial.MaxLength = 4;
            this.TextSerial.Name = "TextSerial";
            this.TextSerial.Size = new System.Drawing.Size(40, 25);
            this.TextSerial.TabIndex = 18;
            // 
            // LabelKana
            // 
            this.LabelKana.AutoSize = true;
            this.LabelKana.Location = new System.Drawing.Point(344, 52);
            this.LabelKana.Name = "LabelKana";
            this.LabelKana.Size = new System.Drawing.Size(32, 18);
            this.LabelKana.TabIndex = 15;
            this.LabelKana.Text = "かな";
            // 
            // TextKana
            // 
            this.TextKana.Location = new System.Drawing.Point(382, 50);
            this.TextKana.MaxLength = 1;
            this.TextKana.Name = "TextKana";
            this.TextKana.Size = new System.Drawing.Size(24, 25);
            this.TextKana.TabIndex = 16;
            // 
            // LabelClass
            // 
            this.LabelClass.AutoSize = true;
            this.LabelClass.Location = new System.Drawing.Point(236, 53);
            this.LabelClass.Name = "LabelClass";
            this.LabelClass.Size = new System.Drawing.Size(56, 18);
            this.LabelClass.TabIndex = 13;
            this.LabelClass.Text = "分類番号";
            // 
            // TextClass
            // 
            this.TextClass.Location = new System.Drawing.Point(298, 50);
            this.TextClass.MaxLength = 4;
            this.TextClass.Name = "TextClass";
            this.TextClass.Size = new System.Drawing.Size(40, 25);
            this.TextClass.TabIndex = 14;
            // 
            // LabelRegion
            // 
            this.LabelRegion.AutoSize = true;
            this.LabelRegion.Location = new System.Drawing.Point(120, 52);
            this.LabelRegion.Name = "LabelRegion";
            this.LabelRegion.Size = new System.Drawing.Size(44, 18);
            this.LabelRegion.TabIndex = 11;
            this.LabelRegion.Text = "地域名";
            // 
            // TextRegion
            // 
            this.TextRegion.Location = new System.Drawing.Point(170, 50);
            this.TextRegion.MaxLength = 4;
            this.TextRegion.Name = "TextRegion";
            this.TextRegion.Size = new System.Drawing.Size(60, 25);
            this.TextRegion.TabIndex = 12;
            // 
            // LabelId
            // 
            this.LabelId.AutoSize = true;
            this.LabelId.Location = new System.Drawing.Point(6, 53);
            this.LabelId.Name = "LabelId";
            this.LabelId.Size = new System.Drawing.Size(22, 18);
            this.LabelId.TabIndex = 9;
            this.LabelId.Text = "ID";
            // 
            // TextId
            // 
            this.TextId.Location = new System.Drawing.Point(34, 49);
            this.TextId.MaxLength = 10;
            this.TextId.Name = "TextId";
            this.TextId.Size = new System.Drawing.Size(80, 25);
            this.TextId.TabIndex = 10;
            // 
            // ButtonLoad
            // 
            this.ButtonLoad.Location = new System.Drawing.Point(652, 79);
            this.ButtonLoad.Name = "ButtonLoad";
            this.ButtonLoad.Size = new System.Drawing.Size(80, 28);
            this.ButtonLoad.TabIndex = 27;
            this.ButtonLoad.Text = "読み込み";
            this.ButtonLoad.UseVisualStyleBackColor = true;
            this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
            // 
            // PanelRcg
            // 
            this.PanelRcg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelRcg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.PanelRcg.Controls.Add(this.ButtonHistory);
            this.PanelRcg.Controls.Add(this.ButtonCarReg);
            this.PanelRcg.Controls.Add(this.PanelUCNum);
            this.PanelRcg.Controls.Add(this.ButtonNumEdit);
            this.PanelRcg.Controls.Add(this.PictureRcgNumber);
            this.PanelRcg.Controls.Add(this.LabelRcgNumInfo);
            this.PanelRcg.Controls.Add(this.LabelRcgTitle);
            this.PanelRcg.Controls.Add(this.PictureRcgSnapshot);
            this.PanelRcg.Location = new System.Drawing.Point(1137, 135);
            this.PanelRcg.Name = "PanelRcg";
            this.PanelRcg.Size = new System.Drawing.Size(385, 560);
            this.PanelRcg.TabIndex = 0;
            // 
            // ButtonHistory
            // 
            this.ButtonHistory.Location = new System.Drawing.Point(299, 7);
            this.ButtonHistory.Name = "ButtonHistory";
            this.ButtonHistory.Size = new System.Drawing.Size(74, 26);
            this.ButtonHistory.TabIndex = 1;
            this.ButtonHistory.Text = "滞在履歴";
            this.ButtonHistory.UseVisualStyleBackColor = true;
            this.ButtonHistory.Visible = false;
            this.ButtonHistory.Click += new System.EventHandler(this.ButtonHistory_Click);
            // 
            // ButtonCarReg
            // 
            this.ButtonCarReg.Location = new System.Drawing.Point(299, 183);
            this.ButtonCarReg.Name = "ButtonCarReg";
            this.ButtonCarReg.Size = new System.Drawing.Size(74, 26);
            this.ButtonCarReg.TabIndex = 4;
            this.ButtonCarReg.Text = "登録";
            this.ButtonCarReg.UseVisualStyleBackColor = true;
            this.ButtonCarReg.Visible = false;
            this.ButtonCarReg.Click += new System.EventHandler(this.ButtonCarReg_Click);
            // 
            // PanelUCNum
            // 
            this.PanelUCNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelUCNum.Location = new System.Drawing.Point(274, 95);
            this.PanelUCNum.Name = "PanelUCNum";
            this.PanelUCNum.Size = new System.Drawing.Size(100, 50);
            this.PanelUCNum.TabIndex = 2;
            // 
            // ButtonNumEdit
            // 
            this.ButtonNumEdit.Location = new System.Drawing.Point(299, 151);
            this.ButtonNumEdit.Name = "ButtonNumEdit";
            this.ButtonNumEdit.Size = new System.Drawing.Size(74, 26);
            this.ButtonNumEdit.TabIndex = 3;
            this.ButtonNumEdit.Text = "修正";
            this.ButtonNumEdit.UseVisualStyleBackColor = true;
            this.ButtonNumEdit.Visible = false;
            this.ButtonNumEdit.Click += new System.EventHandler(this.ButtonNumEdit_Click);
            // 
            // PictureRcgNumber
            // 
            this.PictureRcgNumber.BackColor = System.Drawing.Color.Black;
            this.PictureRcgNumber.Location = new System.Drawing.Point(274, 39);
            this.PictureRcgNumber.Name = "PictureRcgNumber";
            this.PictureRcgNumber.Size = new System.Drawing.Size(101, 50);
            this.PictureRcgNumber.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureRcgNumber.TabIndex = 27;
            this.PictureRcgNumber.TabStop = false;
            this.PictureRcgNumber.Click += new System.EventHandler(this.PictureRcgNumber_Click);
            // 
            // LabelRcgNumInfo
            // 
            this.LabelRcgNumInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelRcgNumInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LabelRcgNumInfo.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelRcgNumInfo.Location = new System.Drawing.Point(12, 212);
            this.LabelRcgNumInfo.Name = "LabelRcgNumInfo";
            this.LabelRcgNumInfo.Size = new System.Drawing.Size(361, 335);
            this.LabelRcgNumInfo.TabIndex = 5;
            // 
            // LabelRcgTitle
            // 
            this.LabelRcgTitle.AutoSize = true;
            this.LabelRcgTitle.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LabelRcgTitle.ForeColor = System.Drawing.Color.White;
            this.LabelRcgTitle.Location = new System.Drawing.Point(8, 10);
            this.LabelRcgTitle.Name = "LabelRcgTitle";
            this.LabelRcgTitle.Size = new System.Drawing.Size(100, 23);
            this.LabelRcgTitle.TabIndex = 0;
            this.LabelRcgTitle.Text = "ナンバー認識";
            // 
            // PictureRcgSnapshot
            // 
            this.PictureRcgSnapshot.BackColor = System.Drawing.Color.Black;
            this.PictureRcgSnapshot.Location = new System.Drawing.Point(12, 39);
            this.PictureRcgSnapshot.Name = "PictureRcgSnapshot";
            this.PictureRcgSnapshot.Size = new System.Drawing.Size(256, 160);
            this.PictureRcgSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureRcgSnapshot.TabIndex = 10;
            this.PictureRcgSnapshot.TabStop = false;
            this.PictureRcgSnapshot.Click += new System.EventHandler(this.PictureRcgSnapshot_Click);
            // 
            // LabelCount
            // 
            this.LabelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelCount.Location = new System.Drawing.Point(1028, 114);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Size = new System.Drawing.Size(102, 18);
            this.LabelCount.TabIndex = 0;
            this.LabelCount.Text = "XXXX件";
            this.LabelCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // FormStayList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(1534, 801);
            this.Controls.Add(this.LabelCount);
            this.Controls.Add(this.PanelRcg);
            this.Controls.Add(this.GroupFilter);
            this.Controls.Add(this.ButtonClose);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.ListViewEvent);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1280, 780);
            this.Name = "FormStayList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "滞在車両リスト";
            this.Load += new System.EventHandler(this.FormStayList_Load);
            this.GroupFilter.ResumeLayout(false);
            this.GroupFilter.PerformLayout();
            this.PanelRcg.ResumeLayout(false);
            this.PanelRcg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureRcgNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureRcgSnapshot)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button ButtonClose;
        private System.Windows.Forms.Button ButtonExit;
        private System.Windows.Forms.ListView ListViewEvent;
        private System.Windows.Forms.GroupBox GroupFilter;
        private System.Windows.Forms.Button ButtonLoad;
        private System.Windows.Forms.Panel PanelRcg;
        private System.Windows.Forms.Button ButtonCarReg;
        private System.Windows.Forms.Panel PanelUCNum;
        private System.Windows.Forms.Button ButtonNumEdit;
        private System.Windows.Forms.PictureBox PictureRcgNumber;
        private System.Windows.Forms.Label LabelRcgNumInfo;
        private System.Windows.Forms.Label LabelRcgTitle;
        private System.Windows.Forms.PictureBox PictureRcgSnapshot;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.ComboBox ComboKind;
        private System.Windows.Forms.Label LabelNote;
        private System.Windows.Forms.TextBox TextNote;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextName;
        private System.Windows.Forms.Label LabelCompany;
        private System.Windows.Forms.TextBox TextCompany;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.Label LabelSerial;
        private System.Windows.Forms.TextBox TextSerial;
        private System.Windows.Forms.Label LabelKana;
        private System.Windows.Forms.TextBox TextKana;
        private System.Windows.Forms.Label LabelClass;
        private System.Windows.Forms.TextBox TextClass;
        private System.Windows.Forms.Label LabelRegion;
        private System.Windows.Forms.TextBox TextRegion;
        private System.Windows.Forms.Label LabelId;
        private System.Windows.Forms.TextBox TextId;
        private System.Windows.Forms.ComboBox ComboGate;
        private System.Windows.Forms.Label LabelGate;
        private System.Windows.Forms.Button ButtonHistory;
        private System.Windows.Forms.RadioButton RadioU1h;
        private System.Windows.Forms.RadioButton RadioAll;
        private System.Windows.Forms.RadioButton RadioU8h;
        private System.Windows.Forms.RadioButton RadioO8h;
        private System.Windows.Forms.ComboBox ComboChanged;
        private System.Windows.Forms.Label LabelChange;
        private System.Windows.Forms.ComboBox ComboManualy;
        private System.Windows.Forms.Label LabelManualy;
    }
}
