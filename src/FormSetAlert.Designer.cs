namespace LetsNumViewer
{
    partial class FormSetAlert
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
            this.LabelName = new System.Windows.Forms.Label();
            this.TextName = new System.Windows.Forms.TextBox();
            this.LabelType = new System.Windows.Forms.Label();
            this.RadioGatePassed = new System.Windows.Forms.RadioButton();
            this.RadioLongStay = new System.Windows.Forms.RadioButton();
            this.LabelGate = new System.Windows.Forms.Label();
            this.ComboGate = new System.Windows.Forms.ComboBox();
            this.LabelKind = new System.Windows.Forms.Label();
            this.ComboKind = new System.Windows.Forms.ComboBox();
            this.LabelStay = new System.Windows.Forms.Label();
            this.NumStayValue = new System.Windows.Forms.NumericUpDown();
            this.ComboStayUnit = new System.Windows.Forms.ComboBox();
            this.GroupDlg = new System.Windows.Forms.GroupBox();
            this.CheckDlgValid = new System.Windows.Forms.CheckBox();
            this.LabelDlgTime = new System.Windows.Forms.Label();
            this.NumDlgTime = new System.Windows.Forms.NumericUpDown();
            this.LabelDlgTimeUnit = new System.Windows.Forms.Label();
            this.CheckDlgSound = new System.Windows.Forms.CheckBox();
            this.CheckDlgSoundRepeat = new System.Windows.Forms.CheckBox();
            this.LabelDlgSoundNum = new System.Windows.Forms.Label();
            this.NumDlgSoundNum = new System.Windows.Forms.NumericUpDown();
            this.LabelDlgSoundFile = new System.Windows.Forms.Label();
            this.TextDlgSoundFile = new System.Windows.Forms.TextBox();
            this.ButtonDlgSoundFile = new System.Windows.Forms.Button();
            this.LabelDlgMsg = new System.Windows.Forms.Label();
            this.TextDlgMsg = new System.Windows.Forms.TextBox();
            this.GroupTcp = new System.Windows.Forms.GroupBox();
            this.CheckTcpValid = new System.Windows.Forms.CheckBox();
            this.LabelTcpHost = new System.Windows.Forms.Label();
            this.TextTcpHost = new System.Windows.Forms.TextBox();
            this.LabelTcpPort = new System.Windows.Forms.Label();
            this.NumTcpPort = new System.Windows.Forms.NumericUpDown();
            this.LabelTcpType = new System.Windows.Forms.Label();
            this.RadioTcpUtf = new System.Windows.Forms.RadioButton();
            this.RadioTcpHex = new System.Windows.Forms.RadioButton();
            this.LabelTcpUtf = new System.Windows.Forms.Label();
            this.TextTcpUtf = new System.Windows.Forms.TextBox();
            this.LabelTcpHex = new System.Windows.Forms.Label();
            this.TextTcpHex = new System.Windows.Forms.TextBox();
            this.GroupHttp = new System.Windows.Forms.GroupBox();
            this.CheckHttpValid = new System.Windows.Forms.CheckBox();
            this.LabelHttpMethod = new System.Windows.Forms.Label();
            this.ComboHttpMethod = new System.Windows.Forms.ComboBox();
            this.LabelHttpUrl = new System.Windows.Forms.Label();
            this.TextHttpUrl = new System.Windows.Forms.TextBox();
            this.LabelHttpAuth = new System.Windows.Forms.Label();
            this.ComboHttpAuth = new System.Windows.Forms.ComboBox();
            this.LabelHttpUser = new System.Windows.Forms.Label();
            this.TextHttpUser = new System.Windows.Forms.TextBox();
            this.LabelHttpPass = new System.Windows.Forms.Label();
            this.TextHttpPass = new System.Windows.Forms.TextBox();
            this.ButtonHttpHead = new System.Windows.Forms.Button();
            this.ButtonHttpQuery = new System.Windows.Forms.Button();
            this.LabelHttpContentType = new System.Windows.Forms.Label();
            this.ComboHttpContentType = new System.Windows.Forms.ComboBox();
            this.UcHttpJson = new LetsNumViewer.UCHttpJson();
            this.LabelHttpForms = new System.Windows.Forms.Label();
            this.UcHttpUrlForms = new LetsNumViewer.UCHttpFormList();
            this.UcHttpMultiForms = new LetsNumViewer.UCHttpFormList();
            this.CheckHttpSnapshot = new System.Windows.Forms.CheckBox();
            this.LabelHttpSnapshotKey = new System.Windows.Forms.Label();
            this.TextHttpSnapshotKey = new System.Windows.Forms.TextBox();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.GroupDlg.SuspendLayout();
            this.GroupTcp.SuspendLayout();
            this.GroupHttp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumStayValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDlgTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDlgSoundNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumTcpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.Location = new System.Drawing.Point(12, 15);
            this.LabelName.Name = "LabelName";
            this.LabelName.TabIndex = 0;
            this.LabelName.Text = "名称";
            // 
            // TextName
            // 
            this.TextName.Location = new System.Drawing.Point(100, 12);
            this.TextName.MaxLength = 50;
            this.TextName.Name = "TextName";
            this.TextName.Size = new System.Drawing.Size(340, 25);
            this.TextName.TabIndex = 1;
            // 
            // LabelType
            // 
            this.LabelType.AutoSize = true;
            this.LabelType.Location = new System.Drawing.Point(12, 48);
            this.LabelType.Name = "LabelType";
            this.LabelType.TabIndex = 0;
            this.LabelType.Text = "種別";
            // 
            // RadioGatePassed
            // 
            this.RadioGatePassed.AutoSize = true;
            this.RadioGatePassed.Location = new System.Drawing.Point(100, 46);
            this.RadioGatePassed.Name = "RadioGatePassed";
            this.RadioGatePassed.TabIndex = 3;
            this.RadioGatePassed.TabStop = true;
            this.RadioGatePassed.Text = "ゲート通過";
            this.RadioGatePassed.UseVisualStyleBackColor = true;
            this.RadioGatePassed.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // RadioLongStay
            // 
            this.RadioLongStay.AutoSize = true;
            this.RadioLongStay.Location = new System.Drawing.Point(210, 46);
            this.RadioLongStay.Name = "RadioLongStay";
            this.RadioLongStay.TabIndex = 4;
            this.RadioLongStay.Text = "長期滞在";
            this.RadioLongStay.UseVisualStyleBackColor = true;
            this.RadioLongStay.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelGate
            // 
            this.LabelGate.AutoSize = true;
            this.LabelGate.Location = new System.Drawing.Point(12, 81);
            this.LabelGate.Name = "LabelGate";
            this.LabelGate.TabIndex = 0;
            this.LabelGate.Text = "ゲート";
            // 
            // ComboGate
            // 
            this.ComboGate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboGate.FormattingEnabled = true;
            this.ComboGate.Location = new System.Drawing.Point(100, 78);
            this.ComboGate.Name = "ComboGate";
            this.ComboGate.Size = new System.Drawing.Size(200, 26);
            this.ComboGate.TabIndex = 6;
            // 
            // LabelKind
            // 
            this.LabelKind.AutoSize = true;
            this.LabelKind.Location = new System.Drawing.Point(12, 114);
            this.LabelKind.Name = "LabelKind";
            this.LabelKind.TabIndex = 0;
            this.LabelKind.Text = "車両種別";
            // 
            // ComboKind
            // 
            this.ComboKind.FormattingEnabled = true;
            this.ComboKind.Location = new System.Drawing.Point(100, 111);
            this.ComboKind.MaxLength = 50;
            this.ComboKind.Name = "ComboKind";
            this.ComboKind.Size = new System.Drawing.Size(200, 26);
            this.ComboKind.TabIndex = 8;
            // 
            // LabelStay
            // 
            this.LabelStay.AutoSize = true;
            this.LabelStay.Location = new System.Drawing.Point(12, 147);
            this.LabelStay.Name = "LabelStay";
            this.LabelStay.TabIndex = 0;
            this.LabelStay.Text = "滞在時間";
            // 
            // NumStayValue
            // 
            this.NumStayValue.Location = new System.Drawing.Point(100, 145);
            this.NumStayValue.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.NumStayValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumStayValue.Name = "NumStayValue";
            this.NumStayValue.Size = new System.Drawing.Size(80, 25);
            this.NumStayValue.TabIndex = 10;
            this.NumStayValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ComboStayUnit
            // 
            this.ComboStayUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboStayUnit.FormattingEnabled = true;
            this.ComboStayUnit.Items.AddRange(new object[] {
            "分",
            "時間",
            "日"});
            this.ComboStayUnit.Location = new System.Drawing.Point(186, 144);
            this.ComboStayUnit.Name = "ComboStayUnit";
            this.ComboStayUnit.Size = new System.Drawing.Size(80, 26);
            this.ComboStayUnit.TabIndex = 11;
            // 
            // GroupDlg
            // 
            this.GroupDlg.Controls.Add(this.CheckDlgValid);
            this.GroupDlg.Controls.Add(this.LabelDlgTime);
            this.GroupDlg.Controls.Add(this.NumDlgTime);
            this.GroupDlg.Controls.Add(this.LabelDlgTimeUnit);
            this.GroupDlg.Controls.Add(this.CheckDlgSound);
            this.GroupDlg.Controls.Add(this.CheckDlgSoundRepeat);
            this.GroupDlg.Controls.Add(this.LabelDlgSoundNum);
            this.GroupDlg.Controls.Add(this.NumDlgSoundNum);
            this.GroupDlg.Controls.Add(this.LabelDlgSoundFile);
            this.GroupDlg.Controls.Add(this.TextDlgSoundFile);
            this.GroupDlg.Controls.Add(this.ButtonDlgSoundFile);
            this.GroupDlg.Controls.Add(this.LabelDlgMsg);
            this.GroupDlg.Controls.Add(this.TextDlgMsg);
            this.GroupDlg.Location = new System.Drawing.Point(12, 182);
            this.GroupDlg.Name = "GroupDlg";
            this.GroupDlg.Size = new System.Drawing.Size(440, 262);
            this.GroupDlg.TabIndex = 12;
            this.GroupDlg.Text = "ダイアログ";
            // 
            // CheckDlgValid
            // 
            this.CheckDlgValid.AutoSize = true;
            this.CheckDlgValid.Location = new System.Drawing.Point(12, 24);
            this.CheckDlgValid.Name = "CheckDlgValid";
            this.CheckDlgValid.TabIndex = 0;
            this.CheckDlgValid.Text = "有効";
            this.CheckDlgValid.UseVisualStyleBackColor = true;
            // 
            // LabelDlgTime
            // 
            this.LabelDlgTime.AutoSize = true;
            this.LabelDlgTime.Location = new System.Drawing.Point(12, 56);
            this.LabelDlgTime.Name = "LabelDlgTime";
            this.LabelDlgTime.TabIndex = 0;
            this.LabelDlgTime.Text = "表示時間";
            // 
            // NumDlgTime
            // 
            this.NumDlgTime.Location = new System.Drawing.Point(120, 54);
            this.NumDlgTime.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.NumDlgTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumDlgTime.Name = "NumDlgTime";
            this.NumDlgTime.Size = new System.Drawing.Size(80, 25);
            this.NumDlgTime.TabIndex = 2;
            this.NumDlgTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // LabelDlgTimeUnit
            // 
            this.LabelDlgTimeUnit.AutoSize = true;
            this.LabelDlgTimeUnit.Location = new System.Drawing.Point(206, 56);
            this.LabelDlgTimeUnit.Name = "LabelDlgTimeUnit";
            this.LabelDlgTimeUnit.TabIndex = 0;
            this.LabelDlgTimeUnit.Text = "秒";
            // 
            // CheckDlgSound
            // 
            this.CheckDlgSound.AutoSize = true;
            this.CheckDlgSound.Location = new System.Drawing.Point(12, 88);
            this.CheckDlgSound.Name = "CheckDlgSound";
            this.CheckDlgSound.TabIndex = 4;
            this.CheckDlgSound.Text = "サウンド";
            this.CheckDlgSound.UseVisualStyleBackColor = true;
            this.CheckDlgSound.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // CheckDlgSoundRepeat
            // 
            this.CheckDlgSoundRepeat.AutoSize = true;
            this.CheckDlgSoundRepeat.Location = new System.Drawing.Point(120, 88);
            this.CheckDlgSoundRepeat.Name = "CheckDlgSoundRepeat";
            this.CheckDlgSoundRepeat.TabIndex = 5;
            this.CheckDlgSoundRepeat.Text = "連続再生";
            this.CheckDlgSoundRepeat.UseVisualStyleBackColor = true;
            // 
            // LabelDlgSoundNum
            // 
            this.LabelDlgSoundNum.AutoSize = true;
            this.LabelDlgSoundNum.Location = new System.Drawing.Point(12, 120);
            this.LabelDlgSoundNum.Name = "LabelDlgSoundNum";
            this.LabelDlgSoundNum.TabIndex = 0;
            this.LabelDlgSoundNum.Text = "サウンド番号";
            // 
            // NumDlgSoundNum
            // 
            this.NumDlgSoundNum.Location = new System.Drawing.Point(120, 118);
            this.NumDlgSoundNum.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NumDlgSoundNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumDlgSoundNum.Name = "NumDlgSoundNum";
            this.NumDlgSoundNum.Size = new System.Drawing.Size(60, 25);
            this.NumDlgSoundNum.TabIndex = 7;
            this.NumDlgSoundNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LabelDlgSoundFile
            // 
            this.LabelDlgSoundFile.AutoSize = true;
            this.LabelDlgSoundFile.Location = new System.Drawing.Point(12, 153);
            this.LabelDlgSoundFile.Name = "LabelDlgSoundFile";
            this.LabelDlgSoundFile.TabIndex = 0;
            this.LabelDlgSoundFile.Text = "サウンドファイル";
            // 
            // TextDlgSoundFile
            // 
            this.TextDlgSoundFile.Location = new System.Drawing.Point(120, 150);
            this.TextDlgSoundFile.MaxLength = 260;
            this.TextDlgSoundFile.Name = "TextDlgSoundFile";
            this.TextDlgSoundFile.Size = new System.Drawing.Size(240, 25);
            this.TextDlgSoundFile.TabIndex = 9;
            // 
            // ButtonDlgSoundFile
            // 
            this.ButtonDlgSoundFile.Location = new System.Drawing.Point(366, 149);
            this.ButtonDlgSoundFile.Name = "ButtonDlgSoundFile";
            this.ButtonDlgSoundFile.Size = new System.Drawing.Size(60, 28);
            this.ButtonDlgSoundFile.TabIndex = 10;
            this.ButtonDlgSoundFile.Text = "参照…";
            this.ButtonDlgSoundFile.UseVisualStyleBackColor = true;
            this.ButtonDlgSoundFile.Click += new System.EventHandler(this.ButtonDlgSoundFile_Click);
            // 
            // LabelDlgMsg
            // 
            this.LabelDlgMsg.AutoSize = true;
            this.LabelDlgMsg.Location = new System.Drawing.Point(12, 186);
            this.LabelDlgMsg.Name = "LabelDlgMsg";
            this.LabelDlgMsg.TabIndex = 0;
            this.LabelDlgMsg.Text = "メッセージ";
            // 
            // TextDlgMsg
            // 
            this.TextDlgMsg.Location = new System.Drawing.Point(120, 183);
            this.TextDlgMsg.MaxLength = 1000;
            this.TextDlgMsg.Multiline = true;
            this.TextDlgMsg.Name = "TextDlgMsg";
            this.TextDlgMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextDlgMsg.Size = new System.Drawing.Size(306, 66);
            this.TextDlgMsg.TabIndex = 12;
            // 
            // GroupTcp
            // 
            this.GroupTcp.Controls.Add(this.CheckTcpValid);
            this.GroupTcp.Controls.Add(this.LabelTcpHost);
            this.GroupTcp.Controls.Add(this.TextTcpHost);
            this.GroupTcp.Controls.Add(this.LabelTcpPort);
            this.GroupTcp.Controls.Add(this.NumTcpPort);
            this.GroupTcp.Controls.Add(this.LabelTcpType);
            this.GroupTcp.Controls.Add(this.RadioTcpUtf);
            this.GroupTcp.Controls.Add(this.RadioTcpHex);
            this.GroupTcp.Controls.Add(this.LabelTcpUtf);
            this.GroupTcp.Controls.Add(this.TextTcpUtf);
            this.GroupTcp.Controls.Add(this.LabelTcpHex);
            this.GroupTcp.Controls.Add(this.TextTcpHex);
            this.GroupTcp.Location = new System.Drawing.Point(12, 452);
            this.GroupTcp.Name = "GroupTcp";
            this.GroupTcp.Size = new System.Drawing.Size(440, 246);
            this.GroupTcp.TabIndex = 13;
            this.GroupTcp.Text = "TCP";
            // 
            // CheckTcpValid
            // 
            this.CheckTcpValid.AutoSize = true;
            this.CheckTcpValid.Location = new System.Drawing.Point(12, 24);
            this.CheckTcpValid.Name = "CheckTcpValid";
            this.CheckTcpValid.TabIndex = 0;
            this.CheckTcpValid.Text = "有効";
            this.CheckTcpValid.UseVisualStyleBackColor = true;
            // 
            // LabelTcpHost
            // 
            this.LabelTcpHost.AutoSize = true;
            this.LabelTcpHost.Location = new System.Drawing.Point(12, 56);
            this.LabelTcpHost.Name = "LabelTcpHost";
            this.LabelTcpHost.TabIndex = 0;
            this.LabelTcpHost.Text = "ホスト";
            // 
            // TextTcpHost
            // 
            this.TextTcpHost.Location = new System.Drawing.Point(120, 53);
            this.TextTcpHost.MaxLength = 255;
            this.TextTcpHost.Name = "TextTcpHost";
            this.TextTcpHost.Size = new System.Drawing.Size(200, 25);
            this.TextTcpHost.TabIndex = 2;
            // 
            // LabelTcpPort
            // 
            this.LabelTcpPort.AutoSize = true;
            this.LabelTcpPort.Location = new System.Drawing.Point(12, 88);
            this.LabelTcpPort.Name = "LabelTcpPort";
            this.LabelTcpPort.TabIndex = 0;
            this.LabelTcpPort.Text = "ポート";
            // 
            // NumTcpPort
            // 
            this.NumTcpPort.Location = new System.Drawing.Point(120, 86);
            this.NumTcpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumTcpPort.Name = "NumTcpPort";
            this.NumTcpPort.Size = new System.Drawing.Size(80, 25);
            this.NumTcpPort.TabIndex = 4;
            // 
            // LabelTcpType
            // 
            this.LabelTcpType.AutoSize = true;
            this.LabelTcpType.Location = new System.Drawing.Point(12, 120);
            this.LabelTcpType.Name = "LabelTcpType";
            this.LabelTcpType.TabIndex = 0;
            this.LabelTcpType.Text = "電文";
            // 
            // RadioTcpUtf
            // 
            this.RadioTcpUtf.AutoSize = true;
            this.RadioTcpUtf.Location = new System.Drawing.Point(120, 118);
            this.RadioTcpUtf.Name = "RadioTcpUtf";
            this.RadioTcpUtf.TabIndex = 6;
            this.RadioTcpUtf.TabStop = true;
            this.RadioTcpUtf.Text = "UTF-8";
            this.RadioTcpUtf.UseVisualStyleBackColor = true;
            this.RadioTcpUtf.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // RadioTcpHex
            // 
            this.RadioTcpHex.AutoSize = true;
            this.RadioTcpHex.Location = new System.Drawing.Point(220, 118);
            this.RadioTcpHex.Name = "RadioTcpHex";
            this.RadioTcpHex.TabIndex = 7;
            this.RadioTcpHex.Text = "HEX";
            this.RadioTcpHex.UseVisualStyleBackColor = true;
            this.RadioTcpHex.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelTcpUtf
            // 
            this.LabelTcpUtf.AutoSize = true;
            this.LabelTcpUtf.Location = new System.Drawing.Point(12, 153);
            this.LabelTcpUtf.Name = "LabelTcpUtf";
            this.LabelTcpUtf.TabIndex = 0;
            this.LabelTcpUtf.Text = "UTF-8電文";
            // 
            // TextTcpUtf
            // 
            this.TextTcpUtf.Location = new System.Drawing.Point(120, 150);
            this.TextTcpUtf.MaxLength = 1000;
            this.TextTcpUtf.Multiline = true;
            this.TextTcpUtf.Name = "TextTcpUtf";
            this.TextTcpUtf.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextTcpUtf.Size = new System.Drawing.Size(306, 40);
            this.TextTcpUtf.TabIndex = 9;
            // 
            // LabelTcpHex
            // 
            this.LabelTcpHex.AutoSize = true;
            this.LabelTcpHex.Location = new System.Drawing.Point(12, 199);
            this.LabelTcpHex.Name = "LabelTcpHex";
            this.LabelTcpHex.TabIndex = 0;
            this.LabelTcpHex.Text = "HEX電文";
            // 
            // TextTcpHex
            // 
            this.TextTcpHex.Location = new System.Drawing.Point(120, 196);
            this.TextTcpHex.MaxLength = 1000;
            this.TextTcpHex.Multiline = true;
            this.TextTcpHex.Name = "TextTcpHex";
            this.TextTcpHex.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextTcpHex.Size = new System.Drawing.Size(306, 40);
            this.TextTcpHex.TabIndex = 11;
            // 
            // GroupHttp
            // 
            this.GroupHttp.Controls.Add(this.CheckHttpValid);
            this.GroupHttp.Controls.Add(this.LabelHttpMethod);
            this.GroupHttp.Controls.Add(this.ComboHttpMethod);
            this.GroupHttp.Controls.Add(this.LabelHttpUrl);
            this.GroupHttp.Controls.Add(this.TextHttpUrl);
            this.GroupHttp.Controls.Add(this.LabelHttpAuth);
            this.GroupHttp.Controls.Add(this.ComboHttpAuth);
            this.GroupHttp.Controls.Add(this.LabelHttpUser);
            this.GroupHttp.Controls.Add(this.TextHttpUser);
            this.GroupHttp.Controls.Add(this.LabelHttpPass);
            this.GroupHttp.Controls.Add(this.TextHttpPass);
            this.GroupHttp.Controls.Add(this.ButtonHttpHead);
            this.GroupHttp.Controls.Add(this.ButtonHttpQuery);
            this.GroupHttp.Controls.Add(this.LabelHttpContentType);
            this.GroupHttp.Controls.Add(this.ComboHttpContentType);
            this.GroupHttp.Controls.Add(this.UcHttpJson);
            this.GroupHttp.Controls.Add(this.LabelHttpForms);
            this.GroupHttp.Controls.Add(this.UcHttpUrlForms);
            this.GroupHttp.Controls.Add(this.UcHttpMultiForms);
            this.GroupHttp.Controls.Add(this.CheckHttpSnapshot);
            this.GroupHttp.Controls.Add(this.LabelHttpSnapshotKey);
            this.GroupHttp.Controls.Add(this.TextHttpSnapshotKey);
            this.GroupHttp.Location = new System.Drawing.Point(464, 12);
            this.GroupHttp.Name = "GroupHttp";
            this.GroupHttp.Size = new System.Drawing.Size(560, 686);
            this.GroupHttp.TabIndex = 14;
            this.GroupHttp.Text = "HTTP";
            // 
            // CheckHttpValid
            // 
            this.CheckHttpValid.AutoSize = true;
            this.CheckHttpValid.Location = new System.Drawing.Point(12, 24);
            this.CheckHttpValid.Name = "CheckHttpValid";
            this.CheckHttpValid.TabIndex = 0;
            this.CheckHttpValid.Text = "有効";
            this.CheckHttpValid.UseVisualStyleBackColor = true;
            // 
            // LabelHttpMethod
            // 
            this.LabelHttpMethod.AutoSize = true;
            this.LabelHttpMethod.Location = new System.Drawing.Point(12, 56);
            this.LabelHttpMethod.Name = "LabelHttpMethod";
            this.LabelHttpMethod.TabIndex = 0;
            this.LabelHttpMethod.Text = "メソッド";
            // 
            // ComboHttpMethod
            // 
            this.ComboHttpMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboHttpMethod.FormattingEnabled = true;
            this.ComboHttpMethod.Items.AddRange(new object[] {
            "GET",
            "POST",
            "PUT"});
            this.ComboHttpMethod.Location = new System.Drawing.Point(110, 53);
            this.ComboHttpMethod.Name = "ComboHttpMethod";
            this.ComboHttpMethod.Size = new System.Drawing.Size(100, 26);
            this.ComboHttpMethod.TabIndex = 2;
            // 
            // LabelHttpUrl
            // 
            this.LabelHttpUrl.AutoSize = true;
            this.LabelHttpUrl.Location = new System.Drawing.Point(12, 89);
            this.LabelHttpUrl.Name = "LabelHttpUrl";
            this.LabelHttpUrl.TabIndex = 0;
            this.LabelHttpUrl.Text = "URL";
            // 
            // TextHttpUrl
            // 
            this.TextHttpUrl.Location = new System.Drawing.Point(110, 86);
            this.TextHttpUrl.MaxLength = 1000;
            this.TextHttpUrl.Name = "TextHttpUrl";
            this.TextHttpUrl.Size = new System.Drawing.Size(438, 25);
            this.TextHttpUrl.TabIndex = 4;
            // 
            // LabelHttpAuth
            // 
            this.LabelHttpAuth.AutoSize = true;
            this.LabelHttpAuth.Location = new System.Drawing.Point(12, 122);
            this.LabelHttpAuth.Name = "LabelHttpAuth";
            this.LabelHttpAuth.TabIndex = 0;
            this.LabelHttpAuth.Text = "認証";
            // 
            // ComboHttpAuth
            // 
            this.ComboHttpAuth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboHttpAuth.FormattingEnabled = true;
            this.ComboHttpAuth.Items.AddRange(new object[] {
            "なし",
            "Basic",
            "Digest"});
            this.ComboHttpAuth.Location = new System.Drawing.Point(110, 119);
            this.ComboHttpAuth.Name = "ComboHttpAuth";
            this.ComboHttpAuth.Size = new System.Drawing.Size(100, 26);
            this.ComboHttpAuth.TabIndex = 6;
            this.ComboHttpAuth.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelHttpUser
            // 
            this.LabelHttpUser.AutoSize = true;
            this.LabelHttpUser.Location = new System.Drawing.Point(12, 155);
            this.LabelHttpUser.Name = "LabelHttpUser";
            this.LabelHttpUser.TabIndex = 0;
            this.LabelHttpUser.Text = "ユーザー";
            // 
            // TextHttpUser
            // 
            this.TextHttpUser.Location = new System.Drawing.Point(110, 152);
            this.TextHttpUser.MaxLength = 100;
            this.TextHttpUser.Name = "TextHttpUser";
            this.TextHttpUser.Size = new System.Drawing.Size(150, 25);
            this.TextHttpUser.TabIndex = 8;
            // 
            // LabelHttpPass
            // 
            this.LabelHttpPass.AutoSize = true;
            this.LabelHttpPass.Location = new System.Drawing.Point(280, 155);
            this.LabelHttpPass.Name = "LabelHttpPass";
            this.LabelHttpPass.TabIndex = 0;
            this.LabelHttpPass.Text = "パスワード";
            // 
            // TextHttpPass
            // 
            this.TextHttpPass.Location = new System.Drawing.Point(370, 152);
            this.TextHttpPass.MaxLength = 100;
            this.TextHttpPass.Name = "TextHttpPass";
            this.TextHttpPass.Size = new System.Drawing.Size(150, 25);
            this.TextHttpPass.TabIndex = 10;
            this.TextHttpPass.UseSystemPasswordChar = true;
            // 
            // ButtonHttpHead
            // 
            this.ButtonHttpHead.Location = new System.Drawing.Point(110, 185);
            this.ButtonHttpHead.Name = "ButtonHttpHead";
            this.ButtonHttpHead.Size = new System.Drawing.Size(100, 28);
            this.ButtonHttpHead.TabIndex = 11;
            this.ButtonHttpHead.Text = "ヘッダー…";
            this.ButtonHttpHead.UseVisualStyleBackColor = true;
            this.ButtonHttpHead.Click += new System.EventHandler(this.ButtonHttpHead_Click);
            // 
            // ButtonHttpQuery
            // 
            this.ButtonHttpQuery.Location = new System.Drawing.Point(216, 185);
            this.ButtonHttpQuery.Name = "ButtonHttpQuery";
            this.ButtonHttpQuery.Size = new System.Drawing.Size(100, 28);
            this.ButtonHttpQuery.TabIndex = 12;
            this.ButtonHttpQuery.Text = "クエリ…";
            this.ButtonHttpQuery.UseVisualStyleBackColor = true;
            this.ButtonHttpQuery.Click += new System.EventHandler(this.ButtonHttpQuery_Click);
            // 
            // LabelHttpContentType
            // 
            this.LabelHttpContentType.AutoSize = true;
            this.LabelHttpContentType.Location = new System.Drawing.Point(12, 225);
            this.LabelHttpContentType.Name = "LabelHttpContentType";
            this.LabelHttpContentType.TabIndex = 0;
            this.LabelHttpContentType.Text = "コンテンツ";
            // 
            // ComboHttpContentType
            // 
            this.ComboHttpContentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboHttpContentType.FormattingEnabled = true;
            this.ComboHttpContentType.Items.AddRange(new object[] {
            "JSON",
            "x-www-form-urlencoded",
            "form-data"});
            this.ComboHttpContentType.Location = new System.Drawing.Point(110, 222);
            this.ComboHttpContentType.Name = "ComboHttpContentType";
            this.ComboHttpContentType.Size = new System.Drawing.Size(200, 26);
            this.ComboHttpContentType.TabIndex = 14;
            this.ComboHttpContentType.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // UcHttpJson
            // 
            this.UcHttpJson.Location = new System.Drawing.Point(12, 256);
            this.UcHttpJson.Margin = new System.Windows.Forms.Padding(0);
            this.UcHttpJson.Name = "UcHttpJson";
            this.UcHttpJson.Size = new System.Drawing.Size(536, 420);
            this.UcHttpJson.TabIndex = 15;
            // 
            // LabelHttpForms
            // 
            this.LabelHttpForms.AutoSize = true;
            this.LabelHttpForms.Location = new System.Drawing.Point(12, 260);
            this.LabelHttpForms.Name = "LabelHttpForms";
            this.LabelHttpForms.TabIndex = 0;
            this.LabelHttpForms.Text = "フォーム";
            // 
            // UcHttpUrlForms
            // 
            this.UcHttpUrlForms.Location = new System.Drawing.Point(12, 256);
            this.UcHttpUrlForms.Margin = new System.Windows.Forms.Padding(0);
            this.UcHttpUrlForms.Name = "UcHttpUrlForms";
            this.UcHttpUrlForms.Size = new System.Drawing.Size(536, 140);
            this.UcHttpUrlForms.TabIndex = 17;
            // 
            // UcHttpMultiForms
            // 
            this.UcHttpMultiForms.Location = new System.Drawing.Point(12, 256);
            this.UcHttpMultiForms.Margin = new System.Windows.Forms.Padding(0);
            this.UcHttpMultiForms.Name = "UcHttpMultiForms";
            this.UcHttpMultiForms.Size = new System.Drawing.Size(536, 140);
            this.UcHttpMultiForms.TabIndex = 18;
            // 
            // CheckHttpSnapshot
            // 
            this.CheckHttpSnapshot.AutoSize = true;
            this.CheckHttpSnapshot.Location = new System.Drawing.Point(110, 406);
            this.CheckHttpSnapshot.Name = "CheckHttpSnapshot";
            this.CheckHttpSnapshot.TabIndex = 19;
            this.CheckHttpSnapshot.Text = "撮影画像を付加する";
            this.CheckHttpSnapshot.UseVisualStyleBackColor = true;
            this.CheckHttpSnapshot.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelHttpSnapshotKey
            // 
            this.LabelHttpSnapshotKey.AutoSize = true;
            this.LabelHttpSnapshotKey.Location = new System.Drawing.Point(110, 438);
            this.LabelHttpSnapshotKey.Name = "LabelHttpSnapshotKey";
            this.LabelHttpSnapshotKey.TabIndex = 0;
            this.LabelHttpSnapshotKey.Text = "キー";
            // 
            // TextHttpSnapshotKey
            // 
            this.TextHttpSnapshotKey.Location = new System.Drawing.Point(160, 435);
            this.TextHttpSnapshotKey.MaxLength = 100;
            this.TextHttpSnapshotKey.Name = "TextHttpSnapshotKey";
            this.TextHttpSnapshotKey.Size = new System.Drawing.Size(150, 25);
            this.TextHttpSnapshotKey.TabIndex = 21;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOK.Location = new System.Drawing.Point(852, 708);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(84, 28);
            this.ButtonOK.TabIndex = 15;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(940, 708);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
            this.ButtonCancel.TabIndex = 16;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSetAlert
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(1036, 748);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.GroupHttp);
            this.Controls.Add(this.GroupTcp);
            this.Controls.Add(this.GroupDlg);
            this.Controls.Add(this.ComboStayUnit);
            this.Controls.Add(this.NumStayValue);
            this.Controls.Add(this.LabelStay);
            this.Controls.Add(this.ComboKind);
            this.Controls.Add(this.LabelKind);
            this.Controls.Add(this.ComboGate);
            this.Controls.Add(this.LabelGate);
            this.Controls.Add(this.RadioLongStay);
            this.Controls.Add(this.RadioGatePassed);
            this.Controls.Add(this.LabelType);
            this.Controls.Add(this.TextName);
            this.Controls.Add(this.LabelName);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetAlert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FormSetAlert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NumStayValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDlgTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumDlgSoundNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumTcpPort)).EndInit();
            this.GroupDlg.ResumeLayout(false);
            this.GroupDlg.PerformLayout();
            this.GroupTcp.ResumeLayout(false);
            this.GroupTcp.PerformLayout();
            this.GroupHttp.ResumeLayout(false);
            this.GroupHttp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextName;
        private System.Windows.Forms.Label LabelType;
        private System.Windows.Forms.RadioButton RadioGatePassed;
        private System.Windows.Forms.RadioButton RadioLongStay;
        private System.Windows.Forms.Label LabelGate;
        private System.Windows.Forms.ComboBox ComboGate;
        private System.Windows.Forms.Label LabelKind;
        private System.Windows.Forms.ComboBox ComboKind;
        private System.Windows.Forms.Label LabelStay;
        private System.Windows.Forms.NumericUpDown NumStayValue;
        private System.Windows.Forms.ComboBox ComboStayUnit;
        private System.Windows.Forms.GroupBox GroupDlg;
        private System.Windows.Forms.CheckBox CheckDlgValid;
        private System.Windows.Forms.Label LabelDlgTime;
        private System.Windows.Forms.NumericUpDown NumDlgTime;
        private System.Windows.Forms.Label LabelDlgTimeUnit;
        private System.Windows.Forms.CheckBox CheckDlgSound;
        private System.Windows.Forms.CheckBox CheckDlgSoundRepeat;
        private System.Windows.Forms.Label LabelDlgSoundNum;
        private System.Windows.Forms.NumericUpDown NumDlgSoundNum;
        private System.Windows.Forms.Label LabelDlgSoundFile;
        private System.Windows.Forms.TextBox TextDlgSoundFile;
        private System.Windows.Forms.Button ButtonDlgSoundFile;
        private System.Windows.Forms.Label LabelDlgMsg;
        private System.Windows.Forms.TextBox TextDlgMsg;
        private System.Windows.Forms.GroupBox GroupTcp;
        private System.Windows.Forms.CheckBox CheckTcpValid;
        private System.Windows.Forms.Label LabelTcpHost;
        private System.Windows.Forms.TextBox TextTcpHost;
        private System.Windows.Forms.Label LabelTcpPort;
        private System.Windows.Forms.NumericUpDown NumTcpPort;
        private System.Windows.Forms.Label LabelTcpType;
        private System.Windows.Forms.RadioButton RadioTcpUtf;
        private System.Windows.Forms.RadioButton RadioTcpHex;
        private System.Windows.Forms.Label LabelTcpUtf;
        private System.Windows.Forms.TextBox TextTcpUtf;
        private System.Windows.Forms.Label LabelTcpHex;
        private System.Windows.Forms.TextBox TextTcpHex;
        private System.Windows.Forms.GroupBox GroupHttp;
        private System.Windows.Forms.CheckBox CheckHttpValid;
        private System.Windows.Forms.Label LabelHttpMethod;
        private System.Windows.Forms.ComboBox ComboHttpMethod;
        private System.Windows.Forms.Label LabelHttpUrl;
        private System.Windows.Forms.TextBox TextHttpUrl;
        private System.Windows.Forms.Label LabelHttpAuth;
        private System.Windows.Forms.ComboBox ComboHttpAuth;
        private System.Windows.Forms.Label LabelHttpUser;
        private System.Windows.Forms.TextBox TextHttpUser;
        private System.Windows.Forms.Label LabelHttpPass;
        private System.Windows.Forms.TextBox TextHttpPass;
        private System.Windows.Forms.Button ButtonHttpHead;
        private System.Windows.Forms.Button ButtonHttpQuery;
        private System.Windows.Forms.Label LabelHttpContentType;
        private System.Windows.Forms.ComboBox ComboHttpContentType;
        private LetsNumViewer.UCHttpJson UcHttpJson;
        private System.Windows.Forms.Label LabelHttpForms;
        private LetsNumViewer.UCHttpFormList UcHttpUrlForms;
        private LetsNumViewer.UCHttpFormList UcHttpMultiForms;
        private System.Windows.Forms.CheckBox CheckHttpSnapshot;
        private System.Windows.Forms.Label LabelHttpSnapshotKey;
        private System.Windows.Forms.TextBox TextHttpSnapshotKey;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
