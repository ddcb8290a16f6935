/*
 * Shared helpers for the ladder editor's text entry. GetTargetString extracts, from a TextBox, the
 * word at the caret that input completion should look up, and sets dlgHide when the completion
 * popup should not show. ConvInstructionPulseAdd and ConvInstructionPulseDel add or strip the
 * pulse suffix "P" on instruction names; the second one checks a set of instruction definitions.
 * ConvCommandName passes names straight to the ladder translator. The class also holds
 * device-prefix constants, a section title read from the string resources during type
 * initialization, two section sizes and a key string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common
{

    /// <summary>
    /// 画面エディタ 共通定数クラス
    /// </summary>
    internal partial class EditorCommon
    {
        // 区切文字
        private const Char m_sepChar = ' ';
        // '.'文字
        private const Char m_pointChar = '.';
        // パルス(P)
        private const string m_pulse = "P";
        // '.'文字
        private const string m_period = ".";
        // '_'文字
        private const string m_underScore = "_";
        // 特殊リレー(SM)
        public const string specialRelay = "SM";
        // 特殊レジスタ(SD)
        public const string specialRegister = "SD";

        /// <summary>
        /// 命令名称に対して、変換処理を行い返す。
        /// </summary>
        /// <param name="commandName">ユーザー入力命令名。</param>
        /// <returns>変換命令名。</returns>
        internal static string ConvCommandName(string commandName)
        {
            return UserStringToCircuitElementTranslator.ConvCommandName(commandName);
        }

        /// <summary>
        /// StartSelectionIndex位置から後ろに移動して''又は' 'が見つかるまで返す。<br/>
        /// さらし入力支援補完を加味します。
        /// </summary>
        /// <param name="Editor">更新対象のTextBoxCtrl</param>
        /// <param name="OnChangeTextByIntellisense">入力支援補完で値の入力をするかどうか</param>
        /// <param name="dlgHide">さらし入力支援を非表示にするかどうか</param>
        /// <returns>取得した文字列</returns>
        internal static string GetTargetString(System.Windows.Forms.TextBox Editor, bool OnChangeTextByIntellisense, ref bool dlgHide, IntellisenseAnalyzer analyzer = null)
        {
            string targetString = string.Empty;
            // When the text was just changed by completion, no lookup is done: an empty string is
            // returned and dlgHide is left untouched.
            if (false == OnChangeTextByIntellisense)
            {
                // ターゲット文字列の取得
                if (false == string.IsNullOrEmpty(Editor.Text) && Editor.SelectionStart == Editor.TextLength &&
                    Editor.Text.Substring((Editor.SelectionStart - 1), 1).Equals("]"))
                {
                    // テキストNGの時 全選択状態なら入力支援ダイアログを表示。それ以外は非表示
                    if ((Editor.SelectionStart != 0) || (Editor.SelectionLength != Editor.TextLength))
                    {
                        // Reached whenever the caret sits at the end of non-empty text just after
                        // "]". The popup is hidden and nothing is looked up.
                        dlgHide = true;
                        return targetString;
                    }
                }

                // Only the text before the caret counts. Full-width spaces and tabs become plain
                // spaces so that one split finds the word boundaries.
                string prefix = Editor.Text.Substring(0, Editor.SelectionStart);
                prefix = prefix.Replace("　", " ");
                prefix = prefix.Replace("\t", " ");

                if (false == string.IsNullOrEmpty(prefix))
                {
                    prefix = prefix.TrimStart(new Char[] { ' ' });
                    var words = prefix.Split(new Char[] { ' ' } );
                    // The last space-separated word is the candidate. For example, "MOV  K1 D1"
                    // gives "D1", and a prefix ending in a space gives "" because the split leaves
                    // an empty last entry.
                    targetString = words[words.Length - 1];
                }
                // A ";" anywhere before the caret hides the popup. Like the quote checks below, it
                // only sets dlgHide, and the target is still computed and returned.
                var slash = prefix.LastIndexOfAny(new Char[] { ';' });
                if(-1 != slash)
                {
                    dlgHide = true;
                }
                // The number of removed quote characters tells whether the caret is inside a
                // string literal. An odd count, as in one quote followed by "ab", hides the popup.
                var removeDouble = prefix.Replace("\"", "");
                var DoubleCount = prefix.Length - removeDouble.Length;
                if(DoubleCount % 2 != 0)
                {
                    dlgHide = true;
                }
                // A quote directly before the caret also hides the popup, even when the quote
                // count is even.
                if ((0 < Editor.SelectionStart) && ('"' == Editor.Text[Editor.SelectionStart - 1]))
                {
                    dlgHide = true;
                }
                // Bracketed index parts are removed from the right. A closed pair is cut out, so
                // "A[2].b" becomes "A.b". An unclosed "[" keeps only what follows it, so "A[i[0]"
                // becomes "A[i" and then "i".
                var indexStart = targetString.LastIndexOf("[");
                while(-1 != indexStart){
                    var indexEnd = targetString.IndexOf("]", indexStart);
                    if (-1 != indexEnd)
                    {
                        targetString = targetString.Remove(indexStart , (indexEnd - indexStart) + 1);
                    }
                    else
                    {
                        // An unclosed "[" at the very end leaves nothing to look up.
                        if ((indexStart + 1) >= targetString.Length)
                        {
                            targetString = "";
                        }
                        else
                        {
                            targetString = targetString.Substring(indexStart + 1);
                        }
                    }
                    indexStart = targetString.LastIndexOf("[");
                    
                }
                // After stray "]" are dropped, only the text after the last comma remains. For
                // example, "K1,D10" gives "D10", and a trailing comma gives "".
                targetString = targetString.Replace("]" , "");
                var indexComma = targetString.LastIndexOf(",");
                if (-1 != indexComma)
                {
                    if ((indexComma + 1) >= targetString.Length)
                    {
                        targetString = "";
                    }
                    else
                    {
                        targetString = targetString.Substring(indexComma + 1);
                    }
                }
                if (null != analyzer && false == string.IsNullOrEmpty(targetString))
                {
                    // A target ending in "." asks for members. The dotted path is looked up
                    // segment by segment through the analyzer. When a segment resolves to an array
                    // with a nonzero first dimension, "[0]." is appended to the path before the
                    // next segment is added.
                    if (targetString.EndsWith("."))
                    {
                        string lastLabel = string.Empty;
                        var labels = targetString.Trim(new Char[] { '.' }).Split(new Char[] { '.' });
                        LabelInfo labelInfo = null;
                        foreach (var label in labels)
                        {
                            if (string.Empty == lastLabel)
                            {
                                lastLabel = label;
                            }
                            else
                            {
                                lastLabel += ("." + label);
                            }
                            labelInfo = analyzer.GetLabelInfo(lastLabel);
                            if ((null != labelInfo) && (0 < labelInfo.LabelType.Dimensions.Count()) && (0 < labelInfo.LabelType.Dimensions[0].Size))
                            {
                                lastLabel += "[0].";
                            }
                        }
                        // If the complete path, without trailing dots, names a system structure
                        // type, the popup is hidden and no target is returned.
                        labelInfo = analyzer.GetLabelInfo(lastLabel.TrimEnd(new Char[] { '.' }));
                        if ((null != labelInfo) && (labelInfo.LabelType is SystemStructTypeInfo))
                        {
                            dlgHide = true;
                            return string.Empty;
                        }
                    }
                }
                // When the caret is inside a word, the rest of that word up to a space, ".", "[",
                // "]" or "," is appended. For example, "D1" before the caret and "00 K2" after it
                // give "D100". A suffix starting with a space adds nothing.
                if (Editor.SelectionStart < Editor.TextLength)
                {
                    string suffix = Editor.Text.Substring(Editor.SelectionStart);
                    suffix = suffix.Replace("　", " ");
                    suffix = suffix.Replace("\t", " ");
                    if (' ' != suffix[0])
                    {
                        suffix = suffix.Split(new Char[] { ' ' } )[0];
                        suffix = suffix.Split(new Char[] { '.' } )[0];
                        // [],を区切りとした部分をターゲットとする。同一行上に複数さらし表示要求がある場合、もっとも近いところ
                        var index = suffix.IndexOfAny(new Char[] { '[', ']', ',' });
                        if (-1 != index)
                        {
                            suffix = suffix.Substring(0, index);
                        }
                        targetString += suffix;
                    }
                }
            }
            return targetString;
        }
        /// <summary>
        /// 命令名称にパルス変換を行う。
        /// </summary>
        /// <param name="pulse">パルス命令の場合はTrue、非パルス命令はFalse。</param>
        /// <param name="instructName">変換対象の命令名称。<br/>
        /// 「instructName」が変更された場合は、変換済みの命令名称。<br/>
        /// 「instructName」が変更されなかった場合は、入力された命令名称。
        /// </param>
        internal static void ConvInstructionPulseAdd(bool pulse, ref string instructName)
        {
            // Nothing happens when pulse is false or the name is null or empty.
            if (!pulse || string.IsNullOrEmpty(instructName))
            {
                return;
            }
            // "P" goes before the first "." or "_" when that character is not the first one;
            // otherwise it is appended. For example, "MOV" becomes "MOVP" and "ABC.U" becomes
            // "ABCP.U".
            if (0 < instructName.IndexOf(m_period))
            {
                instructName = instructName.Insert(instructName.IndexOf(m_period), m_pulse);
            }
            else if (0 < instructName.IndexOf(m_underScore))
            {
                instructName = instructName.Insert(instructName.IndexOf(m_underScore), m_pulse);
            }
            else
            {
                instructName = instructName + m_pulse;
            }
        }

        /// <summary>
        /// 命令名称にパルス変換を行う。<br/>
        /// パルス命令が見つからない場合は、パルス命令にしない。<br/>
        /// </summary>
        /// <param name="instructName">変換対象の命令名称。<br/>
        /// 「instructName」が変更された場合は、変換済みの命令名称。<br/>
        /// 「instructName」が変更されなかった場合は、なにもしない。
        /// </param>
        /// <returns>「instructName」が変更された場合にはTrue、変更されなかった場合はFalse。</returns>
        internal static bool ConvInstructionPulseDel(ref string instructName, HashSet<InstructionDataList> instrutionList)
        {
            bool ret = false;
            if (string.IsNullOrEmpty(instructName))
            {
                return ret;
            }

            // The name comes back uppercased through the ref parameter even when no pulse is
            // removed.
            instructName = instructName.ToUpper(GXW3CultureInfo.CurrentCulture);

            // The cases are tried in order: "P.", then "P_", then a trailing "P". A name
            // containing "P." after its first character never reaches the later cases. In the "P_"
            // case every "P_" is replaced by "_", so "ABCP_U" becomes "ABC_U".
            if (0 < instructName.IndexOf(m_pulse + m_period))
            {
                // 「.」の前にパルスがついてる場合、パルスを削除します。
                if (instructName.Substring(1, 2).Equals(m_pulse + m_period))
                {
                    // Only a "P." that starts at the second character is removed, and Replace then
                    // drops every "P.". For example, "XP.U" becomes "X.U", while "ABCP.U" is left
                    // unchanged and false is returned.
                    instructName = instructName.Replace(m_pulse + m_period, m_period);
                    ret = true;
                }
            }
            else if (0 < instructName.IndexOf(m_pulse + m_underScore))
            {
                // 「_」の前にパルスがついてる場合、パルスを削除します。
                instructName = instructName.Replace(m_pulse + m_underScore, m_underScore);
                ret = true;
            }
            else if (instructName.EndsWith(m_pulse))
            {
                // 命令名称の後ろにPだけがついてる場合、パルスを削除します。
                string instName = instructName;
                // The whole uppercased name, including its "P", is matched against the instruction
                // definitions. If there is a match, the "P" is kept unless at least one matching
                // entry is marked Pulse. If nothing matches, the "P" is removed. For example,
                // "MOVP" defined as a pulse instruction becomes "MOV".
                var instLists = from instList in instrutionList.Cast<InstructionDataList>() where instList.InstructionName == instName select instList;
                if (0 < instLists.Count())
                {
                    // 命令名称+「P」がパルス命令の場合はパルスを削除します。
                    foreach (InstructionDataList item in instLists)
                    {
                        if (item.Pulse)
                        {
                            instructName = instructName.Remove(instructName.Length - 1);
                            ret = true;
                            break;
                        }
                    }
                }
                else
                {
                    // 命令名称+「P」が命令にない命令の場合はパルスを削除します。
                    instructName = instructName.Remove(instructName.Length - 1);
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Read from the string resources once, when the class is initialized.
        /// </summary>
        internal static readonly String Section_Statement_Title = 
              Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID._2001012);
        internal static readonly Int32 Size_Section_Program = 100;
        internal static readonly Int32 Size_Section_Project = 800;

        /// <summary>
        /// **拡張エラー情報
        /// </summary>
        internal static readonly string Exception_Additional_Info = "Exception_Additional_Info";
    }
}
