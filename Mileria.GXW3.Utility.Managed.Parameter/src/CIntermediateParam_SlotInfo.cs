/*
 * Holds slot configuration. CGCParam_IntermediateParam_SlotInfo wraps one ST_PARAM_SLOTINFO, and
 * CGCParam_IntermediateParam_SlotInfoList keeps an ordered list of them plus helpers that work on
 * a slot list passed as an argument, not on the stored one. IsEmptySlotOfMultiSlot classifies a
 * slot by three code fields, and IsEmptySlotSettableXY adds a device-range test on top of it.
 * FindMainSlotOfMultiSlotUnit locates a slot by dwSlotNo, then scans its neighbours for a slot
 * whose occupation span covers it. IsIncludeBuiltInSlot chains these checks, and IsDefaultData
 * combines GetUnitCount with the device-range test.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region " CGCParam_IntermediateParam_SlotInfo"

    /// <summary>
    /// スロット情報クラス
    /// </summary>
    public class CGCParam_IntermediateParam_SlotInfo : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SlotInfo
    {
        /// <summary>
        /// スロット情報を表す構造体
        /// </summary>
        private ST_PARAM_SLOTINFO m_stSlotInfo;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_SlotInfo()
        {
            SetIntermediateType(17);
            // The wrapped slot starts as a fresh default instance, so GetSlotInfo returns a
            // non-null object even before SetSlotInfo is called.
            m_stSlotInfo = new ST_PARAM_SLOTINFO();
        }

        /// <summary>
        /// スロット情報を取得する
        /// </summary>
        /// <param name="lpstSlotInfo">スロット情報取得用バッファ</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSlotInfo(ref ST_PARAM_SLOTINFO lpstSlotInfo)
        {
            // スロット情報を返す
            lpstSlotInfo = m_stSlotInfo;
            // Hands back the stored reference itself, not a Clone, so changes the caller makes to
            // the returned object change this wrapper's state.
            return 0;
        }

        /// <summary>
        /// スロット情報を設定する
        /// </summary>
        /// <param name="stSlotInfo">スロット情報設定用バッファ</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint SetSlotInfo(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // スロット情報を設定
            m_stSlotInfo = stSlotInfo;
            // Stores the caller's instance as it is. Null is accepted, and GetSlotInfo then
            // returns null.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_SlotInfo"

    #region " CGCParam_IntermediateParam_SlotInfoList"

    /// <summary>
    /// スロットリスト情報クラス
    /// </summary>
    public class CGCParam_IntermediateParam_SlotInfoList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_SlotInfoList
    {
        /// <summary>
        /// スロット情報リストを保持するフィールド
        /// </summary>
        private List<ST_PARAM_SLOTINFO> m_stSlotInfoArray;

        /// <summary>
        /// 初期化
        /// </summary>
        public CGCParam_IntermediateParam_SlotInfoList()
        {
            SetIntermediateType(18);
            m_stSlotInfoArray = new List<ST_PARAM_SLOTINFO>();
        }

        /// <summary>
        /// スロット情報を追加する
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddSlotInfo(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // スロット情報をリストに追加する
            m_stSlotInfoArray.Add(stSlotInfo);
            // Appends by reference in call order, so a slot's position is the count before its
            // add.
            return 0;
        }

        /// <summary>
        /// スロットリストの有効数を返す
        /// </summary>
        /// <param name="lpdwListSize">スロット有効数</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSlotInfoListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)m_stSlotInfoArray.Count;
            return 0;
        }

        /// <summary>
        /// インデックスで指定された位置にあるスロット情報を返す
        /// </summary>
        /// <param name="lpstSlotInfo">スロット情報</param>
        /// <param name="dwIndex">スロットインデックス</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetSlotInfoAt(ref ST_PARAM_SLOTINFO lpstSlotInfo, uint dwIndex)
        {
            // インデックスからスロット情報を返す
            lpstSlotInfo = m_stSlotInfoArray[(int)dwIndex];
            // An index at or past the count throws ArgumentOutOfRangeException from the List
            // indexer rather than giving an error code.
            return 0;
        }

        /// <summary>
        /// 引き数に与えたスロット情報の多重スロットの先頭スロット情報を返す
        /// @param[out]	stMainSlotInfo 先頭スロット情報
        /// @param[in]	stSlotInfo スロット情報
        /// @param[in]	stSlotInfoList スロットリスト情報
        /// @return BOOL TRUE =ある FALSE =なし
        /// </summary>
        public virtual bool FindMainSlotOfMultiSlotUnit(ST_PARAM_SLOTINFO stSlotInfo, List<ST_PARAM_SLOTINFO> stSlotInfoList, ref ST_PARAM_SLOTINFO stMainSlotInfo)
        {
            // bRet stays true throughout and only serves as the constant that the helper results
            // are compared with.
            bool bRet = true;
            uint lIndex = 0;
            bool bFound = false;
            ST_PARAM_SLOTINFO stTmpSlotInfo = null;

            // スロットリスト情報の検索
            lIndex = 0;

            // An empty list skips the search, and the method returns false.
            if (0 < stSlotInfoList.Count)
            {
                // スロット情報から同じスロット情報を検索する
                do
                {
                    stTmpSlotInfo = stSlotInfoList[(int)lIndex];
                    // スロット情報が同じか
                    if (stSlotInfo.dwSlotNo == stTmpSlotInfo.dwSlotNo)
                    {
                        // The first entry with the same dwSlotNo wins, and lIndex keeps its
                        // position for the neighbour scan below.
                        bFound = true;
                        break;
                    }

                    lIndex++;
                } while (stSlotInfoList.Count > lIndex);

                // 多重スロットか
                if (bFound && bRet == IsEmptySlotOfMultiSlot(ref stSlotInfo))
                {
                    // Reached only when a match was found and the argument itself, not the matched
                    // list entry, passes IsEmptySlotOfMultiSlot. Without a match, the && stops
                    // before that call.
                    stTmpSlotInfo = null;

                    // 多重スロットの先頭スロットを探す
                    if (bRet == FindMainSlotOfMultiSlotUnit(lIndex, stSlotInfoList, ref stTmpSlotInfo))
                    {
                        stMainSlotInfo = stTmpSlotInfo;
                        // stMainSlotInfo is written only here, so on every false path it keeps the
                        // value the caller passed in.
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 引き数に与えたスロット情報リストの指定したインデックスの先頭スロット情報を返す
        /// @param[in]	lIndex 先頭スロットを検索したい指定インデックス
        /// @param[in]	stSlotInfoList スロット構成情報
        /// @param[out]	stSlotInfo  先頭スロット情報
        /// @return   BOOL TRUE =ある FALSE =なし
        /// </summary>
        public bool FindMainSlotOfMultiSlotUnit(uint lIndex, List<ST_PARAM_SLOTINFO> stSlotInfoList, ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Scans forward from lIndex, then backward, stopping in each direction at the first
            // neighbour whose dwOccupationSlotNum is above 1. The value current is that
            // neighbour's distance plus one. Reading element lIndex first makes an out-of-range
            // lIndex throw.
            ST_PARAM_SLOTINFO stSlotInfoTmp = stSlotInfoList[(int)lIndex];
            int i;
            ST_PARAM_SLOTINFO sinfo;
            ST_PARAM_SLOTINFO minfo;
            uint current;
            bool bRet = false;

            for (i = (int)lIndex + 1; stSlotInfoList.Count > i; i++)
            {
                // Example: with lIndex 3, entry 4 occupies 1 slot and is skipped. Entry 5 occupies
                // 4 slots with dwUnitKind 2, so current = 5 - 3 + 1 = 3, which is at most 4, and
                // entry 5 is returned.
                current = (uint)i - lIndex + 1;
                sinfo = stSlotInfoList[i];
                // 占有数が1までは無視
                if (1 >= sinfo.dwOccupationSlotNum)
                {
                    continue;
                }
                // 空スロットは無視
                if (9 != sinfo.dwUnitKind && current <= sinfo.dwOccupationSlotNum)
                {
                    // 先頭を発見
                    stSlotInfo = sinfo;
                    bRet = true;
                }
                // Whether or not the candidate matched, the forward scan ends at the first entry
                // that occupies more than one slot.
                break;
            }
            if (true != bRet)
            {
                // The backward scan runs only when the forward one found nothing, and here the
                // candidate must have dwUnitKind 9, the reverse of the forward test.
                for (i = (int)lIndex - 1; 0 <= i; i--)
                {
                    // Example: with lIndex 3, entry 2 occupies 3 slots with dwUnitKind 9, so
                    // current = 3 - 2 + 1 = 2, within 3, and entry 2 is returned.
                    current = lIndex - (uint)i + 1;
                    minfo = stSlotInfoList[i];
                    // 占有数が1までは無視
                    if (1 >= minfo.dwOccupationSlotNum)
                    {
                        continue;
                    }
                    if (9 == minfo.dwUnitKind && current <= minfo.dwOccupationSlotNum)
                    {
                        // 先頭を発見
                        stSlotInfo = minfo;
                        bRet = true;
                    }
                    break;
                }
            }
            // On false, stSlotInfo keeps the value the caller passed in.
            return bRet;
        }

        /// <summary>
        /// 引き数に与えたスロット情報の多重スロット空きスロットの判断(virtual)
        /// @param[in]	stSlotInfo  スロット情報
        /// @return   BOOL TRUE =多重空きスロット FALSE =多重空きスロットではない
        /// @note  スロットBOXと多重スロットの空きスロットの判定はIsEmptySlotSettableXYを使用してください
        /// </summary>
        public virtual bool IsEmptySlotOfMultiSlot(ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            // True only for the exact triple dwUnitKind 15, dwCodeKind 2 and dwUnitCode 0. The ref
            // parameter is read but never reassigned.
            bool bRet = false;
            ST_PARAM_SLOTINFO stParamInfo    = stSlotInfo;

            // ユニット種類(15)、コードの種類(2)、ユニットコード(0)の判定
            if (15 == stParamInfo.dwUnitKind &&
                2 == stParamInfo.dwCodeKind &&
                0 == stParamInfo.dwUnitCode)
            {
                //多重スロットの空きスロット
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// 引き数に与えたスロット情報の空きスロットの判断(virtual)
        /// スロットBOXと多重スロットではdwXYNo-0xFFFFFFFFの条件もいれて判断すること
        /// @param[in]	stSlotInfo スロット情報
        /// @return   BOOL TRUE=あり　FALSE=なし
        /// </summary>
        public virtual bool IsEmptySlotSettableXY(ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            bool bRet = false;
            ST_PARAM_SLOTINFO stParamInfo = null;
            // 空スロットか
            if(true == IsEmptySlotOfMultiSlot(ref stSlotInfo))
            {
                // On top of the multi-slot test, the slot needs a device start other than
                // 0xFFFFFFFF and at least one occupied point. For example, dwIONum 16 passes and
                // dwIONum 0 fails.
                stParamInfo = stSlotInfo;
                // 空スロットデバイスをもっているか
                if(0xFFFFFFFF!=stParamInfo.dwXYNo && 0 < stParamInfo.dwIONum)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 内蔵スロットが含まれているかを判断する
        /// @param[in]	stSlotInfoList スロット情報リスト
        /// @return BOOL TRUE =含まれる FALSE =含まれない
        /// </summary>
        public virtual bool IsIncludeBuiltInSlot(List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // Returns true at the first slot that passes IsEmptySlotSettableXY and whose main
            // slot, found by FindMainSlotOfMultiSlotUnit, has bOwnCpu set. bRet is a constant true
            // used for those comparisons.
            bool bRet = true;
            uint i = 0;
            ST_PARAM_SLOTINFO stCurrentSlotInfo = null;
            ST_PARAM_SLOTINFO stMainSlotInfo = null;

            if (0 < stSlotInfoList.Count)
            {
                // 全スロットを探索する
                do
                {
                    stCurrentSlotInfo = stSlotInfoList[(int)i];

                    // 空スロットかをの判定
                    if (bRet == IsEmptySlotSettableXY(ref stCurrentSlotInfo))
                    {
                        // stMainSlotInfo is reset for each candidate, and the && reads bOwnCpu
                        // only after a successful search has assigned it.
                        stMainSlotInfo = null;

                        // 先頭スロットを検索する
                        if (bRet == FindMainSlotOfMultiSlotUnit(stCurrentSlotInfo, stSlotInfoList, ref stMainSlotInfo) && bRet == stMainSlotInfo.bOwnCpu)
                        {
                            return true;
                        }

                    }
                    i++;
                } while (stSlotInfoList.Count > i);
            }
            // An empty list, or one where no candidate leads to an own-CPU main slot, gives false.
            return false;
        }

        /// <summary>
        /// 引き数に与えたスロット情報リストのユニットの個数を返す
        /// </summary>
        /// <param name="stSlotInfoList">スロット情報リスト</param>
        /// <returns>ユニットの個数</returns>
        public virtual uint GetUnitCount(List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // Counts slots with a non-zero dwUnitCode whose bOwnCpu is false, since bRet is a
            // constant true. For example, codes {0, 5, 7} with bOwnCpu {false, true, false} give
            // 1.
            bool bRet = true;
            uint i = 0;

            uint nCount = 0;
            if (0 < stSlotInfoList.Count)
            {
                ST_PARAM_SLOTINFO stCurrentSlotInfo = null;
                do
                {
                    stCurrentSlotInfo = stSlotInfoList[(int)i];
                    // ユニットコードを持ち自CPUでないスロットを数える
                    if (0 != stCurrentSlotInfo.dwUnitCode && bRet != stCurrentSlotInfo.bOwnCpu)
                    {
                        nCount++;
                    }
                    i++;
                } while (stSlotInfoList.Count > i);
            }
            return nCount;
        }
        /// <summary>
        /// 引き数に与えたスロット情報リストがデフォルト状態かを検索する(virtual)
        /// @param[in]	stSlotInfoList  スロット情報リスト
        /// @return   BOOL TRUE=デフォルト状態 FALSE=デフォルト状態以外
        /// </summary>
        public virtual bool IsDefaultData(List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            uint i = 0;
            ST_PARAM_SLOTINFO stCurrentSlotInfo = null;

            // Any counted unit makes the list non-default before the per-slot scan runs.
            if (0 < GetUnitCount(stSlotInfoList))
            {
                // ユニットが存在する
                return false;
            }

            if (0 < stSlotInfoList.Count)
            {
                // 空スロットのデバイス先頭点が変更されているかを探索する
                do
                {
                    // A slot that passes IsEmptySlotSettableXY with a device start other than 0
                    // makes the list non-default.
                    stCurrentSlotInfo = stSlotInfoList[(int)i];
                    //空スロットの判定とデバイス先頭点の判定
                    if (true == IsEmptySlotSettableXY(ref stCurrentSlotInfo) && 0 != stCurrentSlotInfo.dwXYNo)
                    {
                        return false;
                    }
                    i++;
                } while (i < stSlotInfoList.Count);
            }

            // An empty list, or one with no counted units where every qualifying slot starts at
            // device 0, counts as default.
            return true;
        }

    }

    #endregion " CGCParam_IntermediateParam_SlotInfoList"
}
