/*
 * Keeps the alert rules, stores them as indented JSON in a file in the working directory, and
 * checks each incoming count against them. ShowAlart latches a fired rule by adding a copy to a
 * done list. While any copy exists for an area, new alerts for that area are held back, and each
 * call only tests whether the condition has cleared. A shared counter allows one alert dialog at a
 * time, shown on the UI thread through BeginInvoke. Save replaces the rule list and empties the
 * done list, which re-arms every rule.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// アラート管理クラス
    /// </summary>
    public static class AlartManager
    {
        /// <summary>アラートセット</summary>
        public class AlartSet
        {
            /// <summary>エリア番号</summary>
            public uint AreaNum;
            /// <summary>アラート名</summary>
            public string Name = "";
            /// <summary>占有率</summary>
            public bool Occupancy;          //false:count, true:占有率
            /// <summary>比較方法</summary>
            public bool Greater = true;     //false:less, true:greater
            /// <summary>閾値</summary>
            public int Threshold;
            /// <summary>発動時間(秒)</summary>
            public int Time = 10;
            /// <summary>サウンド再生</summary>
            public bool Sound;              //false:OFF true:ON
            /// <summary>繰り返し再生</summary>
            public bool SoundRepeat;            //false:OFF true:ON
            /// <summary>サウンドファイル</summary>
            public string SoundFile = "";
            /// <summary>ポップアップメッセージ</summary>
            public string Msg = "";

            /// <summary>サウンドID</summary>
            public int SoundNum;

            /// <summary>クローン作成</summary>
            /// <returns>アラートセット</returns>
            public AlartSet Clone() => (AlartSet)MemberwiseClone();
        }

        /// <summary>保存ファイル名</summary>
        private const string AlartFile = "alarts.dat";
        /// <summary>現在の設定リスト</summary>
        public static List<AlartSet> Sets = new List<AlartSet>();
        /// <summary>アラートセット数制限</summary>
        public static int AlartMax = 30;
        /// <summary>発動済みリスト</summary>
        private static List<AlartSet> Dones = new List<AlartSet>();
        /// <summary>アラートダイアログ表示中</summary>
        private static int AlartFormShown = 0;

        /// <summary>読み込み</summary>
        /// <returns>成功したかどうか</returns>
        public static bool Load()
        {
            // Any read or parse exception shows an error box and returns false, leaving Sets as it
            // was.
            try
            {
                //読み込みファイルが存在しない
                if (!File.Exists(AlartFile))
                {
                    // No file yet means no rules, and this counts as success.
                    Sets = new List<AlartSet>();
                    return true;
                }
                //ファイルからjsonデータを全文読み込み
                string jsonData = File.ReadAllText(AlartFile);
                //文字列が空の場合
                if (string.IsNullOrEmpty(jsonData))
                    return true;

                //jsonデータをオブジェクト化
                Sets = JsonConvert.DeserializeObject<List<AlartSet>>(jsonData);
                // Reached only for non-empty text; an empty file returned true above without
                // touching Sets, and loading never clears Dones.
                return true;
            }
            catch(Exception ex)
            {
                // Sets keeps its earlier contents after a failed read or parse.
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        /// <summary>保存</summary>
        /// <param name="sets">アラートリスト</param>
        /// <returns>成功したかどうか</returns>
        public static bool Save(List<AlartSet> sets)
        {
            // Sets and Dones change only after the file write succeeds, so a failed write leaves
            // the live rules untouched.
            try
            {
                //アラートリストをjson化
                string jsonData = JsonConvert.SerializeObject(sets, Formatting.Indented);
                //アラートファイルにjsonデータを書き込む
                File.WriteAllText(AlartFile, jsonData);

                //現在のアラートセットを更新
                Sets = sets;
                //発動済みリストをクリア
                Dones.Clear();
                // Sets now refers to the caller's list itself, not a copy, so later edits to that
                // list affect ShowAlart.
                return true;
            }
            catch(Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        /// <summary>アラート監視＆表示</summary>
        /// <param name="ctrl">制御オブジェクトのBeginInvoke実行用</param>
        /// <param name="area">エリア設定情報</param>
        /// <param name="count">カウント値</param>
        public static void ShowAlart(Control ctrl, Area area, int count)
        {
            //対象エリアがnullなら終了
            if (area == null)
                return;
            //発動済みリストを走査
            foreach (var done in Dones)
            {
                //エリア番号が異なる
                if (done.AreaNum != area.AreaNum)
                    continue;

                //割合を取得
                var val = done.Occupancy ? area.GetOccupancy(count) : count;
                //アラート条件が外れたのなら
                if (done.Greater ? val < done.Threshold : val >= done.Threshold)
                    //発動済みリストから削除
                    Dones.Remove(done);
                // Returns at the first done entry for this area, whether or not it was removed;
                // returning right after Remove also ends the foreach before the changed list is
                // enumerated again. Example: Greater with Threshold 50 fires at 50, stays latched
                // at 55, clears at 49, and can fire again on a later call at 50.
                return;
            }               //発動済みリスト走査完了
            //アラートダイアログ最大表示数制限内であるなら
            if (AlartFormShown < 1)
            {
                //セットリストから該当アラートを抽出
                foreach (var alart in Sets)
                {
                    //該当エリア番号確認
                    if (alart.AreaNum != area.AreaNum)
                        continue;

                    //アラート条件を判定
                    var val = alart.Occupancy ? area.GetOccupancy(count) : count;
                    //アラート未表示＆発動条件が成立したらアラート表示
                    if (alart.Greater ? val >= alart.Threshold : val < alart.Threshold)
                    {
                        //発動済みリストに追加
                        Dones.Add(alart.Clone());

                        //アラートダイアログ表示数カウントアップ（呼び出し前に数え、続く発動を止める）
                        AlartFormShown++;
                        //アラートダイアログ呼び出し
                        ctrl.BeginInvoke(new Action(() =>
                        {
                            // Runs on the control's UI thread; val and alart are captured from the
                            // firing call, so the message shows the value that triggered the
                            // alert.
                            try
                            {
                                // The timestamp comes from CommonFunc.GetAiboxTime, formatted as
                                // year/month/day with 24-hour time.
                                string msg = string.Format("[{0:yyyy/MM/dd HH:mm:ss}] ", CommonFunc.GetAiboxTime());
                                msg += "[" + area.MapName + "] [" + area.Name + "] [";
                                msg += alart.Occupancy ? "占有率" : "カウント値";
                                // Occupancy alerts add a percent sign, e.g. val 75 gives "：75%]",
                                // while count alerts give "：75]".
                                msg += string.Format("：{0}", val) + (alart.Occupancy ? "%" : "") + "]";

                                // The dialog receives the rule from Sets, not the clone kept in
                                // Dones.
                                using (FormAlart form = new FormAlart(alart, msg))
                                {
                                    form.StartPosition = FormStartPosition.CenterScreen;
                                    //最前面化
                                    form.TopMost = true;

                                    //表示
                                    form.ShowDialog();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while building or showing the dialog is only logged,
                                // and execution still reaches the decrement, so the one-dialog
                                // limit is released.
                                CommonFunc.ErrLogWrite(ex);
                            }

                            //アラートダイアログ表示数カウントダウン
                            AlartFormShown--;
                        }));                            //アラートダイアログ呼び出し完了
                        // Only the first matching rule fires per call; other matching rules wait
                        // for later calls.
                        break;
                    }
                }               //セットリスト走査完了
            }
        }
    }
}
