using System;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// Holds one DTV row of a referenced FB; DtvInformation reads most of its data-transfer
    /// variable details from this item.
    /// </summary>
    public class FbHeaderItem
    {
        /// <summary>
        /// inhalds the name of the referenced FB
        /// </summary>
        public string ElementName
        {
            get;
            set;
        }

        /// <summary>
        /// inhalds the trace id of the FB element
        /// </summary>
        public ulong TraceId
        {
            get;
            set;
        }
        /// <summary>
        /// The row number 
        /// </summary>
        public short RowNo
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the name of the DTV
        /// </summary>
        public string LabelName
        {
            get;
            set;
        }
        /// <summary>
        /// Hardware Name Extension (HNE)
        /// </summary>
        public string HardwareNameExtension
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the comment of the DTV
        /// </summary>
        public string Comment
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the DTV class type
        /// </summary>
        public sbyte LabelClass
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the DTV data type
        /// </summary>
        public int DataType
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the DTV string length
        /// </summary>
        public UInt16 StringLength
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the status whether default string length is used 
        /// </summary>
        public bool IsDefaultStringLengthUsed
        {
            get;
            set;
        }
        /// <summary>
        /// Array shape of the DTV; as a struct it is copied by value, but the range array inside it
        /// is shared with the copy.
        /// </summary>
        public LabelArrayType TypeArray
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Rank together with one range entry per dimension is expected; nothing here checks that range
    /// length matches rank.
    /// </summary>
    public struct LabelArrayType
    {
        public int rank;
        public LabelArrayRangeType[] range;
    }
    /// <summary>
    /// One array dimension given as a signed start index and an unsigned element count.
    /// </summary>
    public struct LabelArrayRangeType
    {
        public int start;
        public uint size;
    }
}
