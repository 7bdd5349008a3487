/*
 * Holds the application settings in the static Xd object and keeps them in AplSet.xml beside the
 * executable, read and written with XmlSerializer. Initialize loads the file. When the file is
 * missing or unreadable, it replaces Xd with defaults, writes them back and tells the user. A lock
 * keeps saves from overlapping. CheckMac compares a string with the stored AIBox MAC after
 * stripping separators and parsing both as hexadecimal numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// アプリケーション設定クラス
    /// </summary>
    public static class AplSet
    {
        /// <summary>イベントログ最大件数の下限</summary>
        public const int EventLogMaxLimitLow = 1000;
        /// <summary>イベントログ最大件数の上限</summary>
        public const int EventLogMaxLimitUp = 99999999;

        /// <summary>アプリケーション名</summary>
        public static readonly string AplName = Application.ProductName;
        /// <summary>XML設定ファイル名</summary>
        static readonly string XmlFile = Application.StartupPath + "\\AplSet.xml";
        /// <summary>XML各種設定値</summary>
        public static XMLData Xd = new XMLData();    //コンフィグファイル保存データ

        /// <summary>従来のjsonではなく4chのデータで運用する＝true</summary>
        public static bool Mode4ch = false;

        /// <summary>アラートセット数制限</summary>
        public static int AlartMax = 30;
        /// <summary>ゲート数制限</summary>
        public static int GateMax = 10;

        /// <summary>XMLファイルの排他制御用オブジェクト</summary>
        private static readonly object SaveSyncObject = new object();

        /// <summary>XMLファイルの初期化処理</summary>
        public static void Initialize()
        {
            // A missing file and a corrupt file take the same branch, so a first start also shows
            // the initialization message.
            try
            {
                //XMLファイル読み込み
                if (!LoadSetting())
                {
                    //XMLファイルの読み込みに失敗した場合の初期化処理
                    Xd = new XMLData();
                    // Writing the defaults at once leaves a readable file for the next start.
                    SaveSetting();
                    MessageBox.Show("設定は初期化されました。", AplName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                CommonFunc.ShowErrMsgBox(ex, "");
            }
        }

        /// <summary>XMLファイルの内容を読み込む</summary>
        public static bool LoadSetting()
        {
            //XMLファイル存在確認
            if (File.Exists(XmlFile))
            {
                //コンフィグファイル読み込み
                XMLData setData = LoadSettingData();
                // LoadSettingData returns null after showing its own error box, so Xd keeps its
                // current value when parsing fails.
                if (setData != null)
                {
                    //読み込みに成功した場合
                    Xd = setData;
                    return true;
                }
            }
            // False covers both a missing file and a parse failure.
            return false;
        }

        /// <summary>XML設定ファイルの読み取り</summary>
        public static XMLData LoadSettingData() => LoadSettingData(XmlFile);

        /// <summary>XML設定ファイルの読み取り</summary>
        /// <param name="file">XMLファイルのファイルパス</param>
        public static XMLData LoadSettingData(string file)
        {
            XMLData setData = null;
            try
            {
                // With XmlResolver set to null, no external DTD or entity is fetched while the
                // file loads.
                var xmlData = new XmlDocument() { PreserveWhitespace = true, XmlResolver = null };
                xmlData.Load(file);
                // The serializer reads from the loaded DOM through an XmlNodeReader rather than
                // from the file directly.
                using (var xnr = new XmlNodeReader(xmlData.DocumentElement))
                {
                    var xs = new XmlSerializer(typeof(XMLData));
                    // Elements missing from the file keep the values set by the XMLData field
                    // initializers, so a file lacking a setting yields that setting's default.
                    setData = (XMLData)xs.Deserialize(xnr);
                }
                return setData;
            }
            catch (Exception ex)
            {
                // The message is shown here and null is returned, so callers only need to check
                // for null.
                MessageBox.Show("設定ファイルの読み込みに失敗しました。\r\n" + ex.Message, AplName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>XMLファイルの保存処理</summary>
        public static bool SaveSetting()
        {
            // The lock only orders saves against each other; loading does not take it.
            lock (SaveSyncObject)
            {
                try
                {
                    //コンフィグファイル書き込み
                    using (var fs = new FileStream(XmlFile, FileMode.Create))
                    {
                        // The stream was opened with FileMode.Create, which truncates any existing
                        // file before the new XML is written.
                        var xs = new XmlSerializer(typeof(XMLData));
                        xs.Serialize(fs, Xd);
                        fs.Close();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the user is told and false is returned; Xd itself is unchanged.
                    MessageBox.Show("設定保存に失敗しました。\r\n" + ex.Message, AplName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            return false;
        }

        /// <summary>XML設定を更新して保存</summary>
        public static bool SaveSetting(XMLData xd)
        {
            // Xd is replaced before writing, so the new settings stay in memory even when the save
            // returns false.
            Xd = xd;
            return SaveSetting();
        }

        /// <summary>設定ファイルをエクスポート</summary>
        public static void ExportSetting(string file) => File.Copy(XmlFile, file, true);

        /// <summary>指定した文字列がAIBoxのmac情報と一致するか判定する</summary>
        public static bool CheckMac(string mac)
        {
            // Both strings must parse and the numbers must match; comparing numbers makes case and
            // separator style irrelevant, so "aa:bb" equals "AA-BB".
            return MacToNum(mac, out ulong inputMac) &&
                   MacToNum(Xd.AIBox.Mac, out ulong aiboxMac) &&
                   inputMac == aiboxMac;
        }
        /// <summary>入力された文字列をMACアドレスに変換して返す</summary>
        /// <param name="mac">入力する文字列</param>
        /// <param name="num">変換後のMACアドレスを返す変数</param>
        /// <returns>変換成功か否か</returns>
        private static bool MacToNum(string mac, out ulong num)
        {
            // num is 0 whenever false is returned.
            num = 0;
            // A null mac makes Replace throw, which is logged and reported as false; more than 16
            // hex digits overflow ulong and also give false.
            try
            {
                //-や:を除き、数値変換する
                return ulong.TryParse(mac.Replace(":", "").Replace("-", ""), NumberStyles.HexNumber, NumberFormatInfo.CurrentInfo, out num);
            }
            catch (Exception ex)
            {
                CommonFunc.ErrLogWrite(ex);
            }
            return false;
        }

        /// <summary>XMLデータクラス(XmlSerialize)</summary>
        public class XMLData
        {
            /// <summary>フォーム最大化</summary>
            public bool FormMaximized;
            /// <summary>自動ログインユーザID</summary>
            public string AutoLoginUid = "";
            /// <summary>メイン画面のイベントリスト列幅</summary>
            public List<int> EventListViewColumnWidths = new List<int>();

            /// <summary>AIBox接続情報</summary>
            public AIBoxSet AIBox = new AIBoxSet();                 //AIBox接続情報
            /// <summary>カウントログ保存制限日数</summary>
            public int CountLogKeepDays = 365;
            /// <summary>メイン画面の滞在数タイトル</summary>
            public string LabelStayTitleText = "現在の滞在数";
        }
        /// <summary>AIBox接続情報クラス(XmlSerialize)</summary>
        public class AIBoxSet
        {
            /// <summary>IPアドレス</summary>
            public string IP = "";
            /// <summary>ポート番号</summary>
            public int Port = 8443;
            /// <summary>HTTPS通信</summary>
            public bool Https = true;
            /// <summary>AIBoxアクセスID</summary>
            public string User = "";
            /// <summary>AIBoxアクセスパスワード</summary>
            public string Pass = "";
            /// <summary>RTSPポート番号</summary>
            public int RtspPort = 5554;
            /// <summary>MACアドレス</summary>
            public string Mac = "";
        }
    }
}
