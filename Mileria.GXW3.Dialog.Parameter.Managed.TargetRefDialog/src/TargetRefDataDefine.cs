/*
 * Constants shared by the target reference dialog: grid column and row indexes, an input length
 * and cell colours, the tags that open a stored target reference, and the data type names with a
 * helper that builds the type combo list.
 */
using System.Collections.Generic;

using System.Drawing;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    public static class ColType
    {
        /// <summary>
        /// Max is the column count; static readonly initializers run in textual order, so each
        /// field may only build on those above it.
        /// </summary>
        public static readonly int Item = 0;
        public static readonly int Setting = Item + 1;
        public static readonly int Max = Setting + 1 ;
    }

    public static class RowType
    {
        public static readonly int Title = 0;
        public static readonly int SourceKind = Title + 1;
        /// <summary>
        /// Each row is offset from Title, giving 1, 2 and 3, with a row count of 4 in Max.
        /// </summary>
        public static readonly int SourceType = Title + 2; 
        public static readonly int Source = Title + 3;
        public static readonly int Max = Source + 1;
    }

    /// <summary>
    /// InputLengthMap maps a row index to an input length and has an entry only for the Source row.
    /// </summary>
    public static class GridDefine
    {
        //  定数配列セル長定義

        public static readonly Dictionary<int, short> InputLengthMap = new Dictionary<int, short>()
        {
            { RowType.Source, (short)2000 }
        };

        public static readonly int SourceDataLengthMax = 63;
        
        // グリッド内 選択可能セル背景色
        public static readonly Color BackColor_Control = Color.FromArgb(214, 232, 255);
        // グリッド内 選択不可セル背景色
        public static readonly Color BackColor_Default = SystemColors.Window;
        // グリッド内 無効セル背景色
        public static readonly Color BackColor_Mask = Color.Silver;
    }

    public static class PREFIX_KIND
    {
        /// <summary>
        /// AnalyzeTargetRef matches these tags only at the very start of a reference.
        /// </summary>
        public static readonly string Type_Link = "[LINK]";
        public static readonly string Type_Label = "[VAR]";
        public static readonly string Type_Can = "[OBJ]";
        public static readonly string Type_Dev = "[DEV]";
        public static readonly string Type_Const = "[CONST]";
        public static readonly string Type_Address = "[ADDR]";
    }

    public static class PREFIX_TYPE
    {
        /// <summary>
        /// The first entry is a blank single space; AnalyzeTargetRef also accepts it as a type
        /// name.
        /// </summary>
        public static readonly string[] TypeArray = { " ", "BOOL", "INT", "DINT", "WORD", "DWORD", "REAL", "LREAL" };

        public static string CreateComboList(string szSourceKind, StringTable StrTbl)
        {
            string szStrComboAppKind = "";

            // A fresh analyzer is built and initialised on every call to map the combo name back
            // to a kind.
            TargetRefAnalyzer pTargetRefAnalyzer = new TargetRefAnalyzer();
            pTargetRefAnalyzer.Initialize(StrTbl);

            for (int iIndex = 0; iIndex < TypeArray.Length; iIndex++)
            {
                if (0 == iIndex)
                {
                    // The blank entry is kept only for constant (6) and label (3). Example: a
                    // device name yields "BOOL|INT|DINT|WORD|DWORD|REAL|LREAL", and a label name
                    // the same list after " |".
                    if (!(6 == pTargetRefAnalyzer.GetSourceKind(szSourceKind))
                        && !(3 == pTargetRefAnalyzer.GetSourceKind(szSourceKind)))
                    {
                        // ブランクは定数・ラベル選択時のみ
                        continue;
                    }
                }
                szStrComboAppKind += TypeArray[iIndex];
                // No '|' follows the last entry and a skipped blank adds nothing, so the list
                // never starts or ends with a separator.
                if (iIndex + 1 < TypeArray.Length)
                {
                    szStrComboAppKind += "|";
                }
            }

            // そのまま | で繋げたものを返す
            return szStrComboAppKind;
        }
    }
}
