/*
 * Manages the map list: adding, renaming, changing the image and deleting maps. Each change clones
 * CounterData.Maps, edits the copy and passes it to CounterData.SaveMaps through Save. Only a
 * successful save rebuilds the list, reselects a position and invokes UpdateData. A map that still
 * has areas cannot be deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
	/// <summary>
	/// マップ管理
	/// </summary>
	public partial class UCSetMapView : UserControl {

		/// <summary>
		/// マップ保存後の表示更新処理
		/// </summary>
		public Action UpdateData { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public UCSetMapView() {
			InitializeComponent();
			// Selects the first map, or nothing when there are no maps.
			InitList(0);
		}

		/// <summary>
		/// マップ一覧を表示して指定位置のマップを選択
		/// </summary>
		private void InitList(int index) {
			ListMap.Items.Clear();
			foreach(var m in CounterData.Maps) {
				ListMap.Items.Add(m);
			}
			// The index is clamped to the last item: asking for 3 with three maps selects 2, and
			// an empty list gives -1 (no selection).
			ListMap.SelectedIndex = Math.Min(index, ListMap.Items.Count - 1);
			// Called directly so the inputs also refresh when the selection does not change or the
			// list is empty.
			ListMap_SelectedIndexChanged(null, null);
		}

		private void ListMap_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				Map map = ListMap.SelectedItem as Map;
				TextName.Text = map?.Name ?? "";
				PictureMap.Image = map?.Img;
				// The index-based actions stay disabled while no map is selected, so they never
				// receive SelectedIndex -1.
				ButtonRename.Enabled = ButtonImage.Enabled = ButtonDelete.Enabled = map != null;
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// マップ一覧の複製（保存するまで表示中のデータは変更しない）
		/// </summary>
		private static List<Map> CloneMaps() => CounterData.Maps.Select(m => m.Clone()).ToList();

		/// <summary>
		/// マップ一覧を保存して表示を更新
		/// </summary>
		private void Save(List<Map> maps, int index) {
			// If saving fails, the list and the selection stay as they were.
			if(!CounterData.SaveMaps(maps)) { return; }
			InitList(index);
			UpdateData?.Invoke();
		}

		/// <summary>
		/// マップ追加（マップ番号は最大値+1、0はマップなし）
		/// </summary>
		internal void AddMap(string name, Image img) {
			var maps = CloneMaps();
			// A new map gets the highest MapNum plus 1: maps 1 and 4 give 5, and an empty list
			// gives 1.
			maps.Add(new Map() { MapNum = maps.Select(m => m.MapNum).DefaultIfEmpty(0u).Max() + 1, Name = name, Img = img });
			// The new map is last, so it becomes the selection.
			Save(maps, maps.Count - 1);
		}

		/// <summary>
		/// マップ名変更
		/// </summary>
		internal void RenameMap(int index, string name) {
			var maps = CloneMaps();
			maps[index].Name = name;
			Save(maps, index);
		}

		/// <summary>
		/// マップ画像変更
		/// </summary>
		internal void ChangeImage(int index, Image img) {
			var maps = CloneMaps();
			maps[index].Img = img;
			Save(maps, index);
		}

		/// <summary>
		/// マップ削除
		/// </summary>
		internal void DeleteMap(int index) {
			var maps = CloneMaps();
			maps.RemoveAt(index);
			// Keeping the same index selects the map that moved up into its place, or the new last
			// map after Math.Min clamps it.
			Save(maps, index);
		}

		/// <summary>
		/// マップ名の入力チェック
		/// </summary>
		private bool CheckName() {
			if(string.IsNullOrEmpty(TextName.Text)) {
				MessageBox.Show("名前を入力してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				TextName.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// マップ画像ファイルを選択して読み込む（キャンセル時はnull）
		/// </summary>
		private Image SelectImage() {
			using(OpenFileDialog dlg = new OpenFileDialog()) {
				dlg.Filter = "画像ファイル (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif|すべてのファイル (*.*)|*.*";
				dlg.Title = "マップ画像を選択してください";
				// Returns null on cancel, so callers change nothing.
				return dlg.ShowDialog(this) == DialogResult.OK ? Image.FromFile(dlg.FileName) : null;
			}
		}

		private void ButtonAdd_Click(object sender, EventArgs e) {
			try {
				if(!CheckName()) { return; }
				Image img = SelectImage();
				if(img != null) {
					AddMap(TextName.Text, img);
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ButtonRename_Click(object sender, EventArgs e) {
			try {
				if(!CheckName()) { return; }
				RenameMap(ListMap.SelectedIndex, TextName.Text);
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ButtonImage_Click(object sender, EventArgs e) {
			try {
				Image img = SelectImage();
				if(img != null) {
					ChangeImage(ListMap.SelectedIndex, img);
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ButtonDelete_Click(object sender, EventArgs e) {
			try {
				// Deletion is refused while any area still refers to this map's number.
				if(CounterData.GetAreasInMap(((Map)ListMap.SelectedItem).MapNum).Count > 0) {
					MessageBox.Show($"マップ「{ListMap.SelectedItem}」にはエリアがあるため削除できません。\r\n先にエリア管理でエリアを削除してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if(MessageBox.Show($"マップ「{ListMap.SelectedItem}」を削除します。\r\nよろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					DeleteMap(ListMap.SelectedIndex);
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}
	}
}
