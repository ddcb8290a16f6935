/*
 * Turns a project's process-control options and CPU program settings into MIL operand values, and
 * provides helpers that emit MIL commands. The nested ProcessKey class loads the common option
 * entity once in its constructor and fills a set of read-only properties, each built by a private
 * getter from one or more named option values. The outer class caches the operand objects made by
 * the ToVar overloads in m_VariableCache, so repeated requests for the same device or constant
 * return the same instance. GenMil and GenMilReturnDstAnnotation append entries to a caller-owned
 * MilElement list, stamping each one with a fresh dummy source location.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;


using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Fbd;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    /// <summary>
    /// ﾌﾟﾛｾｽ制御MIL生成機能の実装クラス
    /// </summary>
    public partial class ProcessMilCreaterImpl
    {
        #region プロセス制御POUのキー

        private partial class ProcessKey
        {
            /// <summary>
            /// CPUプログラム設定
            /// </summary>
            private IParameterCpuProgramSetting m_cpuProgramSetting;

            /// <summary>
            /// 共通オプション
            /// </summary>
            private ICommonOption m_optionData;

            /// <summary>
            /// ﾎﾞﾃﾞｨのｴﾝﾃｨﾃｨ情報
            /// </summary>
            private IBody m_bodyData;

            /// <summary>
            /// Tag-FB設定ﾃﾞｰﾀ
            /// </summary>
            private List<TagFbRowModel> m_tagFbSettingData;

            /// <summary>
            /// システムフラグ
            /// </summary>
            public Variable SystemFlags { get; private set; }

            /// <summary>
            /// 制御周期変数2
            /// </summary>
            public Variable CycleMultiplierMiddle { get; private set; }

            /// <summary>
            /// 制御周期変数3
            /// </summary>
            public Variable CycleMultiplierSlow { get; private set; }

            /// <summary>
            /// ユニット(CPU)のアドレス
            /// </summary>
            public Variable NetworkUnitAddressNo { get; private set; }

            /// <summary>
            /// ユニット(CPU)のアドレス
            /// </summary>
            public Variable NetworkUnitAddress { get; private set; }

            /// <summary>
            /// ネットワーク番号
            /// </summary>
            public Variable NetworkNo { get; private set; }

            /// <summary>
            /// ステーション番号
            /// </summary>
            public Variable NetworkStationNo { get; private set; }

            /// <summary>
            /// グループ番号
            /// </summary>
            public Variable NetworkChannelNo { get; private set; }

            /// <summary>
            /// Tag FB数
            /// </summary>
            public Variable TagCount { get; private set; }

            /// <summary>
            /// Tag FB参照領域の先頭デバイス
            /// </summary>
            public Variable TagAreaTopDevice { get; private set; }

            /// <summary>
            /// 割り込み周期
            /// </summary>
            public Variable InterruptInterval { get; private set; }

            /// <summary>
            /// 割り込みに使用する高速取り込みの周期番号
            /// </summary>
            public Variable PhaseNo { get; private set; }

            /// <summary>
            /// イベントノーティスの通知命令
            /// </summary>
            public string EvEtherSendInstruction { get; private set; }

            /// <summary>
            /// オープン完了デバイス
            /// </summary>
            public Variable EvEtherOpenCmpDevNo { get; private set; }

            /// <summary>
            /// 通信準備完了デバイス
            /// </summary>
            public Variable EvEtherUnitInitCmpDevNo { get; private set; }

            /// <summary>
            /// CPU制御周期[ms](高速周期)
            /// </summary>
            public Variable CycleSpeedFastMilliSec { get; private set; }

            /// <summary>
            /// CPU制御周期[秒](高速周期)
            /// </summary>
            public Variable CycleSpeedFast { get; private set; }

            /// <summary>
            /// CPU制御周期[秒](中速周期)
            /// </summary>
            public Variable CycleSpeedMiddle { get; private set; }

            /// <summary>
            /// CPU制御周期[秒](低速周期)
            /// </summary>
            public Variable CycleSpeedSlow { get; private set; }

            /// <summary>
            /// トラッキング用ファンクションブロックの先頭ブロック番号（I/O番号8000～81FFＨを割り当てたTag＋グループFB）
            /// </summary>
            public Variable RBlockNo { get; private set; }

            /// <summary>
            /// ﾌﾞﾛｯｸ番号, 配置番号
            /// </summary>
            public List<int> TrackingTrigger { get; private set; }

            /// <summary>
            /// 通信回数
            /// </summary>
            public Variable TagCommTransactionsPerScan { get; private set; }


            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="bodyData"></param>
            /// <param name="cpuProgramSetting"></param>
            /// <param name="szRootName"></param>
            public ProcessKey(IBody bodyData, IParameterCpuProgramSetting cpuProgramSetting, string szRootName)
            {
                // The provider is only needed to reach the root entity, so it is disposed once the
                // option data, the CPU setting and the Tag-FB rows have been captured into fields;
                // every getter called later reads only those fields.
                using (EntityProvider provider = new EntityProvider())
                {
                    m_bodyData = bodyData;
                    IRoot rootData = provider.FindRoot(szRootName);
                    // optionFolder[0] is indexed without a length check, so a root with no option
                    // folder throws IndexOutOfRangeException here instead of producing defaults.
                    IElement[] optionFolder = rootData.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);

                    // The child named "Common" is cast directly, so a missing child or one of
                    // another type fails here; all property getters below depend on m_optionData
                    // being set first.
                    m_optionData = (ICommonOption)optionFolder[0].FindChild("Common");
                    m_cpuProgramSetting = cpuProgramSetting;

                    // Tag-FBﾃﾞｰﾀ取得
                    this.GetTagFbSettingData(rootData, out m_tagFbSettingData);
                }

                // Each property is computed once here and never changes afterwards, because the
                // setters are private and only the constructor assigns them.
                SystemFlags = GetSystemFlag();

                CycleMultiplierMiddle = GetCycleMultiplierMiddle();

                CycleMultiplierSlow = GetCycleMultiplierSlow();

                NetworkUnitAddressNo = GetNetworkUnitAddressNo();

                NetworkUnitAddress = GetNetworkUnitAddress();

                NetworkNo = GetNetworkNo();

                NetworkStationNo = GetNetworkStationNo();

                NetworkChannelNo = GetNetworkChannelNo();

                TagCount = GetTagCount();

                TagAreaTopDevice = GetTagAreaTopDevice();

                InterruptInterval = GetInterruptInterval();

                PhaseNo = GetPhaseNo();

                EvEtherSendInstruction = GetEvEtherSendInstruction();

                // The root name is passed on because this getter, like the last one, looks up more
                // project data instead of relying only on the cached option fields.
                EvEtherOpenCmpDevNo = GetEvEtherOpenCmpDevNo(szRootName);

                EvEtherUnitInitCmpDevNo = GetEvEtherUnitInitCmpDevNo();

                CycleSpeedFastMilliSec = GetCycleSpeedFastMilliSec();

                CycleSpeedFast = GetCycleSpeedFast();

                CycleSpeedMiddle = GetCycleSpeedMiddle();

                CycleSpeedSlow = GetCycleSpeedSlow();

                RBlockNo = GetRBlockNo();

                TrackingTrigger = GetTrackingTrigger();

                // After this call every property has a value except where a getter returns null
                // (NetworkStationNo for an unhandled designation) or a placeholder device for
                // unused event notice settings.
                TagCommTransactionsPerScan = GetTagCommTransactionsPerScan(szRootName);
            }

            /// <summary>
            /// システムフラグ取得
            /// </summary>
            /// <returns></returns>
            private Variable GetSystemFlag()
            {
                // The flag is a bit set built by addition: each condition adds a distinct power of
                // two (1, 2, 4, 8, 64, 128), so no bit is counted twice and the sum fits in 16
                // bits.
                int flag = 0;

                if (m_optionData.get_BoolValue("HoldOutputOfP_INForProcessCtrExp"))
                {
                    flag += 1;
                }

                if (m_optionData.get_BoolValue("HoldOutputOfP_POINT1And2AndP_DUTYForProcessCtrExp"))
                {
                    flag += 2;
                }

                // The network checks are separate ifs, not else-ifs, so if both helpers reported
                // true, bits 4 and 8 would both be set.
                if (IsNethOrCClinkIE())
                {
                    flag += 4;
                }

                if (IsEthernet())
                {
                    flag += 8;
                }

                // This bit is inverted relative to the option: 64 is added when limiter processing
                // is turned off.
                if (!m_optionData.get_BoolValue("LimiterProcessingOfP_INForProcessCtrExp"))
                {
                    flag += 64;
                }

                if (m_optionData.get_BoolValue("ControlModeShiftToMANUALForProcessCtrExp"))
                {
                    flag += 128;
                }

                // Example: both hold options on, Ethernet, limiter on and manual shift off give 1
                // + 2 + 8 = 11, emitted as a 16-bit hexadecimal constant.
                return new HConst16U((ushort)flag);
            }

            /// <summary>
            /// 制御周期変数取得(制御周期変数2)
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleMultiplierMiddle()
            {
                // The multiplier is narrowed to a signed 16-bit constant; the same raw value is
                // reused unnarrowed in GetCycleSpeedMiddle.
                return new KConst16S((short)GetCycleMultiplierMiddleValue());
            }

            /// <summary>
            /// 制御周期変数取得(制御周期変数3)
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleMultiplierSlow()
            {
                return new KConst16S((short)GetCycleMultiplierSlowValue());
            }

            /// <summary>
            /// ユニットアドレス番号(I/O番号)取得
            /// </summary>
            /// <returns></returns>
            private Variable GetNetworkUnitAddressNo()
            {
                // The option text is parsed as hexadecimal, so a string such as "3E0" gives 0x3E0
                // (992); non-hex text throws FormatException from int.Parse.
                return new HConst16U((ushort)int.Parse(m_optionData.get_Value("HeadInOutNoOfEventNoticeForProcessCtrExp"), System.Globalization.NumberStyles.HexNumber));
            }

            /// <summary>
            /// ユニットアドレス値取得
            /// </summary>
            /// <returns></returns>
            private Variable GetNetworkUnitAddress()
            {
                // Integer division by 16 drops the last hex digit of the I/O number: "3E0" parses
                // to 992, and 992 / 16 = 62.
                int value = int.Parse(m_optionData.get_Value("HeadInOutNoOfEventNoticeForProcessCtrExp"), System.Globalization.NumberStyles.HexNumber) / 16;

                // The quotient is re-rendered in uppercase hex and prefixed with "U", so the
                // example "3E0" becomes the string constant "U3E".
                return new StringConst("U" + Convert.ToString(value, 16).ToUpper(Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture));
            }

            /// <summary>
            /// ネットワーク番号取得
            /// </summary>
            /// <returns></returns>
            private Variable GetNetworkNo()
            {
                return new KConst16S((short)m_optionData.get_IntValue("PCSideNetworkNoOfEventNoticeForProcessCtrExp"));
            }

            /// <summary>
            /// ステーション番号取得
            /// </summary>
            /// <returns></returns>
            private Variable GetNetworkStationNo()
            {
                // The station number is emitted as a decimal constant, but a group number is
                // emitted as a hex constant with 128 added, so group 2 becomes 130.
                switch (m_optionData.PCSideDesignationEventNotice)
                {
                    case PC_Side_Designation_Event_Notice.Station_Designation:
                        return new KConst16S((short)m_optionData.get_IntValue("PCSideStationNoOfEventNoticeForProcessCtrExp"));

                    case PC_Side_Designation_Event_Notice.Group_Designation:
                        return new HConst16U((ushort)(m_optionData.get_IntValue("PCSideGroupNoOfEventNoticeForProcessCtrExp") + 128));
                }
                // Any designation other than station or group yields null, so NetworkStationNo may
                // be null and callers must allow for it.
                return null;
            }

            /// <summary>
            /// グループ番号取得
            /// </summary>
            /// <returns></returns>
            private Variable GetNetworkChannelNo()
            {
                // Ethernet is tested first, so if both checks were true the connection number
                // would win over the local station channel.
                if (IsEthernet())
                {
                    // イーサネットの場合
                    return new KConst16S((short)m_optionData.get_IntValue("ConnectionNoOfEventNoticeForProcessCtrExp"));
                }
                else if (IsNethOrCClinkIE())
                {
                    // NET/H or CCLink IEの場合
                    return new KConst16S((short)m_optionData.get_IntValue("LocalStationUseChannelOfNoticeEventForProcessCtrExp"));
                }
                else
                {
                    // CCLinkの場合
                    return new KConst16S(1);
                }
            }

            /// <summary>
            /// Tag FB数取得
            /// </summary>
            /// <returns></returns>
            private Variable GetTagCount()
            {
                return new KConst16S((short)m_optionData.get_IntValue("MaxTagFBForProcessCtrExp"));
            }

            /// <summary>
            /// Tag FB参照領域の先頭デバイス取得
            /// </summary>
            /// <returns></returns>
            private Variable GetTagAreaTopDevice()
            {
                // Counts below 210 keep the reference area in D2999; from 210 upward the same
                // offset 2999 is mapped into the ZR range by GetZRDevice.
                if (m_optionData.get_IntValue("MaxTagFBForProcessCtrExp") < 210) {
                    return new Device(DeviceSymbol.D, 2999);
                }
                else {
                    return new Device(DeviceSymbol.ZR, GetZRDevice(2999));
                }
            }

            /// <summary>
            /// イベントノーティスの通知命令
            /// </summary>
            /// <returns></returns>
            private string GetEvEtherSendInstruction()
            {
                // Four notice functions share the buffer send instruction; any other value,
                // including the case where notice is not used, gets an empty string.
                switch (m_optionData.EventNoticeFunction)
                {
                    case Event_Notice_Function.Ethernet_Dedicated_Instruction:
                        return "SP.SOCSND";

                    case Event_Notice_Function.Link_Dedicated_Instruction:
                    case Event_Notice_Function.Fixed_Buffer_Communication_Procedure_1:
                    case Event_Notice_Function.Fixed_Buffer_Communication_Procedure_2:
                    case Event_Notice_Function.High_Speed_Universal_Model:
                        return "ZP.BUFSND";
                }
                return "";
            }

            /// <summary>
            /// オープン完了デバイス取得
            /// </summary>
            /// <returns></returns>
            private Variable GetEvEtherOpenCmpDevNo(string szRootName)
            {
                Event_Notice_Function eventNoticeFunction = m_optionData.EventNoticeFunction;

                switch (eventNoticeFunction)
                {
                    // イーサネット専用命令
                    case Event_Notice_Function.Ethernet_Dedicated_Instruction:
                        // The owning CPU's I/O number is divided by 16 in the same way as in
                        // GetNetworkUnitAddress, to give the U device number.
                        uint zrDevNo = this.GetOwnCpuIONo(szRootName);

                        zrDevNo = zrDevNo / 16;

                        // The result is bit 0 of the buffer word G243 of that unit, so an I/O
                        // number of 0x3E00 gives unit 0x3E0 (992).
                        return new ModifiedVariable(new BlockVariable(new Device(DeviceSymbol.U, (int)zrDevNo), new Device(DeviceSymbol.G, 243)), new DotsConst(0));

                    // 固定バッファ通信手順1
                    case Event_Notice_Function.Fixed_Buffer_Communication_Procedure_1:
                        // Here the unit number is not fixed: U0 is modified by index register Z4,
                        // so the actual unit is chosen at run time by the value in Z4.
                        return new ModifiedVariable(new BlockVariable(new ModifiedVariable(new Device(DeviceSymbol.U, 0), new Device(DeviceSymbol.Z, 4)),
                                                    new Device(DeviceSymbol.G, 5192)), new DotsConst(0));

                    case Event_Notice_Function.High_Speed_Universal_Model:
                        // The bit number comes from the connection number minus one, so connection
                        // 1 maps to bit 0 and connection 3 to bit 2.
                        return new ModifiedVariable(new BlockVariable(new ModifiedVariable(new Device(DeviceSymbol.U, 0), new Device(DeviceSymbol.Z, 4)),
                                                    new Device(DeviceSymbol.G, 0x5000)), new DotsConst(m_optionData.get_IntValue("ConnectionNoOfEventNoticeForProcessCtrExp") - 1));

                    // イベントノーティスを使用しない場合は使用しないため代入は行われない。しかし、引数である必要があるため、
                    // M401のダミー値を返す
                    default:
                        // Link_Dedicated_Instruction and Fixed_Buffer_Communication_Procedure_2
                        // also reach this default, so for them the open-complete operand is M401
                        // even though a send instruction is chosen.
                        return new Device(DeviceSymbol.M, 401);
                }
            }

            /// <summary>
            /// 通信準備完了デバイス番号取得
            /// </summary>
            /// <returns></returns>
            private Variable GetEvEtherUnitInitCmpDevNo()
            {
                switch (m_optionData.EventNoticeFunction)
                {
                    case Event_Notice_Function.Ethernet_Dedicated_Instruction:
                        // The Ethernet-dedicated case uses a fixed internal relay instead of a
                        // buffer word of the unit.
                        return new Device(DeviceSymbol.M, 1524);

                    case Event_Notice_Function.Fixed_Buffer_Communication_Procedure_1:
                        return new ModifiedVariable(new BlockVariable(new ModifiedVariable(new Device(DeviceSymbol.U, 0), new Device(DeviceSymbol.Z, 4)),
                                                                        new Device(DeviceSymbol.G, 1900024)), new DotsConst(0));

                    case Event_Notice_Function.High_Speed_Universal_Model:
                        // Input X19 is indexed by Z3, so like the Z4-indexed cases the actual
                        // device depends on a register value at run time.
                        return new ModifiedVariable(new Device(DeviceSymbol.X, 0x19), new Device(DeviceSymbol.Z, 3));

                    // イベントノーティスを使用しない場合は使用しないため代入は行われない。しかし、引数である必要があるため、
                    // M400のダミー値を返す
                    default:
                        // As in GetEvEtherOpenCmpDevNo, unhandled functions fall here, giving M400
                        // as a placeholder operand.
                        return new Device(DeviceSymbol.M, 400);
                }
            }

            /// <summary>
            /// CPU制御周期[ms](高速周期)取得
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleSpeedFastMilliSec()
            {
                return new KConst32S(this.GetCycleSpeedFastMilliSecValue());
            }

            /// <summary>
            /// CPU制御周期[秒](高速周期)取得
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleSpeedFast()
            {
                // Milliseconds are divided by 1000.0f in floating point, so 10 ms becomes 0.01 s
                // instead of being truncated to 0.
                return new EnConst32(this.GetCycleSpeedFastMilliSecValue() / 1000.0f);
            }

            /// <summary>
            /// CPU制御周期[秒](中速周期)取得
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleSpeedMiddle()
            {
                // The middle and slow periods are the fast period in seconds times the raw
                // multiplier: 10 ms with multiplier 5 gives 0.05 s.
                return new EnConst32((this.GetCycleSpeedFastMilliSecValue() / 1000.0f) * this.GetCycleMultiplierMiddleValue());
            }

            /// <summary>
            /// CPU制御周期[秒](低速周期)取得
            /// </summary>
            /// <returns></returns>
            private Variable GetCycleSpeedSlow()
            {
                return new EnConst32((this.GetCycleSpeedFastMilliSecValue() / 1000.0f) * this.GetCycleMultiplierSlowValue());
            }

            /// <summary>
            /// トラッキング用ファンクションブロックの先頭ブロック番号（I/O番号8000～81FFＨを割り当てたTag＋グループFB）取得
            /// </summary>
            /// <returns></returns>
            private Variable GetRBlockNo()
            {
                // Integer division by 32768 gives the block index of the ZR head point: 65536
                // gives 2, and any value below 32768 gives 0.
                return new KConst16S((short)(m_optionData.get_IntValue("HeadPointOfFileRegisterZRForProcessCtrExp") / 32768));
            }

            /// <summary>
            /// ﾌﾞﾛｯｸ番号, 配置番号 取得
            /// </summary>
            /// <returns></returns>
            private List<int> GetTrackingTrigger()
            {
                int value = m_optionData.get_IntValue("TrackingBlockNoForProcessCtrExp");

                // Tracking numbers are grouped 16 per block starting at block 1667: 1 to 16 map to
                // 1667, and 17 maps to 1668.
                int blockNo = (value - 1) / 16 + 1667;

                // The entry is the 0-based position within the block: 1 gives 0, 16 gives 15. A
                // value of 0 gives block 1667 and entry -1, because C# truncates (-1)/16 to 0 and
                // (-1)%16 is -1.
                int pEntry = (value - 1) % 16;

                return new List<int>() { blockNo, pEntry };
            }
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// ﾌﾟﾛｾｽ制御POUのヘッダ
        /// </summary>
        public static readonly string processPouHeaderName = "M+PHEADER";

        /// <summary>
        /// ﾌﾟﾛｾｽ制御POUのフッタ
        /// </summary>
        public static readonly string processPouFooterName = "M+PFOOTER";

        #region フィールド

        /// <summary>
        /// イベントノーティスの通知発行単位の高速周期と値の対応
        /// </summary>
        private static readonly uint IntervalCycleUnitMs = 5;

        /// <summary>
        /// イベントノーティスの通知発行単位の低速周期と値の対応
        /// </summary>
        private static readonly uint IntervalCycleUnitS = 9;

        #endregion
        #endregion

        #region メンバ関数

        #region 汎用

        /// <summary>
        /// ﾌﾟﾛｾｽ制御パラメータ情報取得
        /// </summary>
        /// <param name="szRootName"></param>
        /// <returns></returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterCpuProgramSetting FindProgramSettingParameterElememt(string szRootName)
        {
            // The cast is a plain reference cast, so a null from FindUniqueElement passes through
            // as null, and an element of another type throws InvalidCastException.
            return (IParameterCpuProgramSetting)this.FindUniqueElement(szRootName,
                                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting);
        }

        /// <summary>
        /// 指定した種別を持つ要素を検索
        /// </summary>
        /// <param name="szRootName">ルート名</param>
        /// <param name="type">要素の種別</param>
        /// <returns></returns>
        private IElement FindUniqueElement(string szRootName, uint type)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot rootData = provider.FindRoot(szRootName);

                // If the root is not found, the provider is disposed and null is returned;
                // otherwise the first descendant of the given type is returned, or whatever
                // FindFirstDescendant yields when there is none.
                if (rootData != null)
                {
                    return rootData.FindFirstDescendant(type);
                }
            }
            return null;
        }

        #endregion

        #region 変数管理

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="ds">変数のデバイスタイプ</param>
        /// <param name="ad">変数の番号</param>
        /// <returns></returns>
        private Variable ToVar(DeviceSymbol ds, long ad)
        {
            // The key is the symbol name followed by the number, so D with 100 gives "D100"; each
            // distinct pair gets its own cached Variable instance.
            string key = ds.ToString() + ad.ToString();

            // A cache hit returns the stored object itself, so callers share instances and must
            // not modify them.
            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }
            Variable variable = null;
            switch (ds)
            {
                case DeviceSymbol.K:
                    variable = new KConst16S((short)ad);
                    break;
                case DeviceSymbol.KL:
                    // The number is narrowed to 32 bits, so values that fit in an int keep their
                    // value.
                    variable = new KConst32S((Int32)ad);
                    break;
                case DeviceSymbol.H:
                    variable = new HConst16U((UInt16)ad);
                    break;
                case DeviceSymbol.KS:
                    // Only the low 16 bits are kept, read as signed and then widened, so 70000
                    // becomes 4464 and 40000 becomes -25536; unchecked makes this hold under
                    // checked builds too.
                    variable = new KsConst(unchecked((Int32)(Int16)ad));
                    break;
                default:
                    variable = new Device(ds, ad);
                    break;
            }
            // The entry is stored only after the switch, so on a cache miss exactly one object is
            // created per key.
            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="dots">変数のデバイスタイプ</param>
        /// <returns></returns>
        private Variable ToVar(Int32 dots)
        {
            string key = dots.ToString();

            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }
            Variable variable = new DotsConst(dots);

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="at">変数のデバイスタイプ</param>
        private Variable ToVar(string at)
        {
            // The string only serves as the cache key; the AtsConst is built without it, so every
            // key gets its own separately cached constant.
            if (m_VariableCache.ContainsKey(at))
            {
                return m_VariableCache[at];
            }
            Variable variable = new AtsConst();

            m_VariableCache[at] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="ds">変数のデバイスタイプ</param>
        /// <param name="ad">変数の番号</param>
        /// <param name="dots">ビット数</param>
        /// <returns></returns>
        private Variable ToVar(DeviceSymbol ds, long ad, Int32 dots)
        {
            // The dot separates number and bit count, so D100 with bit 3 is cached under "D100.3"
            // and cannot clash with D1003 with no bit.
            string key = ds.ToString() + ad.ToString() + "." + dots.ToString();
            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }
            // Both parts come from the cached overloads, so the device and the bit constant inside
            // this composite are the same objects that other callers receive.
            Variable variable = new ModifiedVariable(ToVar(ds, ad), ToVar(dots));

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="at">文字列定数のタイプ</param>
        /// <param name="ds">変数のデバイスタイプ</param>
        /// <param name="ad">デバイス番号</param>
        private Variable ToVar(string at, DeviceSymbol ds, long ad)
        {
            string key = at + ds.ToString() + ad.ToString();

            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }

            // The device is the base and the string constant is the modifier, and the key puts the
            // string first.
            Variable variable = new ModifiedVariable(ToVar(ds, ad), ToVar(at));

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="ds">変数のデバイスタイプ(修飾前)</param>
        /// <param name="ad">変数の番号(修飾前)</param>
        /// <param name="ds2">変数のデバイスタイプ(修飾後)</param>
        /// <param name="ad2">変数の番号(修飾後)</param>
        /// <returns></returns>
        private Variable ToVar(DeviceSymbol ds, long ad, DeviceSymbol ds2, long ad2)
        {
            // The key joins both symbol and number pairs with no separator, so D0 modified by Z0
            // is cached under "D0Z0".
            string key = ds.ToString() + ad.ToString() + ds2.ToString() + ad2.ToString();
            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }
            Variable variable = new ModifiedVariable(ToVar(ds, ad), ToVar(ds2, ad2));

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="ds">変数のデバイスタイプ</param>
        /// <param name="ad">変数の番号</param>
        /// <param name="dots">ビット数</param>
        /// <returns></returns>
        private Variable ToVar(DeviceSymbol ds, long ad, DeviceSymbol ds2, long ad2, Int32 dots)
        {
            string key = ds.ToString() + ad.ToString() + ds2.ToString() + ad2.ToString() + "." + dots.ToString();
            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }
            // This composes twice: the indexed device from the four-argument overload, then a bit
            // modifier on top, each level cached under its own key.
            Variable variable = new ModifiedVariable(ToVar(ds, ad, ds2, ad2), ToVar(dots));

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 変数の型にキャストする
        /// </summary>
        /// <param name="at">文字列定数のタイプ</param>
        /// <param name="ds">変数のデバイスタイプ</param>
        /// <param name="ad">デバイス番号</param>
        private Variable ToVar(string at, DeviceSymbol ds, long ad, DeviceSymbol ds2, long ad2)
        {
            string key = at + ds.ToString() + ad.ToString() + ds2.ToString() + ad2.ToString();

            if (m_VariableCache.ContainsKey(key))
            {
                return m_VariableCache[key];
            }

            // The string constant modifies the indexed device from the four-argument overload,
            // reusing its cached instance.
            Variable variable = new ModifiedVariable(ToVar(ds, ad, ds2, ad2), ToVar(at));

            m_VariableCache[key] = variable;

            return variable;
        }

        /// <summary>
        /// 演算の修飾名取得
        /// </summary>
        public Variable GetModifiedVariable()
        {
            // Repeated calls return the same cached D0 modified by Z0 object.
            return ToVar(DeviceSymbol.D, 0, DeviceSymbol.Z, 0);
        }

        #endregion

        #region MIL生成

        /// <summary>
        /// MilElementにNameやOperandを設定してリスト追加
        /// </summary>
        /// <param name="milElement"></param>
        /// <param name="strOperator"></param>
        /// <param name="strOperand"></param>
        private void GenMil(ref List<MilElement> milElement, string strOperator, params Variable[] strOperand)
        {
            // The operator is resolved from the mnemonic and the number of operands, so the same
            // mnemonic can resolve to different operators for different operand counts.
            MilOperatorArg milOperator = GetOperatorArg(strOperator, strOperand.Length);

            List<MilCommandArg> milOperandList = new List<MilCommandArg>();

            for (int i = 0; i < strOperand.Length; ++i)
            {
                milOperandList.Add(new MilVariableArg(strOperand[i]));
            }

            MilCommand milCommand = new MilCommand(milOperator, milOperandList.ToArray());

            // Each command gets its own dummy location from CreateInstrumentDummyLocation instead
            // of sharing one.
            milCommand.SourceLocation = CreateInstrumentDummyLocation();

            milElement.Add(milCommand);
        }

        /// <summary>
        /// $RETURN_DST
        /// </summary>
        /// <param name="milElement"></param>
        private void GenMilReturnDstAnnotation(ref List<MilElement> milElement)
        {
            MilAnnotation milAnnotation = new MilAnnotation(MilDef.ReturnDstTag);

            milAnnotation.SourceLocation = CreateInstrumentDummyLocation();

            milElement.Add(milAnnotation);
        }

        /// <summary>
        /// オペレータ種別を取得する。ユーザライブラリの引数に依存する場合は、ユーザライブラリの引数に依存する。
        /// ユーザライブラリでない場合はニーモニックを元にして取得する。
        /// </summary>
        /// <param name="strOperator">ニーモニック</param>
        /// <param name="argNum"></param>
        /// <returns></returns>
        private MilOperatorArg GetOperatorArg(string strOperator, int argNum)
        {
            // The process MIL argument table is asked first; only when it returns null is the
            // mnemonic translated by the general mnemonic table.
            MilOperatorArg operatorKind = m_processMilArg.GetMilOperatorArg(strOperator, argNum);

            if (operatorKind != null)
            {
                return operatorKind;
            }

            // This fallback receives the same mnemonic and operand count, so the result depends
            // only on those two values.
            return Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.MnemonicToOperator(strOperator, argNum);
        }

        /// <summary>
        /// 命令に対して割り振る個別の擬似識別子生成
        /// </summary>
        /// <returns></returns>
        private AbsoluteLocation CreateInstrumentDummyLocation()
        {
            // A new DummyId is made on each call and shared by the POU and block locations, so
            // every emitted command or annotation carries a distinct identity.
            DummyId dummyId = new DummyId();
            // The FBD location points at the body element by its ID, with 0 and -1 as the other
            // constructor arguments, so the generated code is tied to the body being converted.
            FbdLocation fbdLocation = new FbdLocation(m_bodyData.ElemId, 0, -1);
            BlockLocation blockLocation = new BlockLocation(dummyId);
            PouLocation pouLocation = new PouLocation(dummyId);
            AbsoluteLocation locationData = new AbsoluteFbdLocation(pouLocation, blockLocation, fbdLocation);

            return locationData;
        }

        #endregion

        #endregion
    }
}
