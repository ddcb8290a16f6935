/*
 * Holds one flat record for intermediate type 15: base, Power, extension and Power2 codes, code
 * kinds, PC series and names, plus a base number and a slot count. The record class zero-fills
 * every number and sets every string to empty, so a new record never carries null names. The
 * holder creates one default record when it is built. SetBaseInfo replaces the stored reference
 * and GetBaseInfo hands that same reference back, so later edits through either side show in the
 * other. Both accessors return 0 unconditionally.
 */
#region using
using System;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="ST_PARAM_BASEINFO" />
    public class ST_PARAM_BASEINFO
    {
        public UInt32 dwBaseNo;
        public UInt32 dwBaseCodeKind;
        public UInt32 dwBaseCode;
        public UInt32 dwBasePCSeries;
        public string szBaseName;
        public UInt32 dwSlotNum;
        public UInt32 dwPowerCodeKind;
        public UInt32 dwPowerCode;
        public UInt32 dwPowerPCSeries;
        public string szPowerName;
        public UInt32 dwExtensionCode;
        public string szExtensionName;
        public UInt32 dwExtensionCodeKind;
        public UInt32 dwPower2CodeKind;
        public UInt32 dwPower2Code;
        public UInt32 dwPower2PCSeries;
        public string szPower2Name;

        /// <summary>
        /// constructor
        /// </summary>
        public ST_PARAM_BASEINFO()
        {
            dwBaseNo = (uint)0;
            dwBaseCodeKind = (uint)0;
            dwBaseCode = (uint)0;
            dwBasePCSeries = (uint)0;
            szBaseName = "";
            dwSlotNum = (uint)0;
            dwPowerCodeKind = (uint)0;
            dwPowerCode = (uint)0;
            dwPowerPCSeries = (uint)0;
            szPowerName = "";
            dwExtensionCode = (uint)0;
            szExtensionName = "";
            dwExtensionCodeKind = (uint)0;

            // The Power2 group is initialised like the first Power group, so both start with
            // numbers at zero and empty names.
            dwPower2CodeKind = (uint)0;
            dwPower2Code = (uint)0;
            dwPower2PCSeries = (uint)0;
            szPower2Name = "";
        }
    }
    
    /// <see cref="CGCParam_IntermediateParam_BaseInfo" />
    public class CGCParam_IntermediateParam_BaseInfo : CGCParam_IntermediateParam, IGCParam_IntermediateParam_BaseInfo
    {
        /// <summary>
        /// ベース情報
        /// </summary>
        private ST_PARAM_BASEINFO m_stBaseInfo;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_BaseInfo()
        {
            // Passes 15 to the inherited SetIntermediateType; each holder class in this document
            // passes a different number here.
            SetIntermediateType((uint)15);
            this.m_stBaseInfo = new ST_PARAM_BASEINFO();
        }

        /// <see cref="ST_PARAM_BASEINFO" />
        public virtual uint GetBaseInfo(ref ST_PARAM_BASEINFO lpstBaseInfo)
        {
            // Hands out the stored object itself, not a copy, so a caller that edits
            // lpstBaseInfo's fields edits the holder's record.
            lpstBaseInfo = this.m_stBaseInfo;
            return (uint)0;
        }

        /// <see cref="ST_PARAM_BASEINFO" />
        public virtual uint SetBaseInfo(ST_PARAM_BASEINFO stBaseInfo)
        {
            // Keeps the caller's reference rather than copying fields, so a null argument makes
            // later GetBaseInfo calls return null.
            this.m_stBaseInfo = stBaseInfo;
            return (uint)0;
        }
    }
}
