/*
 * Edits one camera's connection settings on a copy and returns that copy through CamCon. The
 * constructor loads the fields from the copy. OK writes the fields back to it and sets
 * DialogResult, so on cancel the caller's object is left unchanged. The connection test sends one
 * HTTP GET with Basic credentials to the web port root and reports success, the HTTP status, a
 * request error or a timeout. OK and the test button start disabled and are turned on by the IP
 * box's TextChanged handler once it holds text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LetsNumViewer
{
	public class FormSetCamCon : Form
	{
		private IContainer components;

		private Button ButtonCancel;

		private Button ButtonOK;

		private Label LblWebPortGuide;

		private NumericUpDown NumWebPort;

		private Label LblWebPort;

		private Button BtnPass;

		private Label LblRtspPortGuide;

		private NumericUpDown NumRtspPort;

		private Label LblPass;

		private Label LblUser;

		private TextBox TextPass;

		private TextBox TextUser;

		private Label LblRtspPort;

		private TextBox TextIP;

		private Label LblIP;

		private Button ButtonConnect;

		private TextBox TextStream;

		private Label LblStream;

		private Label LblStreamGuide;

		private Label LblName;

		private TextBox TextName;

		public AplSet.CameraConnectSet CamCon { get; private set; }

		// 接続テスト中
		private bool Connecting;

		public FormSetCamCon(AplSet.CameraConnectSet camCon, int ch)
		{
			InitializeComponent();
			// Edits go to the object Clone returns, never to camCon itself.
			CamCon = camCon.Clone();
			base.Text += $" (CH{ch})";
			TextName.Text = camCon.Name;
			// Setting the text raises TextChanged, which enables OK and the test button when the
			// stored IP is not empty.
			TextIP.Text = CamCon.IP;
			// NumericUpDown throws if a stored port lies outside 0 to 65535, the range set in
			// InitializeComponent.
			NumWebPort.Value = CamCon.WebPort;
			NumRtspPort.Value = CamCon.RtspPort;
			TextStream.Text = camCon.Stream;
			TextUser.Text = CamCon.User;
			TextPass.Text = CamCon.Pass;
		}

		private void TextIP_TextChanged(object sender, EventArgs e)
		{
			try
			{
				ButtonConnect.Enabled = (ButtonOK.Enabled = !string.IsNullOrEmpty(TextIP.Text)) && !Connecting;
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, base.Text);
			}
		}

		/// <summary>
		/// Holding the button down, by mouse or by Space or Return, shows the password in plain
		/// text; releasing it masks it again with '*'.
		/// </summary>
		private void BtnPass_MouseDown(object sender, MouseEventArgs e)
		{
			TextPass.PasswordChar = '\0';
		}

		private void BtnPass_MouseUp(object sender, MouseEventArgs e)
		{
			TextPass.PasswordChar = '*';
		}

		private void BtnPass_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
			{
				TextPass.PasswordChar = '\0';
			}
		}

		private void BtnPass_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
			{
				TextPass.PasswordChar = '*';
			}
		}

		private async void ButtonConnect_Click(object sender, EventArgs e)
		{
			base.Cursor = Cursors.WaitCursor;
			// Disabled while the request runs so a second click cannot start an overlapping test.
			ButtonConnect.Enabled = false;
			Connecting = true;
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromSeconds(3.0);
					// Basic credentials are "user:pass" in ASCII, then Base64: "a:b" becomes
					// "YTpi". Characters outside ASCII are sent as '?'.
					string userPass = Convert.ToBase64String(Encoding.ASCII.GetBytes(TextUser.Text + ":" + TextPass.Text));
					client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", userPass);
					HttpResponseMessage responseMessage = await client.GetAsync($"http://{TextIP.Text}:{(int)NumWebPort.Value}/");
					if (responseMessage.IsSuccessStatusCode)
					{
						MessageBox.Show("接続成功しました。", base.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show(string.Format("接続失敗しました。\r\nHTTP {0} {1}", (int)responseMessage.StatusCode, responseMessage.StatusCode), base.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
			catch (HttpRequestException ex)
			{
				MessageBox.Show("接続失敗しました。\r\n" + ex.Message, base.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (TaskCanceledException)
			{
				MessageBox.Show("接続がタイムアウトしました。", base.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, base.Text);
			}
			finally
			{
				base.Cursor = Cursors.Default;
				Connecting = false;
				// Re-reads the IP box, because the user may have edited it during the await.
				ButtonConnect.Enabled = !string.IsNullOrWhiteSpace(TextIP.Text);
			}
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			try
			{
				CamCon.Name = TextName.Text;
				CamCon.IP = TextIP.Text;
				// The decimal values are cast to int; the controls' limits keep them within 0 to
				// 65535.
				CamCon.RtspPort = (int)NumRtspPort.Value;
				CamCon.WebPort = (int)NumWebPort.Value;
				CamCon.Stream = TextStream.Text;
				CamCon.User = TextUser.Text;
				CamCon.Pass = TextPass.Text;
				base.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				CommonFunc.ShowErrMsgBox(ex, base.Text);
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
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOK = new System.Windows.Forms.Button();
			this.LblWebPortGuide = new System.Windows.Forms.Label();
			this.NumWebPort = new System.Windows.Forms.NumericUpDown();
			this.LblWebPort = new System.Windows.Forms.Label();
			this.BtnPass = new System.Windows.Forms.Button();
			this.LblRtspPortGuide = new System.Windows.Forms.Label();
			this.NumRtspPort = new System.Windows.Forms.NumericUpDown();
			this.LblPass = new System.Windows.Forms.Label();
			this.LblUser = new System.Windows.Forms.Label();
			this.TextPass = new System.Windows.Forms.TextBox();
			this.TextUser = new System.Windows.Forms.TextBox();
			this.LblRtspPort = new System.Windows.Forms.Label();
			this.TextIP = new System.Windows.Forms.TextBox();
			this.LblIP = new System.Windows.Forms.Label();
			this.ButtonConnect = new System.Windows.Forms.Button();
			this.TextStream = new System.Windows.Forms.TextBox();
			this.LblStream = new System.Windows.Forms.Label();
			this.LblStreamGuide = new System.Windows.Forms.Label();
			this.LblName = new System.Windows.Forms.Label();
			this.TextName = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)this.NumWebPort).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.NumRtspPort).BeginInit();
			base.SuspendLayout();
			this.ButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(278, 247);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(84, 28);
			this.ButtonCancel.TabIndex = 10;
			this.ButtonCancel.Text = "キャンセル";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonOK.Enabled = false;
			this.ButtonOK.Location = new System.Drawing.Point(366, 247);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new System.Drawing.Size(84, 28);
			this.ButtonOK.TabIndex = 11;
			this.ButtonOK.Text = "OK";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new System.EventHandler(ButtonOK_Click);
			this.LblWebPortGuide.AutoSize = true;
			this.LblWebPortGuide.ForeColor = System.Drawing.Color.Red;
			this.LblWebPortGuide.Location = new System.Drawing.Point(185, 76);
			this.LblWebPortGuide.Name = "LblWebPortGuide";
			this.LblWebPortGuide.Size = new System.Drawing.Size(154, 18);
			this.LblWebPortGuide.TabIndex = 0;
			this.LblWebPortGuide.Text = "※デフォルト値は80です。";
			this.NumWebPort.Location = new System.Drawing.Point(88, 74);
			this.NumWebPort.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			this.NumWebPort.Name = "NumWebPort";
			this.NumWebPort.Size = new System.Drawing.Size(91, 25);
			this.NumWebPort.TabIndex = 3;
			this.LblWebPort.AutoSize = true;
			this.LblWebPort.Location = new System.Drawing.Point(12, 76);
			this.LblWebPort.Name = "LblWebPort";
			this.LblWebPort.Size = new System.Drawing.Size(61, 18);
			this.LblWebPort.TabIndex = 0;
			this.LblWebPort.Text = "Web Port";
			this.BtnPass.Location = new System.Drawing.Point(244, 198);
			this.BtnPass.Name = "BtnPass";
			this.BtnPass.Size = new System.Drawing.Size(48, 25);
			this.BtnPass.TabIndex = 8;
			this.BtnPass.Text = "表示";
			this.BtnPass.UseVisualStyleBackColor = true;
			this.BtnPass.KeyDown += new System.Windows.Forms.KeyEventHandler(BtnPass_KeyDown);
			this.BtnPass.KeyUp += new System.Windows.Forms.KeyEventHandler(BtnPass_KeyUp);
			this.BtnPass.MouseDown += new System.Windows.Forms.MouseEventHandler(BtnPass_MouseDown);
			this.BtnPass.MouseUp += new System.Windows.Forms.MouseEventHandler(BtnPass_MouseUp);
			this.LblRtspPortGuide.AutoSize = true;
			this.LblRtspPortGuide.ForeColor = System.Drawing.Color.Red;
			this.LblRtspPortGuide.Location = new System.Drawing.Point(185, 107);
			this.LblRtspPortGuide.Name = "LblRtspPortGuide";
			this.LblRtspPortGuide.Size = new System.Drawing.Size(161, 18);
			this.LblRtspPortGuide.TabIndex = 0;
			this.LblRtspPortGuide.Text = "※デフォルト値は554です。";
			this.NumRtspPort.Location = new System.Drawing.Point(88, 105);
			this.NumRtspPort.Maximum = new decimal(new int[4] { 65535, 0, 0, 0 });
			this.NumRtspPort.Name = "NumRtspPort";
			this.NumRtspPort.Size = new System.Drawing.Size(91, 25);
			this.NumRtspPort.TabIndex = 4;
			this.LblPass.AutoSize = true;
			this.LblPass.Location = new System.Drawing.Point(12, 201);
			this.LblPass.Name = "LblPass";
			this.LblPass.Size = new System.Drawing.Size(63, 18);
			this.LblPass.TabIndex = 0;
			this.LblPass.Text = "Password";
			this.LblUser.AutoSize = true;
			this.LblUser.Location = new System.Drawing.Point(12, 170);
			this.LblUser.Name = "LblUser";
			this.LblUser.Size = new System.Drawing.Size(35, 18);
			this.LblUser.TabIndex = 0;
			this.LblUser.Text = "User";
			this.TextPass.Location = new System.Drawing.Point(88, 198);
			this.TextPass.MaxLength = 30;
			this.TextPass.Name = "TextPass";
			this.TextPass.PasswordChar = '*';
			this.TextPass.Size = new System.Drawing.Size(150, 25);
			this.TextPass.TabIndex = 7;
			this.TextUser.Location = new System.Drawing.Point(88, 167);
			this.TextUser.MaxLength = 30;
			this.TextUser.Name = "TextUser";
			this.TextUser.Size = new System.Drawing.Size(150, 25);
			this.TextUser.TabIndex = 6;
			this.LblRtspPort.AutoSize = true;
			this.LblRtspPort.Location = new System.Drawing.Point(12, 107);
			this.LblRtspPort.Name = "LblRtspPort";
			this.LblRtspPort.Size = new System.Drawing.Size(67, 18);
			this.LblRtspPort.TabIndex = 0;
			this.LblRtspPort.Text = "RTSP Port";
			this.TextIP.Location = new System.Drawing.Point(88, 43);
			this.TextIP.MaxLength = 100;
			this.TextIP.Name = "TextIP";
			this.TextIP.Size = new System.Drawing.Size(258, 25);
			this.TextIP.TabIndex = 2;
			this.TextIP.TextChanged += new System.EventHandler(TextIP_TextChanged);
			this.LblIP.AutoSize = true;
			this.LblIP.Location = new System.Drawing.Point(12, 46);
			this.LblIP.Name = "LblIP";
			this.LblIP.Size = new System.Drawing.Size(70, 18);
			this.LblIP.TabIndex = 0;
			this.LblIP.Text = "IP Address";
			this.ButtonConnect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ButtonConnect.Enabled = false;
			this.ButtonConnect.Location = new System.Drawing.Point(366, 188);
			this.ButtonConnect.Name = "ButtonConnect";
			this.ButtonConnect.Size = new System.Drawing.Size(84, 35);
			this.ButtonConnect.TabIndex = 9;
			this.ButtonConnect.Text = "接続テスト";
			this.ButtonConnect.UseVisualStyleBackColor = true;
			this.ButtonConnect.Click += new System.EventHandler(ButtonConnect_Click);
			this.TextStream.Location = new System.Drawing.Point(88, 136);
			this.TextStream.MaxLength = 40;
			this.TextStream.Name = "TextStream";
			this.TextStream.Size = new System.Drawing.Size(150, 25);
			this.TextStream.TabIndex = 5;
			this.LblStream.AutoSize = true;
			this.LblStream.Location = new System.Drawing.Point(12, 139);
			this.LblStream.Name = "LblStream";
			this.LblStream.Size = new System.Drawing.Size(52, 18);
			this.LblStream.TabIndex = 0;
			this.LblStream.Text = "Stream";
			this.LblStreamGuide.AutoSize = true;
			this.LblStreamGuide.ForeColor = System.Drawing.Color.Red;
			this.LblStreamGuide.Location = new System.Drawing.Point(244, 139);
			this.LblStreamGuide.Name = "LblStreamGuide";
			this.LblStreamGuide.Size = new System.Drawing.Size(189, 18);
			this.LblStreamGuide.TabIndex = 0;
			this.LblStreamGuide.Text = "※デフォルト値はstream1です。";
			this.LblName.AutoSize = true;
			this.LblName.Location = new System.Drawing.Point(12, 15);
			this.LblName.Name = "LblName";
			this.LblName.Size = new System.Drawing.Size(56, 18);
			this.LblName.TabIndex = 0;
			this.LblName.Text = "カメラ名";
			this.TextName.Location = new System.Drawing.Point(88, 12);
			this.TextName.MaxLength = 50;
			this.TextName.Name = "TextName";
			this.TextName.Size = new System.Drawing.Size(258, 25);
			this.TextName.TabIndex = 1;
			base.AcceptButton = this.ButtonOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.CancelButton = this.ButtonCancel;
			base.ClientSize = new System.Drawing.Size(462, 287);
			base.Controls.Add(this.LblName);
			base.Controls.Add(this.TextName);
			base.Controls.Add(this.LblStreamGuide);
			base.Controls.Add(this.LblStream);
			base.Controls.Add(this.TextStream);
			base.Controls.Add(this.LblWebPortGuide);
			base.Controls.Add(this.NumWebPort);
			base.Controls.Add(this.ButtonConnect);
			base.Controls.Add(this.LblWebPort);
			base.Controls.Add(this.ButtonCancel);
			base.Controls.Add(this.BtnPass);
			base.Controls.Add(this.ButtonOK);
			base.Controls.Add(this.LblRtspPortGuide);
			base.Controls.Add(this.LblIP);
			base.Controls.Add(this.NumRtspPort);
			base.Controls.Add(this.TextIP);
			base.Controls.Add(this.LblPass);
			base.Controls.Add(this.LblRtspPort);
			base.Controls.Add(this.LblUser);
			base.Controls.Add(this.TextUser);
			base.Controls.Add(this.TextPass);
			base.Font = new System.Drawing.Font("メイリオ", 9f);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormSetCamCon";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "カメラ接続設定";
			((System.ComponentModel.ISupportInitialize)this.NumWebPort).EndInit();
			((System.ComponentModel.ISupportInitialize)this.NumRtspPort).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
