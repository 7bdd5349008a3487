/*
 * Lets the user pick a map, list that map's areas and edit one area at a time, saving changes back
 * through CounterData. Selecting a map calls ShowAreaList, which rebuilds the list view and then
 * calls ListViewArea_SelectedIndexChanged; that handler clones the selected area into EditArea,
 * and ShowFields copies it into the inputs. Edits go into the clone until ButtonSave_Click writes
 * the inputs back, swaps the clone into a copied area list and passes that list to
 * CounterData.SaveAreas. A left-button drag on the map sets EditArea.Rect in image pixels, and the
 * paint handler draws every listed area plus the edited one in the selection style.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
	/// <summary>
	/// エリア管理
	/// </summary>
	public partial class UCSetAreaView : UserControl {

		/// <summary>保存後に呼び出す表示更新</summary>
		public Action UpdateData { get; set; }

		/// <summary>編集中のエリア（クローン）</summary>
		private Area EditArea;

		// 営業時間（月曜日から日曜日まで）
		private readonly ComboBox[] ComboOpen = new ComboBox[7];
		/// <summary>
		/// Start and end pickers run parallel to ComboOpen: index 0 is Monday and 6 is Sunday, and
		/// ShowFields and ButtonSave_Click use the same index, so OpenTimes[i] always belongs to
		/// day i.
		/// </summary>
		private readonly DateTimePicker[] DTPStart = new DateTimePicker[7];
		private readonly DateTimePicker[] DTPEnd = new DateTimePicker[7];

		// マップ上のドラッグ
		private bool Dragging;
		/// <summary>
		/// Point where the left button went down, in PictureMap client coordinates.
		/// </summary>
		private Point DragStart;
		/// <summary>
		/// Current drag rectangle in display coordinates, always normalized to a positive width and
		/// height.
		/// </summary>
		private Rectangle DragRect;

		public UCSetAreaView() {
			InitializeComponent();

			string[] days = { "月", "火", "水", "木", "金", "土", "日" };
			for(int i = 0; i < 7; i++) {
				// Rows sit 30 pixels apart, so Thursday (i = 3) is placed at y = 90.
				int y = i * 30;
				ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(50, y), Size = new Size(100, 26) };
				cb.Items.AddRange(new object[] { "休止", "24時間", "時間指定" });
				DateTimePicker st = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(160, y), Size = new Size(80, 25) };
				DateTimePicker ed = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = new Point(275, y), Size = new Size(80, 25) };
				// The time pickers are enabled only for index 2, the specified-hours choice;
				// closed and 24-hour leave them disabled. cb, st and ed are declared inside the
				// loop, so each lambda captures its own row.
				cb.SelectedIndexChanged += (s, e) => { st.Enabled = ed.Enabled = (cb.SelectedIndex == 2); };
				PanelOpenTime.Controls.AddRange(new Control[] {
					new Label { Text = days[i] + "曜日", Location = new Point(0, y + 4), AutoSize = true }, cb, st,
					new Label { Text = "～", Location = new Point(246, y + 4), AutoSize = true }, ed });
				// The controls are kept in the arrays because ShowFields and ButtonSave_Click
				// reach them only by day index.
				ComboOpen[i] = cb;
				DTPStart[i] = st;
				DTPEnd[i] = ed;
			}

			// Runs after the loop because ShowFields writes to every ComboOpen, DTPStart and
			// DTPEnd element; calling it before the rows exist would hit null array entries.
			UCInit();
		}

		/// <summary>
		/// マップ選択とエリア一覧を読み直す
		/// </summary>
		public void UCInit() {
			ComboMap.SelectedIndex = -1;
			ComboMap.Items.Clear();
			// Items are the Map objects themselves, so handlers can cast SelectedItem straight
			// back to Map.
			foreach(var m in CounterData.Maps) {
				ComboMap.Items.Add(m);
			}
			if(ComboMap.Items.Count > 0) {
				ComboMap.SelectedIndex = 0;
			}
			// マップがない場合は変更イベントが発生しないため直接呼び出す
			ComboMap_SelectedIndexChanged(null, null);
		}

		private void ComboMap_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// With no map selected the image becomes null, and PictureMap_MouseDown then
				// refuses to start a drag.
				PictureMap.Image = (ComboMap.SelectedItem as Map)?.Img;
				// Passing 0 selects only an area numbered 0, and NewArea numbers areas from 1
				// upward.
				ShowAreaList(0);
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// 選択中マップのエリア一覧を表示（areaNum のエリアを選択）
		/// </summary>
		private void ShowAreaList(uint areaNum) {
			ListViewArea.Items.Clear();
			if(ComboMap.SelectedItem is Map map) {
				foreach(Area a in CounterData.GetAreasInMap(map.MapNum)) {
					// Tag holds the Area instance from CounterData. The columns are number, name,
					// kind text and UUID.
					ListViewItem item = new ListViewItem(new string[] { a.AreaNum.ToString(), a.Name, CommonFunc.GetCountKindString(a), a.Uuid }) { Tag = a };
					ListViewArea.Items.Add(item);
					item.Selected = (a.AreaNum == areaNum);
				}
			}
			// Called explicitly so EditArea and the inputs are refreshed even when no item ends up
			// selected, for example on a map with no areas.
			ListViewArea_SelectedIndexChanged(null, null);
		}

		private void ListViewArea_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// Editing a clone keeps the Area held in Tag and CounterData unchanged until a
				// save succeeds. With no selection EditArea is null, and ShowFields then disables
				// the edit group.
				EditArea = (ListViewArea.SelectedItems.Count > 0) ? ((Area)ListViewArea.SelectedItems[0].Tag).Clone() : null;
				ShowFields();
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// 編集中のエリアを入力欄に表示
		/// </summary>
		private void ShowFields() {
			GroupEdit.Enabled = (EditArea != null);
			// Repaint so the highlighted area follows the new EditArea.
			PictureMap.Invalidate();
			// 編集中のエリアがなければ空欄を表示
			Area area = EditArea ?? new Area();
			TextName.Text = area.Name;
			TextUuid.Text = area.Uuid;
			RadioZone.Checked = area.Zone;
			// Zone takes priority: with Zone and Car both true, only RadioZone is checked. Car
			// counts only when Zone is false, and every other case falls to person.
			RadioCar.Checked = !area.Zone && area.Car;
			RadioPerson.Checked = !area.Zone && !area.Car;
			ShowRect(area.Rect);
			for(int i = 0; i < 7; i++) {
				// 7日分そろっていない場合、IsOpen と同じく休止として表示
				OpenTime ot = (area.OpenTimes?.Count >= 7) ? area.OpenTimes[i] : null;
				// Closed wins over FullOpen. For example, Closed=false and FullOpen=false gives
				// index 2 (specified hours), and a missing day gives 0.
				ComboOpen[i].SelectedIndex = (ot == null || ot.Closed) ? 0 : ot.FullOpen ? 1 : 2;
				// Only the time of day is shown, so it is added to today's date; a missing entry
				// shows 00:00.
				DTPStart[i].Value = DateTime.Today.Add(ot?.TmStart.TimeOfDay ?? TimeSpan.Zero);
				DTPEnd[i].Value = DateTime.Today.Add(ot?.TmEnd.TimeOfDay ?? TimeSpan.Zero);
			}
			// NumericUpDown throws if a value lies outside its Minimum..Maximum; every caller of
			// ShowFields runs inside a try that reports the error.
			NumCapacity.Value = area.Capacity;
			NumLevelLow.Value = area.CrowdLevelLow;
			NumLevelHigh.Value = area.CrowdLevelHigh;
			PanelColor1.BackColor = area.CrowdColor1;
			PanelColor2.BackColor = area.CrowdColor2;
			PanelColor3.BackColor = area.CrowdColor3;
		}

		private void ShowRect(Rectangle r) {
			// Rectangle.IsEmpty is true only when X, Y, width and height are all 0, which is the
			// state of a fresh Area, so the drag prompt is shown instead.
			LabelRectValue.Text = r.IsEmpty ? "マップ上をドラッグして指定してください" : $"X:{r.X}  Y:{r.Y}  幅:{r.Width}  高さ:{r.Height}";
		}

		/// <summary>
		/// 新規エリア（番号は最大＋1、営業時間は7日とも24時間）
		/// </summary>
		private void NewArea() {
			if(!(ComboMap.SelectedItem is Map map)) { return; }
			// Clears the list selection so no listed area is shown as the one being edited.
			ListViewArea.SelectedItems.Clear();
			// The new number is the highest AreaNum across all maps plus 1. For example, areas 1,
			// 2 and 5 give 6, and no areas at all gives 0 + 1 = 1.
			EditArea = new Area {
				AreaNum = CounterData.Areas.Select(a => a.AreaNum).DefaultIfEmpty().Max() + 1,
				MapNum = map.MapNum,
				OpenTimes = Enumerable.Range(0, 7).Select(i => new OpenTime { FullOpen = true }).ToList(),
			};
			ShowFields();
		}

		private void ButtonNew_Click(object sender, EventArgs e) {
			try {
				NewArea();
				// Focus goes to the name field, the first of the two required inputs.
				TextName.Focus();
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ButtonSave_Click(object sender, EventArgs e) {
			try {
				if(EditArea == null) { return; }
				// A name and a UUID are both required; each failed check focuses its own field and
				// saves nothing.
				if(string.IsNullOrEmpty(TextName.Text)) {
					MessageBox.Show("エリア名を入力してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					TextName.Focus();
					return;
				}
				if(string.IsNullOrEmpty(TextUuid.Text)) {
					MessageBox.Show("UUIDを入力してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					TextUuid.Focus();
					return;
				}
				EditArea.Name = TextName.Text;
				EditArea.Uuid = TextUuid.Text;
				EditArea.Zone = RadioZone.Checked;
				// When RadioZone is chosen, Car is stored as false, which ShowFields reads back as
				// zone again.
				EditArea.Car = RadioCar.Checked;
				// All seven entries are rebuilt from the inputs. Index 2 leaves both Closed and
				// FullOpen false, and each time keeps only its time of day on the minimum date,
				// for example 09:30 becomes 0001-01-01 09:30.
				EditArea.OpenTimes = Enumerable.Range(0, 7).Select(i => new OpenTime {
					Closed = (ComboOpen[i].SelectedIndex == 0),
					FullOpen = (ComboOpen[i].SelectedIndex == 1),
					// 時刻のみ保存
					TmStart = new DateTime(DTPStart[i].Value.TimeOfDay.Ticks),
					TmEnd = new DateTime(DTPEnd[i].Value.TimeOfDay.Ticks),
				}).ToList();
				// NumericUpDown returns a decimal, which the cast truncates to int.
				EditArea.Capacity = (int)NumCapacity.Value;
				EditArea.CrowdLevelLow = (int)NumLevelLow.Value;
				EditArea.CrowdLevelHigh = (int)NumLevelHigh.Value;
				EditArea.CrowdColor1 = PanelColor1.BackColor;
				EditArea.CrowdColor2 = PanelColor2.BackColor;
				EditArea.CrowdColor3 = PanelColor3.BackColor;

				// Cloned items are changed and saved, so this method never modifies the list in
				// CounterData.Areas.
				var areas = CounterData.Areas.Select(a => a.Clone()).ToList();
				// Areas are matched by AreaNum: an existing number replaces that entry, and a
				// number from NewArea is appended.
				int index = areas.FindIndex(a => a.AreaNum == EditArea.AreaNum);
				if(index >= 0) {
					areas[index] = EditArea;
				} else {
					areas.Add(EditArea);
				}
				// On failure nothing is refreshed, so the unsaved edits stay in the inputs.
				if(CounterData.SaveAreas(areas)) {
					UpdateData?.Invoke();
					// Rebuilding the list reselects the saved area, so EditArea becomes a fresh
					// clone of it.
					ShowAreaList(EditArea.AreaNum);
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private async void ButtonDelete_Click(object sender, EventArgs e) {
			try {
				if(ListViewArea.SelectedItems.Count == 0) { return; }
				// Tag holds the listed Area; its AreaNum and Uuid decide what gets removed.
				Area area = (Area)ListViewArea.SelectedItems[0].Tag;
				if(MessageBox.Show($"エリア「{area.Name}」を削除します。\r\nカウントログも削除されます。よろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					await DeleteArea(area);
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// エリアを削除し、そのカウントログとカウンターも削除
		/// </summary>
		internal async Task DeleteArea(Area area) {
			// The area list is saved first; if that fails, the logs and the counter are left as
			// they are.
			if(!CounterData.SaveAreas(CounterData.Areas.Where(a => a.AreaNum != area.AreaNum).ToList())) { return; }
			// Log removal is awaited before the counter is removed and the display refreshed.
			await SQLiteHelper.DeleteAreaLogs(area);
			CounterData.DeleteCounter(area.Uuid);
			UpdateData?.Invoke();
			ShowAreaList(0);
		}

		private void PanelColor_Click(object sender, EventArgs e) {
			try {
				if(sender is Panel p) {
					using(ColorDialog d = new ColorDialog()) {
						// The dialog opens on the panel's current color; cancelling leaves it
						// unchanged.
						d.Color = p.BackColor;
						if(d.ShowDialog(this) == DialogResult.OK) {
							p.BackColor = d.Color;
						}
					}
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void PictureMap_MouseDown(object sender, MouseEventArgs e) {
			// A drag starts only with the left button and only when a map image is shown.
			if(e.Button == MouseButtons.Left && PictureMap.Image != null) {
				Dragging = true;
				DragStart = e.Location;
				DragRect = Rectangle.Empty;
			}
		}

		private void PictureMap_MouseMove(object sender, MouseEventArgs e) {
			if(!Dragging) { return; }
			// Normalizing lets drags go in any direction: start (100,80) to (40,120) gives X 40, Y
			// 80, width 60, height 40.
			DragRect = Rectangle.FromLTRB(Math.Min(DragStart.X, e.X), Math.Min(DragStart.Y, e.Y), Math.Max(DragStart.X, e.X), Math.Max(DragStart.Y, e.Y));
			PictureMap.Invalidate();
		}

		private void PictureMap_MouseUp(object sender, MouseEventArgs e) {
			try {
				if(!Dragging) { return; }
				// Runs MouseMove once more so the release point is part of the final rectangle.
				PictureMap_MouseMove(sender, e);
				// Cleared before the repaint so the dashed drag outline is no longer drawn.
				Dragging = false;
				Rectangle rect = ConvertDisplayToImageRectangle(PictureMap, DragRect);
				// A click with no movement, or a drag wholly outside the image, gives zero size
				// and is ignored.
				if(rect.Width > 0 && rect.Height > 0) {
					// 編集中のエリアがなければ新規エリアとする
					if(EditArea == null) {
						// PictureMap only has an image while a map is selected, so NewArea creates
						// the area here.
						NewArea();
					}
					EditArea.Rect = rect;
					ShowRect(rect);
				}
				PictureMap.Invalidate();
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// 表示側の矩形座標を画像の座標に変換する（ConvertImageToDisplayRectangle の逆変換）
		/// </summary>
		private static Rectangle ConvertDisplayToImageRectangle(PictureBox pb, Rectangle displayRect) {
			Size imageSize = pb.Image.Size;
			Size controlSize = pb.ClientSize;
			// The image is scaled by the smaller ratio and centered. Image 1000x500 in client
			// 900x776: scale 0.9, shown size 900x450, offset (0, 163). Display (90,263,180,90)
			// maps to image (100,111,200,100).
			float scale = Math.Min((float)controlSize.Width / imageSize.Width, (float)controlSize.Height / imageSize.Height);
			int offsetX = (controlSize.Width - (int)(imageSize.Width * scale)) / 2;
			int offsetY = (controlSize.Height - (int)(imageSize.Height * scale)) / 2;
			Rectangle rect = new Rectangle(
				(int)((displayRect.X - offsetX) / scale),
				(int)((displayRect.Y - offsetY) / scale),
				(int)(displayRect.Width / scale),
				(int)(displayRect.Height / scale));
			// 画像の外にはみ出した部分は除く
			return Rectangle.Intersect(rect, new Rectangle(Point.Empty, imageSize));
		}

		private void PictureMap_Paint(object sender, PaintEventArgs e) {
			try {
				if(PictureMap.Image == null) { return; }
				// 編集中のエリアは編集内容で選択色に描画
				foreach(ListViewItem item in ListViewArea.Items) {
					Area area = (Area)item.Tag;
					// Skips the listed copy of the edited area so its stale rectangle is not drawn
					// under the edit; a new unsaved area has no listed copy.
					if(area.AreaNum != EditArea?.AreaNum) {
						DrawArea(e.Graphics, area, false);
					}
				}
				if(EditArea != null) {
					DrawArea(e.Graphics, EditArea, true);
				}
				// The dashed outline is drawn only during a drag, in display coordinates.
				if(Dragging) {
					using(Pen pen = new Pen(AreaDesign.Sets.RectSelectColor, 2) { DashStyle = DashStyle.Dash }) {
						e.Graphics.DrawRectangle(pen, DragRect);
					}
				}
			} catch(Exception ex) {
				// Errors during painting are only logged.
				CommonFunc.ErrLogWrite(ex);
			}
		}

		private void DrawArea(Graphics g, Area area, bool selected) {
			// Area.Rect is in image pixels and is converted to display coordinates before drawing.
			Rectangle rect = CommonFunc.ConvertImageToDisplayRectangle(PictureMap, area.Rect);
			// 背景
			if(AreaDesign.Sets.BackColorValid) {
				using(SolidBrush brush = new SolidBrush(Color.FromArgb(AreaDesign.Sets.BackColorAlpha, AreaDesign.Sets.BackColor))) {
					g.FillRectangle(brush, rect);
				}
			}
			// 枠線
			int width = selected ? AreaDesign.Sets.RectSelectWidth : AreaDesign.Sets.RectWidth;
			// A width of 0 draws no outline.
			if(width > 0) {
				using(Pen pen = new Pen(selected ? AreaDesign.Sets.RectSelectColor : AreaDesign.Sets.RectColor, width)) {
					g.DrawRectangle(pen, rect);
				}
			}
			// 名称
			using(Font nameFont = new Font("メイリオ", AreaDesign.Sets.NameSize, FontStyle.Bold)) {
				using(SolidBrush nameBrush = new SolidBrush(AreaDesign.Sets.NameColor)) {
					Point pos = rect.Location;
					SizeF ns = g.MeasureString(area.Name, nameFont);
					// Centers the name horizontally: rect width 200 and text width 80 shift it
					// right by 60. A name wider than the rectangle shifts it left.
					pos.X += (int)(rect.Width - ns.Width) / 2;
					// The name sits 2 pixels below the rectangle's top edge.
					pos.Y += 2;
					g.DrawString(area.Name, nameFont, nameBrush, pos);
				}
			}
		}
	}
}
