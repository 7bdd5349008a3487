/*
 * Holds the drawing style for areas in the static Sets object and stores it as indented JSON in
 * areaDesign.dat in the working directory. Load keeps the current values, normally the built-in
 * defaults, when the file is missing or empty. Save writes the given object and then installs a
 * copy of it as the live setting.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// エリア描画デザインクラス
    /// </summary>
    public static class AreaDesign
    {
        /// <summary>デザイン設定クラス</summary>
        public class Setting
        {
            /// <summary>現場名フォントサイズ</summary>
            public int NameSize { get; set; } = 12;
            /// <summary>カウント値フォントサイズ</summary>
            public int CountSize { get; set; } = 24;
            /// <summary>テキスト色</summary>
            public Color NameColor { get; set; } = Color.Black;
            /// <summary>塗りつぶしエリア使用</summary>
            public bool BackColorValid { get; set; } = true;
            /// <summary>塗りつぶしエリア色</summary>
            public Color BackColor { get; set; } = Color.Aqua;
            /// <summary>塗りつぶしエリア透明度</summary>
            public int BackColorAlpha { get; set; } = 64;
            /// <summary>枠線太さ</summary>
            public int RectWidth { get; set; } = 3;
            /// <summary>枠線色</summary>
            public Color RectColor { get; set; } = Color.LimeGreen;
            /// <summary>枠線選択エリア太さ</summary>
            public int RectSelectWidth { get; set; } = 9;
            /// <summary>枠線選択エリア色</summary>
            public Color RectSelectColor { get; set; } = Color.Red;

            /// <summary>クローン作成</summary>
            /// <returns>デザイン設定</returns>
            public Setting Clone() => new Setting()
            {
                NameSize = NameSize,
                CountSize = CountSize,
                NameColor = NameColor,
                BackColorValid = BackColorValid,
                BackColor = BackColor,
                BackColorAlpha = BackColorAlpha,
                RectWidth = RectWidth,
                RectColor = RectColor,
                RectSelectWidth = RectSelectWidth,
                RectSelectColor = RectSelectColor,
            };
        }

        /// <summary>保存ファイル名</summary>
        const string SettingFile = "areaDesign.dat";
        /// <summary>現在の設定</summary>
        public static Setting Sets = new Setting();

        /// <summary>読み込み</summary>
        /// <returns>成功したかどうか</returns>
        public static bool Load()
        {
            // A missing file counts as success and leaves Sets as it was, normally the defaults
            // from the Setting initializers.
            try
            {
                //設定ファイルが存在すれば
                if (File.Exists(SettingFile))
                {
                    //ファイルからjsonデータを全文読み込み
                    string jsonData = File.ReadAllText(SettingFile);
                    //文字列が空の場合
                    if (string.IsNullOrEmpty(jsonData))
                        return true;

                    //jsonデータをオブジェクト化
                    Sets = JsonConvert.DeserializeObject<Setting>(jsonData);
                }
                // Properties absent from the JSON keep their initializer defaults, because
                // Json.NET sets only the properties it finds.
                return true;
            }
            catch (Exception ex)
            {
                // Read or parse errors show an error box, leave Sets unchanged and return false.
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }

        /// <summary>保存</summary>
        /// <param name="sets">デザイン設定</param>
        /// <returns>成功したかどうか</returns>
        public static bool Save(Setting sets)
        {
            // The live setting changes only after the file write succeeds.
            try
            {
                //設定をjson化
                string jsonData = JsonConvert.SerializeObject(sets, Formatting.Indented);
                //ファイルにjsonデータを書き込む
                File.WriteAllText(SettingFile, jsonData);

                //現在の設定を更新
                Sets = sets.Clone();
                // Sets holds a copy, so later edits to the object passed in do not change drawing
                // until it is saved again.
                return true;
            }
            catch(Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
            return false;
        }
    }
}
