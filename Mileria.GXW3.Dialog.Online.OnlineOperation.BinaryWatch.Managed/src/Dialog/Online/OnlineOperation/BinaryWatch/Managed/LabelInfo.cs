/*
 * Declares five mutable property bags for label handling, with no behaviour beyond their
 * constructor defaults. Strings start empty, numbers start at 0, and DeviceType and DNaviType
 * start at -1. LabelInfo.Comment and LabelMemoryData.ByteList start as null, while CommentInfo
 * creates an empty list of bit comments. LabelInfo holds a CommentInfo, and LabelName appears in
 * four of the classes.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    public class LabelInfo
    {
        public string LabelName { get; set; }
        public string SetLabelName { get; set; }
        public string AllocationDevice { get; set; }
        public string DataType { get; set; }
        public int DeviceType { get; set; }
        public int DNaviType { get; set; }
        public int DeviceIncCnt { get; set; }
        public int BitCount { get; set; }
        public int WordCount { get; set; }
        public bool IsBitIndex { get; set; }
        public bool IsSafetyDevice { get; set; }
        public ulong LabelID { get; set; }
        public int RowID { get; set; }
        public CommentInfo Comment { get; set; }
        public LabelInfo()
        {
            LabelName = "";
            SetLabelName = "";
            AllocationDevice = "";
            DataType = "";
            DeviceType = -1;
            DNaviType = -1;
            DeviceIncCnt = 0;
            BitCount = 0;
            WordCount = 0;
            IsBitIndex = false;
            IsSafetyDevice = false;
            LabelID = 0;
            RowID = 0;
            // Null until assigned, so readers must check it before reading CommentString.
            Comment = null;
        }
    }
    public class LabelMemoryData
    {
        public string LabelName { get; set; }
        public uint BitSize { get; set; }
        public uint WordSize { get; set; }
        public uint BitOffset { get; set; }
        public uint WordNumber { get; set; }
        public List<byte> ByteList { get; set; }
        public LabelMemoryData()
        {
            LabelName = "";
            BitSize = 0;
            WordSize = 0;
            BitOffset = 0;
            WordNumber = 0;
            // Null until assigned, unlike CommentInfo, which starts with an empty list.
            ByteList = null;
        }
    }
    public class CellLabelInfo
    {
        public string LabelName { get; set; }
        public uint BitNumber { get; set; }
        public uint WordNumber { get; set; }
        public uint LabelLineNumber { get; set; }

        public CellLabelInfo()
        {
            LabelName = "";
            BitNumber = 0;
            WordNumber = 0;
            LabelLineNumber = 0;
        }
    }
    public class MonitorInfo
    {
        public string LabelName { get; set; }
        public string AllocationDevice { get; set; }
        public int DNaviType { get; set; }
        public uint WordNumber { get; set; }
        /// <summary>
        /// Being a ulong, this holds up to 64 bits, as with the 64-bit data types in
        /// DisplayTypeBinaryData.
        /// </summary>
        public ulong MonitorValue { get; set; }
        public MonitorInfo()
        {
            LabelName = "";
            AllocationDevice = "";
            DNaviType = -1;
            WordNumber = 0;
            MonitorValue = 0;
        }
    }
    public class CommentInfo
    {
        public string CommentString { get; set; }
        public List<string> BitIndexCommentString { get; set; }

        public CommentInfo()
        {
            CommentString = "";
            // Starts empty rather than null, so it can be added to at once, though the setter
            // still allows null.
            BitIndexCommentString = new List<string>();
        }
    }
}
