/*
 * Shows one alert window with a title, a time or detail line and a read-only message, then
 * optionally closes itself after a set time and plays a sound. Both public constructors funnel
 * into the private one: one takes its settings from an alert set plus a ready-made line, the other
 * formats a time as "[yyyy/MM/dd HH:mm:ss]". The settings sit in readonly fields until Shown
 * starts the close timer and playback, and FormClosed stops the timer and the sound.
 */
using System;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    public partial class FormAlart : Form
    {
        private readonly int CloseTime;                       // 表示時間(秒) 0:表示し続ける
        private readonly bool Sound;                          // サウンド再生
        private readonly bool SoundRepeat;                    // 繰り返し再生
        /// <summary>
        /// A value n from 1 to 4 picks the n-th embedded sound through index n - 1; any other
        /// nonzero value throws inside PlaySound and is only logged.
        /// </summary>
        private readonly int SoundNum;                        // サウンドID 0:ファイル 1～4:内蔵サウンド
        private readonly string SoundFile;                    // サウンドファイル
        /// <summary>
        /// Stays null when sound is off or creating the player failed, which is why FormClosed uses
        /// null-conditional calls.
        /// </summary>
        private SoundPlayer Player = null;                    // サウンド再生

        /// <summary>
        /// コンストラクタ（アラート発動時）
        /// </summary>
        /// <param name="alart">アラートセット</param>
        /// <param name="msg">発動時刻・マップ・エリア・値の行</param>
        public FormAlart(AlartManager.AlartSet alart, string msg)
            : this(alart.Name, msg, alart.Msg, alart.Time, alart.Sound, alart.SoundRepeat, alart.SoundNum, alart.SoundFile)
        {
        }

        /// <summary>
        /// コンストラクタ（通知テスト）
        /// </summary>
        public FormAlart(string name, DateTime time, string msg, int closeTime, bool sound, bool soundRepeat, int soundNum, string soundFile)
            : this(name, string.Format("[{0:yyyy/MM/dd HH:mm:ss}]", time), msg, closeTime, sound, soundRepeat, soundNum, soundFile)
        {
        }

        /// <summary>
        /// コンストラクタ（共通）
        /// </summary>
        private FormAlart(string name, string line, string msg, int closeTime, bool sound, bool soundRepeat, int soundNum, string soundFile)
        {
            // Must run first, because it creates the labels and text box that the next lines fill.
            InitializeComponent();

            LabelName.Text = name;
            LabelLine.Text = line;
            TextMsg.Text = msg;
            CloseTime = closeTime;
            Sound = sound;
            SoundRepeat = soundRepeat;
            SoundNum = soundNum;
            SoundFile = soundFile;
        }

        /// <summary>
        /// フォーム Shown
        /// </summary>
        private void FormAlart_Shown(object sender, EventArgs e)
        {
            // 表示時間経過で自動的に閉じる
            if (CloseTime > 0)
            {
                // Interval is in milliseconds, so CloseTime 5 gives 5000; the CloseTime > 0 guard
                // keeps Interval positive, and 0 leaves the window open until the user closes it.
                TimerClose.Interval = CloseTime * 1000;
                TimerClose.Start();
            }
            if (Sound)
                PlaySound();
        }

        /// <summary>
        /// サウンド再生（再生できない場合はログに残して表示を続ける）
        /// </summary>
        private void PlaySound()
        {
            try
            {
                // SoundNum 0 loads the configured file path; SoundNum 3, for example, takes array
                // index 2 (Sound3) and plays it from a MemoryStream.
                Player = SoundNum.Equals(0) ? new SoundPlayer(SoundFile) : new SoundPlayer(new MemoryStream(
                    new[] { Properties.Resources.Sound1, Properties.Resources.Sound2, Properties.Resources.Sound3, Properties.Resources.Sound4 }[SoundNum - 1]));
                // A looping sound keeps playing until FormClosed stops it; Play sounds once
                // without blocking the UI.
                if (SoundRepeat)
                    Player.PlayLooping();
                else
                    Player.Play();
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
        }

        /// <summary>
        /// 自動クローズタイマー
        /// </summary>
        private void TimerClose_Tick(object sender, EventArgs e)
        {
            // Stopped before Close so no second tick arrives while the window is closing.
            TimerClose.Stop();
            Close();
        }

        /// <summary>
        /// ［閉じる］ボタン押下時処理
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フォーム Closed（サウンド停止）
        /// </summary>
        private void FormAlart_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Also covers a user close before the timeout, so the timer cannot fire on a
                // closed form.
                TimerClose.Stop();
                Player?.Stop();
                Player?.Dispose();
            }
            catch (Exception ex)
            {
                // Logged rather than rethrown so that closing still completes.
                CommonFunc.ErrLogWrite(ex);
            }
        }
    }
}
