/*
 * Defines initial-setting data. ST_PARAM_PROCEDURE holds the eight numeric fields of one
 * procedure, ST_PARAM_INITIALSETTING pairs a station number with an ordered procedure list, and
 * CGCParam_IntermediateParam_InitialSetting collects such settings in a list. Both data classes
 * compare by value, and the outer Equals hands each element to the inner one. Two settings
 * therefore match only when the station number, the list length and every procedure at the same
 * position agree. The container only appends, counts and indexes, and each of its methods returns
 * 0 with results in ref parameters.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// プロシージャ構造体
    /// </summary>
    public class ST_PARAM_PROCEDURE
    {
        /// <summary>
        /// 実行指定
        /// </summary>
        public uint wExecuteFlag;
        /// <summary>
        /// 動作条件
        /// </summary>
        public uint wActionCondition;
        /// <summary>
        /// 条件デバイス種類
        /// </summary>
        public uint wConditionDevice;
        /// <summary>
        /// 条件デバイス先頭番号
        /// </summary>
        public uint dwConditionDeviceNo;
        /// <summary>
        /// 実行条件
        /// </summary>
        public uint wExecuteCondion;
        /// <summary>
        /// 書込みデバイス種類
        /// </summary>
        public uint wWriteDevice;
        /// <summary>
        /// 書込みデバイス先頭番号
        /// </summary>
        public uint dwWriteDeviceNo;
        /// <summary>
        /// 書込みデバイス数/書込データ
        /// </summary>
        public uint dwWriteData;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public ST_PARAM_PROCEDURE()
        {
            //--- デフォルト値を設定する
            this.wExecuteFlag = 0;
            this.wActionCondition = 0;
            this.wConditionDevice = 0;
            this.dwConditionDeviceNo = 0;
            this.wExecuteCondion = 0;
            this.wWriteDevice = 0;
            this.dwWriteDeviceNo = 0;
            this.dwWriteData = 0;
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:一致 false:不一致</returns>
        public override bool Equals(object obj)
        {
            // A null argument never matches, so Equals(null) gives false rather than throwing.
            if (null == obj)
            {
                return false;
            }

            // The as cast turns any object that is not an ST_PARAM_PROCEDURE, or a type derived
            // from it, into null, and that yields false.
            ST_PARAM_PROCEDURE stParam = obj as ST_PARAM_PROCEDURE;
            if (null == stParam)
            {
                return false;
            }

            // 比較
            if (stParam.wExecuteFlag == this.wExecuteFlag
                && stParam.wActionCondition == this.wActionCondition
                && stParam.wConditionDevice == this.wConditionDevice
                && stParam.dwConditionDeviceNo == this.dwConditionDeviceNo
                && stParam.wExecuteCondion == this.wExecuteCondion
                && stParam.wWriteDevice == this.wWriteDevice
                && stParam.dwWriteDeviceNo == this.dwWriteDeviceNo
                && stParam.dwWriteData == this.dwWriteData
                )
            {
                // Reached only when all eight fields are equal. A freshly constructed instance has
                // every field at 0, so two new instances compare equal.
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 初期値設定構造体
    /// </summary>
    public class ST_PARAM_INITIALSETTING
    {
        /// <summary>
        /// 局番
        /// </summary>
        public uint dwStationNo;
        /// <summary>
        /// プロシージャ設定情報
        /// </summary>
        public List<ST_PARAM_PROCEDURE> stProcedureList;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public ST_PARAM_INITIALSETTING()
        {
            //--- デフォルト値を設定する
            this.dwStationNo = 0;
            // The procedure list starts empty rather than null, which lets Equals read Count on a
            // fresh instance.
            this.stProcedureList = new List<ST_PARAM_PROCEDURE>();
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:一致 false:不一致</returns>
        public override bool Equals(object obj)
        {
            if (null == obj)
            {
                return false;
            }
            ST_PARAM_INITIALSETTING stParam = obj as ST_PARAM_INITIALSETTING;
            if (null == stParam)
            {
                return false;
            }

            // 局番比較
            if (stParam.dwStationNo != this.dwStationNo)
            {
                return false;
            }

            // プロシージャ要素数比較
            if (stParam.stProcedureList.Count != this.stProcedureList.Count)
            {
                // Lengths are compared first so the loop below can index stParam.stProcedureList
                // with this list's indices without running past its end.
                return false;
            }

            // プロシージャ数分の比較
            for (int iCount = 0; iCount < this.stProcedureList.Count; iCount++)
            {
                // 比較対象#1 プロシージャ1要素を取得する
                ST_PARAM_PROCEDURE stProcedure1 = this.stProcedureList[iCount];
                // 比較対象#2 プロシージャ1要素を取得する
                ST_PARAM_PROCEDURE stProcedure2 = stParam.stProcedureList[iCount];

                // プロシージャ比較
                if (!stProcedure1.Equals(stProcedure2))
                {
                    // The comparison is positional, so the same procedures in a different order
                    // fail here: [p, q] against [q, p] compares p with q at index 0 and returns
                    // false. A null element on this side throws at the Equals call.
                    return false;
                }
            }
            // Two settings with equal station numbers and two empty lists also reach this line and
            // count as equal.
            return true;
        }
    }

    #region " CGCParam_IntermediateParam_InitialSetting"

    /// <summary>
    ///  初期値設定クラス
    /// </summary>
    public class CGCParam_IntermediateParam_InitialSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_InitialSetting
    {
        /// <summary>
        ///  ST_PARAM_INITIALSETTING情報を保持するフィールド
        /// </summary>
        private List<ST_PARAM_INITIALSETTING> m_stInitialSetting;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public CGCParam_IntermediateParam_InitialSetting()
        {
            // Sets the intermediate kind through the base class and starts with an empty list, so
            // GetListSize reports 0 until AddData is called.
            SetIntermediateType(36);
            m_stInitialSetting = new List<ST_PARAM_INITIALSETTING>();
        }

        /// <summary>
        /// ST_PARAM_INITIALSETTING情報を追加する
        /// </summary>
        /// <param name="stInitialSetting">設定値</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint AddData(ST_PARAM_INITIALSETTING stInitialSetting)
        {
            m_stInitialSetting.Add(stInitialSetting);
            // The setting is appended as the same reference, with no copy, duplicate or null
            // check, so later edits made through the caller's reference show up in the list.
            return 0;
        }

        /// <summary>
        /// ST_PARAM_INITIALSETTINGリストに登録されている数を返す
        /// </summary>
        /// <param name="lpdwListSize">登録数</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // リストサイズを返す
            lpdwListSize = (uint)m_stInitialSetting.Count;
            return 0;
        }

        /// <summary>
        /// ST_PARAM_INITIALSETTINGを取得する
        /// </summary>
        /// <param name="dwIndex">ST_PARAM_INITIALSETTINGリストのインデックス</param>
        /// <param name="lpstInitialSetting">ST_PARAM_INITIALSETTING情報</param>
        /// <returns>成功(0)失敗(エラーコード)</returns>
        public virtual uint GetDataAt(uint dwIndex, ref ST_PARAM_INITIALSETTING lpstInitialSetting)
        {
            // 指定されたインデックスの情報を返す
            lpstInitialSetting = m_stInitialSetting[(int)dwIndex];
            // Unlike the base and slot lists, the index comes first here. An index at or past the
            // count throws ArgumentOutOfRangeException from the List indexer rather than returning
            // an error code.
            return 0;
        }
    }

    #endregion " CGCParam_IntermediateParam_InitialSetting"
}
