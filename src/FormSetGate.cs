/*
 * Lets the user create or edit one gate setting and hands it back through the public Gate field
 * once OK passes validation. The constructor chooses add or edit mode, Load fills the controls
 * from the existing gate or from defaults, and ButtonOK_Click reads them back into a new GateSet.
 * With area mode on, LoadAreaImage shows the selected camera's snapshot, the mouse handlers track
 * a drag, and GetImageRect, ScreenToImage and ImageToScreen convert between control and image
 * coordinates. AreaRect is always kept in image pixels, DragRect in control pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer
{
	/// <summary>
	/// フォーム
	/// </summary>
	public partial class FormSetGate : Form
	{
		#region フィールド

		/// <summary>新規追加か</summary>
		private bool ModeAdd;
		/// <summary>指定エリア</summary>
		private Rectangle AreaRect = Rectangle.Empty;
		/// <summary>ドラッグ中の矩形</summary>
		private Rectangle DragRect = Rectangle.Empty;

		/// <summary>入退場</summary>
		public AplSet.GateSet Gate;
		/// <summary>他の入退場名リスト(重複チェック用)</summary>
		private List<string> Names;
		/// <summary>カメラスナップショット取得関数</summary>
		private readonly Func<int, Bitmap> GetSnapshot;
		/// <summary>ドラッグ開始位置</summary>
		private Point DragStart;
		/// <summary>ドラッグ中か</summary>
		private bool Dragging;

		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormSetGate(List<string> names, AplSet.GateSet gate, Func<int, Bitmap> getSnapshot)
		{
			InitializeComponent();

			GetSnapshot = getSnapshot;  // カメラスナップショット取得関数を設定
			// 他の入退場リストを設定(重複チェック用)
			Names = names;
			// 入退場が未設定
			if (gate == null)
				ModeAdd = true;	// 新規追加
			else
				Gate = gate;		// 値を設定
			// ModeAdd is true only when no gate was passed, so Gate stays null in add mode and
			// Load uses that to choose defaults.
			this.Text = "ゲート設定" + (ModeAdd ? "追加" : "編集");
		}

		/// <summary>
		/// フォームロード
		/// </summary>
		private void FormSetGate_Load(object sender, EventArgs e)
		{
			try
			{
				// 入退場が設定済み
				if (Gate != null)
				{
					// 画面に値を設定
					TextName.Text = Gate.Name;
					if (Gate.Enter)
						RadioEnter.Checked = true;
					else
						RadioExit.Checked = true;
					// Assigning Value raises NumCh_ValueChanged, which returns early here because
					// CheckArea is still unchecked; a value outside 1 to 8 throws and is reported
					// by the catch below.
					NumCh.Value = Gate.Ch;
					CheckDirLeftDown.Checked = (Gate.Direction & AplSet.GateDirection.LeftDown) != 0;
					CheckDirRightDown.Checked = (Gate.Direction & AplSet.GateDirection.RightDown) != 0;
					CheckDirLeftUp.Checked = (Gate.Direction & AplSet.GateDirection.LeftUp) != 0;
					CheckDirRightUp.Checked = (Gate.Direction & AplSet.GateDirection.RightUp) != 0;
					// Checking the box raises CheckArea_CheckedChanged, which loads the snapshot;
					// AreaRect is assigned right after and drawn on the next paint.
					CheckArea.Checked = !Gate.Area.IsEmpty;
					AreaRect = Gate.Area;
				}
				// 入退場を追加
				else
				{
					// 名称の自動設定
					for (int i = 1; i < 9999; i++)
					{
						// 自動設定の名称を作成し
						string name = string.Format("ゲート{0}", i);
						// 名称が他の入退場名と未登録だった場合
						if (!Names.Contains(name))
						{
							// 名称欄に自動設定の名称を設定
							TextName.Text = name;
							// Takes the first unused name, e.g. with ゲート1 and ゲート2 taken the box
							// gets ゲート3.
							break;
						}
					}
					// その他、初期値を設定
					NumCh.Value = 1;
					CheckDirLeftDown.Checked = true;
					CheckDirRightDown.Checked = true;
					CheckDirLeftUp.Checked = true;
					CheckDirRightUp.Checked = true;
					CheckArea.Checked = false;
					AreaRect = Rectangle.Empty;
				}
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// カメラCH変更時
		/// </summary>
		private void NumCh_ValueChanged(object sender, EventArgs e)
		{
			// エリア指定でない場合、終了
			if (!CheckArea.Checked)
				return;
			try
			{
				// Reloads the picture for the newly chosen channel; AreaRect stays as it is, in
				// image pixels.
				LoadAreaImage();
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// 検知エリアのチェック変更時
		/// </summary>
		private void CheckArea_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// エリア指定時のみ画像を操作可能にする
				PictureArea.Enabled = CheckArea.Checked;
				if (CheckArea.Checked)
				{
					LoadAreaImage();
				}
				else
				{
					// The image is detached before it is disposed, so PictureArea never paints a
					// disposed bitmap.
					var img = PictureArea.Image;
					PictureArea.Image = null;
					img?.Dispose();
				}
				PictureArea.Invalidate();
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// エリア用の画像を読み込んで設定する
		/// </summary>
		private void LoadAreaImage()
		{
			if (GetSnapshot == null)
				return;

			Image img = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				// 対象カメラのスナップショットを取得する
				img = GetSnapshot((int)(NumCh.Value - 1));
				// GetSnapshot is called with a zero-based index, channel 1 giving 0; the new image
				// is set before the old one is disposed.
				var oldImg = PictureArea.Image;
				PictureArea.Image = img;
				oldImg?.Dispose();
				PictureArea.Invalidate();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// PictureArea MouseDown
		/// </summary>
		private void PictureArea_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left-button press in area mode starts a drag; clearing DragRect keeps an old
			// rectangle from showing before the first move.
			if (!CheckArea.Checked || e.Button != MouseButtons.Left)
				return;

			try
			{
				Dragging = true;
				DragStart = e.Location;
				DragRect = Rectangle.Empty;
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// PictureArea MouseMove
		/// </summary>
		private void PictureArea_MouseMove(object sender, MouseEventArgs e)
		{
			if (!Dragging)
				return;

			try
			{
				// 現在位置を表示領域内に補正
				var x = Math.Max(0, Math.Min(PictureArea.Width - 1, e.X));
				// Coordinates are clamped to the control, e.g. X = 900 on the 768-wide box becomes
				// 767, and min/max ordering lets the drag go up or left.
				var y = Math.Max(0, Math.Min(PictureArea.Height - 1, e.Y));
				// ドラック指定し始めた時点と現時点とを軸にした矩形を指定する
				DragRect = Rectangle.FromLTRB(Math.Min(DragStart.X, x), Math.Min(DragStart.Y, y), Math.Max(DragStart.X, x), Math.Max(DragStart.Y, y));
				PictureArea.Invalidate();
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// PictureArea MouseUp
		/// </summary>
		private void PictureArea_MouseUp(object sender, MouseEventArgs e)
		{
			if (!Dragging)
				return;

			// Dragging is cleared first, so Paint stops drawing the yellow rectangle even if the
			// conversion throws.
			Dragging = false;
			try
			{
				// Both ends are converted to image pixels, which clamps them, so AreaRect lies
				// within the image; with no image both map to (0, 0) and AreaRect becomes empty.
				var a = ScreenToImage(DragStart);
				var b = ScreenToImage(e.Location);
				AreaRect = Rectangle.FromLTRB(
					Math.Min(a.X, b.X),
					Math.Min(a.Y, b.Y),
					Math.Max(a.X, b.X),
					Math.Max(a.Y, b.Y)
				);
				DragRect = Rectangle.Empty;
				PictureArea.Invalidate();
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		/// <summary>
		/// PictureArea Paint
		/// </summary>
		private void PictureArea_Paint(object sender, PaintEventArgs e)
		{
			if (!CheckArea.Checked)
				return;

			try
			{
				if (!AreaRect.IsEmpty)
				{
					using (var pen = new Pen(Color.Red, 4))
					{
						// 指定領域を描画
						e.Graphics.DrawRectangle(pen, ImageToScreen(AreaRect));
					}
				}
				if (Dragging && !DragRect.IsEmpty)
				{
					using (var pen = new Pen(Color.Yellow, 2))
					{
						// 指定領域を作成する際の領域を描画(作成中に表示される)
						e.Graphics.DrawRectangle(pen, DragRect);
					}
				}
			}
			catch (Exception err)
			{
				// Errors while painting are only logged, so the paint handler never opens a
				// message box.
				CommonFunc.ErrLogWrite(err);
			}
		}

		/// <summary>
		/// 画像表示領域
		/// </summary>
		private Rectangle GetImageRect()
		{
			// Returns the part of PictureArea that Zoom mode fills with the image, scaled to fit
			// and centred with bars on the other axis.
			if (PictureArea.Image == null)
				return Rectangle.Empty;

			var imgAspect = (float)PictureArea.Image.Width / PictureArea.Image.Height;
			var boxAspect = (float)PictureArea.Width / PictureArea.Height;
			// A wider image fills the width: 1920x800 (aspect 2.4) gives w = 768, h = 320, y = 56.
			if (imgAspect > boxAspect)
			{
				var w = PictureArea.Width;
				var h = (int)(w / imgAspect);
				var y = (PictureArea.Height - h) / 2;
				return new Rectangle(0, y, w, h);
			}

			// 表示領域より縦長の画像は高さに合わせる
			var h2 = PictureArea.Height;
			// A 640x480 image (aspect 1.33) in the 768x432 box gives w2 = 576, x = 96, so the
			// image rectangle is (96, 0, 576, 432).
			var w2 = (int)(h2 * imgAspect);
			var x = (PictureArea.Width - w2) / 2;
			return new Rectangle(x, 0, w2, h2);
		}

		/// <summary>
		/// 座標変換
		/// </summary>
		private Point ScreenToImage(Point pt)
		{
			if (PictureArea.Image == null)
				return Point.Empty;

			var r = GetImageRect();
			// With that rectangle and a 640x480 image, point (384, 216) maps to (320, 240);
			// integer division truncates.
			var x = (pt.X - r.Left) * PictureArea.Image.Width / r.Width;
			var y = (pt.Y - r.Top) * PictureArea.Image.Height / r.Height;
			// 座標を指定画像エリア内に補正する
			x = Math.Max(0, Math.Min(PictureArea.Image.Width - 1, x));
			// Points in the side bars land outside the image and are clamped, e.g. X = 50 gives
			// -51 and becomes 0.
			y = Math.Max(0, Math.Min(PictureArea.Image.Height - 1, y));
			return new Point(x, y);
		}

		/// <summary>
		/// 座標変換
		/// </summary>
		private Rectangle ImageToScreen(Rectangle rcImage)
		{
			if (PictureArea.Image == null)
				return Rectangle.Empty;

			var r = GetImageRect();
			// Inverse of ScreenToImage, without clamping: image rectangle (320, 240, 100, 60) maps
			// to (384, 216, 90, 54) in that layout.
			var x = r.Left + rcImage.Left * r.Width / PictureArea.Image.Width;
			var y = r.Top + rcImage.Top * r.Height / PictureArea.Image.Height;
			var w = rcImage.Width * r.Width / PictureArea.Image.Width;
			var h = rcImage.Height * r.Height / PictureArea.Image.Height;
			return new Rectangle(x, y, w, h);
		}

		/// <summary>
		/// OKボタンクリック時
		/// </summary>
		private void ButtonOK_Click(object sender, EventArgs e)
		{
			// A failed check warns and returns without setting DialogResult; ButtonOK has no
			// DialogResult of its own, so only passing every check closes the dialog.
			try
			{
				// 名前が空の場合
				if (string.IsNullOrEmpty(TextName.Text))
				{
					MessageBox.Show("名前を入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					TextName.Focus();
					return;
				}
				// 名前が他の入退場名と重複していた場合
				if (Names.Contains(TextName.Text))
				{
					MessageBox.Show("名前が重複しています。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					TextName.Focus();
					return;
				}
				// 移動方向が1つも選択されていない
				if (!CheckDirLeftDown.Checked && !CheckDirRightDown.Checked
					&& !CheckDirLeftUp.Checked && !CheckDirRightUp.Checked)
				{
					MessageBox.Show("移動方向を1つ以上選択してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// エリアチェック有りだが、設定が未指定または サイズ0のエリア
				if (CheckArea.Checked && (AreaRect.Width <= 0 || AreaRect.Height <= 0))
				{
					// A checked area with zero width or height, e.g. from a click without
					// movement, counts as not specified.
					MessageBox.Show("判定エリアを指定してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// エリアチェック有りだが、サイズが小さすぎるエリア
				if (CheckArea.Checked && (AreaRect.Width < 100 || AreaRect.Height < 60))
				{
					// The limits are in image pixels: for a 640x480 snapshot shown at 576x432, the
					// 100x60 minimum is 90x54 on screen.
					MessageBox.Show("判定エリアが小さすぎます。", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// 移動方向作成
				AplSet.GateDirection direction = AplSet.GateDirection.None;
				// Each checked box ORs in one flag, so checking only ↙ and ↗ yields LeftDown |
				// RightUp.
				if (CheckDirLeftDown.Checked)
					direction |= AplSet.GateDirection.LeftDown;
				if (CheckDirRightDown.Checked)
					direction |= AplSet.GateDirection.RightDown;
				if (CheckDirLeftUp.Checked)
					direction |= AplSet.GateDirection.LeftUp;
				if (CheckDirRightUp.Checked)
					direction |= AplSet.GateDirection.RightUp;
				// 画面の値から入退場設定を作成
				Gate = new AplSet.GateSet
				{
					Name = TextName.Text,
					Enter = RadioEnter.Checked,
					Ch = (int)NumCh.Value,
					Direction = direction,
					Area = CheckArea.Checked ? AreaRect : Rectangle.Empty
				};
				// Gate is replaced by a new object rather than edited in place; setting
				// DialogResult closes the modal dialog.
				DialogResult = DialogResult.OK;
			}
			catch (Exception err)
			{
				CommonFunc.ShowErrMsgBox(err, Text);
			}
		}

		#endregion

	}
}
