/*
 * Moves tag FB editor data to and from the clipboard in two formats at once: plain text, and a
 * serializable wrapper stored under a private format name that marks the data as copied from this
 * application. Grid copies pass through GetGridAccessModelTextClipList and GetGridToClipBoardText,
 * so the plain text keeps only columns 1 to 8 while the private format keeps the whole selection
 * up to column 10. GetData chooses a format from the control type and from whether the private
 * format is present, then TrimControlData normalises line breaks and control characters.
 * GetGridRightColumn uses the same presence check to decide how far right a paste may reach.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// タグＦＢクリップボード操作コントロールクラス
    /// </summary>
    internal class TagFbClipboardControl
    {
        /// <summary>
        /// タグＦＢクリップボード独自フォーマット名
        /// </summary>
        private const string TagFbCustomFormat = "TagFbCustomFormat";

        /// <summary>
        /// プログラム式列
        /// </summary>
        private const int ColumnProgramExpression = 1;

        /// <summary>
        /// パラメータ値列
        /// </summary>
        private const int ColumnPrameterValue = 8;

        /// <summary>
        /// キー右側列
        /// </summary>
        private const int ColumnKeyRight = 10;

        /// <summary>
        /// 改行文字列
        /// </summary>
        private const string LineSeparator = "\r\n";

        /// <summary>
        /// タグＦＢクリップボード情報クラス
        /// </summary>
        [Serializable]
        private class TagFbCustomClipBoard
        {
            /// <summary>
            /// データ
            /// </summary>
            internal string Data { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="data"></param>
            internal TagFbCustomClipBoard(string data)
            {
                // Holds either the plain string or the full grid text, so a paste inside the
                // application can recover columns that the plain text format leaves out.
                Data = data;
            }
        }

        /// <summary>
        /// コントロール種別
        /// </summary>
        public enum ControlType
        {
            /// <summary>
            /// In GetData a TextBox always reads the plain text, while GridControl reads the
            /// private-format data when it exists.
            /// </summary>
            TextBox = 0,
            GridControl = 1
        }

        /// <summary>
        /// グリッド切取り操作フラグ
        /// </summary>
        internal static bool GridCutOperation { get; set; }

        /// <summary>
        /// 文字列ＴａｇＦｂクリップボードに格納
        /// </summary>
        /// <param name="data">格納データ</param>
        internal static void SetData(string data)
        {
            DataObject dt = new DataObject();
            dt.SetData(data);
            // Storing the same string in the private format makes IsOtherApplicationClipBoard
            // report false for this copy.
            dt.SetData(TagFbCustomFormat, new TagFbCustomClipBoard(data));
            ClipBoard.SetDataObject(dt);
        }

        /// <summary>
        /// ＳｅｔｔｉｎｇＧｒｉｄＡｃｃｅｓｓＭｏｄｅｌＬｉｓｔを格納(Textのみ)
        /// </summary>
        /// <param name="settingGridAccessModelList">デリゲートアクセスモデルリスト</param>
        internal static void SetData(SettingGridAccessModelList settingGridAccessModelList)
        {
            //表示・無効だけでなく、編集不可を考慮したペーストモデルにする
            SettingGridAccessModelList gridAccsessList = GetGridAccessModelTextClipList(settingGridAccessModelList);

            DataObject dt = new DataObject();
            // The plain text is built from the filtered list, so other applications and text boxes
            // receive only columns 1 to 8.
            dt.SetData(GetGridToClipBoardText(gridAccsessList));
            // The private format is built from the unfiltered list, so a grid paste inside this
            // application also gets columns past 8, up to column 10.
            dt.SetData(TagFbCustomFormat, new TagFbCustomClipBoard(GetGridToClipBoardText(settingGridAccessModelList)));
            ClipBoard.SetDataObject(dt);
        }

        /// <summary>
        /// クリップボードから、文字列もしくはＳｅｔｔｉｎｇＧｒｉｄＡｃｃｅｓｓＭｏｄｅｌＬｉｓｔを取得
        /// </summary>
        internal static string GetData(ControlType controlType)
        {
            TagFbCustomClipBoard tagFbCustomClip = GetTagFbCustomClipBoard();
            string data = null;

            // The private format is present only when the copy came from this application.
            if (tagFbCustomClip != null)
            {
                // ＴｅｘｔＢｏｘの場合
                data = ControlType.TextBox == controlType ? ClipBoard.GetText() : tagFbCustomClip.Data;
            }
            else
            { 
                // For a copy from another application only plain text exists, whatever the control
                // type.
                data = ClipBoard.GetText();
            }

            // The caller gets null for an empty clipboard and otherwise text without a trailing
            // CRLF.
            return TrimControlData(data);
        }

        /// <summary>
        /// クリップボードの全データを破棄
        /// </summary>
        public static void Clear()
        {
            // Once the private format is gone, IsOtherApplicationClipBoard returns true and
            // GetGridRightColumn limits pastes to column 8.
            ClipBoard.Clear();
        }

        /// <summary>
        /// ペーストで右側列を取得
        /// </summary>
        /// <param name="col">貼付け先選択列</param>
        /// <returns>右側列</returns>
        internal static int GetGridRightColumn(int col)
        {
            // P列を除く貼付け先選択列が1であり、かつ本アプリケーションからのコピーデータの場合
            if (ColumnProgramExpression == col && !IsOtherApplicationClipBoard())
            { 
                // Example: a paste at column 1 from an in-app copy may fill through column 10; a
                // paste from elsewhere, or one starting at any other column, stops at column 8.
                return ColumnKeyRight;
            }

            return ColumnPrameterValue;
        }

        /// <summary>
        /// クリップボードのデータが他アプリケーションからのコピーかどうかを判定
        /// </summary>
        /// <returns>他アプリケーションの場合はtrue、GXWworks3アプリケーションからのコピーの場合はfalse</returns>
        private static bool IsOtherApplicationClipBoard()
        {
            // The private format's presence is the only test used to identify the source.
            if (GetTagFbCustomClipBoard() == null)
            { 
                return true;
            }

            return false;
        }

        /// <summary>
        /// クリップボードからタグＦＢクリップボード情報の取得
        /// </summary>
        /// <returns>タグＦＢクリップボード情報(存在しない場合はnull)</returns>
        private static TagFbCustomClipBoard GetTagFbCustomClipBoard()
        { 
            // The as cast yields null when the format is missing or holds some other type.
            return ClipBoard.GetData(TagFbCustomFormat) as TagFbCustomClipBoard;
        }


        /// <summary>
        /// ペースト用デリゲートアクセスモデルリストを作成
        /// </summary>
        /// <param name="settingGridAccessModelList">デリゲートアクセスモデルリスト</param>
        /// <returns>ペースト用デリゲートアクセスモデルリスト</returns>
        private static SettingGridAccessModelList GetGridAccessModelTextClipList(SettingGridAccessModelList settingGridAccessModelList)
        {
            SettingGridAccessModelList gridAccessTextList = new SettingGridAccessModelList();
            foreach (SettingGridAccessModel gridAccessModel in settingGridAccessModelList)
            {
                // Keeps cells in columns 1 to 8 inclusive; column 0 and columns 9 and 10 are
                // dropped.
                if ((ColumnProgramExpression <= gridAccessModel.Col) && (ColumnPrameterValue >= gridAccessModel.Col))
                {
                    gridAccessTextList.Add(gridAccessModel);
                }
            }

            // The row bounds and left column are copied unchanged.
            gridAccessTextList.TopRow = settingGridAccessModelList.TopRow;
            gridAccessTextList.BottomRow = settingGridAccessModelList.BottomRow;
            gridAccessTextList.LeftCol = settingGridAccessModelList.LeftCol;
            // A selection ending at column 10 must now end at 8, because GetGridToClipBoardText
            // ends a row only when a cell's column equals RightCol; left at 10, no kept cell would
            // match and no row would get a line break.
            gridAccessTextList.RightCol = (ColumnKeyRight == settingGridAccessModelList.RightCol) ? ColumnPrameterValue : settingGridAccessModelList.RightCol;

            return gridAccessTextList;
        }

        /// <summary>
        /// デリゲートアクセスモデルリストをクリップボードの文字列に変換
        /// </summary>
        /// <param name="settingGridAccessModelList">デリゲートアクセスモデルリスト</param>
        /// <returns>クリップボードの文字列</returns>
        private static string GetGridToClipBoardText(SettingGridAccessModelList settingGridAccessModelList)
        {
            StringBuilder clipBoardText = new StringBuilder();

            //ステータス：表示・有効
            SettingGridAccessModelStatus status = new SettingGridAccessModelStatus();
            status.Visible = true;
            status.Valid = true;
            //編集可も追加しておく
            status.AllowEditing = true;
            SettingGridAccessModelStatusSelect statusSelect = new SettingGridAccessModelStatusSelect();
            // Only the visibility target is enabled; the Valid and AllowEditing values set on the
            // status above have their targets set to false.
            statusSelect.TargetVisible = true;
            statusSelect.TargetValid = false;
            statusSelect.TargetAllowEditing = false;

            statusSelect.Status = status;

            //選択データの抽出
            foreach (SettingGridAccessModel gridAccessModel in settingGridAccessModelList.SelectData(statusSelect))
            {
                clipBoardText.Append(gridAccessModel.Value);

                // 右が選択と同じでない場合
                if (settingGridAccessModelList.RightCol != gridAccessModel.Col)
                {
                    clipBoardText.Append("\t");
                }
                else
                {
                    clipBoardText.Append("\r\n");
                }
            }

            return clipBoardText.ToString();
        }

        /// <summary>
        /// コントロール内のデータをトリム処理
        /// </summary>
        /// <param name="trimData">トリム対象データ</param>
        /// <returns>トリム後のデータ</returns>
        private static string TrimControlData(string trimData)
        {
            // 文字列がnullの場合はnull値で返却
            if (string.IsNullOrEmpty(trimData))
            {
                // Empty input also returns null, not an empty string.
                return null;
            }

            string selecPasteData = string.Empty;
            List<string> splitData = new List<string>(trimData.Split(new string[] { LineSeparator }, StringSplitOptions.None));

            int lastIndex = splitData.Count - 1;

            // Drops the empty piece left by a trailing CRLF, so "a\r\nb\r\n" splits into a, b and
            // an empty piece and becomes a, b; when there is only one piece it is always kept.
            if (string.IsNullOrEmpty(splitData[lastIndex].ToString()) && 0 < lastIndex)
            {
                splitData.RemoveAt(lastIndex);
            }

            foreach (string readLine in splitData)
            {
                string writeLine = string.Empty;
                foreach (char singleCharacter in readLine)
                {
                    // Strips control characters such as a lone CR or LF inside a line, but keeps
                    // tab because it separates cells.
                    if (!(Char.IsControl(singleCharacter)) || ('\t' == singleCharacter))
                    {
                        writeLine += singleCharacter.ToString();
                    }
                }

                selecPasteData += writeLine + LineSeparator;
            }

            // Removes the CRLF appended after the last line, so "a\r\nb\r\n" returns "a\r\nb", and
            // an input of just CRLF returns an empty string.
            selecPasteData = selecPasteData.Remove(selecPasteData.LastIndexOf(LineSeparator));
            return selecPasteData;
        }

    }
}
