/*
 * Shows a fixed warning that the connection was lost, with only a close button. Whenever the form
 * closes, by the button, Esc or the owner's code, it calls the owner's OnFormClosedAction
 * callback.
 */
using System;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// AI BOX接続断の通知フォーム（復旧するとFormMainが閉じる）
    /// </summary>
    public partial class FormConnectionAlart : Form
    {
        /// <summary>フォームが閉じたときに呼ぶ処理</summary>
        public Action OnFormClosedAction { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormConnectionAlart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// フォーム Closed
        /// </summary>
        private void FormConnectionAlart_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Having no callback set is allowed; nothing runs then.
            OnFormClosedAction?.Invoke();
        }
    }
}
