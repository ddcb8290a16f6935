/*
 * Holds static helpers for the settings screens. Three builders keep the entries of a
 * display-value table whose keys appear in a selection set, returned as a key-sorted list, a
 * dictionary or a list of ComboItem. Message-box wrappers take their caption from the
 * ApplicationDataHolder singleton. Column autosizing never narrows a column, and regex-based
 * checks validate input strings.
 */
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.ViewController.ViewData;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Runtime.CompilerServices;

namespace Camera.CameraConfigurationSetting.ViewController.Utility
{
    /// <summary>
    /// 画面表示用補助Utilityクラス
    /// </summary>
    internal static class ViewUtil
    {
        /// <summary>
        /// 表示データソースを構築
        /// 選択肢テーブルに表示値を付加
        /// </summary>
        /// <param name="valueDic">表示値テーブル</param>
        /// <param name="selectionTable">選択肢テーブル</param>
        /// <returns>表示名ソース</returns>
        public static SortedList<int, string> CreateDataMap(Dictionary<int, string> valueDic, HashSet<int> selectionTable)
        {
            // A SortedList keeps the result ordered by key, regardless of the HashSet's
            // enumeration order.
            var dataMap =
                new SortedList<int, string>();

            // Keys come from selectionTable, so choices absent from valueDic are dropped. For
            // example, valueDic {1:"A", 2:"B", 3:"C"} with selection {3, 1, 5} gives {1:"A",
            // 3:"C"}, and 5 is skipped. A HashSet holds no duplicates, so Add never meets an
            // existing key.
            foreach (var key in selectionTable)
            {
                if (valueDic.ContainsKey(key))
                {
                    // 存在する
                    var val = valueDic[key];
                    dataMap.Add(key, val);
                }
            }

            // An empty selection, or one with no keys in valueDic, gives an empty list rather than
            // null.
            return dataMap;
        }

        /// <summary>
        /// 解像度表示の設定を表示データソースに変更して
        /// 画面表示用の解像度値を作成する処理を追加
        /// </summary>
        /// <param name="valueDic">表示値テーブル</param>
        /// <param name="selectionTable">選択肢テーブル</param>
        /// <returns>表示名ソース</returns>
        public static Dictionary<int, string> CreateDataForResolution(Dictionary<int, string> valueDic, HashSet<int> selectionTable)
        {
            // Uses the same filtering as CreateDataMap, but a plain Dictionary gives no guaranteed
            // key order.
            var dataMap = new Dictionary<int, string>();

            foreach (var key in selectionTable)
            {
                if (valueDic.ContainsKey(key))
                {
                    var val = valueDic[key];
                    dataMap.Add(key, val);
                }
            }

            return dataMap;
        }

        /// <summary>
        /// コンボボックスのデータソースを構築
        /// 選択肢テーブルに表示値を付加
        /// </summary>
        /// <param name="valueDic">表示値テーブル</param>
        /// <param name="selectionTable">選択肢テーブル</param>
        /// <returns>コンボボックス用のリストオブジェクト</returns>
        public static IList<ComboItem> CreateDataSource(Dictionary<int, string> valueDic, HashSet<int> selectionTable)
        {
            // Items are appended in the HashSet's enumeration order, not sorted by key. Each
            // ComboItem pairs the key with its display text for binding through ValueMemberName
            // and DisplayMemberName.
            var comboList = new List<ComboItem>();
            foreach (var key in selectionTable)
            {
                // 存在するなら
                if (valueDic.ContainsKey(key))
                {
                    // 表示名を取得
                    string val = valueDic[key];

                    var item = new ComboItem(key, val);
                    comboList.Add(item);
                }
            }
            return comboList;
        }

        /// <summary>
        /// 共通エラーメッセージ
        /// </summary>
        /// <param name="owner">親ウインドウ</param>
        /// <param name="msg">表示メッセージ</param>
        public static void ShowErrorMessage(this IWin32Window owner, string msg)
        {
            // Extension method on the owner window. It shows the Asterisk icon and discards the OK
            // result.
            string caption = ApplicationDataHolder.GetInstance().Caption;
            _ = MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Yes/No選択メッセージ
        /// </summary>
        /// <param name="owner">親ウインドウ</param>
        /// <param name="msg">表示メッセージ</param>
        public static DialogResult ShowYesNoMessage(this IWin32Window owner, string msg)
        {
            string caption = ApplicationDataHolder.GetInstance().Caption;
            // Button2, the No button, is the default, so pressing Enter answers No.
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Yes/No/Cancel選択メッセージ
        /// </summary>
        /// <param name="owner">親ウインドウ</param>
        /// <param name="msg">表示メッセージ</param>
        public static DialogResult ShowYesNoCancelMessage(this IWin32Window owner, string msg)
        {
            string caption = ApplicationDataHolder.GetInstance().Caption;
            // Button3 makes Cancel the default choice.
            return MessageBox.Show(owner, msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3);
        }

        /// <summary>
        /// 複数行ヘッダ限定の自動列幅計算処理。
        /// ※固定列や行など考慮無しの暫定対策。
        /// </summary>
        /// <param name="targetGrid">操作するC1FlexGridオブジェクト</param>
        public static void AutoResizeColsForMultiLineHeader(this C1FlexGrid targetGrid)
        {
            for(int i = 0;i < targetGrid.Cols.Count; i++)
            {
                // The displayed width is captured first so the autosize result can be compared
                // with it.
                var columnWidthTemp = targetGrid.Cols[i].WidthDisplay;
                // Each column is measured from row Rows.Fixed to the last row, so fixed header
                // rows are not measured, with 1 as the extra-space argument. Widths only grow: a
                // column at 80 whose content needs 60 is set back to 80, while one needing 120
                // stays at 120.
                targetGrid.AutoSizeCols(
                    targetGrid.Rows.Fixed, 
                    i, 
                    targetGrid.Rows.Count - 1, 
                    i, 
                    1, 
                    AutoSizeFlags.None);
                // 再調整してみて、以前よりも小さくなっていたら列幅を戻す
                if (targetGrid.Cols[i].WidthDisplay < columnWidthTemp)
                {
                    targetGrid.Cols[i].Width = columnWidthTemp;
                }
            }
        }

        /// <summary>
        /// 単一行ヘッダ前提の自動列幅計算処理
        /// </summary>
        /// <param name="targetGrid">操作するC1FlexGridオブジェクト</param>
        /// <remarks>
        /// ツリー表示などの意図しない結果になるためヘッダは１行を前提とする
        /// また、固定列への対応はしない
        /// </remarks>
        public static void AutoResizeColsForSingleLineHeader(this C1FlexGrid targetGrid)
        {
            for (int i = 0; i < targetGrid.Cols.Count; i++)
            {
                int columnWidthTemp = targetGrid.Cols[i].WidthDisplay;
                // Unlike the multi-line variant, measurement starts at row 0, so the header text
                // also sets the width. The same never-narrower rule applies.
                targetGrid.AutoSizeCols(
                    0,
                    i,
                    targetGrid.Rows.Count - 1,
                    i,
                    1,
                    AutoSizeFlags.None);
                // 再調整してみて、以前よりも小さくなっていたら列幅を戻す
                if (targetGrid.Cols[i].WidthDisplay < columnWidthTemp)
                {
                    targetGrid.Cols[i].Width = columnWidthTemp;
                }
            }
        }

        /// <summary>
        /// 文字列が、アンダースコア、英数字、記号のいずれかで構成されているかどうかチェックする
        /// アンダースコア、英数字、記号以外の文字が含まれていた場合にfalseを返す
        /// 引数にはアンダースコア、英数字、記号以外の文字を受け取れないため、引数で不一致指定はできない
        /// </summary>
        /// <param name="targetChar">チェック対象の文字列</param>
        /// <param name="isSymbol">記号を利用する場合はtrue</param>
        /// <param name="targetLength">文字数チェック不要(任意の文字数)ならば0を入力する</param>
        /// <returns>アンダースコア、英数字、記号以外の文字が含まれていない、且つ全体の文字列がchar×Targetの文字の結合でない場合はtrue</returns>
        public static bool CheckLoginRelatedInput(string targetChar, bool isSymbol = true, int targetLength = 0)
        {
            // Any exception from building or matching the pattern yields false instead of
            // propagating.
            try
            {
                if(targetChar is null)
                {
                    return false;
                }

                string inputRegularWord;

                // With isSymbol, the class spans space and every printable ASCII character from
                // '!' to '~', letters and digits included. Without it, only ASCII letters and
                // digits qualify.
                if (isSymbol)
                {
                    inputRegularWord = CheckRegularSymbolicWord;
                }
                else
                {
                    inputRegularWord = CheckRegularWord;
                }

                // Length 0 anchors the class with +, so the whole string must be one or more
                // allowed characters and an empty string fails. Otherwise {n} demands exactly n:
                // for length 8, "abc12345" passes and "abc123" fails. The length is formatted with
                // the invariant culture so the quantifier is plain digits.
                if (targetLength == 0)
                {
                    if (!Regex.IsMatch(targetChar, @"^" + inputRegularWord + @"+$"))
                    {
                        return false;
                    }
                }
                else if (!Regex.IsMatch(targetChar, @"^" + inputRegularWord + @"{" + targetLength.ToString(CultureInfo.InvariantCulture) + @"}$"))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 文字列がUnicodeのBMP(基本多言語面)の範囲内の文字で構成されているかどうかチェックする
        /// Special-Use(UTF-16 サロゲート特別用途)とNoncharacters(UTF-16 ペア片)とC1制御文字(2バイト文字で表現されるときの制御文字)
        /// はNGのため、サロゲートペア部分は存在しない領域
        /// </summary>
        /// <param name="targetChar">チェック対象の文字列</param>
        /// <param name="targetLength">文字数チェック不要(任意の文字数)ならば0を入力する</param>
        /// <returns>BMPの範囲内でない、且つ全体の文字列がchar×Targetの文字の結合でない場合はtrue</returns>
        public static bool CheckBMPInput(string targetChar, int targetLength = 0)
        {
            if(targetChar is null)
            {
                // null入力
                return false;
            }
            // Any exception from matching yields false, the same result as a null input.
            try
            {
                if(targetLength == 0)
                {
                    return Regex.IsMatch(targetChar, CheckBaseWord + @"+$");
                }
                else
                {
                    return Regex.IsMatch(targetChar, CheckBaseWord);
                }
            }
            catch
            {
                return false;
            }
        }

        // 半角英数
        private static readonly string CheckRegularWord = @"[0-9a-zA-Z]";
        // 半角英数+一部の記号
        private static readonly string CheckRegularSymbolicWord = @"[0-9a-zA-Z!-$%&-~ ]";
        // Unicode BMPの範囲内(全角半角)
        // Special-Use（基本多言語面で文字以外に割り当てられた領域）から特別用途領域（Special-purpose （基本多言語面の多様な用途に使用するための）文字が割り当てられた領域）、
        // Permanently reserved for non-character encodings（恒久的に非文字コーディング用に予約された領域）、
        // Ignorable Control Character（無視できる制御文字）、Invalid Codepoints（無効なコードポイント）を除いた文字たち
        private static readonly string CheckBaseWord = @"[\u0000-\u001F\u0080-\u009F\u00A0-\u00BF\u2028-\u2029\uFFFE-\uFFFF]";
    }
}
