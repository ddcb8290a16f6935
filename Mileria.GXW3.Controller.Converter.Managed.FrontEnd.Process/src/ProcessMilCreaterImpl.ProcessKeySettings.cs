/*
 * Supplies lookups for the LadSym-to-MIL generator's nested ProcessKey class and a shared mnemonic
 * table. ProcessKey methods read m_optionData for cycle multipliers, event-notice port kind and
 * the process-control ZR head address. They walk the parent chain of m_bodyData to find the owning
 * program file or FB POU, and resolve tag FB setting rows to compute register addresses.
 * ProcessMilArg fills a static dictionary keyed by mnemonic and argument count the first time it
 * is constructed while the table is empty; GetMilOperatorArg then reads entries from it. DummyId
 * is an Id whose ElementId starts at zero.
 */
namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.Utility.Managed.Translator;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.CompileData;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.HardwareConfiguration;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.CompileData.Module;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Analysis;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DeviceDefinition;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Others;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DeviceDefinition.Network;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Cnl;
    using Mileria.GXW3.Domain.Managed.Cnl.Address;
    using Mileria.GXW3.Domain.Managed.Mil;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Exp;
    using Mileria.GXW3.Domain.Managed.Lad;
    using Mileria.GXW3.Domain.Managed.Vts;
    using Mileria.GXW3.Domain.Managed.Vts.Process;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Controller.PartsSelection.Managed;
    using Mnemonic = Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic;
    /// <summary>
    /// MILジェネレータ本体。LadSym -> MIL変換を行う。
    /// </summary>
    // ----------------------------------------------------------------------
    public partial class ProcessMilCreaterImpl
    {
        // ---------------------------------------------------------------
        private partial class ProcessKey
        {
            // タグ設定からスキャン当たりのタグ通信処理数を取得
            private Mileria.GXW3.Domain.Managed.Lang.Variable GetTagCommTransactionsPerScan(string szRootName)
            {
                // Looks up the first TagFbSetting element under the root named szRootName through
                // a short-lived EntityProvider. The using block disposes the provider as soon as
                // the lookup returns, and only the found setting object is used after that.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.ITagFbSetting tagFbSetting = null;
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    tagFbSetting = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.ITagFbSetting)provider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types.TagFbSetting, szRootName);
                }
                // The transaction count is cast to short and wrapped in a KConst16S operand, so it
                // enters the generated MIL as a 16-bit signed constant rather than a device
                // reference.
                return new Mileria.GXW3.Domain.Managed.Lang.KConst16S((short)tagFbSetting.GetTagCommTransactionsPerScan());
            }
            // 高速周期の単位[msec]を取得
            private int GetCycleSpeedFastMilliSecValue()
            {
                // Maps the high-speed cycle option to a fixed integer: Unit20mSec gives 200,
                // Unit10mSec gives 100 and Unit5mSec gives 50. Any other enum value shares the
                // Unit20mSec branch through the stacked default label, so it also yields 200.
                switch (m_optionData.CycleHighSpeed)
                {
                    default:
                    case Cycle_High_Speed.Unit20mSec:
                        return 200;
                    case Cycle_High_Speed.Unit10mSec:
                        return 100;
                    case Cycle_High_Speed.Unit5mSec:
                        return 50;
                }
            }
            // 中速周期の単位[msec]を取得
            private int GetCycleMultiplierMiddleValue()
            {
                // Maps the middle-speed option to a multiplier from 2 to 5; unlisted values fall
                // through the stacked default into the Unit5 branch and yield 5.
                switch (m_optionData.CycleMiddleSpeed)
                {
                    case Cycle_Middle_Speed.Unit2:
                        return 2;
                    case Cycle_Middle_Speed.Unit3:
                        return 3;
                    case Cycle_Middle_Speed.Unit4:
                        return 4;
                    default:
                    case Cycle_Middle_Speed.Unit5:
                        return 5;
                }
            }
            // 低速周期の単位[msec]を取得
            private int GetCycleMultiplierSlowValue()
            {
                // Maps the low-speed option to a multiplier of 5, 10, 20, 25 or 50; unlisted
                // values take the default, which is stacked on Unit20, and yield 20.
                switch (m_optionData.CycleLowSpeed)
                {
                    case Cycle_Low_Speed.Unit5:
                        return 5;
                    case Cycle_Low_Speed.Unit10:
                        return 10;
                    default:
                    case Cycle_Low_Speed.Unit20:
                        return 20;
                    case Cycle_Low_Speed.Unit25:
                        return 25;
                    case Cycle_Low_Speed.Unit50:
                        return 50;
                }
            }

            // Get PrgFile
            private string GetProgramFileName()
            {
                IElement element;
                string progName = "";
                // Walks upward from the body's parent and stops at the nearest ProgramFile
                // ancestor. If the root is reached (its Parent is null) without finding one, the
                // empty string is returned.
                for (element = m_bodyData.Parent; element != null; element = element.Parent)
                {
                    if (element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile)
                    {
                        progName = element.Name;
                        break;
                    }
                }

                return progName;
            }
            // valid when using Ethernet port
            // not only CpuBuiltin
            private bool IsEthernet()
            {
                bool is_Eth = false;
                // Only the HostLinkEthernet, EthernetOnly and Profinet settings count as Ethernet
                // here. NethOrCclinkIE is reported by IsNethOrCClinkIE instead, so the two checks
                // never both return true for the same setting.
                if ((m_optionData.EventNoticeFunction == Event_Notice_Function.HostLinkEthernet) ||
                    (m_optionData.EventNoticeFunction == Event_Notice_Function.EthernetOnly) ||
                    (m_optionData.EventNoticeFunction == Event_Notice_Function.Profinet))
                {
                    is_Eth = true;
                }
                return is_Eth;
            }
            // イーサ設定がNETHとCCLINKIEの場合の判定
            // valid when using NETH or CC-Link IE
            private bool IsNethOrCClinkIE()
            {
                bool is_NethOrCClinkIE = false;
                if (m_optionData.EventNoticeFunction == Event_Notice_Function.NethOrCclinkIE)
                {
                    is_NethOrCClinkIE = true;
                }
                return is_NethOrCClinkIE;
            }

            /// <summary>
            /// Reports whether the program file that owns this body is set to fixed-scan execution.
            /// It repeats the ancestor walk of GetProgramFileName, then asks m_cpuProgramSetting
            /// for that file's execute type by name. With no ProgramFile ancestor, the empty name
            /// is passed.
            /// </summary>
            public bool IsIntervalType()
            {
                string progFile = "";
                int intData;
                for (IElement element = m_bodyData.Parent; element != null; element = element.Parent)
                {
                    if (element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile)
                    {
                        progFile = element.Name;
                        break;
                    }
                }

                // intData is reset before the call, so the comparison sees 0 unless GetExeType
                // writes a value through the ref parameter.
                intData = 0;
                m_cpuProgramSetting.GetExeType(ref intData, progFile);

                return (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ExecuteType.FixedScan == intData);
            }
            // タグ設定ノードから一括適用モードの情報をまとめて取得 
            private bool GetTagFbSettingData(IRoot root, out List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> tagFbSettingData)
            {
                // Takes the TagFbSetting descendant at index 0, so root must contain at least one
                // such node. Both the bool result and the row list come from
                // GetTagFbSettingApplyAllRows.
                var function = ((ITagFbSetting)root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types.TagFbSetting)[0]);
                return function.GetTagFbSettingApplyAllRows(out tagFbSettingData); // 確定列情報を取得
            }
            // ファンクションブロック配下にパーツがあるかどうかを返す　
            public bool IsUnderFb()
            {
                // Unlike the program-file walk, this does not stop at a ProgramFile ancestor. It
                // checks the whole chain up to the root and returns true on the first FbPou found.
                for (IElement element = m_bodyData.Parent; element != null; element = element.Parent)
                {
                    if (element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou)
                    {
                        return true;
                    }
                }
                return false;
            }
            // 実行時ﾀｸﾞｱｸｾｽﾒﾓﾘ情報(ZRﾏｯﾌﾟﾒﾓﾘ)の志向デバイスを算出 
            public long GetZRDevice(int registerNo)
            {
                var option = ((IOption)m_optionData);
                // The device number is the HeadPointOfFileRegisterZRForProcessCtrExp option value
                // plus the register offset; for example, a head of 10000 and registerNo 5 give
                // 10005.
                return (long)option.get_IntValue("HeadPointOfFileRegisterZRForProcessCtrExp") + registerNo;
            }

            // タグ情報が保存されたアドレスを返す
            public long GetFirstDeviceOfTagMemory(string tagFbName)
            {
                // The row must exist for this instance name, because its RowNo feeds the address
                // below. Rows are 1-based and each takes 130 words after a 3000 offset. With a
                // head of 10000, row 1 gives 13000, and row 3 gives 10000 + 3000 + 2 * 130 =
                // 13260.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel tagFbRowData = GetTagFbRowModel(tagFbName);

                // プロセス制御共用レジスタの先頭アドレスを取得
                var option = ((IOption)m_optionData);
                // 先頭アドレスから3000オフセット, 1行あたりの長さは130

                return (long)option.get_IntValue("HeadPointOfFileRegisterZRForProcessCtrExp") + 3000 + ((tagFbRowData.RowNo - 1u) * 130u);
            }

            // タグ設定ノードから行番号情報を取得
            public TagFbRowModel GetTagFbRowModel(string fbInstanceName)
            {
                // Names shorter than four characters return null, so at least one character
                // remains after the last three are dropped; a 7-character name keeps its first 4.
                if (fbInstanceName.Length < 4)
                {
                    return null;
                }

                // 最後の"_%F"を削除
                var upper_var = fbInstanceName.Remove(fbInstanceName.Length - 3);
                // Compares the trimmed name with each TagName in m_tagFbSettingData, ignoring
                // case, and returns the first matching row or null. For example, "Tag01abc" trims
                // to "Tag01" and matches a row named "TAG01".
                return m_tagFbSettingData.Find(i => upper_var.Equals(i.TagName, StringComparison.OrdinalIgnoreCase));
            }
        }

        // ＭＩＬ情報を管理するクラス
        private class ProcessMilArg
        {
            /// <summary>
            /// Fills the shared static table once. Construction locks on m_milDic itself and adds
            /// entries only while the table is empty, because Dictionary.Add throws on a duplicate
            /// key and every instance uses the same table. Each key pairs a mnemonic with an
            /// argument count, and Mnemonic.MnemonicToOperator builds the value from that same
            /// pair.
            /// </summary>
            public ProcessMilArg()
            {
                lock (m_milDic)
                {
                    if (m_milDic.Count == 0)
                    {
                        // Entries are grouped by argument count, from 0 here up to 5 at the end.
                        m_milDic.Add(Tuple.Create("ANB", 0), Mnemonic.MnemonicToOperator("ANB", 0));
                        m_milDic.Add(Tuple.Create("COM", 0), Mnemonic.MnemonicToOperator("COM", 0));
                        m_milDic.Add(Tuple.Create("DI", 0), Mnemonic.MnemonicToOperator("DI", 0));
                        m_milDic.Add(Tuple.Create("EI", 0), Mnemonic.MnemonicToOperator("EI", 0));
                        m_milDic.Add(Tuple.Create("GOEND", 0), Mnemonic.MnemonicToOperator("GOEND", 0));
                        m_milDic.Add(Tuple.Create("INV", 0), Mnemonic.MnemonicToOperator("INV", 0));
                        m_milDic.Add(Tuple.Create("MPP", 0), Mnemonic.MnemonicToOperator("MPP", 0));
                        m_milDic.Add(Tuple.Create("MPS", 0), Mnemonic.MnemonicToOperator("MPS", 0));
                        m_milDic.Add(Tuple.Create("MRD", 0), Mnemonic.MnemonicToOperator("MRD", 0));
                        m_milDic.Add(Tuple.Create("NEXT", 0), Mnemonic.MnemonicToOperator("NEXT", 0));
                        m_milDic.Add(Tuple.Create("ORB", 0), Mnemonic.MnemonicToOperator("ORB", 0));
                        m_milDic.Add(Tuple.Create("STRETURN__st", 0), Mnemonic.MnemonicToOperator("STRETURN__st", 0));

                        m_milDic.Add(Tuple.Create("AND", 1), Mnemonic.MnemonicToOperator("AND", 1));
                        m_milDic.Add(Tuple.Create("ANI", 1), Mnemonic.MnemonicToOperator("ANI", 1));
                        m_milDic.Add(Tuple.Create("CJ", 1), Mnemonic.MnemonicToOperator("CJ", 1));
                        m_milDic.Add(Tuple.Create("DINC", 1), Mnemonic.MnemonicToOperator("DINC", 1));
                        m_milDic.Add(Tuple.Create("FOR", 1), Mnemonic.MnemonicToOperator("FOR", 1));
                        m_milDic.Add(Tuple.Create("INC", 1), Mnemonic.MnemonicToOperator("INC", 1));
                        m_milDic.Add(Tuple.Create("LD", 1), Mnemonic.MnemonicToOperator("LD", 1));
                        m_milDic.Add(Tuple.Create("LDI", 1), Mnemonic.MnemonicToOperator("LDI", 1));
                        m_milDic.Add(Tuple.Create("OR", 1), Mnemonic.MnemonicToOperator("OR", 1));
                        m_milDic.Add(Tuple.Create("OUT", 1), Mnemonic.MnemonicToOperator("OUT", 1));
                        m_milDic.Add(Tuple.Create("RSET", 1), Mnemonic.MnemonicToOperator("RSET", 1));
                        m_milDic.Add(Tuple.Create("RST", 1), Mnemonic.MnemonicToOperator("RST", 1));
                        m_milDic.Add(Tuple.Create("RST__16", 1), Mnemonic.MnemonicToOperator("RST__16", 1));
                        m_milDic.Add(Tuple.Create("SET", 1), Mnemonic.MnemonicToOperator("SET", 1));

                        // One mnemonic can appear under several counts: + and D+ are registered
                        // with 2 and 3 arguments, and OUT with 1 and 3. The tuple key keeps these
                        // as separate entries.
                        m_milDic.Add(Tuple.Create("+", 2), Mnemonic.MnemonicToOperator("+", 2));
                        m_milDic.Add(Tuple.Create("ADRSET", 2), Mnemonic.MnemonicToOperator("ADRSET", 2));
                        m_milDic.Add(Tuple.Create("AND<", 2), Mnemonic.MnemonicToOperator("AND<", 2));
                        m_milDic.Add(Tuple.Create("AND<=", 2), Mnemonic.MnemonicToOperator("AND<=", 2));
                        m_milDic.Add(Tuple.Create("AND<>", 2), Mnemonic.MnemonicToOperator("AND<>", 2));
                        m_milDic.Add(Tuple.Create("AND=", 2), Mnemonic.MnemonicToOperator("AND=", 2));
                        m_milDic.Add(Tuple.Create("AND>=", 2), Mnemonic.MnemonicToOperator("AND>=", 2));
                        m_milDic.Add(Tuple.Create("ANDD>", 2), Mnemonic.MnemonicToOperator("ANDD>", 2));
                        m_milDic.Add(Tuple.Create("BREAK", 2), Mnemonic.MnemonicToOperator("BREAK", 2));
                        m_milDic.Add(Tuple.Create("BRST", 2), Mnemonic.MnemonicToOperator("BRST", 2));
                        m_milDic.Add(Tuple.Create("D+", 2), Mnemonic.MnemonicToOperator("D+", 2));
                        m_milDic.Add(Tuple.Create("DMOV", 2), Mnemonic.MnemonicToOperator("DMOV", 2));
                        m_milDic.Add(Tuple.Create("EMOV", 2), Mnemonic.MnemonicToOperator("EMOV", 2));
                        m_milDic.Add(Tuple.Create("INT2FLT", 2), Mnemonic.MnemonicToOperator("INT2FLT", 2));
                        m_milDic.Add(Tuple.Create("LD=", 2), Mnemonic.MnemonicToOperator("LD=", 2));
                        m_milDic.Add(Tuple.Create("LD<", 2), Mnemonic.MnemonicToOperator("LD<", 2));
                        m_milDic.Add(Tuple.Create("LD<=", 2), Mnemonic.MnemonicToOperator("LD<=", 2));
                        m_milDic.Add(Tuple.Create("LD<>", 2), Mnemonic.MnemonicToOperator("LD<>", 2));
                        m_milDic.Add(Tuple.Create("LD>", 2), Mnemonic.MnemonicToOperator("LD>", 2));
                        m_milDic.Add(Tuple.Create("LD>=", 2), Mnemonic.MnemonicToOperator("LD>=", 2));
                        m_milDic.Add(Tuple.Create("MOV", 2), Mnemonic.MnemonicToOperator("MOV", 2));
                        m_milDic.Add(Tuple.Create("MOVB", 2), Mnemonic.MnemonicToOperator("MOVB", 2));
                        m_milDic.Add(Tuple.Create("OR<", 2), Mnemonic.MnemonicToOperator("OR<", 2));
                        m_milDic.Add(Tuple.Create("OR<>", 2), Mnemonic.MnemonicToOperator("OR<>", 2));
                        m_milDic.Add(Tuple.Create("OR=", 2), Mnemonic.MnemonicToOperator("OR=", 2));
                        m_milDic.Add(Tuple.Create("OR>", 2), Mnemonic.MnemonicToOperator("OR>", 2));
                        m_milDic.Add(Tuple.Create("SFR", 2), Mnemonic.MnemonicToOperator("SFR", 2));

                        m_milDic.Add(Tuple.Create("-", 3), Mnemonic.MnemonicToOperator("-", 3));
                        m_milDic.Add(Tuple.Create("*", 3), Mnemonic.MnemonicToOperator("*", 3));
                        m_milDic.Add(Tuple.Create("+", 3), Mnemonic.MnemonicToOperator("+", 3));
                        m_milDic.Add(Tuple.Create("/", 3), Mnemonic.MnemonicToOperator("/", 3));
                        m_milDic.Add(Tuple.Create("=+", 3), Mnemonic.MnemonicToOperator("=+", 3));
                        m_milDic.Add(Tuple.Create("BMOV", 3), Mnemonic.MnemonicToOperator("BMOV", 3));
                        m_milDic.Add(Tuple.Create("D+", 3), Mnemonic.MnemonicToOperator("D+", 3));
                        m_milDic.Add(Tuple.Create("D/", 3), Mnemonic.MnemonicToOperator("D/", 3));
                        m_milDic.Add(Tuple.Create("E/", 3), Mnemonic.MnemonicToOperator("E/", 3));
                        m_milDic.Add(Tuple.Create("FMOV", 3), Mnemonic.MnemonicToOperator("FMOV", 3));
                        m_milDic.Add(Tuple.Create("OUT", 3), Mnemonic.MnemonicToOperator("OUT", 3));
                        m_milDic.Add(Tuple.Create("TEST", 3), Mnemonic.MnemonicToOperator("TEST", 3));
                        m_milDic.Add(Tuple.Create("WAND", 3), Mnemonic.MnemonicToOperator("WAND", 3));
                        m_milDic.Add(Tuple.Create("WOR", 3), Mnemonic.MnemonicToOperator("WOR", 3));

                        m_milDic.Add(Tuple.Create("GP.SEND", 4), Mnemonic.MnemonicToOperator("GP.SEND", 4));

                        m_milDic.Add(Tuple.Create("SP.SOCSND", 5), Mnemonic.MnemonicToOperator("SP.SOCSND", 5));
                        m_milDic.Add(Tuple.Create("ZP.BUFSND", 5), Mnemonic.MnemonicToOperator("ZP.BUFSND", 5));
                    }
                }
            }

            /// <summary>
            /// Looks up the operator for an exact (name, argNum) pair, comparing names
            /// case-sensitively through the default tuple equality. An unknown name, or a known
            /// name with a different count, returns null: ("MOV", 3) yields null although ("MOV",
            /// 2) exists.
            /// </summary>
            public MilOperatorArg GetMilOperatorArg(string name, int argNum)
            {
                var pair = Tuple.Create(name, argNum);
                if (m_milDic.ContainsKey(pair))
                {
                    return m_milDic[pair];
                }
                return null;
            }

            // 基本命令,ファンクションの情報を保持するディクショナリ
            private static Dictionary<Tuple<string, int>, MilOperatorArg> m_milDic = new Dictionary<Tuple<string, int>, MilOperatorArg>();
        }

        /// <summary>
        /// An Id subclass whose only addition is a settable ElementId, which the constructor sets
        /// to 0.
        /// </summary>
        internal class DummyId : Mileria.GXW3.Domain.Managed.Lang.Id
        {
            public ulong ElementId { get; set; }

            public DummyId()
            {
                this.ElementId = 0;
            }
        }
    }
}
