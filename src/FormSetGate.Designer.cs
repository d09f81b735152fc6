namespace LetsNumViewer
{
	partial class FormSetGate
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.RadioEnter = new System.Windows.Forms.RadioButton();
			this.RadioExit = new System.Windows.Forms.RadioButton();
			this.LabelName = new System.Windows.Forms.Label();
			this.TextName = new System.Windows.Forms.TextBox();
			this.LabelCh = new System.Windows.Forms.Label();
			this.NumCh = new System.Windows.Forms.NumericUpDown();
			this.CheckDirLeftDown = new System.Windows.Forms.CheckBox();
			this.LabelDir = new System.Windows.Forms.Label();
			this.CheckDirRightDown = new System.Windows.Forms.CheckBox();
			this.CheckDirRightUp = new System.Windows.Forms.CheckBox();
			this.CheckDirLeftUp = new System.Windows.Forms.CheckBox();
			this.CheckArea = new System.Windows.Forms.CheckBox();
			this.PictureArea = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.NumCh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureArea)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(609, 610);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ButtonOK.Location = new System.Drawing.Point(697, 610);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(84, 28);
			this.ButtonOK.TabIndex = 11;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// RadioEnter
			// 
			this.RadioEnter.AutoSize = true;
			this.RadioEnter.Checked = true;
			this.RadioEnter.Location = new System.Drawing.Point(15, 46);
			this.RadioEnter.Name = "RadioEnter";
			this.RadioEnter.Size = new System.Drawing.Size(50, 22);
			this.RadioEnter.TabIndex = 2;
			this.RadioEnter.TabStop = true;
			this.RadioEnter.Text = "入場";
			this.RadioEnter.UseVisualStyleBackColor = true;
			// 
			// RadioExit
			// 
			this.RadioExit.AutoSize = true;
			this.RadioExit.Location = new System.Drawing.Point(71, 46);
			this.RadioExit.Name = "RadioExit";
			this.RadioExit.Size = new System.Drawing.Size(50, 22);
			this.RadioExit.TabIndex = 3;
			this.RadioExit.Text = "退場";
			this.RadioExit.UseVisualStyleBackColor = true;
			// 
			// LabelName
			// 
			this.LabelName.AutoSize = true;
			this.LabelName.Location = new System.Drawing.Point(12, 15);
			this.LabelName.Name = "LabelName";
			this.LabelName.Size = new System.Drawing.Size(32, 18);
			this.LabelName.TabIndex = 0;
			this.LabelName.Text = "名称";
			// 
			// TextName
			// 
			this.TextName.Location = new System.Drawing.Point(50, 12);
			this.TextName.Name = "TextName";
			this.TextName.Size = new System.Drawing.Size(199, 25);
			this.TextName.TabIndex = 1;
			// 
			// LabelCh
			// 
			this.LabelCh.AutoSize = true;
			this.LabelCh.Location = new System.Drawing.Point(12, 77);
			this.LabelCh.Name = "LabelCh";
			this.LabelCh.Size = new System.Drawing.Size(61, 18);
			this.LabelCh.TabIndex = 0;
			this.LabelCh.Text = "カメラCH";
			// 
			// NumCh
			// 
			this.NumCh.Location = new System.Drawing.Point(79, 74);
			this.NumCh.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.NumCh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumCh.Name = "NumCh";
			this.NumCh.Size = new System.Drawing.Size(32, 25);
			this.NumCh.TabIndex = 4;
			this.NumCh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NumCh.ValueChanged += new System.EventHandler(this.NumCh_ValueChanged);
			// 
			// CheckDirLeftDown
			// 
			this.CheckDirLeftDown.AutoSize = true;
			this.CheckDirLeftDown.Location = new System.Drawing.Point(162, 110);
			this.CheckDirLeftDown.Name = "CheckDirLeftDown";
			this.CheckDirLeftDown.Size = new System.Drawing.Size(39, 22);
			this.CheckDirLeftDown.TabIndex = 7;
			this.CheckDirLeftDown.Text = "↙";
			this.CheckDirLeftDown.UseVisualStyleBackColor = true;
			// 
			// LabelDir
			// 
			this.LabelDir.AutoSize = true;
			this.LabelDir.Location = new System.Drawing.Point(12, 111);
			this.LabelDir.Name = "LabelDir";
			this.LabelDir.Size = new System.Drawing.Size(56, 18);
			this.LabelDir.TabIndex = 0;
			this.LabelDir.Text = "移動方向";
			// 
			// CheckDirRightDown
			// 
			this.CheckDirRightDown.AutoSize = true;
			this.CheckDirRightDown.Location = new System.Drawing.Point(207, 110);
			this.CheckDirRightDown.Name = "CheckDirRightDown";
			this.CheckDirRightDown.Size = new System.Drawing.Size(39, 22);
			this.CheckDirRightDown.TabIndex = 8;
			this.CheckDirRightDown.Text = "↘";
			this.CheckDirRightDown.UseVisualStyleBackColor = true;
			// 
			// CheckDirRightUp
			// 
			this.CheckDirRightUp.AutoSize = true;
			this.CheckDirRightUp.Location = new System.Drawing.Point(117, 110);
			this.CheckDirRightUp.Name = "CheckDirRightUp";
			this.CheckDirRightUp.Size = new System.Drawing.Size(39, 22);
			this.CheckDirRightUp.TabIndex = 6;
			this.CheckDirRightUp.Text = "↗";
			this.CheckDirRightUp.UseVisualStyleBackColor = true;
			// 
			// CheckDirLeftUp
			// 
			this.CheckDirLeftUp.AutoSize = true;
			this.CheckDirLeftUp.Location = new System.Drawing.Point(74, 110);
			this.CheckDirLeftUp.Name = "CheckDirLeftUp";
			this.CheckDirLeftUp.Size = new System.Drawing.Size(39, 22);
			this.CheckDirLeftUp.TabIndex = 5;
			this.CheckDirLeftUp.Text = "↖";
			this.CheckDirLeftUp.UseVisualStyleBackColor = true;
			// 
			// CheckArea
			// 
			this.CheckArea.AutoSize = true;
			this.CheckArea.Location = new System.Drawing.Point(12, 138);
			this.CheckArea.Name = "CheckArea";
			this.CheckArea.Size = new System.Drawing.Size(87, 22);
			this.CheckArea.TabIndex = 9;
			this.CheckArea.Text = "エリア指定";
			this.CheckArea.UseVisualStyleBackColor = true;
			this.CheckArea.CheckedChanged += new System.EventHandler(this.CheckArea_CheckedChanged);
			// 
			// PictureArea
			// 
			this.PictureArea.BackColor = System.Drawing.Color.Black;
			this.PictureArea.Location = new System.Drawing.Point(11, 166);
			this.PictureArea.Name = "PictureArea";
			this.PictureArea.Size = new System.Drawing.Size(768, 432);
			this.PictureArea.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.PictureArea.TabIndex = 19;
			this.PictureArea.TabStop = false;
			this.PictureArea.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureArea_Paint);
			this.PictureArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureArea_MouseDown);
			this.PictureArea.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureArea_MouseMove);
			this.PictureArea.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureArea_MouseUp);
			// 
			// FormSetGate
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ButtonCancel;
			this.ClientSize = new System.Drawing.Size(793, 650);
			this.Controls.Add(this.PictureArea);
			this.Controls.Add(this.CheckArea);
			this.Controls.Add(this.CheckDirLeftUp);
			this.Controls.Add(this.CheckDirRightUp);
			this.Controls.Add(this.CheckDirRightDown);
			this.Controls.Add(this.LabelDir);
			this.Controls.Add(this.CheckDirLeftDown);
			this.Controls.Add(this.NumCh);
			this.Controls.Add(this.LabelCh);
			this.Controls.Add(this.TextName);
			this.Controls.Add(this.LabelName);
			this.Controls.Add(this.RadioExit);
			this.Controls.Add(this.RadioEnter);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOK);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetGate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "入退場設定";
			this.Load += new System.EventHandler(this.FormSetGate_Load);
			((System.ComponentModel.ISupportInitialize)(this.NumCh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PictureArea)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonOK;
		private System.Windows.Forms.RadioButton RadioEnter;
		private System.Windows.Forms.RadioButton RadioExit;
		private System.Windows.Forms.Label LabelName;
		private System.Windows.Forms.TextBox TextName;
		private System.Windows.Forms.Label LabelCh;
		private System.Windows.Forms.NumericUpDown NumCh;
		private System.Windows.Forms.CheckBox CheckDirLeftDown;
		private System.Windows.Forms.Label LabelDir;
		private System.Windows.Forms.CheckBox CheckDirRightDown;
		private System.Windows.Forms.CheckBox CheckDirRightUp;
		private System.Windows.Forms.CheckBox CheckDirLeftUp;
		private System.Windows.Forms.CheckBox CheckArea;
		private System.Windows.Forms.PictureBox PictureArea;
	}
}
