/*
 * Builds the instruction sequences (MilSequence lists filled through GenMil) that wrap
 * process-control program code, and answers questions about where the current body sits in the
 * project tree. MakePouHeader and MakePouFooter both call GetProcessCycleType and pass to one of
 * four private builders. The interval header and footer work as a pair: the footer moves the same
 * operands back in the opposite direction. m_processKey supplies per-program values such as cycle
 * speeds, the phase number, the interrupt interval and the tag memory device; the tag-FB methods
 * create it on first use. m_project is also fetched lazily from m_szRootName. The predicates walk
 * m_bodyData's Parent chain.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Process
{
    public partial class ProcessMilCreaterImpl
    {
        /// <summary>
        /// Emits three blocks in a fixed order. The first is gated by M802 bit 0: it increments
        /// M803, and once M803 is at least K300 it resets M803 with RST__16 and then resets M802
        /// bit 0 after MPP. The second, under X400, moves M119, M121 … M131 into Z0 … Z6. The
        /// third, under X400, sets M800 with RSET. MPS and MPP must stay paired around the
        /// comparison so the final RST still hangs off the LD condition.
        /// </summary>
        public MilSequence MakeSystemFooter()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.M, 802, 0));
            GenMil(ref elements, "INC", ToVar(DeviceSymbol.M, 803));
            GenMil(ref elements, "MPS");
            GenMil(ref elements, "AND>=", ToVar(DeviceSymbol.M, 803), ToVar(DeviceSymbol.K, 300));
            GenMil(ref elements, "RST__16", ToVar(DeviceSymbol.M, 803));
            GenMil(ref elements, "MPP");
            GenMil(ref elements, "RST", ToVar(DeviceSymbol.M, 802, 0));

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));

            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 119), ToVar(DeviceSymbol.Z, 0));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 121), ToVar(DeviceSymbol.Z, 1));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 123), ToVar(DeviceSymbol.Z, 2));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 125), ToVar(DeviceSymbol.Z, 3));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 127), ToVar(DeviceSymbol.Z, 4));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 129), ToVar(DeviceSymbol.Z, 5));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 131), ToVar(DeviceSymbol.Z, 6));

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "RSET", ToVar(DeviceSymbol.M, 800));

            return new MilSequence{Elements = elements};
        }

        /// <summary>
        /// If the cycle type matches none of the four cases, no builder runs and the method returns
        /// null, so callers must handle a null sequence.
        /// </summary>
        public MilSequence MakePouHeader()
        {
            MilSequence milSequence = null;
            switch (GetProcessCycleType())
            {
                case ProcessCycleType.FastType:
                    milSequence = MakeFastPouHeader();
                    break;
                case ProcessCycleType.MiddleType:
                    milSequence = MakeMiddlePouHeader();
                    break;
                case ProcessCycleType.SlowType:
                    milSequence = MakeSlowPouHeader();
                    break;
                case ProcessCycleType.IntervalType:
                    milSequence = MakeIntervalPouHeader();
                    break;
            }
            return milSequence;
        }

        /// <summary>
        /// Unlike the middle and slow headers, the return is conditioned directly on LDI of M802
        /// bit 0, with no phase comparison and no INV. The EMOV of the cycle speed into Y816 comes
        /// after the return.
        /// </summary>
        private MilSequence MakeFastPouHeader()
        {
            List<MilElement> elements = new List<MilElement>();

            // PRC_PHASE_FAST
            GenMil(ref elements, "LDI", ToVar(DeviceSymbol.M, 802, 0));
            GenMil(ref elements, "STRETURN__st");

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "EMOV", m_processKey.CycleSpeedFast, ToVar(DeviceSymbol.Y, 816));

            return new MilSequence { Elements = elements };
        }

        /// <summary>
        /// The return condition is built as LD M802 bit 0, AND= of M816 against PhaseNo, then INV.
        /// For example, if the bit is on and M816 equals PhaseNo, the AND result is true, INV makes
        /// it false, and STRETURN__st is reached with a false condition.
        /// </summary>
        private MilSequence MakeMiddlePouHeader()
        {
            List<MilElement> elements = new List<MilElement>();

            // PRC_PHASE_MIDDLE
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.M, 802, 0));
            GenMil(ref elements, "AND=", ToVar(DeviceSymbol.M, 816), m_processKey.PhaseNo);
            GenMil(ref elements, "INV");
            GenMil(ref elements, "STRETURN__st");
            
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "EMOV", m_processKey.CycleSpeedMiddle, ToVar(DeviceSymbol.Y, 816));

            return new MilSequence { Elements = elements };
        }

        /// <summary>
        /// Identical to the middle header except that M818, not M816, is compared with PhaseNo and
        /// CycleSpeedSlow is moved into Y816.
        /// </summary>
        private MilSequence MakeSlowPouHeader()
        {
            List<MilElement> elements = new List<MilElement>();

            // PRC_PHASE_SLOW
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.M, 802, 0));
            GenMil(ref elements, "AND=", ToVar(DeviceSymbol.M, 818), m_processKey.PhaseNo);
            GenMil(ref elements, "INV");
            GenMil(ref elements, "STRETURN__st");

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "EMOV", m_processKey.CycleSpeedSlow, ToVar(DeviceSymbol.Y, 816));

            return new MilSequence { Elements = elements };
        }

        /// <summary>
        /// Writes Y312 to the D device numbered by GetZRDevice(801) and resets RBlockNo. It then
        /// saves the context before overwriting it: Z0 … Z6 go to M120 … M132, Y816 to M117, and
        /// the 130-word block at M2700 to M2830.
        /// </summary>
        private MilSequence MakeIntervalPouHeader()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));

            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Y, 312), ToVar(DeviceSymbol.D, m_processKey.GetZRDevice(801)));

            GenMil(ref elements, "RSET", m_processKey.RBlockNo);

            // MOV   Z0~Z6
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 0), ToVar(DeviceSymbol.M, 120));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 1), ToVar(DeviceSymbol.M, 122));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 2), ToVar(DeviceSymbol.M, 124));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 3), ToVar(DeviceSymbol.M, 126));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 4), ToVar(DeviceSymbol.M, 128));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 5), ToVar(DeviceSymbol.M, 130));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.Z, 6), ToVar(DeviceSymbol.M, 132));

            // EMOV  Y816
            GenMil(ref elements, "EMOV", ToVar(DeviceSymbol.Y, 816), ToVar(DeviceSymbol.M, 117));

            // BMOV  割込みデータ
            GenMil(ref elements, "BMOV", ToVar(DeviceSymbol.M, 2700), ToVar(DeviceSymbol.M, 2830), ToVar(DeviceSymbol.K, 130));

            // MOV   K820→Z0
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.K, 820), ToVar(DeviceSymbol.Z, 0));
            
            // EMOV  インターバルタイム→Y816
            GenMil(ref elements, "EMOV", m_processKey.InterruptInterval, ToVar(DeviceSymbol.Y, 816));

            // The header ends with a return gated on X402, unlike the other three headers, which
            // return near their start.
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 402));
            GenMil(ref elements, "STRETURN__st");

            return new MilSequence { Elements = elements };
        }

        /// <summary>
        /// Uses the same dispatch as MakePouHeader and returns null for an unmatched cycle type.
        /// </summary>
        public MilSequence MakePouFooter()
        {
            MilSequence milSequence = null;
            switch (GetProcessCycleType())
            {
                case ProcessCycleType.FastType:
                    milSequence = MakeFastPouFooter();
                    break;
                case ProcessCycleType.MiddleType:
                    milSequence = MakeMiddlePouFooter();
                    break;
                case ProcessCycleType.SlowType:
                    milSequence = MakeSlowPouFooter();
                    break;
                case ProcessCycleType.IntervalType:
                    milSequence = MakeIntervalPouFooter();
                    break;
            }
            return milSequence;
        }

        /// <summary>
        /// The fast, middle and slow footers are identical; each holds only the return-destination
        /// annotation.
        /// </summary>
        private MilSequence MakeFastPouFooter()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMilReturnDstAnnotation(ref elements);

            return new MilSequence { Elements = elements };
        }

        private MilSequence MakeMiddlePouFooter()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMilReturnDstAnnotation(ref elements);

            return new MilSequence { Elements = elements };
        }

        private MilSequence MakeSlowPouFooter()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMilReturnDstAnnotation(ref elements);

            return new MilSequence { Elements = elements };
        }

        /// <summary>
        /// The return annotation comes first, so restoring starts at the return target. The moves
        /// then reverse the interval header: M120 … M132 go back to Z0 … Z6, M117 to Y816, and
        /// M2830 to M2700 over K130 words. Last, M801 is set. Any operand change in one of the pair
        /// must be mirrored in the other.
        /// </summary>
        private MilSequence MakeIntervalPouFooter()
        {
            List<MilElement> elements = new List<MilElement>();

            GenMilReturnDstAnnotation(ref elements);

            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));

            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 120), ToVar(DeviceSymbol.Z, 0));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 122), ToVar(DeviceSymbol.Z, 1));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 124), ToVar(DeviceSymbol.Z, 2));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 126), ToVar(DeviceSymbol.Z, 3));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 128), ToVar(DeviceSymbol.Z, 4));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 130), ToVar(DeviceSymbol.Z, 5));
            GenMil(ref elements, "MOV", ToVar(DeviceSymbol.M, 132), ToVar(DeviceSymbol.Z, 6));

            GenMil(ref elements, "EMOV", ToVar(DeviceSymbol.M, 117), ToVar(DeviceSymbol.Y, 816));

            GenMil(ref elements, "BMOV", ToVar(DeviceSymbol.M, 2830), ToVar(DeviceSymbol.M, 2700), ToVar(DeviceSymbol.K, 130));

            GenMil(ref elements, "RSET", ToVar(DeviceSymbol.M, 801));

            return new MilSequence { Elements = elements };
        }


        /// <summary>
        /// Creates m_processKey, m_processMilArg and the case-insensitive variable cache together
        /// the first time this runs, because this can be called before any other setup. It emits an
        /// ADRSET of D&lt;first tag memory device for fbName&gt; under X400 and appends it to
        /// tagFbHeader.Elements. The ref parameter is never reassigned, so Elements must already
        /// exist.
        /// </summary>
        public void MakeTagFbHeader(ref MilSequence tagFbHeader, string fbName)
        {
            if (m_processKey == null)
            {
                m_processKey = new ProcessKey(m_bodyData, m_cpuProgramSetting, m_szRootName);
                m_processMilArg = new ProcessMilArg();
                m_VariableCache = new Dictionary<string, Variable>(GXW3StringComparer.CurrentCultureIgnoreCase);
            }
            List<MilElement> elements = new List<MilElement>();
            long deviceNo = m_processKey.GetFirstDeviceOfTagMemory(fbName);
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "ADRSET", ToVar(DeviceSymbol.D, deviceNo), ToVar(DeviceSymbol.M, 0, DeviceSymbol.U, 0));
            tagFbHeader.Elements.AddRange(elements);
        }

        /// <summary>
        /// Emits a BMOV of K130 words from the "@"-prefixed M0/U0 operand to M2700. This is the
        /// same pair of elements that MakeCallFbFooter emits.
        /// </summary>
        public void MakeUserTagFbHeader(ref MilSequence milSequence)
        {
            List<MilElement> elements = new List<MilElement>();
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "BMOV", ToVar("@", DeviceSymbol.M, 0, DeviceSymbol.U, 0), ToVar(DeviceSymbol.M, 2700), ToVar(DeviceSymbol.K, 130));
            milSequence.Elements.AddRange(elements);
        }

        /// <summary>
        /// Copies the K130 words in the opposite direction from MakeUserTagFbHeader, from M2700 to
        /// the "@" operand, matching MakeCallFbHeader.
        /// </summary>
        public void MakeUserTagFbFooter(ref MilSequence milSequence)
        {
            List<MilElement> elements = new List<MilElement>();
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "BMOV", ToVar(DeviceSymbol.M, 2700), ToVar("@", DeviceSymbol.M, 0, DeviceSymbol.U, 0), ToVar(DeviceSymbol.K, 130));
            milSequence.Elements.AddRange(elements);
        }

        /// <summary>
        /// Emits the same elements as MakeUserTagFbFooter; its footer reverses the copy.
        /// </summary>
        public void MakeCallFbHeader(ref MilSequence milSequence)
        {
            List<MilElement> elements = new List<MilElement>();
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "BMOV", ToVar(DeviceSymbol.M, 2700), ToVar("@", DeviceSymbol.M, 0, DeviceSymbol.U, 0), ToVar(DeviceSymbol.K, 130));
            milSequence.Elements.AddRange(elements);
        }

        public void MakeCallFbFooter(ref MilSequence milSequence)
        {
            List<MilElement> elements = new List<MilElement>();
            GenMil(ref elements, "LD", ToVar(DeviceSymbol.X, 400));
            GenMil(ref elements, "BMOV", ToVar("@", DeviceSymbol.M, 0, DeviceSymbol.U, 0), ToVar(DeviceSymbol.M, 2700), ToVar(DeviceSymbol.K, 130));
            milSequence.Elements.AddRange(elements);
        }

        /// <summary>
        /// Climbs to the nearest ProgramFile ancestor only, because both branches there return. The
        /// result is true only if that file has UseProcessEx set and an execute type of Scan or
        /// FixedScan. It is false when no ProgramFile ancestor exists.
        /// </summary>
        public bool IsProcessPou()
        {
            IElement parent = m_bodyData.Parent;
            while (parent != null)
            {
                if (parent.Type != Types.ProgramFile)
                {
                    parent = parent.Parent;
                }
                else
                {
                    if (((IProgramFile)parent).UseProcessEx == false)
                    {
                        return false;
                    }
                    else
                    {
                        // GetExeType fills type by reference, looked up by the program file's
                        // name.
                        int type = 0;
                        m_cpuProgramSetting.GetExeType(ref type, parent.Name);
                        if (type != ExecuteType.Scan && type != ExecuteType.FixedScan)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tests the Process bit by mask, so other bits set in ProjectMode do not affect the
        /// result.
        /// </summary>
        public bool IsProcessCpu()
        {
            if (m_project == null)
            {
                m_project = (IProject)FindProjectElememt(m_szRootName);
            }

            return (m_project.ProjectMode & (long)ProjectMode.Process) == (long)ProjectMode.Process;
        }

        /// <summary>
        /// Fetches m_project lazily in the same way as IsProcessCpu, then compares ExecMode with 2.
        /// </summary>
        private bool IsModeRedundant()
        {
            if (m_project == null)
            {
                m_project = (IProject)FindProjectElememt(m_szRootName);
            }

            return m_project.ExecMode == 2;
        }

        private bool AllowUsingAllMethod()
        {
            return IsProcessPou();
        }

        /// <summary>
        /// Compares the owning POU name with processPouHeaderName, ignoring case.
        /// </summary>
        private bool NeedSystemHeader()
        {
            return GetPouName().Equals(processPouHeaderName, StringComparison.OrdinalIgnoreCase);
        }

        private bool NeedSystemFooter()
        {
            return GetPouName().Equals(processPouFooterName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// True for every POU whose name matches neither the system header name nor the system
        /// footer name.
        /// </summary>
        private bool NeedPouHeaderAndFooter()
        {
            return !NeedSystemHeader() && !NeedSystemFooter();
        }

        /// <summary>
        /// Uses the same first-use setup as MakeTagFbHeader, then reports whether the key has a tag
        /// FB row for the instance name.
        /// </summary>
        public bool IsRegistedAtTagFbSetting(string fbInstanceName)
        {
            if (m_processKey == null)
            {
                m_processKey = new ProcessKey(m_bodyData, m_cpuProgramSetting, m_szRootName);
                m_processMilArg = new ProcessMilArg();
                m_VariableCache = new Dictionary<string, Variable>(GXW3StringComparer.CurrentCultureIgnoreCase);
            }
            return m_processKey.GetTagFbRowModel(fbInstanceName) != null;
        }

        /// <summary>
        /// Searches every ancestor, not only the nearest one, for an FbPou.
        /// </summary>
        public bool IsUnderFb()
        {
            IElement parent = m_bodyData.Parent;
            while (parent != null)
            {
                if (parent.Type == Types.FbPou)
                {
                    return true;
                }
                parent = parent.Parent;
            }
            return false;
        }

        /// <summary>
        /// Only the nearest FbPou ancestor decides the result. With no FbPou ancestor the result is
        /// false.
        /// </summary>
        public bool IsUserTagFB()
        {
            IElement parent = m_bodyData.Parent;
            while (parent != null)
            {
                if (parent.Type == Types.FbPou)
                {
                    return ((IFbPou)parent).UseTagFB;
                }
                parent = parent.Parent;
            }
            return false;
        }

        /// <summary>
        /// Order matters: the process-POU test comes first, and the system header is checked before
        /// the system footer.
        /// </summary>
        public ProcessPouType GetProcessPouType()
        {
            if (!IsProcessPou())
                return ProcessPouType.NotProcessType;

            if (NeedSystemHeader())
                return ProcessPouType.SystemHeader;

            if (NeedSystemFooter())
                return ProcessPouType.SystemFooter;

            if (NeedPouHeaderAndFooter())
                return ProcessPouType.PouHeaderFooter;

            return ProcessPouType.NotProcessType;
        }

        /// <summary>
        /// Assumes m_bodyData has a parent and uses the direct parent's name as the POU name.
        /// </summary>
        private string GetPouName()
        {
            return m_bodyData.Parent.Name;
        }

        /// <summary>
        /// Looks up the unique Project-typed element for the root name and casts the result to
        /// IProject.
        /// </summary>
        private IProject FindProjectElememt(string szRootName)
        {
            return (IProject)FindUniqueElement(szRootName, Types.Project);
        }
    }
}
