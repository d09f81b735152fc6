/*
 * Collects one manually entered gate passage and hands it back to the caller through the Info
 * field. The constructor fills the gate list from AplSet.Xd.Gates. Load closes the dialog if that
 * list is empty. OK copies the date, gate, the value AplSet.GetGateEnter returns for that gate,
 * and the plate parts into Info, then sets DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LetsNumViewer
{
	public class FormAddEvent : Form
	{
		private IContainer components;

		private TextBox TextSerial;

		private TextBox TextKana;

		private TextBox TextClass;

		private TextBox TextRegion;

		private Label LabelSerial;

		private Label LabelKana;

		private Label LabelClass;

		private Label LabelRegion;

		private Label LabelTime;

		private Label LabelGate;

		private ComboBox ComboGate;

		private Button ButtonCancel;

		private Button ButtonOK;

		private DateTimePicker DateTimeEvent;

		/// <summary>
		/// Created once with Manually set; the caller reads it after an OK result, and each OK
		/// press overwrites this same object.
		/// </summary>
		public readonly EventLog.LogInfo Info = new EventLog.LogInfo
		{
			Manually = true
		};

		public FormAddEvent()
		{
			InitializeComponent();
			// Empties the text InitializeComponent puts in the four plate boxes, so the dialog
			// opens with them blank.
			TextRegion.Text = TextClass.Text = TextKana.Text = TextSerial.Text = "";
			foreach (AplSet.GateSet gate in AplSet.Xd.Gates)
			{
				ComboGate.Items.Add(gate.Name);
			}
			if (ComboGate.Items.Count > 0)
			{
				ComboGate.SelectedIndex = 0;
			}
		}

		private void FormAddEvent_Load(object sender, EventArgs e)
		{
			try
			{
				// With no gate to choose, a passage cannot be recorded, so the dialog warns and
				// closes itself.
				if (ComboGate.Items.Count <= 0)
				{
					MessageBox.Show("ゲートが登録されていません。\r\nアプリケーション設定からゲートを登録してください。", base.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					Close();
				}
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				Info.Time = DateTimeEvent.Value;
				Info.Gate = ComboGate.Text;
				// Reads Info.Gate, which the line above has just set, so these two lines must
				// stay in this order.
				Info.Enter = AplSet.GetGateEnter(Info.Gate);
				Info.Num = new NumberInfo
				{
					Region = TextRegion.Text,
					CarClass = TextClass.Text,
					Kana = TextKana.Text
				};
				// TryParse leaves Serial at 0 on empty or non-numeric text, so "12a" is stored as
				// 0 without an error; MaxLength caps input at four characters.
				int.TryParse(TextSerial.Text, out Info.Num.Serial);
				base.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.TextSerial = new System.Windows.Forms.TextBox();
			this.TextKana = new System.Windows.Forms.TextBox();
			this.TextClass = new System.Windows.Forms.TextBox();
			this.TextRegion = new System.Windows.Forms.TextBox();
			this.LabelSerial = new System.Windows.Forms.Label();
			this.LabelKana = new System.Windows.Forms.Label();
			this.LabelClass = new System.Windows.Forms.Label();
			this.LabelRegion = new System.Windows.Forms.Label();
			this.LabelTime = new System.Windows.Forms.Label();
			this.LabelGate = new System.Windows.Forms.Label();
			this.ComboGate = new System.Windows.Forms.ComboBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.DateTimeEvent = new System.Windows.Forms.DateTimePicker();
			base.SuspendLayout();
			this.TextSerial.Location = new System.Drawing.Point(74, 168);
			this.TextSerial.MaxLength = 4;
			this.TextSerial.Name = "TextSerial";
			this.TextSerial.Size = new System.Drawing.Size(40, 25);
			this.TextSerial.TabIndex = 11;
			this.TextSerial.Text = "1234";
			this.TextKana.Location = new System.Drawing.Point(74, 137);
			this.TextKana.MaxLength = 1;
			this.TextKana.Name = "TextKana";
			this.TextKana.Size = new System.Drawing.Size(20, 25);
			this.TextKana.TabIndex = 9;
			this.TextKana.Text = "あ";
			this.TextClass.Location = new System.Drawing.Point(74, 106);
			this.TextClass.MaxLength = 4;
			this.TextClass.Name = "TextClass";
			this.TextClass.Size = new System.Drawing.Size(40, 25);
			this.TextClass.TabIndex = 7;
			this.TextClass.Text = "500";
			this.TextRegion.Location = new System.Drawing.Point(74, 75);
			this.TextRegion.MaxLength = 4;
			this.TextRegion.Name = "TextRegion";
			this.TextRegion.Size = new System.Drawing.Size(60, 25);
			this.TextRegion.TabIndex = 5;
			this.TextRegion.Text = "伊勢志摩";
			this.LabelSerial.AutoSize = true;
			this.LabelSerial.Location = new System.Drawing.Point(12, 171);
			this.LabelSerial.Name = "LabelSerial";
			this.LabelSerial.Size = new System.Drawing.Size(56, 18);
			this.LabelSerial.TabIndex = 10;
			this.LabelSerial.Text = "車両番号";
			this.LabelKana.AutoSize = true;
			this.LabelKana.Location = new System.Drawing.Point(36, 140);
			this.LabelKana.Name = "LabelKana";
			this.LabelKana.Size = new System.Drawing.Size(32, 18);
			this.LabelKana.TabIndex = 8;
			this.LabelKana.Text = "かな";
			this.LabelClass.AutoSize = true;
			this.LabelClass.Location = new System.Drawing.Point(12, 109);
			this.LabelClass.Name = "LabelClass";
			this.LabelClass.Size = new System.Drawing.Size(56, 18);
			this.LabelClass.TabIndex = 6;
			this.LabelClass.Text = "分類番号";
			this.LabelRegion.AutoSize = true;
			this.LabelRegion.Location = new System.Drawing.Point(24, 78);
			this.LabelRegion.Name = "LabelRegion";
			this.LabelRegion.Size = new System.Drawing.Size(44, 18);
			this.LabelRegion.TabIndex = 4;
			this.LabelRegion.Text = "地域名";
			this.LabelTime.AutoSize = true;
			this.LabelTime.Location = new System.Drawing.Point(36, 17);
			this.LabelTime.Name = "LabelTime";
			this.LabelTime.Size = new System.Drawing.Size(32, 18);
			this.LabelTime.TabIndex = 0;
			this.LabelTime.Text = "日時";
			this.LabelGate.AutoSize = true;
			this.LabelGate.Location = new System.Drawing.Point(24, 46);
			this.LabelGate.Name = "LabelGate";
			this.LabelGate.Size = new System.Drawing.Size(44, 18);
			this.LabelGate.TabIndex = 2;
			this.LabelGate.Text = "ゲート";
			this.ComboGate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboGate.FormattingEnabled = true;
			this.ComboGate.Location = new System.Drawing.Point(74, 43);
			this.ComboGate.Name = "ComboGate";
			this.ComboGate.Size = new System.Drawing.Size(121, 26);
			this.ComboGate.TabIndex = 3;
			this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(63, 226);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
			this.ButtonCancel.TabIndex = 12;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonOK.Location = new System.Drawing.Point(153, 226);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(84, 28);
			this.ButtonOK.TabIndex = 13;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(ButtonOK_Click);
			this.DateTimeEvent.CustomFormat = "yyyy/MM/dd HH:mm:ss";
			this.DateTimeEvent.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.DateTimeEvent.Location = new System.Drawing.Point(74, 12);
			this.DateTimeEvent.Name = "DateTimeEvent";
			this.DateTimeEvent.Size = new System.Drawing.Size(160, 25);
			this.DateTimeEvent.TabIndex = 1;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.CancelButton = this.ButtonCancel;
			base.ClientSize = new System.Drawing.Size(249, 266);
			base.Controls.Add(this.DateTimeEvent);
			base.Controls.Add(this.ButtonCancel);
			base.Controls.Add(this.ButtonOK);
			base.Controls.Add(this.ComboGate);
			base.Controls.Add(this.LabelGate);
			base.Controls.Add(this.LabelTime);
			base.Controls.Add(this.TextSerial);
			base.Controls.Add(this.TextKana);
			base.Controls.Add(this.TextClass);
			base.Controls.Add(this.TextRegion);
			base.Controls.Add(this.LabelSerial);
			base.Controls.Add(this.LabelKana);
			base.Controls.Add(this.LabelClass);
			base.Controls.Add(this.LabelRegion);
			base.Font = new System.Drawing.Font("メイリオ", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormAddEvent";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "イベント手動登録";
			base.Load += new System.EventHandler(FormAddEvent_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
