/*
 * Shows the live count of one selected area and highlights what changed since the previous update.
 * UpdateData finds the area's counter by UUID in CounterData.Counters and keeps its Clone result
 * in the Counter field. The next call compares against that field. Init clears the field and all
 * labels, so the next update starts with plain values. Entry and exit zone counters are merged
 * into one list of label rows inside PanelSub, and those rows are rebuilt only when the zone UUIDs
 * change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
	/// <summary>
	/// マップ表示画面のリアルタイムカウント表示
	/// </summary>
	public partial class UCRealTime : UserControl {
		/// <summary>表示中のカウンター（変化の判定用）</summary>
		private Counter Counter;
		/// <summary>入場・退場ゾーンのカウント表示ラベル（EntCounter, ExtCounter の順）</summary>
		private readonly List<Label> SubCountLabels = new List<Label>();

		public UCRealTime() {
			InitializeComponent();
		}

		/// <summary>
		/// 表示クリア（エリア未選択）
		/// </summary>
		public void Init() {
			Counter = null;
			foreach(Label lbl in new[] { LabelArea, LabelMap, LabelKind, LabelCount, LabelOccupancy, LabelCapacity, LabelEntCount, LabelExtCount, LabelTime }) {
				lbl.Text = "";
			}
			ClearSubRows();
		}

		/// <summary>
		/// エリアの現在値を表示する。init が false の時は前回表示からの変化を強調表示する
		/// </summary>
		public void UpdateData(Area area, bool init) {
			// Passing init as true leaves old null, so every SetCount below shows plain black text
			// instead of comparing.
			Counter old = init ? null : Counter;
			// When no counter matches the area's UUID, an empty Counter is displayed.
			Counter = CounterData.Counters.FirstOrDefault(c => c.Uuid == area.Uuid)?.Clone() ?? new Counter();
			LabelArea.Text = area.Name;
			LabelMap.Text = area.MapName;
			LabelKind.Text = CommonFunc.GetCountKindString(area);
			// 営業時間外はマップと同じく「－」表示
			if(area.IsOpen()) {
				SetCount(LabelCount, old?.Count, Counter.Count);
				LabelOccupancy.Text = string.Format("{0:0.0}%", area.GetOccupancy(Counter.Count));
				LabelOccupancy.ForeColor = area.GetCrowdColor(Counter.Count);
			} else {
				LabelCount.Text = LabelOccupancy.Text = "－";
				LabelCount.ForeColor = LabelOccupancy.ForeColor = Color.Black;
			}
			LabelCapacity.Text = string.Format("収容人数：{0}", area.Capacity);
			// 入場・退場は占有エリアのみ
			PanelEntExt.Visible = PanelSub.Visible = !area.Zone;
			SetCount(LabelEntCount, old?.EntCount, Counter.EntCount);
			SetCount(LabelExtCount, old?.ExtCount, Counter.ExtCount);

			List<SubCounter> subs = GetSubCounters(Counter);
			List<SubCounter> oldSubs = (old != null) ? GetSubCounters(old) : null;
			// ゾーン構成が変わった時は行を作り直す
			if(oldSubs == null || !subs.Select(s => s.Uuid).SequenceEqual(oldSubs.Select(s => s.Uuid))) {
				oldSubs = null;
				ClearSubRows();
				for(int i = 0; i < subs.Count; i++) {
					int top = i * 26;
					// Entry counters come first in subs, so with 2 entry and 1 exit zones rows 0
					// and 1 read 入場 and row 2, at top 52, reads 退場.
					AddSubLabel((i < (Counter.EntCounter?.Count ?? 0)) ? "入場" : "退場", 0, top, 50);
					AddSubLabel(subs[i].Label, 50, top, 90);
					AddSubLabel(subs[i].Name, 140, top, 150);
					SubCountLabels.Add(AddSubLabel("", 290, top, 60));
				}
			}
			for(int i = 0; i < subs.Count; i++) {
				// SubCountLabels holds one count label per row in subs order, so index i matches.
				SetCount(SubCountLabels[i], oldSubs?[i].Count, subs[i].Count);
			}

			if(old == null) {
				LabelTime.ForeColor = Color.Black;
				LabelTime.Text = (Counter.Time != DateTime.MinValue) ? Counter.Time.ToString("yyyy/MM/dd HH:mm:ss") : "";
			} else if(Counter.Time != old.Time) {
				CommonFunc.UpdateTimeLabelColor(LabelTime, Counter.Time);
			}
		}

		private static List<SubCounter> GetSubCounters(Counter counter) {
			return (counter.EntCounter ?? new List<SubCounter>()).Concat(counter.ExtCounter ?? new List<SubCounter>()).ToList();
		}

		/// <summary>
		/// カウント表示（前回値がある時は変化を強調表示）
		/// </summary>
		private static void SetCount(Label lbl, int? oldValue, int newValue) {
			if(oldValue.HasValue) {
				CommonFunc.UpdateCountLabelColor(lbl, oldValue.Value, newValue);
			} else {
				lbl.ForeColor = Color.Black;
				lbl.Text = newValue.ToString();
			}
		}

		private Label AddSubLabel(string text, int left, int top, int width) {
			Label lbl = new Label {
				Text = text,
				Bounds = new Rectangle(left, top, width, 26),
				AutoEllipsis = true,
				TextAlign = ContentAlignment.MiddleLeft,
			};
			PanelSub.Controls.Add(lbl);
			return lbl;
		}

		private void ClearSubRows() {
			// ToList takes a snapshot because disposing each child removes it from
			// PanelSub.Controls during the loop.
			foreach(Control c in PanelSub.Controls.Cast<Control>().ToList()) {
				c.Dispose();
			}
			SubCountLabels.Clear();
		}
	}
}
