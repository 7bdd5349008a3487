/*
 * Runs a dialog for editing how areas are drawn: the constructor loads AreaDesign.Sets into the
 * controls, creating a default Setting if none exists. PanelDesign previews an unselected area on
 * the left and a selected one on the right, repainting whenever a control changes. Chosen colors
 * live only in the BackColor of the small swatch panels. OK copies every control into a new
 * Setting and closes only if AreaDesign.Save returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace AIBoxZoneCountViewer {
	/// <summary>
	/// エリアデザイン設定編集
	/// </summary>
	public partial class FormEditAreaDesign : Form {
		/// <summary>デフォルト</summary>
		public FormEditAreaDesign() {
			InitializeComponent();
			// These styles apply to the form's own painting, not to PanelDesign.
			SetStyle(
				  ControlStyles.UserPaint
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer,
				true);
			UpdateStyles();
			// The matching ResumeLayout is in FormEditAreaDesign_Load, so layout stays suspended
			// until the form loads.
			if (!this.DesignMode) {
				// ちらつき防止
				this.SuspendLayout();
			}
			// This writes a default Setting into the shared AreaDesign.Sets, not just into this
			// form.
			if (AreaDesign.Sets == null)
				AreaDesign.Sets = new AreaDesign.Setting();
			Init(AreaDesign.Sets);
		}

		// 初期化
		void Init(AreaDesign.Setting sets) {
			// 名前文字表示サイズ
			this.TrackBarName.Value = sets.NameSize;
			// カウント文字表示サイズ
			this.TrackBarCount.Value = sets.CountSize;
			// 名前文字表示色
			this.PanelNameColor.BackColor = sets.NameColor;
			// エリア背景表示色
			this.CheckBackColor.Checked = sets.BackColorValid;
			this.PanelBackColor.BackColor = sets.BackColor;
			// TrackBar and NumericUpDown throw ArgumentOutOfRangeException outside their designer
			// ranges (text sizes 8 to 78, alpha 0 to 255, widths 0 to 9), so a Setting outside
			// them fails here.
			this.TrackBarBack.Value = sets.BackColorAlpha;
			// エリア枠線幅・色
			this.NumRectWidth.Value = sets.RectWidth;
			this.PanelRectColor.BackColor = sets.RectColor;
			// エリアカーソル枠線幅・色
			this.NumRectSelectWidth.Value = sets.RectSelectWidth;
			this.PanelRectSelectColor.BackColor = sets.RectSelectColor;
		}

		private void FormEditAreaDesign_Load(object sender, EventArgs e) {
			try {
				if (!this.DesignMode) {
					// ちらつき防止
					this.ResumeLayout();
					this.PerformLayout();
				}
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		private void PanelDesign_Paint(object sender, PaintEventArgs e) {
			try {
				const string STR_NAME_NA = "非選択エリア";
				const string STR_NAME_SL = "選択エリア";
				const string STR_COUNT_NA = "1234";
				const string STR_COUNT_SL = "5678";

				// Each half gets a box 90% of its width and 80% of the height, centered: for a
				// 798x398 client, hw=399, box 359x318 at (20,40), and the right box at x=419.
				int cw = this.PanelDesign.ClientSize.Width;
				int ch = this.PanelDesign.ClientSize.Height;
				int hw = (int)(cw / 2);
				int wNA = (int)(hw * 0.9);
				int hNA = (int)(ch * 0.8);
				int xNA = (hw - wNA) / 2;
				int yNA = (ch - hNA) / 2;
				Rectangle rNA = new Rectangle(xNA, yNA, wNA, hNA);
				int wSL = (int)(hw * 0.9);
				int hSL = (int)(ch * 0.8);
				int xSL = hw + (hw - wSL) / 2;
				int ySL = (ch - hSL) / 2;
				Rectangle rSL = new Rectangle(xSL, ySL, wSL, hSL);

				if (this.CheckBackColor.Checked) {
					// The slider value is used directly as alpha, so 0 draws an invisible fill and
					// 255 an opaque one.
					int a = this.TrackBarBack.Value;
					Color c = this.PanelBackColor.BackColor;
					using (SolidBrush br = new SolidBrush(Color.FromArgb(a, c))) {
						e.Graphics.FillRectangle(br, rNA);
						e.Graphics.FillRectangle(br, rSL);
					}
				}

				int w = (int)this.NumRectWidth.Value;
				int ws = (int)this.NumRectSelectWidth.Value;
				// A width of 0 skips the border entirely instead of drawing a hairline.
				if (w > 0) {
					using (Pen pen = new Pen(this.PanelRectColor.BackColor, w)) {
						e.Graphics.DrawRectangle(pen, rNA);
					}
				}
				if (ws > 0) {
					using (Pen pen = new Pen(this.PanelRectSelectColor.BackColor, ws)) {
						e.Graphics.DrawRectangle(pen, rSL);
					}
				}

				// エリア名
				string nameNA = STR_NAME_NA;
				string nameSL = STR_NAME_SL;
				// The slider value is the font size in points. The name is centered horizontally
				// and drawn 3 px below the box top.
				using (Font f = new Font("メイリオ", this.TrackBarName.Value, FontStyle.Bold)) {
					using (SolidBrush br = new SolidBrush(this.PanelNameColor.BackColor)) {
						Point p = rNA.Location;
						var a = e.Graphics.MeasureString(nameNA, f);
						// The cast happens before the integer division. Text wider than the box
						// gives a negative offset, so the text spills past both sides.
						p.X += (int)(rNA.Width - a.Width) / 2;
						p.Y += 3;
						e.Graphics.DrawString(nameNA, f, br, p);
						p = rSL.Location;
						a = e.Graphics.MeasureString(nameSL, f);
						p.X += (int)(rSL.Width - a.Width) / 2;
						p.Y += 3;
						e.Graphics.DrawString(nameSL, f, br, p);
					}
				}

				// 滞在人数
				string cntNA = STR_COUNT_NA;
				string cntSL = STR_COUNT_SL;
				using (Font f = new Font("メイリオ", this.TrackBarCount.Value, FontStyle.Bold)) {
					// 描画色は黒固定
					using (SolidBrush br = new SolidBrush(Color.Black)) {
						Point p = rNA.Location;
						var a = e.Graphics.MeasureString(cntNA, f);
						p.X += (int)(rNA.Width - a.Width) / 2;
						p.Y += (int)(rNA.Height - a.Height) / 2;
						e.Graphics.DrawString(cntNA, f, br, p);
						p = rSL.Location;
						a = e.Graphics.MeasureString(cntSL, f);
						p.X += (int)(rSL.Width - a.Width) / 2;
						// The count text is centered both horizontally and vertically in its box.
						p.Y += (int)(rSL.Height - a.Height) / 2;
						e.Graphics.DrawString(cntSL, f, br, p);
					}
				}
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		private void ButtonColor_Click(object sender, EventArgs e) {
			try {
				if (sender == this.ButtonNameColor
					|| sender == this.ButtonBackColor
					|| sender == this.ButtonRectColor
					|| sender == this.ButtonRectSelectColor) {
					// The chain's final branch covers ButtonRectSelectColor, already guaranteed by
					// the check above.
					Panel p = sender == this.ButtonNameColor ? this.PanelNameColor
						: sender == this.ButtonBackColor ? this.PanelBackColor :
						sender == this.ButtonRectColor ? this.PanelRectColor :
						this.PanelRectSelectColor;
					using (ColorDialog d = new ColorDialog()) {
						Color c = Color.FromArgb(255, p.BackColor);
						d.Color = c;
						// CustomColors takes 0x00BBGGRR values, so red (255,0,0) becomes 255. The
						// current color is put in the first custom slot.
						int cc = c.B << 16 | c.G << 8 | c.R;
						d.CustomColors = new int[] { cc };
						if (d.ShowDialog(this) == DialogResult.OK) {
							p.BackColor = d.Color;
							this.PanelDesign.Refresh();
						}
					}
				}
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		/// <summary>
		/// This is shared by the sliders, the width boxes and the checkbox.
		/// </summary>
		private void Refresh_Event(object sender, EventArgs e) {
			try {
				this.PanelDesign.Refresh();
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		private void ButtonDefault_Click(object sender, EventArgs e) {
			try {
				// Only the controls are reset; nothing is saved unless OK succeeds.
				AreaDesign.Setting sets = new AreaDesign.Setting();
				Init(sets);
				this.PanelDesign.Refresh();
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}

		private void ButtonOK_Click(object sender, EventArgs e) {
			try {
				AreaDesign.Setting sets = new AreaDesign.Setting();
				// 名前文字表示サイズ
				sets.NameSize = this.TrackBarName.Value;
				// カウント文字表示サイズ
				sets.CountSize = this.TrackBarCount.Value;
				// 名前文字表示色
				sets.NameColor = this.PanelNameColor.BackColor;
				// エリア背景表示色
				sets.BackColorValid = this.CheckBackColor.Checked;
				sets.BackColor = this.PanelBackColor.BackColor;
				sets.BackColorAlpha = this.TrackBarBack.Value;
				// エリア枠線幅・色
				sets.RectWidth = (int)this.NumRectWidth.Value;
				sets.RectColor = this.PanelRectColor.BackColor;
				// エリアカーソル枠線幅・色
				sets.RectSelectWidth = (int)this.NumRectSelectWidth.Value;
				sets.RectSelectColor = this.PanelRectSelectColor.BackColor;
				// If saving fails, the dialog stays open with its edits intact.
				if (AreaDesign.Save(sets)) {
					this.DialogResult = DialogResult.OK;
					this.Close();
				} else
					MessageBox.Show("設定が保存できませんでした。", this.Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception ex) {
				CommonFunc.ShowErrMsgBox(ex, "");
			}
		}
	}
}
