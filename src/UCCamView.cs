/*
 * Shows a grid of live camera tiles and a list of count events with snapshot thumbnails. Init
 * tears down any earlier tiles and players, fetches the video sources and builds one tile, one
 * player and one URL per slot, kept at the same index in Tiles, Players and Urls. It then starts
 * every slot. Player callbacks arrive off the UI thread and are marshalled onto their tile. Reset
 * stops playback, and UpdateView restarts any player that is not playing. AddEventList puts a row
 * at the top, trims the list, then fetches the newest snapshot for the row's thumbnail and the
 * large preview.
 */
using FFMpegWrap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer {
	/// <summary>
	/// カメラモニター（ライブ映像とイベントリスト）
	/// </summary>
	public partial class UCCamView : UserControl {

		/// <summary>API管理クラス</summary>
		private APIFunc Api;

		/// <summary>映像表示</summary>
		private readonly List<ExPictureBoxSplit> Tiles = new List<ExPictureBoxSplit>();

		/// <summary>映像再生</summary>
		private readonly List<FFMpegPlayer> Players = new List<FFMpegPlayer>();

		/// <summary>再生URL</summary>
		private readonly List<string> Urls = new List<string>();

		/// <summary>1画面表示中か？</summary>
		private bool SingleView;

		/// <summary>サムネイルのキー番号</summary>
		private int ThumbNo;

		private bool _Conected;
		/// <summary>
		/// AI BOX接続中か？（切断されたら再接続ボタン表示）
		/// </summary>
		public bool Conected {
			get { return _Conected; }
			set {
				_Conected = value;
				// Only a false value has an effect. BeginInvoke queues Reset on the control's
				// thread, so the setter can be called from elsewhere; before the handle exists it
				// is skipped, because BeginInvoke needs a handle.
				if(!value && IsHandleCreated) { BeginInvoke(new Action(Reset)); }
			}
		}

		public UCCamView() {
			InitializeComponent();
			// 保存された列幅を反映してから変更を拾う
			var widths = AplSet.Xd.EventListViewColumnWidths;
			// Widths are applied only for columns present in both the saved list and the view, so
			// extra entries on either side are ignored.
			for(int i = 0; i < widths.Count && i < ListEvent.Columns.Count; i++) {
				ListEvent.Columns[i].Width = widths[i];
			}
			ListEvent.ColumnWidthChanged += new ColumnWidthChangedEventHandler(ListEvent_ColumnWidthChanged);
		}

		/// <summary>
		/// 初期化（ビデオソースを取得してライブ表示開始）
		/// </summary>
		public async Task Init(APIFunc api) {
			Api = api;
			ButtonReconnect.Visible = false;
			// Earlier players are stopped and tiles disposed before the lists are cleared, so a
			// repeated Init from the reconnect button does not leave old streams running.
			foreach(var p in Players) { p.Stop(); }
			foreach(var t in Tiles) { t.Dispose(); }
			Players.Clear();
			Tiles.Clear();
			Urls.Clear();
			SingleView = false;

			var (code, sources) = await api.GetVideoSources();
			// Api is already stored at this point, so the reconnect button shown here can retry
			// with it.
			if(code != HttpStatusCode.OK || sources == null) {
				ButtonReconnect.Visible = true;
				return;
			}
			// 4chは2×2、8chは4×2
			int count = AplSet.Mode4ch ? 4 : 8;
			TableCam.SuspendLayout();
			// 4ch gives 2 columns and 8ch gives 4; rows are not added here.
			TableCam.ColumnCount = count / 2;
			TableCam.ColumnStyles.Clear();
			for(int c = 0; c < TableCam.ColumnCount; c++) {
				TableCam.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			}
			// Only the row styles already on TableCam are reset to equal height.
			foreach(RowStyle r in TableCam.RowStyles) { r.Height = 100F; }
			for(int i = 0; i < count; i++) {
				// Slots beyond the returned source count get null, which GetUrl turns into an
				// empty URL. For example, with 3 sources in 4ch mode, slot 3 shows no image.
				var src = (i < sources.Count) ? sources[i] : null;
				var tile = new ExPictureBoxSplit(i, Tile_DoubleClick);
				tile.Click += new EventHandler(Tile_Click);
				if(src != null) { tile.CamName = src.name; }
				// In 8ch mode (4 columns), index 5 lands at column 5 % 4 = 1, row 5 / 4 = 1.
				TableCam.Controls.Add(tile, i % TableCam.ColumnCount, i / TableCam.ColumnCount);
				var player = new FFMpegPlayer();
				// Each lambda captures its own tile, so a player's frames and stop events reach
				// only that tile.
				player.FrameReceived += (bmp) => ShowFrame(tile, bmp);
				player.Stopped += () => ShowStopped(tile);
				Tiles.Add(tile);
				Players.Add(player);
				Urls.Add(GetUrl(src));
			}
			TableCam.ResumeLayout();
			TableCam.Visible = true;
			// Playback starts only after all three lists hold every slot, because Play reads them
			// by the same index.
			for(int i = 0; i < count; i++) { Play(i); }
		}

		/// <summary>
		/// ライブ表示を停止して再接続ボタン表示
		/// </summary>
		public void Reset() {
			foreach(var p in Players) { p.Stop(); }
			TableCam.Visible = false;
			// Shown only once Init has stored an Api, since reconnecting reuses it.
			ButtonReconnect.Visible = (Api != null);
		}

		/// <summary>
		/// ライブ表示更新（止まった再生を再開）
		/// </summary>
		public void UpdateView() {
			// While the grid is hidden after Reset, nothing is restarted, so the stop holds until
			// Init runs again.
			if(!TableCam.Visible) { return; }
			for(int i = 0; i < Players.Count; i++) {
				if(!Players[i].IsPlaying) { Play(i); }
			}
			TableCam.Refresh();
		}

		/// <summary>
		/// イベントリストに追加（サムネイル&スクショ表示）
		/// </summary>
		public async void AddEventList(CounterData.CountInfo info) {
			try {
				// HTTP受信スレッドからも呼ばれる
				if(InvokeRequired) {
					// The call re-enters on the UI thread and this invocation ends, so all list
					// and image work happens on that thread.
					BeginInvoke(new Action(() => AddEventList(info)));
					return;
				}
				var item = new ListViewItem(new string[] {
					info.Time.ToString("yyyy/MM/dd HH:mm:ss"), info.ChName, info.EventName, info.Count.ToString(), info.Uuid
				});
				ListEvent.Items.Insert(0, item);
				// イベントログ最大件数の下限を超えた古い行はサムネイルごと消す
				if(ListEvent.Items.Count > AplSet.EventLogMaxLimitLow) {
					var last = ListEvent.Items[AplSet.EventLogMaxLimitLow];
					ImageListThumb.Images.RemoveByKey(last.ImageKey);
					last.Remove();
				}

				// 最新のスナップショットを取得
				if(Api == null) { return; }
				var (code, images) = await Api.GetSnapshotImages();
				// Only the last listed name is used. A non-OK status or an empty list gives an
				// empty name and ends the call.
				var file = (code == HttpStatusCode.OK) ? images.LastOrDefault()?.Trim() ?? "" : "";
				if(file == "") { return; }
				var (_, bmp) = await Api.GetSnapshots(file);
				// A null ListView means the row was trimmed while the snapshot was being fetched,
				// so no thumbnail is added for it.
				if(bmp == null || item.ListView == null) { return; }
				// Every thumbnail gets a new increasing key, so removing by key at trim time
				// deletes only that row's image.
				item.ImageKey = (++ThumbNo).ToString();
				ImageListThumb.Images.Add(item.ImageKey, new Bitmap(bmp, ImageListThumb.ImageSize));
				// The old preview is disposed only after it is replaced, so the PictureBox never
				// holds a disposed image.
				var old = PictureSnapshot.Image;
				PictureSnapshot.Image = bmp;
				old?.Dispose();
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		/// <summary>
		/// 再生URL（要認証ならユーザー・パスワード付き）
		/// </summary>
		private static string GetUrl(APIFunc.VideoSource src) {
			// An empty string marks a slot with no stream, which Play checks.
			if(src == null || string.IsNullOrEmpty(src.url)) { return ""; }
			// Only the exact string "true" adds credentials.
			if(src.auth_required != "true") { return src.url; }
			// Credentials are escaped so characters such as '@' or ':' in them do not break the
			// URL.
			return new UriBuilder(src.url) {
				UserName = Uri.EscapeDataString(src.username ?? ""),
				Password = Uri.EscapeDataString(src.password ?? ""),
			}.ToString();
		}

		/// <summary>
		/// 再生開始
		/// </summary>
		private void Play(int idx) {
			var tile = Tiles[idx];
			if(Urls[idx] == "") {
				tile.ShowNoImage(true);
				return;
			}
			try {
				// The connecting indicator stays on until ShowFrame gets a frame or ShowStopped
				// runs.
				tile.ShowConnecting(true);
				Players[idx].Play(Urls[idx]);
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
				tile.ShowConnecting(false);
				tile.ShowNoImage(true);
			}
		}

		/// <summary>
		/// フレーム表示（受信スレッドから呼ばれる）
		/// </summary>
		private void ShowFrame(ExPictureBoxSplit tile, Bitmap bmp) {
			try {
				if(tile.IsDisposed) { return; }
				// Invoke waits until the frame is on the tile. If the tile is disposed after the
				// check, the resulting exception is logged.
				tile.Invoke(new Action(() => {
					tile.ShowConnecting(false);
					tile.SetImage(bmp);
				}));
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		/// <summary>
		/// 映像が開けない・途切れたら映像なし表示
		/// </summary>
		private void ShowStopped(ExPictureBoxSplit tile) {
			try {
				if(tile.IsDisposed) { return; }
				tile.BeginInvoke(new Action(() => {
					tile.ShowConnecting(false);
					tile.ShowNoImage(true);
				}));
			} catch(Exception ex) {
				CommonFunc.ErrLogWrite(ex);
			}
		}

		private void Tile_Click(object sender, EventArgs e) {
			foreach(var t in Tiles) { t.Selected = (t == sender); }
		}

		/// <summary>
		/// ダブルクリックで1画面表示、もう一度で分割表示に戻す
		/// </summary>
		private void Tile_DoubleClick(object sender, EventArgs e) {
			try {
				// In single view, every column and row other than the tile's own gets size 0 and
				// the other tiles are hidden. The next double-click sets them all back to 100.
				SingleView = !SingleView;
				var pos = TableCam.GetPositionFromControl((Control)sender);
				TableCam.SuspendLayout();
				for(int c = 0; c < TableCam.ColumnCount; c++) {
					TableCam.ColumnStyles[c].Width = (!SingleView || c == pos.Column) ? 100F : 0F;
				}
				for(int r = 0; r < TableCam.RowCount; r++) {
					TableCam.RowStyles[r].Height = (!SingleView || r == pos.Row) ? 100F : 0F;
				}
				foreach(var t in Tiles) { t.Visible = !SingleView || t == sender; }
				TableCam.ResumeLayout();
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private async void ButtonReconnect_Click(object sender, EventArgs e) {
			try {
				await Init(Api);
			} catch(Exception ex) {
				CommonFunc.ShowErrMsgBox(ex);
			}
		}

		private void ListEvent_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e) {
			// 列幅はアプリケーション設定と一緒に保存される
			AplSet.Xd.EventListViewColumnWidths = ListEvent.Columns.Cast<ColumnHeader>().Select(c => c.Width).ToList();
		}
	}
}
