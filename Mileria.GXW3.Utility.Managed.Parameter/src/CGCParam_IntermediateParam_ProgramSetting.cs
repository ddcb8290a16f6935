/*
 * Defines program-setting records with value-style equality, plus a list holder for intermediate
 * type 10. Each ST_PARAM_PROGRAMSETTING owns one ST_PARAM_PRGSETTING_EVENT, and its Equals
 * compares its own fields and then defers to the event's Equals for that sub-record. Both Equals
 * overrides require an exact runtime type match and mark their return for one-byte marshalling.
 * The holder appends records with AddData and returns the stored objects by index. It does not use
 * Equals to find duplicates.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// <see cref="ST_PARAM_PRGSETTING_EVENT" />
    /// </summary>
    public class ST_PARAM_PRGSETTING_EVENT
    {
        /// <summary>
        /// イベント発生条件
        /// </summary>
        public ushort wCondExec;
        /// <summary>
        /// イベント実行メカニズム
        /// </summary>
        public Boolean bExecMode;
        /// <summary>
        /// プログラムを実行するラベル名
        /// </summary>
        public string szLabelDevice;
        /// <summary>
        /// 経過時間
        /// </summary>
        public double dbCourseTime;
        /// <summary>
        /// 経過時間の単位
        /// </summary>
        public ushort wCourseTimeUnit;
        /// <summary>
        /// 内部同期時刻指定で繰り返し実行
        /// </summary>
        public ushort wInternalNetworkCycleMode;
        /// <summary>
        /// 内部周期時間
        /// </summary>
        public UInt32 dwInternalNetworkCycle;
        /// <summary>
        /// 時間の単位
        /// </summary>
        public ushort wInternalNetworkCycleUnit;

        /// <summary>
        /// Constructor
        /// </summary>
        public ST_PARAM_PRGSETTING_EVENT()
        {
            // The event condition defaults to 1 rather than 0.
            wCondExec = (ushort)1;
            bExecMode = false;
            szLabelDevice = "";
            dbCourseTime = ((double)(0));
            // The elapsed-time unit defaults to 6.
            wCourseTimeUnit = (ushort)6;
            wInternalNetworkCycleMode = (ushort)0;
            dwInternalNetworkCycle = (uint)0;
            // Unlike the other defaults, this one is written without a cast; the constant 0
            // converts to ushort implicitly.
            wInternalNetworkCycleUnit = 0;
        }

        /// <summary>
        /// == method.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns> true : equal. </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Compares exact runtime types, so an instance of a derived class never equals a base
            // instance, even with identical field values.
            System.Type tp = this.GetType();
            if (obj.GetType() != tp)
            {
                return false;
            }
            ST_PARAM_PRGSETTING_EVENT data = (ST_PARAM_PRGSETTING_EVENT)(obj);
            // Compares all eight fields. Strings compare by content and the double uses ==, so a
            // dbCourseTime of NaN makes a record unequal even to itself.
            return (((((((((this.wCondExec == data.wCondExec)
                && (this.bExecMode == data.bExecMode))
                && (this.szLabelDevice == data.szLabelDevice))
                && (this.dbCourseTime == data.dbCourseTime))
                && (this.wCourseTimeUnit == data.wCourseTimeUnit))
                && (this.wInternalNetworkCycleMode == data.wInternalNetworkCycleMode))
                && (this.dwInternalNetworkCycle == data.dwInternalNetworkCycle))
                && (this.wInternalNetworkCycleUnit == data.wInternalNetworkCycleUnit)));
        }
    }

    /// <summary>
    /// <see cref="ST_PARAM_PROGRAMSETTING" /> Class
    /// </summary>
    public class ST_PARAM_PROGRAMSETTING
    {
        /// <summary>
        /// プログラム名
        /// </summary>
        public string szProgramName;
        /// <summary>
        /// 実行種類
        /// </summary>
        public ushort wExecType;
        /// <summary>
        /// 実行メカニズム
        /// </summary>
        public ushort wExecMode;
        /// <summary>
        /// プログラムのみ保存先
        /// </summary>
        public Byte ucUseFileReg;
        /// <summary>
        /// デバイスコメント使用
        /// </summary>
        public Byte ucUseLocalDev;
        /// <summary>
        /// ローカルデバイス格納
        /// </summary>
        public Byte ucUseLocalDevInit;
        /// <summary>
        /// デバイスイニシャル値保存
        /// </summary>
        public Byte ucUseDevComent;
        /// <summary>
        /// スキャン毎の周期
        /// </summary>
        public double dbFixedCycle;
        /// <summary>
        /// 時間単位
        /// </summary>
        public ushort wFixedCycleUnit;
        /// <summary>
        /// 更新グループ番号
        /// </summary>
        public ushort wRefleshGroupNo;
        /// <summary>
        /// イベント実行データ
        /// </summary>
        public ST_PARAM_PRGSETTING_EVENT stEventData;
        /// <summary>
        /// 起動ポインタ
        /// </summary>
        public ushort wPointDevice;
        /// <summary>
        /// 周期起動間隔
        /// </summary>
        public string szCycleInterval;
        /// <summary>
        /// タスク0～63　または　同時に実行の設定
        /// </summary>
        public Byte ucBothExecSetting;
        /// <summary>
        /// 実行々コア
        /// </summary>
        public ushort wExecutionCore;
        /// <summary>
        /// 優先度
        /// </summary>
        public UInt32 dwPriority;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ST_PARAM_PROGRAMSETTING()
        {
            // The program name and the cycle interval start empty.
            szProgramName = "";
            // The execution type defaults to 1.
            wExecType = (ushort)1;
            wExecMode = (ushort)0;
            ucUseFileReg = 0;
            ucUseLocalDev = 0;
            ucUseLocalDevInit = 0;
            ucUseDevComent = 0;
            dbFixedCycle = ((double)(0));
            // The fixed-cycle unit defaults to 5.
            wFixedCycleUnit = (ushort)5;
            wRefleshGroupNo = (ushort)0;
            wPointDevice = (ushort)0;
            szCycleInterval = "";
            ucBothExecSetting = 0;
            wExecutionCore = 0;
            dwPriority = (uint)0;

            // Every record gets its own default event object, so Equals can always call into
            // stEventData on a freshly built record.
            stEventData = new ST_PARAM_PRGSETTING_EVENT();
        }

        /// <summary>
        /// == method
        /// </summary>
        /// <param name="obj"></param>
        /// <returns> true : equal. </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Holds true for the whole method, so where it is compared with stEventData.Equals the
            // test reduces to that Equals result.
            bool ret = true;

            // Uses the same exact type match as the event class, so a derived record is never
            // equal to a base one.
            System.Type tp = this.GetType();
            if (obj.GetType() != tp)
            {
                return false;
            }
            ST_PARAM_PROGRAMSETTING data = (ST_PARAM_PROGRAMSETTING)(obj);
            // Compares fifteen fields directly and then the event sub-record through its own
            // Equals. Two records that differ only in, for example, the event's wCourseTimeUnit (6
            // versus 5) compare unequal.
            return (((((((((((((((((this.szProgramName == data.szProgramName)
                && (this.wExecType == data.wExecType))
                && (this.wExecMode == data.wExecMode))
                && (this.ucUseFileReg == data.ucUseFileReg))
                && (this.ucUseLocalDev == data.ucUseLocalDev))
                && (this.ucUseLocalDevInit == data.ucUseLocalDevInit))
                && (this.ucUseDevComent == data.ucUseDevComent))
                && (this.dbFixedCycle == data.dbFixedCycle))
                && (this.wFixedCycleUnit == data.wFixedCycleUnit))
                && (this.wRefleshGroupNo == data.wRefleshGroupNo))
                && (this.wPointDevice == data.wPointDevice))
                && (this.szCycleInterval == data.szCycleInterval))
                && (this.ucBothExecSetting == data.ucBothExecSetting))
                && ret == this.stEventData.Equals(data.stEventData))
                && (this.wExecutionCore == data.wExecutionCore))
                && (this.dwPriority == data.dwPriority)));
        }
    }

    /// <see cref="CGCParam_IntermediateParam_ProgramSetting" />
    public class CGCParam_IntermediateParam_ProgramSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_ProgramSetting
    {
        /// <summary>
        /// プログラム設定データ
        /// </summary>
        private List<ST_PARAM_PROGRAMSETTING> m_stProgramSettingList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_ProgramSetting()
        {
            // Passes 10 to the inherited SetIntermediateType.
            SetIntermediateType((uint)10);
            this.m_stProgramSettingList = new List<ST_PARAM_PROGRAMSETTING>();
        }

        /// <see cref="ST_PARAM_PROGRAMSETTING" />
        public virtual uint AddData(ST_PARAM_PROGRAMSETTING stProgramSetting)
        {
            // Appends without consulting Equals, so two records that compare equal can both be
            // stored.
            this.m_stProgramSettingList.Add(stProgramSetting);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            // Returns the raw list count, including any records that compare equal.
            lpdwListSize = ((uint)(this.m_stProgramSettingList.Count));
            return (uint)0;
        }

        /// <see cref="ST_PARAM_PROGRAMSETTING" />
        public virtual uint GetAtData(uint dwIndex, ref ST_PARAM_PROGRAMSETTING lpstProgramSetting)
        {
            List<ST_PARAM_PROGRAMSETTING> list = this.m_stProgramSettingList;
            // An index at or above GetListSize throws ArgumentOutOfRangeException, and the object
            // returned is the stored one, not a copy.
            lpstProgramSetting = list[((int)(dwIndex))];
            return (uint)0;
        }
    }
}
