/*
 * Maps the tagged target reference strings of the dialog to a source kind, a data type and a
 * source text, and supplies the combo box names for the kinds. Initialize fills SourceKindMap with
 * kinds 3 to 7, each pairing a PREFIX_KIND tag with a name from the string table. It must run
 * before any lookup by kind, since the int lookups index the dictionary directly. AnalyzeTargetRef
 * strips a leading tag to choose the kind and may split off a parenthesised type, and IsEditable
 * uses the combo name to decide whether a grid row may change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    /// <summary>
    /// Pairs a source kind's prefix tag with its combo display name.
    /// </summary>
    public struct ST_SOURCEKIND
    {
        public string szPrefix;
        public string szComboName;

        public ST_SOURCEKIND(string prefix, string szName)
        {
            szPrefix = prefix;
            szComboName = szName;
        }
    };

    public class TargetRefAnalyzer
    {
        /// <summary>
        /// Keyed by source kind; empty until Initialize runs.
        /// </summary>
        Dictionary<int, ST_SOURCEKIND> SourceKindMap;

        // コンストラクタ
        public TargetRefAnalyzer()
        {
            SourceKindMap = new Dictionary<int, ST_SOURCEKIND>();
        }
        /// <summary>
        /// Prefix と　TypeNameのリストを作成する
        /// </summary>
        /// <param name="StrTbl"></param>
        public void Initialize(StringTable StrTbl)
        {
            string szWordLabel = StrTbl.GetString((GXW3StringID)2000015);
            string szWordObj = StrTbl.GetString((GXW3StringID)2000011);
            string szWordDevice = StrTbl.GetString((GXW3StringID)2000012);
            string szWordConst = StrTbl.GetString((GXW3StringID)2000013);
            string szWordAddress = StrTbl.GetString((GXW3StringID)2000014);
            // Calling Initialize twice on one instance throws, because Dictionary.Add rejects the
            // repeated keys.
            SourceKindMap.Add(3, new ST_SOURCEKIND(PREFIX_KIND.Type_Label, szWordLabel));
            SourceKindMap.Add(4, new ST_SOURCEKIND(PREFIX_KIND.Type_Can, szWordObj));
            SourceKindMap.Add(5, new ST_SOURCEKIND(PREFIX_KIND.Type_Dev, szWordDevice));
            SourceKindMap.Add(6, new ST_SOURCEKIND(PREFIX_KIND.Type_Const, szWordConst));
            SourceKindMap.Add(7, new ST_SOURCEKIND(PREFIX_KIND.Type_Address, szWordAddress));
        }

        /// <summary>
        /// Names are joined with '|' in the order of kinds 3, 4, 5, 6 and, with bWithAddress, 7, so
        /// a combo index follows that order.
        /// </summary>
        public string GetSourceKindComboList(bool bWithAddress)
        {
            // 順序依存
            string szRet = GetSourceKind(3) + "|" +
                GetSourceKind(4) + "|" +
                GetSourceKind(5) + "|" +
                GetSourceKind(6);

            if ( bWithAddress )
            {
                szRet = szRet + "|" +
                        GetSourceKind( 7
                    );
            }

            return (szRet);
        }

        /// <summary>
        /// Combo表示名からSourceKindを取得する
        /// </summary>
        /// <param name="szCmbMemberName"></param>
        /// <returns></returns>
        public int GetSourceKind(string szCmbMemberName)
        {
            // Linear search of the combo names; an unknown name returns 0, which is no key of the
            // map.
            int iRet = 0;
            foreach (KeyValuePair<int, ST_SOURCEKIND> kvp in SourceKindMap)
            {
                if (kvp.Value.szComboName == szCmbMemberName)
                {
                    iRet = kvp.Key;
                    break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// SourceKindからCombo表示名を取得する
        /// </summary>
        /// <param name="iSourceKind"></param>
        /// <returns></returns>
        public string GetSourceKind(int iSourceKind)
        {
            // Throws KeyNotFoundException for a kind outside 3 to 7 or before Initialize;
            // GetSourceKindPrefix below behaves the same.
            return SourceKindMap[iSourceKind].szComboName;
        }

        /// <summary>
        /// SourceKindからSource表示sting用切り出し文字列を取得する
        /// </summary>
        /// <param name="iSourceKind"></param>
        /// <returns></returns>
        public string GetSourceKindPrefix(int iSourceKind)
        {
            return SourceKindMap[iSourceKind].szPrefix;
        }

        /// <summary>
        /// SourceKindとTypeに紐ずいての編集可/不可を判断する
        /// </summary>
        public bool IsEditable(string szSourceKind, int iRow)
        {
            bool bRet = false;
            
            // The SourceKind and Source rows are always editable; the Title row and any other
            // index are not.
            if ( RowType.SourceKind == iRow )
            {
                // 現在は常にIndexの切り替え可とする
                bRet = true;
            }
            else if (RowType.Source == iRow)
            {
                // 現在は全て編集可
                bRet = true;
            }
            else if (RowType.SourceType == iRow)
            {
                // The type row depends on the kind named in the combo; with only 3 to 7 in the
                // map, label (3), device (5) and constant (6) allow editing, and an unknown name
                // (0) does not.
                int iCurSel = GetSourceKind(szSourceKind);

                switch (iCurSel)
                {
                    case 2:
                    case 3:
                    case 5:
                    case 6:
                        bRet = true;
                        break;

                    default:
                        break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 該当パラメータのデータを分析し、個別のコントロールにセットするための情報を分析する
        /// </summary>
        /// <param name="szTargetRef"></param>
        /// <param name="iSourceKind"></param>
        /// <param name="szDataTypePrefix"></param>
        /// <param name="szSource"></param>
        public void AnalyzeTargetRef(string szTargetRef, ref int iSourceKind, ref string szDataTypePrefix, ref string szSource)
        {
            // The kind defaults to 3, so a link reference or untagged text still selects a kind;
            // szDataTypePrefix is assigned only when a tagged value starts with a parenthesised
            // part, and otherwise keeps the caller's value.
            iSourceKind = 3;

            string szDataValue = szTargetRef;
            bool bMatchKind = true;

            // リンク情報のみが格納されている
            if (szTargetRef.IndexOf(PREFIX_KIND.Type_Link) == 0)
            {
                // 特に選択行わず、Sourceだけを表示する
                bMatchKind = false;
            }
            // 「Label」
            else if (szTargetRef.IndexOf(PREFIX_KIND.Type_Label) == 0)
            {
                szDataValue = szTargetRef.Remove(0, PREFIX_KIND.Type_Label.Length);
                iSourceKind = 3;
            }
            // 「CAN Object」
            else if (szTargetRef.IndexOf(PREFIX_KIND.Type_Can) == 0)
            {
                szDataValue = szTargetRef.Remove(0, PREFIX_KIND.Type_Can.Length);
                iSourceKind = 4;
            }
            // 「Device」
            else if (szTargetRef.IndexOf(PREFIX_KIND.Type_Dev) == 0)
            {
                szDataValue = szTargetRef.Remove(0, PREFIX_KIND.Type_Dev.Length);
                iSourceKind = 5;
            }
            // 「Constant」
            else if (szTargetRef.IndexOf(PREFIX_KIND.Type_Const) == 0)
            {
                szDataValue = szTargetRef.Remove(0, PREFIX_KIND.Type_Const.Length);
                iSourceKind = 6;
            }
            // 「Address」
            else if (szTargetRef.IndexOf(PREFIX_KIND.Type_Address) == 0)
            {
                szDataValue = szTargetRef.Remove(0, PREFIX_KIND.Type_Address.Length);
                iSourceKind = 7;
            }
            else
            {
                // Untagged text is shown whole as the source.
                bMatchKind = false;
            }

            // 変数型を格納する
            if (bMatchKind)
            {
                // A type is looked for only when the value right after the tag starts with '(' and
                // has a ')' after it.
                int iFrontParenthesis = szDataValue.IndexOf("(");
                int iBackParenthesis = szDataValue.IndexOf(")");
                if (iFrontParenthesis == 0 && iFrontParenthesis < iBackParenthesis)
                {
                    // 「(」から「)」をカットしてタイプに格納する
                    szDataTypePrefix = szDataValue.Substring(iFrontParenthesis, iBackParenthesis - iFrontParenthesis + 1);
                    // With '(' at index 0 the ')' keeps its index in the cut string, so these two
                    // removals leave just the text between: "(WORD)" becomes "WORD".
                    szDataTypePrefix = szDataTypePrefix.Remove(iBackParenthesis, 1);
                    szDataTypePrefix = szDataTypePrefix.Remove(iFrontParenthesis, 1);
                    bool isStructCom = false;
                    // Kinds 2, 3, 5 and 6 never keep a type here, so only CAN object (4) and
                    // address (7) values can yield one.
                    switch (iSourceKind)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 6:
                            isStructCom = true;
                            break;
                        default:
                            break;
                    }

                    // 取り出した文字列が既定のデータ属性タイプ文字列配列に含まれない、
                    // または isStructCom が on
                    if (-1 == Array.IndexOf(PREFIX_TYPE.TypeArray, szDataTypePrefix) | isStructCom)
                    {
                        // 取り出した文字列を全て捨てる
                        szDataTypePrefix = "";
                        // ソースの中身は変更しない
                    }
                    else
                    {
                        // 変数型と認められた場合はソース欄に「（～）」の文字列を表示しない
                        szDataValue = szDataValue.Remove(iFrontParenthesis, iBackParenthesis - iFrontParenthesis + 1);
                    }
                }
            }

            // Example: "[ADDR](WORD)100" gives kind 7, type "WORD" and source "100", while
            // "[VAR](INT)X" gives kind 3, an empty type and source "(INT)X".
            szSource = szDataValue;
        }
    }
}
