/*
 * WinForms controls for the camera grid. The first is a double-buffered flow panel. The second is
 * a PictureBox that shows a camera's frames with a centred caption, a selection frame made of four
 * panels, and a status label for "映像なし" or an animated "接続中" text. SetImage, ShowNoImage,
 * ShowConnecting and a 300 ms timer drive the status label, and it is re-centred on resize.
 * Double-clicks on the box or its labels go to the handler passed to the constructor, with the box
 * as sender. ExPictureBoxSplit sets up the box to fill a layout cell in Zoom mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// ちらつき対策を施したFlowLayoutPanel
    /// </summary>
    public class DoubleBufferedFlowLayoutPanel : FlowLayoutPanel
    {
        public DoubleBufferedFlowLayoutPanel()
        {
            // Double buffering and a redraw on every resize reduce flicker while the panel lays
            // out its children again.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }
    }

    /// <summary>
    /// カスタマイズしたPictureBox・フォーカス枠・映像なし・接続中表示付き
    /// </summary>
    public class ExPictureBoxCam : PictureBox
    {
        /// <summary>カメラ名表示ラベル</summary>
        private readonly Label LblCamName = new Label();
        /// <summary>状態表示ラベル</summary>
        private readonly Label LblState = new Label();

        /// <summary>
        /// カメラ名
        /// </summary>
        private string _CamName;
        /// <summary>
        /// カメラ名プロパティ
        /// </summary>
        public string CamName { 
            get { 
                return _CamName; 
            }
            set { 
                _CamName = value;
                // Idx is shown 1-based: Idx 0 with name "A" gives "CH1 : A". The label is
                // re-centred because AutoSize has just changed its width.
                LblCamName.Text = $"CH{Idx + 1} : " + _CamName;
                LblCamName.Left = (this.Width - LblCamName.Width) / 2;
                LblCamName.Visible = true;
            }
        }

        /// <summary>
        /// 動画再生動作
        /// </summary>
        private bool _Running = true;
        /// <summary>
        /// 動画再生動作プロパティ
        /// </summary>
        public bool Running { 
            get { 
                return _Running; 
            }
            set { 
                _Running = value;
                // Stopping clears and disposes the current frame. While stopped, SetImage still
                // hides the status label but leaves the image unchanged.
                if(!_Running)
                    SetImage(null);
            }
        }

        /// <summary>
        /// インデックス
        /// </summary>
        public int Idx;

        /// <summary>
        /// 選択中か？
        /// </summary>
        private bool _Selected = false;
        public bool Selected 
        { 
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
                // The four edge panels together draw the frame, so they are always shown or hidden
                // together.
                foreach (var p in PanelSelected)
                    p.Visible = _Selected;
            }

        }

        /// <summary>選択枠ラベル</summary>
        private readonly List<Panel> PanelSelected = new List<Panel>();

        /// <summary>ダブルクリック時、親に投げるイベント</summary>
        private readonly EventHandler EvtDoubleClick;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="idx"> インデックス </param>
        /// <param name="evt"> ダブルクリックしたときのイベント </param>
        public ExPictureBoxCam(int idx, EventHandler evt)
        {
            Idx = idx;
            // Idx is assigned first because the CamName setter formats it into the caption. The
            // setter also makes the caption visible, which the constructor undoes further down.
            CamName = "";
            EvtDoubleClick = evt;

            this.BackColor = Color.Black;
            this.DoubleClick += OnDoubleClick;

            //カメラ名
            LblCamName.ForeColor = Color.White;
            LblCamName.AutoSize = true;
            LblCamName.Top = 3;
            LblCamName.Visible = false;
            LblCamName.DoubleClick += OnDoubleClick;
            this.Controls.Add(LblCamName);


            //状態
            LblState.Visible = false;
            LblState.ForeColor = Color.White;
            LblState.AutoSize = true;
            LblState.Font = new Font(LblState.Font.FontFamily, LblState.Font.Size + 3, LblState.Font.Style);
            LblState.Text = "映像なし";
            LblState.DoubleClick += OnDoubleClick;
            this.Controls.Add(LblState);

            //選択状態がわかるパネル
            int frameWidth;
            for (int i = 0; i < 4; i++)
            {
                PanelSelected.Add(new Panel());
            }

            //枠位置設定
            frameWidth = 3;
            PanelSelected[0].Location = new Point(0, 0);
            PanelSelected[0].Size = new Size(this.Width, frameWidth);
            PanelSelected[0].Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

            // A new control is still at (0,0), so Bottom and Right here equal Height and Width.
            // The anchors then keep each strip on its edge as the box is resized.
            PanelSelected[1].Location = new Point(0, this.Bottom - frameWidth);
            PanelSelected[1].Size = new Size(this.Width, frameWidth);
            PanelSelected[1].Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);

            PanelSelected[2].Location = new Point(0, 0);
            PanelSelected[2].Size = new Size(frameWidth, this.Height);
            PanelSelected[2].Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);

            PanelSelected[3].Location = new Point(this.Right - frameWidth, 0);
            PanelSelected[3].Size = new Size(frameWidth, this.Height);
            PanelSelected[3].Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);

            //選択色設定・非表示状態登録
            foreach (Panel p in PanelSelected)
            {
                p.BackColor = Color.RoyalBlue;
                p.Visible = false;
                this.Controls.Add(p);
            }

            //接続中表示更新用タイマー
            TmShowConnecting = new System.Windows.Forms.Timer();
            // Each tick advances the dot animation of the connecting text.
            TmShowConnecting.Interval = 300;
            TmShowConnecting.Tick += OnTimerTick;
        }


        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                TmShowConnecting?.Stop();

            base.Dispose(disposing);
        }


        /// <summary>
        /// ダブルクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoubleClick(object sender, System.EventArgs e)
        {
            // Re-raised with the box as sender, so a double-click on either label reports the box
            // and not the label.
            EvtDoubleClick?.Invoke(this, e);
        }


        /// <summary>
        /// サイズ変更時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);

            try
            {
                //ロング表示になるのでダミー文字でセット
                string old = LblState.Text;
                LblState.Text = "映像なし";
                
                // With AutoSize the label width follows the text. Centring is therefore computed
                // on the fixed text and the real text is restored afterwards, so the position
                // stays put while the dots change.
                LblState.Top = (this.Height - LblState.Height) / 2;
                LblState.Left = (this.Width - LblState.Width) / 2;
                
                LblState.Text = old;

                LblCamName.Left = (this.Width - LblCamName.Width) / 2;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }


        /// <summary>
        /// 映像画像セット
        /// </summary>
        /// <param name="image"></param>
        public void SetImage(Bitmap image)
        {
            try
            {
                if (image != null)
                {
                    LblState.Visible = false;
                    if (_Running)
                    {
                        var old = base.Image;
                        // The frame is copied, so the caller keeps ownership of the bitmap it
                        // passed. The new copy is assigned before the old one is disposed, so the
                        // box never holds a disposed image.
                        base.Image = new Bitmap(image);
                        old?.Dispose();
                    }
                }
                else
                {
                    // 複製した画像は手放すときに破棄する
                    var old = base.Image;
                    base.Image = null;
                    old?.Dispose();
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 映像なし表示/非表示
        /// </summary>
        public void ShowNoImage(bool value)
        {
            try
            {
                if (value)
                {
                    // Showing clears the frame and turns the label into grey "映像なし". Hiding only
                    // hides the label and leaves any image in place.
                    SetImage(null);
                    LblState.Text = "映像なし";
                    LblState.ForeColor = Color.Gray;
                }
                LblState.Visible = value;
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 接続中表示/非表示
        /// </summary>
        public void ShowConnecting(bool value)
        {
            try
            {
                // The text is not reset here. The first tick after 300 ms writes "接続中", and
                // stopping leaves the last dotted text in the label.
                if (value)
                    TmShowConnecting.Start();
                else
                    TmShowConnecting.Stop();

                // Label changes are marshalled to the UI thread when this is called from another
                // thread. The connecting state uses white text, unlike the grey "映像なし".
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action(() => { 
                        if(value)
                            LblState.ForeColor = Color.White;
                        LblState.Visible = value;
                    }));
                }
                else
                {
                    if(value)
                        LblState.ForeColor = Color.White;
                    LblState.Visible = value;
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>接続中のドット数</summary>
        private int ShowConnectingDotCount;
        /// <summary>接続中表示更新用タイマー</summary>
        private readonly System.Windows.Forms.Timer TmShowConnecting;
        private void OnTimerTick(object sender, System.EventArgs e)
        {
            // The count cycles 1,2,3,4,1 and so on, giving zero to three dots: "接続中", "接続中.",
            // "接続中..", "接続中...".
            ShowConnectingDotCount = (ShowConnectingDotCount % 4) + 1;
            LblState.Text = "接続中" + new string('.', ShowConnectingDotCount - 1);
        }

        /// <summary>
        /// 映像なし状態に戻す
        /// </summary>
        public void Clear()
        {
            CamName = "";
            // Needed because assigning CamName just above makes the caption visible again.
            LblCamName.Visible = false;
            LblState.Visible = false;
            SetImage(null);
        }
    }

    /// <summary>
    /// 分割表示前提にカスタマイズしたPictureBox
    /// </summary>
    public class ExPictureBoxSplit : ExPictureBoxCam
    {
        public ExPictureBoxSplit(int idx, EventHandler evt) : base(idx,evt)
        {
            // Fill plus a 1 px margin makes each box take up its cell with a thin gap. Zoom keeps
            // the frame's aspect ratio, which matches the letterbox arithmetic in
            // CommonFunc.ConvertImageToDisplayRectangle.
            this.Dock = DockStyle.Fill;
            this.Margin = new Padding(1);
            this.SizeMode = PictureBoxSizeMode.Zoom;
        }
    }

}
