/*
 * Runs the main window: six view controls share one panel, and a side menu brings one to the front
 * while settings dialogs open modally. The constructor loads maps, design, areas, counters and
 * alert settings. FormInit then connects to the device, checks its model, starts a connection
 * watch and occupancy polling (both every 5 s), an hourly clock sync and an HTTP listener for
 * pushed zone events. Polling tasks fill buffers under UpdateLock on pool threads, and UpdateUI
 * drains them on the UI thread. FormReset stops the timers and the listener, and it runs before
 * FormInit is repeated after connection settings change.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AIBoxZoneCountViewer {
    /// <summary>
    /// メインウインドウ
    /// </summary>
    public partial class FormMain : Form {

        /// <summary>
        /// メニュー表示色（未選択時）
        /// </summary>
        private readonly Color MenuForeColor;

        /// <summary>
        /// メニュー表示色（選択時）
        /// </summary>
        private readonly Color MenuForeColorSelected = Color.Orange;

        /// <summary>
        /// エリア一覧
        /// </summary>
        private readonly UCAreaListView AreaView;

        /// <summary>
        /// マップ表示
        /// </summary>
        private readonly UCMapView MapView;

        /// <summary>
        /// カウンター表示
        /// </summary>
        private readonly UCCountView CountView;

        /// <summary>
        /// カメラモニター
        /// </summary>
        private readonly UCCamView CamView;

        /// <summary>
        /// マップ管理
        /// </summary>
        private readonly UCSetMapView SetMapView;

        /// <summary>
        /// エリア管理
        /// </summary>
        private readonly UCSetAreaView SetAreaView;

        /// <summary>
        /// Caps concurrent realtime-count requests at three. ProcessAreaAsync waits on it before
        /// each request and releases it in its finally block, so with ten open areas at most three
        /// requests are in flight and seven wait.
        /// </summary>
        private readonly SemaphoreSlim ApiSemaphore = new SemaphoreSlim(3);
        /// <summary>
        /// Counters whose update changed stored data since the last UpdateUI. Only its size is
        /// read: UpdateUI checks Count &gt; 0 to decide whether to refresh, then clears it.
        /// </summary>
        private readonly List<Counter> UpdatedCounters = new List<Counter>();
        /// <summary>
        /// Count events from polling, queued for the camera monitor's event list. They are added
        /// from pool threads and drained in UpdateUI.
        /// </summary>
        private readonly List<CounterData.CountInfo> EventListBuffer = new List<CounterData.CountInfo>();
        /// <summary>
        /// Pairs of the polled area and its new count, queued for alert checks that UpdateUI runs
        /// on the UI thread.
        /// </summary>
        private readonly List<Tuple<Area, int>> AlertBuffer = new List<Tuple<Area, int>>();
        /// <summary>
        /// Guards the three buffers and the CounterData.UpdateCounters call in ProcessAreaAsync.
        /// Polling tasks run concurrently on pool threads while UpdateUI snapshots and clears the
        /// buffers on the UI thread.
        /// </summary>
        private readonly object UpdateLock = new object();

        /// <summary>
        /// AI BOX接続監視用タイマー
        /// </summary>
        private System.Timers.Timer TmWatchConnection;

        /// <summary>
        /// AI BOX接続確認中フラグ
        /// </summary>
        private bool TmConnectionChecking;

        /// <summary>
        /// 切断中フラグ
        /// </summary>
        private bool Disconnected;

        /// <summary>
        /// 切断検知リトライカウンター
        /// </summary>
        private int ConnectionCheckRetry;

        /// <summary>
        /// 滞在数取得用タイマー
        /// </summary>
        private System.Timers.Timer TmGetOccupancyCount;

        /// <summary>
        /// 滞在数取得用タイマー動作中フラグ
        /// </summary>
        private int TmGetOccupancyCountRunning;

        /// <summary>
        /// API管理クラス
        /// </summary>
        private APIFunc Api;

        /// <summary>
        /// フォーム状態保管用
        /// </summary>
        private FormWindowState WindowStateBack;

        /// <summary>
        /// 通信エラー通知用フォーム
        /// </summary>
        private FormConnectionAlart AlartForm;

        /// <summary>
        /// AI BOX時刻同期タイマー
        /// </summary>
        private System.Timers.Timer TmUpdateTmBase;

        /// <summary>
        /// 時刻表示タイマー
        /// </summary>
        private System.Windows.Forms.Timer TmClock;

        /// <summary>
        /// HTTP受信クラス
        /// </summary>
        private HttpListener Listener;

        /// <summary>
        /// HTTP受信を停止
        /// </summary>
        private bool HttpListenStop;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain() {
            // Must run first, because the next line reads LabelLogout's designer color (RGB
            // 224,224,224) as the unselected menu color.
            InitializeComponent();
            this.MenuForeColor = LabelLogout.ForeColor;

            // 時刻表示をクリア
            LabelTime.Text = "";

            // フォームタイトルにアプリ名を設定
            Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            // Joins all four version parts with dots, e.g. Major 1, Minor 2, Build 3, Revision 4
            // gives 1.2.3.4.
            string aplVer = ver.Major + "." + ver.Minor + "." + ver.Build + "." + ver.Revision;
            this.Text = $"{AplSet.AplName}  Ver.{aplVer}";

            // ユーザーID表示
            LabelUser.Text = UserFunc.LoginUserID;

            // カウントログ管理クラス初期化
            CountLogger.Init();

            // マップデータロード
            if (!CounterData.LoadMaps()) {
                // A load failure only shows a message. Construction continues, so the views below
                // start with whatever the loaders left in memory.
                MessageBox.Show("マップデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // マップ表示画面デザイン設定ロード
            if (!AreaDesign.Load()) {
                MessageBox.Show("マップ表示画面デザイン設定の読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // エリアデータロード
            if (!CounterData.LoadAreas()) {
                MessageBox.Show("エリアデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // カウンターデータロード
            if (!CounterData.LoadCounters()) {
                MessageBox.Show("カウンターデータの読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // カウントアラート情報をロード
            if (!AlartManager.Load()) {
                MessageBox.Show("アラート設定の読み込みに失敗しました。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // エリア一覧
            this.AreaView = new UCAreaListView() {
                Dock = DockStyle.Fill,
            };
            // Every view fills PanelMain. Which one is visible depends only on which was last
            // brought to front by a menu handler.
            this.PanelMain.Controls.Add(this.AreaView);

            // マップ表示
            this.MapView = new UCMapView() {
                Dock = DockStyle.Fill,
            };
            this.PanelMain.Controls.Add(this.MapView);

            // カウンター表示
            this.CountView = new UCCountView() {
                Dock = DockStyle.Fill,
            };
            this.PanelMain.Controls.Add(this.CountView);

            // カメラモニター
            this.CamView = new UCCamView() {
                Dock = DockStyle.Fill,
            };
            this.PanelMain.Controls.Add(this.CamView);

            // マップ管理
            this.SetMapView = new UCSetMapView() {
                Dock = DockStyle.Fill,
                UpdateData = new Action(UpdateMap),
            };
            // The map settings view gets UpdateMap as its callback, so map edits also reset the
            // area settings UI and refresh the display views.
            this.PanelMain.Controls.Add(this.SetMapView);

            // エリア管理
            this.SetAreaView = new UCSetAreaView() {
                Dock = DockStyle.Fill,
                UpdateData = new Action(UpdateArea),
            };
            // The area settings view gets UpdateArea, which refreshes only the display views.
            this.PanelMain.Controls.Add(this.SetAreaView);
        }

        /// <summary>
        /// フォームロード時のイベント
        /// </summary>
        private async void FormMain_Load(object sender, EventArgs e) {
            // This is an async void event handler, so this catch is the only place where
            // exceptions from the awaited FormInit are caught and shown.
            try {
                // アプリケーション設定の最大化設定を見て最大化
                if (AplSet.Xd.FormMaximized) {
                    // Restores the maximized state that FormMain_Resize recorded and
                    // FormMain_FormClosed saved.
                    this.WindowState = FormWindowState.Maximized;
                }

                // 時刻表示タイマーを起動
                this.TmClock = new System.Windows.Forms.Timer() {
                    Interval = 1000,
                };
                // A WinForms timer, so Tick runs on the UI thread and can write LabelTime directly
                // once per second.
                this.TmClock.Tick += this.TmClock_Tick;
                this.TmClock.Start();

                // フォームを初期化
                await FormInit();

                // エリア一覧を表示
                LabelAreaView_Click(null, null);
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private async Task FormInit() {
            // IPアドレスが設定されていなければアプリケーション設定メニューを表示するようアラート表示
            if (string.IsNullOrEmpty(AplSet.Xd.AIBox.IP)) {
                // Returns before an APIFunc is created, so on first load Api stays null and no
                // timer or listener is started.
                MessageBox.Show("アプリケーション設定メニューからAI BOXとの接続設定を行ってください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // API管理クラス初期化
            this.Api = new APIFunc();
            // InitClient rejects the stored connection settings. Nothing else is started.
            if (!this.Api.InitClient()) {
                MessageBox.Show("接続設定が異常です。設定を見直してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // AI BOXに接続しシステム情報取得
            var (code, info) = await this.Api.GetSystemInfo();
            // Any status other than OK clears the stored MAC and saves it before the message, and
            // the method ends without starting timers.
            if (code != HttpStatusCode.OK) {
                SystemLog.WriteInformation("AI BOX接続失敗");
                AplSet.Xd.AIBox.Mac = "";
                AplSet.SaveSetting();
                MessageBox.Show("SECURE AI BOXとの接続に失敗しました。" +
                    $"\r\nGetCapability failed.\r\ncode={code}",
                    AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // model確認
            if (CommonFunc.AIBoxValidate(info.model, out bool mode4ch)) {
                SystemLog.WriteInformation("AI BOX接続成功");
                AplSet.Mode4ch = mode4ch;
                AplSet.Xd.AIBox.Mac = info.mac;
                AplSet.SaveSetting();

                // The camera view is initialized with the API client before the views are marked
                // connected.
                await this.CamView.Init(this.Api);

                // 各ユーザーコントロールを接続状態にする
                this.AreaView.Conected = this.MapView.Conected = this.CountView.Conected = this.CamView.Conected = true;
                // 切断中アラートフラグをOFF
                this.Disconnected = false;

                // AI BOX接続監視用タイマーを起動
                this.TmWatchConnection = new System.Timers.Timer() {
                    Interval = 5000,
                };
                // System.Timers timers raise Elapsed on pool threads, so their handlers marshal
                // any UI work themselves.
                this.TmWatchConnection.Elapsed += this.TmWatchConnection_Elapsed;
                this.TmWatchConnection.Start();

                // 滞在数取得用タイマーを起動
                this.TmGetOccupancyCount = new System.Timers.Timer() {
                    Interval = 5000,
                };
                // Polls occupancy every 5000 ms. TmGetOccupancyCount_Elapsed skips a tick while
                // the previous one is still running.
                this.TmGetOccupancyCount.Elapsed += this.TmGetOccupancyCount_Elapsed;
                this.TmGetOccupancyCount.Start();

                // TCP受信開始
                HttpListen();
            }
            else {
                // A rejected model clears the MAC and shows a message but starts no timers.
                // Execution still falls through to the clock fetch below.
                AplSet.Xd.AIBox.Mac = "";
                AplSet.SaveSetting();
                MessageBox.Show("対象のデバイスではありません。",
                    AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // AI BOX時刻を取得してプログラムの現在時刻を補正
            var (code2, tmBase) = await this.Api.GetDateTime();
            if (code2 == HttpStatusCode.OK && tmBase != DateTime.MinValue) {
                // Sets the base time that GetAiboxTime reads for the clock display.
                CommonFunc.SetTmBase(tmBase);

                // AI BOX時刻同期タイマーを起動
                this.TmUpdateTmBase = new System.Timers.Timer() {
                    Interval = 60 * 60 * 1000,
                };
                this.TmUpdateTmBase.Elapsed += this.TmUpdateTmBase_Elapsed;
                this.TmUpdateTmBase.Start();
            }
            else {
                MessageBox.Show("SECURE AI BOXの時刻が取得できませんでした。" +
                    $"\r\nGetDateTime failed.\r\ncode={code2}",
                    AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// フォーム初期化時にリセットするコントロールを初期化
        /// </summary>
        private void FormReset() {
            // 各ユーザーコントロールを未接続状態にする
            this.AreaView.Conected = this.MapView.Conected = this.CountView.Conected = this.CamView.Conected = false;

            // 接続監視用タイマーを停止
            if (this.TmWatchConnection != null) {
                // Each timer is stopped, unhooked and disposed. FormInit creates fresh instances
                // when it reconnects.
                this.TmWatchConnection.Stop();
                this.TmWatchConnection.Elapsed -= this.TmWatchConnection_Elapsed;
                this.TmWatchConnection.Dispose();
            }

            // 滞在数取得用タイマーを停止
            if (this.TmGetOccupancyCount != null) {
                this.TmGetOccupancyCount.Stop();
                this.TmGetOccupancyCount.Elapsed -= this.TmGetOccupancyCount_Elapsed;
                this.TmGetOccupancyCount.Dispose();
            }

            // 時刻同期タイマーを停止
            if (this.TmUpdateTmBase != null) {
                this.TmUpdateTmBase.Stop();
                this.TmUpdateTmBase.Elapsed -= this.TmUpdateTmBase_Elapsed;
                this.TmUpdateTmBase.Dispose();
            }

            // カメラモニター表示を再接続ボタン表示に変更
            this.CamView.Reset();

            // HTTP受信終了
            this.HttpListenStop = true;
            // The stop flag is set before Close. Close makes the blocking GetContext in the
            // listener loop throw, and the loop then sees the flag and exits instead of logging.
            if (this.Listener != null) {
                this.Listener.Close();
            }
        }

        /// <summary>
        /// マップ管理画面のコントロールから呼び出されるマップ表示領域の更新
        /// </summary>
        private void UpdateMap() {
            // A map change also resets the area settings UI, because that UI is built from map
            // data. The display views are then refreshed through UpdateArea.
            try {
                // 設定画面のUI初期化
                this.SetAreaView?.UCInit();

                // マップ表示領域更新
                UpdateArea();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// エリア管理画面のコントロールから呼び出されるマップ表示領域の更新
        /// </summary>
        private void UpdateArea() {
            // Rebuilds the area list, map and counter views from the current data. The camera
            // monitor is not touched.
            try {
                // エリアビューの要素を初期化
                this.AreaView?.InitControls();

                // マップビューのマップデータを初期化
                this.MapView?.InitMapData();

                // カウンタービューの要素を初期化
                this.CountView?.InitControls();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        private void FormMain_Resize(object sender, EventArgs e) {
            try {
                // WindowStateBack keeps the last state that was not Minimized, so it is always
                // Normal or Maximized.
                if (this.WindowState != FormWindowState.Minimized) {
                    this.WindowStateBack = this.WindowState;
                }
                // Recorded on every resize, so minimizing sets it to false. FormMain_FormClosed
                // saves it.
                AplSet.Xd.FormMaximized = this.WindowState == FormWindowState.Maximized;
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// フォームクロージング時のイベント（アプリケーション終了確認）
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e) {
            // Logout sets Retry before calling Close, so this skips the exit confirmation.
            if (this.DialogResult == DialogResult.Retry) {
                // 実行中のアプリケーション再初期化
                return;
            }
            // Only a user close asks for confirmation. Other close reasons, such as system
            // shutdown, close without a prompt.
            if (e.CloseReason == CloseReason.UserClosing) {
                // バツボタンで閉じる場合
                if (MessageBox.Show("アプリケーションを終了します。\r\nよろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // 時刻表示タイマーを停止
                    this.TmClock.Stop();

                    // 終了
                    this.DialogResult = DialogResult.OK;
                }
                else {
                    // Answering No cancels the close and the window stays open.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// フォームクロージド時のイベント（接続設定保存）
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                // Saves settings first, including FormMaximized. FormReset then stops the timers
                // and the listener, and the count logger is closed last.
                AplSet.SaveSetting();

                FormReset();

                CountLogger.Close();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// メニュー項目マウスオーバーイベント 背景色を灰色に変更
        /// </summary>
        private void LabelMenu_MouseEnter(object sender, EventArgs e) {
            try {
                // Every menu label shares this handler and the leave handler. A sender that is not
                // a Label is ignored.
                if (sender is Label lb) {
                    lb.BackColor = Color.Gray;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// メニュー項目マウスリーブイベント 背景色を元に戻す
        /// </summary>
        private void LabelMenu_MouseLeave(object sender, EventArgs e) {
            try {
                if (sender is Label lb) {
                    lb.BackColor = Color.Transparent;
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Each view menu handler marks its own label with the selected color and resets the other
        /// seven. The dialog items (user, logout, guide, device) are never recolored, so the
        /// highlight stays on the last view.
        /// </summary>
        private void LabelAreaView_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColorSelected;
                LabelMapView.ForeColor = MenuForeColor;
                LabelCountView.ForeColor = MenuForeColor;
                LabelCameraView.ForeColor = MenuForeColor;
                LabelSetMap.ForeColor = MenuForeColor;
                LabelSetArea.ForeColor = MenuForeColor;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // エリア一覧を表示
                this.AreaView.BringToFront();

                // エリア一覧を更新
                this.AreaView.UpdateView();
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Brings the map view to the front and asks it to refresh its display.
        /// </summary>
        private void LabelMapView_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColor;
                LabelMapView.ForeColor = MenuForeColorSelected;
                LabelCountView.ForeColor = MenuForeColor;
                LabelCameraView.ForeColor = MenuForeColor;
                LabelSetMap.ForeColor = MenuForeColor;
                LabelSetArea.ForeColor = MenuForeColor;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // マップ表示を表示
                this.MapView.BringToFront();

                // マップ表示更新
                this.MapView.UpdateView();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Brings the counter view to the front and refreshes it.
        /// </summary>
        private void LabelCountView_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColor;
                LabelMapView.ForeColor = MenuForeColor;
                LabelCountView.ForeColor = MenuForeColorSelected;
                LabelCameraView.ForeColor = MenuForeColor;
                LabelSetMap.ForeColor = MenuForeColor;
                LabelSetArea.ForeColor = MenuForeColor;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // カウンター表示を表示
                this.CountView.BringToFront();

                // カウンタービュー更新
                this.CountView.UpdateView();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Brings the camera monitor to the front and refreshes its live display.
        /// </summary>
        private void LabelCameraView_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColor;
                LabelMapView.ForeColor = MenuForeColor;
                LabelCountView.ForeColor = MenuForeColor;
                LabelCameraView.ForeColor = MenuForeColorSelected;
                LabelSetMap.ForeColor = MenuForeColor;
                LabelSetArea.ForeColor = MenuForeColor;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // カメラモニターを表示
                this.CamView.BringToFront();

                // カメラモニターのライブ表示を更新
                this.CamView.UpdateView();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// The settings views are only brought to the front. No refresh call is made here.
        /// </summary>
        private void LabelSetMap_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColor;
                LabelMapView.ForeColor = MenuForeColor;
                LabelCountView.ForeColor = MenuForeColor;
                LabelCameraView.ForeColor = MenuForeColor;
                LabelSetMap.ForeColor = MenuForeColorSelected;
                LabelSetArea.ForeColor = MenuForeColor;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // マップ管理を表示
                this.SetMapView.BringToFront();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        private void LabelSetArea_Click(object sender, EventArgs e) {
            try {
                LabelAreaView.ForeColor = MenuForeColor;
                LabelMapView.ForeColor = MenuForeColor;
                LabelCountView.ForeColor = MenuForeColor;
                LabelCameraView.ForeColor = MenuForeColor;
                LabelSetMap.ForeColor = MenuForeColor;
                LabelSetArea.ForeColor = MenuForeColorSelected;
                LabelSetAlart.ForeColor = MenuForeColor;
                LabelSetApl.ForeColor = MenuForeColor;

                // エリア管理を表示
                this.SetAreaView.BringToFront();

            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// The modal dialog is disposed when the using block ends. An OK result is only logged, and
        /// nothing is reloaded here.
        /// </summary>
        private void LabelSetAlart_Click(object sender, EventArgs e) {
            using (FormSetAlartList frm = new FormSetAlartList()) {
                if (frm.ShowDialog() == DialogResult.OK) {
                    SystemLog.WriteInformation("アラート設定変更");
                }
            }
        }

        /// <summary>
        /// If the dialog reports changed connection settings, everything is torn down and FormInit
        /// reconnects with the new values. The dialog is disposed only after that await finishes.
        /// </summary>
        private async void LabelSetApl_Click(object sender, EventArgs e) {
            try {
                using (FormSetApl form = new FormSetApl()) {
                    if (form.ShowDialog() == DialogResult.OK) {
                        SystemLog.WriteInformation("アプリケーション設定変更");

                        if (form.ConnectSetChanged) {
                            // 接続関連の設定が変更されていたらフォーム初期化
                            FormReset();
                            await FormInit();
                        }
                    }
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// Opens the user settings dialog modally. An OK result is only logged.
        /// </summary>
        private void LabelSetUser_Click(object sender, EventArgs e) {
            try {
                using (FormSetUser form = new FormSetUser()) {
                    if (form.ShowDialog() == DialogResult.OK) {
                        SystemLog.WriteInformation("ユーザー設定変更");
                    }
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// ログアウトボタンクリック時のイベント リトライを返してすべてのフォームを終了
        /// </summary>
        private void LabelLogout_Click(object sender, EventArgs e) {
            // Setting Retry before Close makes FormClosing skip its prompt. FormClosed still runs,
            // so settings are saved and everything is stopped.
            try {
                if (MessageBox.Show("ログアウトします。\r\nよろしいですか？", AplSet.AplName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                    // ログ保存
                    SystemLog.WriteInformation($"ユーザーログアウト[{UserFunc.LoginUserID}]");

                    // リトライで終了
                    this.DialogResult = DialogResult.Retry;
                    this.Close();
                }
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        /// <summary>
        /// The Unix branch passes the full path under the startup folder, quoted so that spaces
        /// stay in one argument. Otherwise the bare file name is opened through its shell file
        /// association.
        /// </summary>
        private void LabelUserGuide_Click(object sender, EventArgs e) {
            try {
                if (Environment.OSVersion.Platform == PlatformID.Unix) {
                    // Mono の UseShellExecute は関連付けで開かないため、xdg-open に渡す
                    Process.Start(new ProcessStartInfo("xdg-open", $"\"{Path.Combine(Application.StartupPath, "UserGuide.pdf")}\"") { UseShellExecute = false });
                    return;
                }
                Process.Start(new ProcessStartInfo("UserGuide.pdf") { UseShellExecute = true });
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        private void LabelSetAibox_Click(object sender, EventArgs e) {
            try {
                var url = "";
                url += AplSet.Xd.AIBox.Https ? "https://" : "http://";
                url += $"{AplSet.Xd.AIBox.IP}:{AplSet.Xd.AIBox.Port}";
                if (Environment.OSVersion.Platform == PlatformID.Unix) {
                    Process.Start(new ProcessStartInfo("xdg-open", url) { UseShellExecute = false });
                    return;
                }
                Process.Start(new ProcessStartInfo {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (Exception ex) {
                CommonFunc.ShowErrMsgBox(ex);
            }
        }

        private async void TmWatchConnection_Elapsed(object sender, EventArgs e) {
            try {
                // Skips a tick while the previous check is still awaiting. The flag is cleared
                // after the catch, so an exception cannot leave it set.
                if (this.TmConnectionChecking) {
                    return;
                }
                this.TmConnectionChecking = true;

                var (code, info) = await this.Api.GetSystemInfo();
                // Any non-zero status code counts as reachable, even an error status. Only zero is
                // handled as a failed check.
                if (code != 0) {
                    // 接続中
                    this.ConnectionCheckRetry = 0;

                    // Recovery runs once per outage: it clears the flag, marks the views connected
                    // and closes an open alert dialog.
                    if (this.Disconnected) {
                        // 切断中に取得できたら復旧する
                        this.Disconnected = false;

                        // 各ユーザーコントロールにChanged通知
                        this.AreaView.Conected = this.MapView.Conected = this.CountView.Conected = this.CamView.Conected = true;

                        // ログ保存
                        SystemLog.WriteInformation("AI BOX接続復旧");

                        // アラートフォーム表示中だったら閉じる
                        if (this.AlartForm != null && !this.AlartForm.IsDisposed) {
                            // Invoke runs the close on the dialog's own thread and blocks this
                            // pool thread until it returns. Only then is the field cleared.
                            this.AlartForm.Invoke((Action)(() => {
                                this.AlartForm.Close();
                            }));
                            this.AlartForm = null;
                        }
                    }
                }
                else {
                    // 未接続
                    if (!this.Disconnected) {
                        // Post-increment makes the first failure compare 0 >= 1 (false) and the
                        // second compare 1 >= 1. So a disconnect is declared after two consecutive
                        // failures, about 10 s apart. A success resets the count to 0.
                        if (this.ConnectionCheckRetry++ >= 1) {
                            // 切断中アラートフラグON
                            this.Disconnected = true;

                            // 各ユーザーコントロールをChanged通知
                            this.AreaView.Conected = this.MapView.Conected = this.CountView.Conected = this.CamView.Conected = false;


                            // ログ保存
                            SystemLog.WriteInformation("AI BOX切断検知");

                            // アラートフォームがなかったらアラートフォームを表示
                            if (this.AlartForm == null || this.AlartForm.IsDisposed) {
                                // BeginInvoke creates the dialog on the UI thread without blocking
                                // this pool thread on the modal ShowDialog. The dialog's close
                                // action clears the field, so a later outage can show it again.
                                this.BeginInvoke((Action)(() => {
                                    this.AlartForm = new FormConnectionAlart();
                                    this.AlartForm.OnFormClosedAction = new Action(() => {
                                        this.AlartForm = null;
                                    });
                                    this.AlartForm.ShowDialog(this);
                                }));
                            }
                        }
                    }

                }

            }
            catch (Exception ex) {
                // Errors are only logged. The watch keeps running on the next tick.
                CommonFunc.ErrLogWrite(ex);
            }
            this.TmConnectionChecking = false;
        }

        /// <summary>
        /// 滞在数取得用タイマーイベント
        /// </summary>
        private async void TmGetOccupancyCount_Elapsed(object sender, EventArgs e) {
            // Skips the tick once the window is gone or has no handle, because BeginInvoke below
            // needs one. It also skips while a disconnect is declared.
            if (IsDisposed || !IsHandleCreated || Disconnected) {
                return;
            }
            // Interlocked.Exchange stores 1 and returns the old value. A 1 means another tick is
            // still running, so this one leaves at once. The finally block restores 0.
            if (Interlocked.Exchange(ref TmGetOccupancyCountRunning, 1) == 1) {
                return;
            }

            try {
                // Every open area that has a UUID is processed concurrently, with the semaphore
                // limiting requests to three at a time. WhenAll resumes once all of them finish.
                await Task.WhenAll(
                    CounterData.GetSortedOccupancyAreas()
                        .Where(a => !(a == null || string.IsNullOrEmpty(a.Uuid) || !a.IsOpen()))
                        .Select(ProcessAreaAsync)
                        .ToList()
                );

                // Posts a single UpdateUI to the UI thread per polling round and does not wait for
                // it.
                BeginInvoke((Action)UpdateUI);

            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
            finally {
                Interlocked.Exchange(ref TmGetOccupancyCountRunning, 0);
            }
        }

        /// <summary>
        /// 取得したAPI情報で、画面を更新
        /// 更新中に例外で止まらないように保護しておく
        /// </summary>
        private void UpdateUI() {

            // Snapshots and clears the buffers under the lock, then does the UI work outside it,
            // so polling tasks are not blocked during redraws. Items added after the snapshot wait
            // for the next round.
            bool hasChanges;
            List<CounterData.CountInfo> events;
            List<Tuple<Area, int>> alerts;

            lock (UpdateLock) {
                hasChanges = UpdatedCounters.Count > 0;
                events = new List<CounterData.CountInfo>(EventListBuffer);
                alerts = new List<Tuple<Area, int>>(AlertBuffer);

                UpdatedCounters.Clear();
                EventListBuffer.Clear();
                AlertBuffer.Clear();
            }

            if (hasChanges) {
                // One refresh per round, however many counters changed: four changed areas still
                // trigger a single UpdateCount.
                UpdateCount();
            }

            foreach (var evt in events) {
                // Adds the buffered events to the camera monitor in the order the polling tasks
                // added them.
                CamView.AddEventList(evt);
            }

            foreach (var alert in alerts) {
                // Each changed area is checked against its alert settings with the count it was
                // given when buffered.
                AlartManager.ShowAlart(this, alert.Item1, alert.Item2);
            }
        }

        private async Task ProcessAreaAsync(Area area) {
            // Repeats the caller's filter, so a direct call with a closed or UUID-less area does
            // nothing.
            if (area == null || string.IsNullOrEmpty(area.Uuid) || !area.IsOpen()) {
                return;
            }

            // The wait is outside the try, so the Release in finally pairs only with a wait that
            // completed.
            await ApiSemaphore.WaitAsync();

            try {
                Counter newCounter = null;

                // API取得 + CounterInfo構築
                if (area.Car) {
                    // Car areas use the car count request. counts.counts, a and b become Count,
                    // EntCount and ExtCount, and each falls back to 0 when counts is missing.
                    var (code, car) = await Api.GetRealtimeCarCount(area.Uuid);
                    if (code != HttpStatusCode.OK || car == null) {
                        return;
                    }

                    // A datetime that cannot be parsed becomes DateTime.MinValue instead of
                    // failing the area.
                    if (!DateTime.TryParse(car.datetime, out var tm)) {
                        tm = DateTime.MinValue;
                    }

                    var carEventInfo = new CounterData.CountInfo() {
                        Uuid = car.uuid,
                        EventName = car.name,
                        Count = car.counts?.counts ?? 0,
                        EntCount = car.counts?.a ?? 0,
                        ExtCount = car.counts?.b ?? 0,
                        Time = tm,
                    };
                    // The event is buffered only when the response UUID matches the area that was
                    // asked for.
                    if (area.Uuid == carEventInfo.Uuid) {
                        lock (UpdateLock) {
                            EventListBuffer.Add(carEventInfo);
                        }
                    }

                    var entList = new List<SubCounter>();
                    var extList = new List<SubCounter>();
                    if (car.zones != null) {
                        foreach (var kvp in car.zones) {
                            // A zone goes to the entry list when a is positive, otherwise to the
                            // exit list when b is positive. For a=3, b=2 it becomes one entry item
                            // with count 3. For a=0, b=5 it becomes an exit item with count 5.
                            // Zeros and nulls are dropped.
                            if (kvp.Value.a.HasValue && kvp.Value.a.Value > 0) {
                                entList.Add(new SubCounter() {
                                    Uuid = kvp.Key,
                                    Name = kvp.Value.name,
                                    Label = kvp.Value.a_name,
                                    Count = kvp.Value.a.Value,
                                    Time = tm,
                                });
                            }
                            else if (kvp.Value.b.HasValue && kvp.Value.b.Value > 0) {
                                extList.Add(new SubCounter() {
                                    Uuid = kvp.Key,
                                    Name = kvp.Value.name,
                                    Label = kvp.Value.b_name,
                                    Count = kvp.Value.b.Value,
                                    Time = tm,
                                });
                            }
                        }
                    }

                    // The area is looked up by the response UUID. An unknown UUID ends here, after
                    // the event was already buffered, so the counter is left unchanged.
                    var carArea = CounterData.GetAreaByUuid(car.uuid);
                    if (carArea == null) {
                        return;
                    }

                    // Empty entry or exit lists are stored as null rather than as empty lists.
                    newCounter = new Counter() {
                        Zone = false,
                        Car = true,
                        Name = car.name,
                        Uuid = car.uuid,
                        AreaNum = carArea.AreaNum,
                        Count = car.counts?.counts ?? 0,
                        EntCount = car.counts?.a ?? 0,
                        ExtCount = car.counts?.b ?? 0,
                        EntCounter = entList.Count > 0 ? entList : null,
                        ExtCounter = extList.Count > 0 ? extList : null,
                        Time = tm,
                    };

                }
                else {
                    // Other areas use the general count request, which maps occupancy, entry and
                    // exit onto Count, EntCount and ExtCount.
                    var (code, info) = await Api.GetRealtimeCount(area.Uuid);
                    if (code != HttpStatusCode.OK || info == null) {
                        return;
                    }

                    // Same fallback as the car branch: an unparsable datetime becomes
                    // DateTime.MinValue.
                    DateTime tm = DateTime.TryParse(info.datetime, out var parsedTime) ? parsedTime : DateTime.MinValue;

                    var generalEventInfo = new CounterData.CountInfo() {
                        Uuid = info.uuid,
                        EventName = info.name,
                        Count = info.counts?.occupancy ?? 0,
                        EntCount = info.counts?.entry ?? 0,
                        ExtCount = info.counts?.exit ?? 0,
                        Time = tm,
                    };

                    if (area.Uuid == generalEventInfo.Uuid) {
                        lock (UpdateLock) {
                            EventListBuffer.Add(generalEventInfo);
                        }
                    }

                    var generalArea = CounterData.GetAreaByUuid(info.uuid);
                    if (generalArea == null) {
                        return;
                    }

                    // A missing zone dictionary stays null, and a null zone count becomes 0.
                    // Unlike the car branch, an empty dictionary gives an empty list and every
                    // zone is kept.
                    newCounter = new Counter() {
                        Zone = false,
                        Car = false,
                        Name = info.name,
                        Uuid = info.uuid,
                        AreaNum = generalArea.AreaNum,
                        Count = info.counts?.occupancy ?? 0,
                        EntCount = info.counts?.entry ?? 0,
                        ExtCount = info.counts?.exit ?? 0,
                        EntCounter = info.entry_zones?.Select(kvp => new SubCounter() {
                            Uuid = kvp.Key,
                            Name = kvp.Value.name,
                            Label = kvp.Value.label,
                            Count = kvp.Value.count ?? 0,
                            Time = tm
                        }).ToList(),
                        ExtCounter = info.exit_zones?.Select(kvp => new SubCounter() {
                            Uuid = kvp.Key,
                            Name = kvp.Value.name,
                            Label = kvp.Value.label,
                            Count = kvp.Value.count ?? 0,
                            Time = tm
                        }).ToList(),
                        Time = tm,
                    };
                }

                if (newCounter == null) {
                    return;
                }

                // The store update and both buffer adds happen in one lock, so UpdateUI sees
                // either all of this area's entries or none of them. Only a reported change queues
                // a refresh and an alert check.
                lock (UpdateLock) {
                    if (CounterData.UpdateCounters(newCounter)) {
                        UpdatedCounters.Add(newCounter);
                        AlertBuffer.Add(Tuple.Create(area, newCounter.Count));
                    }
                }
            }
            catch (Exception ex) {
                // Errors are only logged. The finally block still releases the semaphore,
                // including on the early returns above.
                CommonFunc.ErrLogWrite(ex);
            }
            finally {
                ApiSemaphore.Release();
            }
        }

        /// <summary>
        /// AI BOX時刻の同期タイマー
        /// </summary>
        private async void TmUpdateTmBase_Elapsed(object sender, EventArgs e) {
            try {
                // Skipped while the window is gone or a disconnect is declared. The next hourly
                // tick tries again.
                if (this.IsDisposed || !this.IsHandleCreated || this.Disconnected) {
                    return;
                }

                // AI BOX時刻を取得してプログラムの現在時刻を補正
                var (code, tmBase) = await this.Api.GetDateTime();
                // A MinValue result is ignored, so the previous base time stays in effect.
                if (code == HttpStatusCode.OK && tmBase != DateTime.MinValue) {
                    CommonFunc.SetTmBase(tmBase);
                }
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 時刻表示タイマー更新処理
        /// </summary>
        private void TmClock_Tick(object sender, EventArgs e) {
            try {
                // Shows the device-adjusted time as year/month/day and hour:minute:second on a
                // 24-hour clock.
                LabelTime.Text = $"現在時刻：{CommonFunc.GetAiboxTime():yyyy/MM/dd HH:mm:ss}";
            }
            catch (Exception ex) {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// カウント情報を更新
        /// </summary>
        private void UpdateCount() {
            // Refreshes the data in the three count views. The camera monitor gets its updates
            // through AddEventList instead.
            if (AreaView != null) {
                AreaView.UpdateData();
            }
            if (MapView != null) {
                MapView.UpdateData();
            }
            if (CountView != null) {
                CountView.UpdateData();
            }
        }

        /// <summary>
        /// HTTP受信を開始
        /// </summary>
        private async void HttpListen() {
            // 80でリッスン
            await Task.Run(() => {
                // Runs on a pool thread because GetContext blocks. FormInit does not await
                // HttpListen, so its async void body returns at this await.
                try {
                    Listener = new HttpListener();
                    Listener.Prefixes.Clear();
                    // "+" is the HttpListener wildcard that matches any host name on port 80 under
                    // this path.
                    Listener.Prefixes.Add("http://+:80/Temporary_Listen_Addresses/");
                    Listener.Start();
                }
                catch (Exception ex) {
                    CommonFunc.ErrLogWrite(ex);
                    // The message box is shown from this pool thread, and listening is not retried
                    // until restart.
                    MessageBox.Show("HTTP受信開始に失敗しました。\r\n80ポートを使用している場合は、ポートを解放した後\r\nアプリケーションを再起動してください。", AplSet.AplName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Cleared only after a successful start, so a listener restarted after FormReset
                // runs again.
                HttpListenStop = false;
                while (!HttpListenStop) {
                    try {
                        // Blocks until a request arrives. Once Close has been called it throws,
                        // and the outer catch handles that.
                        HttpListenerContext ctx = Listener.GetContext();
                        HttpListenerRequest req = ctx.Request;
                        HttpListenerResponse resp = ctx.Response;

                        // Requests without an aibox header, or whose header value fails CheckMac,
                        // get 404 and are not processed.
                        if (req != null && req.Headers["aibox"] != null && AplSet.CheckMac(req.Headers["aibox"])) {
                            // ヘッダにMAC付いている＆アプリケーション設定のMACと紐づいているデバイス
                            try {
                                // リクエスト内容
                                string postData = new StreamReader(req.InputStream).ReadToEnd().TrimEnd(new char[] { '\r', '\n' });
                                ActionEventInfo action = JsonConvert.DeserializeObject<ActionEventInfo>(postData);

                                var countInfo = new CounterData.CountInfo {
                                    Uuid = action.uuid,
                                    Ch = action.ch,
                                    ChName = action.ch_name,
                                    EventName = action.event_name,
                                };
                                // Unparsable date_time and count strings fall back to
                                // DateTime.MinValue and 0.
                                if (!DateTime.TryParse(action.date_time, out countInfo.Time)) {
                                    countInfo.Time = DateTime.MinValue;
                                }
                                if (!int.TryParse(action.count, out countInfo.Count)) {
                                    countInfo.Count = 0;
                                }

                                // Only UUIDs that belong to a zone area are handled. Other events
                                // get the default response and change nothing.
                                if (!string.IsNullOrEmpty(countInfo.Uuid) && CounterData.GetSortedZoneAreas().Any(a => a.Uuid == countInfo.Uuid) && CamView != null) {
                                    // サムネイル&スクショ表示
                                    CamView.AddEventList(countInfo);

                                    var area = CounterData.GetAreaByUuid(action.uuid);
                                    // A closed area still gets the event in the camera list, but
                                    // its counter is not updated.
                                    if (area.IsOpen()) {
                                        var newCounter = new Counter() {
                                            Zone = true,
                                            Name = countInfo.EventName,
                                            Uuid = countInfo.Uuid,
                                            AreaNum = area.AreaNum,
                                            Count = countInfo.Count,
                                            Time = countInfo.Time
                                        };
                                        // Only a change reported by the store triggers the posted
                                        // count refresh and alert check.
                                        if (CounterData.UpdateCounters(newCounter)) {
                                            // 受信スレッドから画面に触れないよう、UIスレッドで実行する
                                            BeginInvoke((Action)(() => {
                                                // カウント表示更新
                                                UpdateCount();

                                                // アラート監視
                                                AlartManager.ShowAlart(this, area, newCounter.Count);
                                            }));
                                        }
                                    }
                                }

                            }
                            catch (Exception ex) {
                                // A parse or processing error answers 404. A handled request keeps
                                // the default status.
                                resp.StatusCode = (int)HttpStatusCode.NotFound;
                                CommonFunc.ErrLogWrite(ex);
                            }

                        }
                        else {

                            resp.StatusCode = (int)HttpStatusCode.NotFound;

                        }
                        // Every request is closed, whether handled, rejected or failed, so the
                        // sender always gets a response.
                        resp.Close();

                    }
                    catch (Exception ex) {
                        // GetContext throws after Close. With the stop flag set the loop exits.
                        // Any other error is logged and the loop goes on to the next request.
                        if (HttpListenStop) {
                            break;
                        }
                        CommonFunc.ErrLogWrite(ex);
                    }
                }
            });
        }

        /// <summary>
        /// ActionEventでの戻り値。必要な情報のみ記載
        /// </summary>
        private class ActionEventInfo {
            /// <summary>
            /// Json.NET fills these by JSON property name, matching case-insensitively by default.
            /// </summary>
            public string MAC { get; set; }
            public string ch { get; set; }
            public string ch_name { get; set; }
            public string event_type { get; set; }
            public string event_name { get; set; }
            /// <summary>
            /// date_time is kept as a string and parsed later with DateTime.TryParse.
            /// </summary>
            public string date_time { get; set; }
            public string timestamp { get; set; }
            public string uuid { get; set; }
            /// <summary>
            /// count arrives as a string and is parsed with int.TryParse, which gives 0 when
            /// parsing fails.
            /// </summary>
            public string count { get; set; }
        }
    }
}
