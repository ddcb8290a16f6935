/* ----------------------------------------------------------------------
 * FILE : Symbol.cs
 *
 * CONTENTS :
 * Constants of parameters of symbol functions.
 *      class Symbol
 *      class SymbolRequest
 *      class DeviceKinds
 *      class BitIndexInterpretations
 *      class Device
 *      class DeviceData
 * 
 * ----------------------------------------------------------------------
 */

using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols
{
    /// <summary>
    /// Constants of parameters of symbol functions.
    /// </summary>
    public partial class Symbol
    {
    }

    /// <summary>
    /// Object for symbol request packet.
    /// </summary>
    public class SymbolRequest
    {
        // Private Members
        ulong m_SenderElementId;
        uint m_SenderElementType;
        /// <summary>
        /// Only stores the handles; this class neither pins nor frees what they point to.
        /// </summary>
        List<IntPtr> m_AddList;
        List<string> m_DelList;
        ulong m_DelElement;
        string m_DelCondition;
        /// <summary>
        /// Pairs are stored as given; nothing here checks for duplicates or orders them.
        /// </summary>
        List<Tuple<int, int>> instructionRelations;
        List<Tuple<int, int>> dataRelations;

        /// <summary>
        /// Creator Element Id.
        /// </summary>
        public ulong SenderElementId
        {
            set { m_SenderElementId = value; }
            get { return m_SenderElementId; }
        }

        /// <summary>
        /// Creator Element Type.
        /// </summary>
        public uint SenderElementType
        {
            set { m_SenderElementType = value; }
            get { return m_SenderElementType; }
        }

        /// <summary>
        /// List of Sharp::System::IntPtr of Instruction.Token
        /// </summary>
        public List<IntPtr> AddList
        {
            set { m_AddList = value; }
            get { return m_AddList; }
        }

        /// <summary>
        /// List of device symbols of deleted elements.
        /// </summary>
        public List<string> DelList
        {
            set { m_DelList = value; }
            get { return m_DelList; }
        }

        /// <summary>
        /// Deleted element id
        /// </summary>
        public ulong DelElement
        {
            set { m_DelElement = value; }
            get { return m_DelElement; }
        }

        /// <summary>
        /// Starts empty, not null.
        /// </summary>
        public string DelCondition
        {
            set { m_DelCondition = value; }
            get { return m_DelCondition; }
        }

        /// <summary>
        /// An instruction list of element Ids and session Ids
        /// </summary>
        public List<Tuple<int, int>> InstructionRelations
        {
            set { instructionRelations = value; }
            get { return instructionRelations; }
        }

        /// <summary>
        /// A data list of element Ids and session Ids
        /// </summary>
        public List<Tuple<int, int>> DataRelations
        {
            set { dataRelations = value; }
            get { return dataRelations; }
        }

        /// <summary>
        /// Every list starts empty rather than null, so callers can add at once. The setters still
        /// accept null, so a replaced list may be null.
        /// </summary>
        public SymbolRequest()
        {
            m_SenderElementId = 0;
            m_SenderElementType = 0;
            m_AddList = new List<IntPtr>();
            m_DelList = new List<string>();
            m_DelElement = 0;
            m_DelCondition = string.Empty;
            instructionRelations = new List<Tuple<int, int>>();
            dataRelations = new List<Tuple<int, int>>();
        }
    };

    /// <summary>
    /// Plain int constants, not an enum, so DeviceData.Kind accepts any int without a check. None
    /// (0) matches the Kind a new DeviceData starts with.
    /// </summary>
    public class DeviceKinds
    {
        public const int None = 0;
        public const int NumericConstant = 1;
        public const int StringConstant = 2;
        public const int Dummy = 3;
        public const int Bit = 4;
        public const int Word = 5;
        public const int TC = 6;
        public const int Index = 7;
        public const int ExtendDevice = 8;
        public const int Pointer = 9;
    }

    /// <summary>
    /// Values for DeviceData.BitIdxInterpretations. A new DeviceData starts at
    /// BeforeIndexAddressing (0).
    /// </summary>
    public class BitIndexInterpretations
    {
        public const int BeforeIndexAddressing = 0;
        public const int AfterIndexAddressing = 1;
    }

    /// <summary>
    /// A managed object of Device
    /// </summary>
    public class Device
    {
        // Private Members
        string m_Name;
        string m_Symbol;
        long m_Number;
        double m_IEEE;

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        public string Symbol
        {
            set { m_Symbol = value; }
            get { return m_Symbol; }
        }

        public long Number
        {
            set { m_Number = value; }
            get { return m_Number; }
        }

        public double IEEE
        {
            set { m_IEEE = value; }
            get { return m_IEEE; }
        }

        /// <summary>
        /// Strings start empty rather than null, and both numbers start at zero.
        /// </summary>
        public Device()
        {
            m_Name = string.Empty;
            m_Symbol = string.Empty;
            m_Number = 0;
            m_IEEE = 0.0;
        }
    }

    /// <summary>
    /// A managed object of Sharp::Carat::GX::Symbol::DeviceData
    /// </summary>
    public class DeviceData
    {
        // Private Members
        string m_Name;
        int m_Kind;
        bool m_isLocalDevice;
        bool m_isIndirection;
        int m_BitIndex;
        int m_BitIdxInterpretations;
        int m_Digit;
        string m_Suffix;
        byte m_DevCode;
        byte m_ExtCode;
        Device m_Base;
        Device m_BaseIndex;
        Device m_Extend;
        Device m_ExtendIndex;

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        /// <summary>
        /// Meant to hold a DeviceKinds value; the setter does not validate it.
        /// </summary>
        public int Kind
        {
            set { m_Kind = value; }
            get { return m_Kind; }
        }

        public bool IsLocalDevice
        {
            set { m_isLocalDevice = value; }
            get { return m_isLocalDevice; }
        }

        public bool IsIndirection
        {
            set { m_isIndirection = value; }
            get { return m_isIndirection; }
        }

        /// <summary>
        /// -1: no bit index
        /// </summary>
        public int BitIndex
        {
            set { m_BitIndex = value; }
            get { return m_BitIndex; }
        }

        /// <summary>
        /// 0: BeforeIndexAddressing: bI is added to the bit index before indirect addressing. e.g. S10Z2/b1
        /// 1: AfterIndexAddressing: bI is added to the bit index after indirect addressing. e.g. S10/b1Z2
        /// </summary>
        public int BitIdxInterpretations
        {
            // Meant to hold a BitIndexInterpretations value; not validated.
            set { m_BitIdxInterpretations = value; }
            get { return m_BitIdxInterpretations; }
        }

        /// <summary>
        /// -1: Decimal, 0: Octal, 1: Hex
        /// </summary>
        public int Digit
        {
            set { m_Digit = value; }
            get { return m_Digit; }
        }

        /// <summary>
        /// flash register of ST language
        /// </summary>
        public string Suffix
        {
            set { m_Suffix = value; }
            get { return m_Suffix; }
        }

        /// <summary>
        /// normal device code
        /// </summary>
        public byte DevCode
        {
            set { m_DevCode = value; }
            get { return m_DevCode; }
        }

        /// <summary>
        /// extended device code if irIndirectExtend is set to ExtCode
        /// </summary>
        public byte ExtCode
        {
            set { m_ExtCode = value; }
            get { return m_ExtCode; }
        }

        /// <summary>
        /// base device
        /// </summary>
        public Device Base
        {
            set { m_Base = value; }
            get { return m_Base; }
        }

        /// <summary>
        /// index device
        /// </summary>
        public Device BaseIndex
        {
            set { m_BaseIndex = value; }
            get { return m_BaseIndex; }
        }

        /// <summary>
        /// extend device
        /// </summary>
        public Device Extend
        {
            set { m_Extend = value; }
            get { return m_Extend; }
        }

        /// <summary>
        /// index device
        /// </summary>
        public Device ExtendIndex
        {
            set { m_ExtendIndex = value; }
            get { return m_ExtendIndex; }
        }


        /// <summary>
        /// BitIndex and Digit start at -1 (no bit index, decimal), Kind at DeviceKinds.None. Base,
        /// BaseIndex, Extend and ExtendIndex are never assigned here and stay null, so check them
        /// before use.
        /// </summary>
        public DeviceData()
        {
            m_Name = string.Empty;
            m_Kind = 0;
            m_isLocalDevice = false;
            m_isIndirection = false;
            m_BitIndex = -1;
            m_BitIdxInterpretations = 0;
            m_Digit = -1;
            m_Suffix = string.Empty;
            m_DevCode = 0;
            m_ExtCode = 0;
        }
    };

}
