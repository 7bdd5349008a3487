/*
 * Dialog for saving averaged count logs as CSV. The constructor lists the maps and picking a map
 * refills the area list for that map. OK checks that an area is selected, asks for a path, awaits
 * WriteCsv and only then sets DialogResult to close the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
	/// <summary>
	/// カウントログのCSVダウンロード
	/// </summary>
	public partial class FormCsvDownload : Form {
		public FormCsvDownload() {
			InitializeComponent();
			foreach(var m in CounterData.Maps) {
				ComboMap.Items.Add(m);
			}
			if(ComboMap.Items.Count > 0) {
				ComboMap.SelectedIndex = 0;
			}
			// 期間は当日まで指定でき、初期値は当日
			var today = CommonFunc.GetAiboxTime().Date;
			// Today comes from the device clock via GetAiboxTime, and MaxDate keeps both pickers
			// from going past it.
			DTPStart.Value = DTPEnd.Value = today;
			DTPStart.MaxDate = DTPEnd.MaxDate = today;
		}

		private void ComboMap_SelectedIndexChanged(object sender, EventArgs e) {
			try {
				// The selection is cleared before the items; when no map is selected the area list
				// stays empty.
				ComboArea.SelectedIndex = -1;
				ComboArea.Items.Clear();
				if(ComboMap.SelectedItem is Map sm) {
					foreach(var a in CounterData.GetAreasInMap(sm.MapNum)) {
						ComboArea.Items.Add(a);
					}
				}
				if(ComboArea.Items.Count > 0) {
					ComboArea.SelectedIndex = 0;
				}
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private async void ButtonOK_Click(object sender, EventArgs e) {
			try {
				// This check fails when the chosen map has no areas.
				if(!(ComboArea.SelectedItem is Area area)) {
					MessageBox.Show("エリアを指定してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				using(SaveFileDialog dlg = new SaveFileDialog()) {
					dlg.Filter = "CSVファイル (*.csv)|*.csv";
					dlg.FileName = string.Format("{0}_{1}_{2:yyyyMMdd}-{3:yyyyMMdd}.csv", area.MapName, area.Name, DTPStart.Value, DTPEnd.Value);
					if(dlg.ShowDialog(this) != DialogResult.OK) { return; }
					await WriteCsv(dlg.FileName);
				}
				// Only reached after the file is written; cancelling the save dialog returns
				// early, and an exception shows an error box, so in both cases the dialog stays
				// open.
				this.DialogResult = DialogResult.OK;
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		/// <summary>
		/// 選択エリアの期間内の平均カウントを指定間隔毎に1行ずつ出力する
		/// </summary>
		internal async Task WriteCsv(string fileName) {
			var area = (Area)ComboArea.SelectedItem;
			// 60 minutes unless the 10- or 30-minute button is checked.
			var min = (RBScale10.Checked) ? 10 : ((RBScale30.Checked) ? 30 : 60);
			// The end is the last tick of the chosen end day (next midnight minus one tick), so
			// that whole day is included.
			var list = await CountLogger.GetAverageCount(area.AreaNum, DTPStart.Value.Date, DTPEnd.Value.Date.AddDays(1).AddTicks(-1), min);
			var lines = new List<string> { "日時,平均カウント" };
			lines.AddRange(list.Select(p => string.Format("{0:yyyy/MM/dd HH:mm},{1}", p.Key, p.Value)));
			// Overwrites any existing file, writing a header row followed by one "time,average"
			// row per interval.
			File.WriteAllLines(fileName, lines, Encoding.UTF8);
		}
	}
}
