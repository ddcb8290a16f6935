/*
 * Maps a transfer error's sub-error code to the column where the error is shown and, when the
 * mapping asks for it, the combo index that brings that column into view. A default table gives
 * each code a column and a flag. A per-model table keyed by the whole kind value and the category
 * replaces single entries. The combo index table is then chosen through the
 * NetCCompositionCompareKind predicates.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    //===========================================================================================
    // 要求事項／機種によって転送エラーチェックの表示エラーの列位置が違うので、
    //           転送エラーメッセージ行列位置チェックは機種毎行う作成した。
    //===========================================================================================

    public class NetCCompositionErrorConvert
    {
        /// <summary>
        /// Each entry is keyed by sub-error code and holds the error column and whether a combo
        /// index must be chosen for it.
        /// </summary>
        private static Dictionary<UInt32, Tuple<int, bool>> errColDicDefault
            = new Dictionary<UInt32, Tuple<int, bool>>()
        {
                                //  err列,  コンボ選択要否
            { 0x00000001, new Tuple<int  , bool> ( 0, false) },
            { 0x00000002, new Tuple<int  , bool> (42, false) },
            { 0x00000003, new Tuple<int  , bool> ( 6, true) },
            { 0x00000004, new Tuple<int  , bool> ( 5, true) },
            { 0x00000005, new Tuple<int  , bool> ( 3, true) },
            { 0x00000006, new Tuple<int  , bool> ( 2, true) },
            { 0x00000007, new Tuple<int  , bool> (24, true) },
            { 0x00000008, new Tuple<int  , bool> (20, true) },
            { 0x00000009, new Tuple<int  , bool> (21, true) },
            { 0x0000000a, new Tuple<int  , bool> (18, true) },
            { 0x0000000b, new Tuple<int  , bool> (17, true) },
            { 0x0000000c, new Tuple<int  , bool> (15, true) },
            { 0x0000000d, new Tuple<int  , bool> (12, true) },
            { 0x0000000e, new Tuple<int  , bool> (11, true) },
            { 0x0000000f, new Tuple<int  , bool> ( 9, true) },
            { 0x00000010, new Tuple<int  , bool> ( 8, true) },
            { 0x00000011, new Tuple<int  , bool> (37, true) },
            { 0x00000012, new Tuple<int  , bool> (33, true) },
            { 0x00000013, new Tuple<int  , bool> (34, true) },
            { 0x00000014, new Tuple<int  , bool> (31, true) },
            { 0x00000015, new Tuple<int  , bool> (30, true) },
            { 0x00000016, new Tuple<int  , bool> (28, true) },
            { 0x0000002a, new Tuple<int  , bool> (40, true) },
            { 0x0000002b, new Tuple<int  , bool> (41, false) },
            { 0x0000002c, new Tuple<int  , bool> ( 1, false) },
            { 0x0000002d, new Tuple<int  , bool> (26, true) },
            { 0x0000002e, new Tuple<int  , bool> (39, true) }
        };

        // 機種別エラー情報取得用の定義（存在する場合はデフォルトを上書き）
        private static Dictionary<Tuple<UInt16, UInt16>, Dictionary<UInt32, Tuple<Int32, Boolean>>>
                                   errColDicDiffDic = new Dictionary<Tuple<UInt16, UInt16>, Dictionary<UInt32, Tuple<Int32, Boolean>>>()
        {
                                //  (機種, 大分類)    エラー情報 , err列,  コンボ選択要否
            { Tuple.Create((UInt16)0x1004, (UInt16)4), new Dictionary<UInt32, Tuple<Int32, Boolean>>()
                { { 0x00000003, Tuple.Create(9, true) },
                  { 0x00000004, Tuple.Create(8, true) },
                  { 0x0000000f, Tuple.Create(6, true) },
                  { 0x00000010, Tuple.Create(5, true) }
                }
            },
        };

        // エラー発生列を求める
        //      dwSubErrInfo        エラー情報
        //      wModuleFuncKindValue 機種
        //      wCategoryID         大分類
        public static Int32 GetErrorCol(Int32 iErrCode, UInt32 dwSubErrInfo, UInt16 wModuleFuncKindValue,UInt16 wCategoryID,
                                        ref Int32 iSelIndex)
        {
            // デフォルトのエラー情報取得
            Tuple<Int32, Boolean> errInfo = new Tuple<int, bool>(2, false);
            // A code missing from this table falls back to column 2 with no combo selection.
            if (errColDicDefault.ContainsKey(dwSubErrInfo))
            {
                errInfo = errColDicDefault[dwSubErrInfo];
            }

            // 機種別エラー情報取得、存在する場合は上記で取得した情報を上書き
            Dictionary<UInt32, Tuple<Int32, Boolean>> diffColDic;
            // Tuple keys compare by value, so a new tuple finds the entry. For example, kind
            // 0x1004, category 4 and code 3 first take (6, true) from the default table and are
            // then overridden to (9, true).
            if (errColDicDiffDic.TryGetValue(new Tuple<UInt16, UInt16>(wModuleFuncKindValue, wCategoryID), out diffColDic))
            {
                if (diffColDic.ContainsKey(dwSubErrInfo))
                {
                    errInfo = diffColDic[dwSubErrInfo];
                }
            }

            // refで受取ったiSelIndexに大分類コントロールの項目を代入する
            if (errInfo.Item2)
            {
                // iSelIndex is written only when the flag is set; otherwise the caller's value
                // comes back unchanged.
                NetCCompositionErrorConvert.GetDspItemComboIndex(errInfo.Item1,
                                                                 wModuleFuncKindValue, wCategoryID,
                                                                 ref iSelIndex);
            }

            // 列番号を返す
            return errInfo.Item1;
        }

        // エラー発生列に対応するコンボのインデックスを求める
        public static void GetDspItemComboIndex(Int32 iCol,
                                                 UInt16 wModuleFuncKindValue,UInt16 wCategoryID,
                                                 ref Int32 iSelIndex)
        {
            // The IEC test runs first, so a zero module byte always uses the IEC table whatever
            // the category. Continuing the example, 0x1004 with category 4 takes the MNETH branch,
            // its function part 4 selects the remote table, and column 9 gives index 0.
            if (NetCCompositionCompareKind.IsNetCComposition_CCIEC(wModuleFuncKindValue, wCategoryID) == true)
            {
                // IEC
                GetDspItemComboIndex(iCol, ref iSelIndex);
            }
            else if (NetCCompositionCompareKind.IsNetCComposition_MNETH(wModuleFuncKindValue, wCategoryID) == true)
            {
                if (NetCCompositionCompareKind.CompareFuncKind(wModuleFuncKindValue, 4) == true)
                {
                    // リモート
                    GetDspItemComboIndex_MNETHRemote(iCol, ref iSelIndex);
                }
                else
                {
                    // マスター
                    GetDspItemComboIndex_MNETH(iCol, ref iSelIndex);
                }
            }
            else
            {
                // 局別設定
                GetDspItemComboIndex_StaInherentSet(iCol, ref iSelIndex);
            }
        }

        // IEC
        public static void GetDspItemComboIndex(Int32 iCol, ref Int32 iSelIndex)
        {
            // Columns 2–7 map to 0, 8–13 to 1, 14–26 to 2 and 27–39 to 3. Any other column, such
            // as 0, 1, 40, 41 or 42 from the default table, leaves iSelIndex as it was.
            switch (iCol)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                    iSelIndex = 0;
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    iSelIndex = 1;
                    break;
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                    iSelIndex = 2;
                    break;
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                    iSelIndex = 3;
                    break;
                default:
                    break;
            }
        }

        // MNETH
        public static void GetDspItemComboIndex_MNETH(Int32 iCol, ref Int32 iSelIndex)
        {
            // Unlike the IEC table, columns 2–13 all map to index 0 and no column maps to index 1.
            switch (iCol)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    iSelIndex = 0;
                    break;
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                    iSelIndex = 2;
                    break;
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                    iSelIndex = 3;
                    break;
                default:
                    break;
            }
        }
        
        // MNETHリモート系専用
        public static void GetDspItemComboIndex_MNETHRemote(Int32 iCol, ref Int32 iSelIndex)
        {
            // There is no group above column 25, so columns such as 26 or 28 leave iSelIndex
            // unchanged.
            switch (iCol)
            {
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    iSelIndex = 0;
                    break;
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                    iSelIndex = 2;
                    break;
                default:
                    break;
            }
        }
        
        // 局別設定用
        public static void GetDspItemComboIndex_StaInherentSet(Int32 iCol, ref Int32 iSelIndex)
        {
            // Columns come in groups of three that alternate between the two indexes: 2–4, 8–10
            // and 14–16 map to 0, and 5–7, 11–13 and 17–19 map to 1.
            switch (iCol)
            {
                case 2:
                case 3:
                case 4:
                case 8:
                case 9:
                case 10:
                case 14:
                case 15:
                case 16:
                    iSelIndex = 0;
                    break;
                case 5:
                case 6:
                case 7:
                case 11:
                case 12:
                case 13:
                case 17:
                case 18:
                case 19:
                    iSelIndex = 1;
                    break;
                default:
                    break;
            }
        }
    }
}
