/*
 * Reads, writes and converts a unit extension parameter file made of numbered parameter blocks
 * (B000, B090, B091, B092), each sized in 16-bit words and written padded to an even word count.
 * Reading seeks each block forward from the stream position, checks its version and hands the
 * counted entries to the owned list objects. RestoreEIPData then turns those lists into the
 * station, connection and configuration objects held by the core control's settings. Saving runs
 * the other way: SaveEIPData fills the lists from the settings, and WriteUEPFile recomputes
 * versions and sizes before writing the blocks in order.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// Owns one list object per table in the file and keeps each block's attribute, minor version,
    /// reserve byte and size. Sizes are held in 16-bit words, except that after a read the B090 and
    /// B091 size fields hold bytes.
    /// </summary>
    class MILALIAUnitExParamData
    {
        #region constfield
        /// <summary>
        /// Single pad byte written after the B092 configuration data when that data does not fill
        /// its last word, so the block still ends on a word boundary.
        /// </summary>
        private static readonly byte m_byteSuffix = 0xff;
        /// <summary>
        /// Pad word appended at the end of a block whose word count is odd; the stored size of that
        /// block is raised by one to cover it.
        /// </summary>
        private static readonly ushort m_usSuffix = 0xffff;

        /// <summary>
        /// Byte count that lies before the B000 block; the list offsets written in B090 add it, so
        /// they are positions counted past that header.
        /// </summary>
        private static readonly ushort FileHeaderSize = 88;

        /// <summary>
        /// Fixed part of each block, in 16-bit words. B000 is 7: a 4-byte size, then block number,
        /// attribute, series, proper code and entry count at 2 bytes each, 14 bytes in all. Each
        /// extra proper code adds one more word.
        /// </summary>
        private static readonly ushort FixedBlockSizeB000 = 7;
        /// <summary>
        /// B090 is 19 words: 4-byte size, 2-byte number, 2-byte attribute, minor version and
        /// reserve bytes, 4-byte byte size, four 2-byte counts and four 4-byte offsets, 38 bytes in
        /// all.
        /// </summary>
        private static readonly ushort FixedBlockSizeB090 = 19;
        /// <summary>
        /// B091 is 8 words: size, number, attribute, minor version, reserve and three 2-byte entry
        /// counts, 16 bytes in all.
        /// </summary>
        private static readonly ushort FixedBlockSizeB091 = 8;
        /// <summary>
        /// B092 is 6 words: size, number, attribute, minor version, reserve and one 2-byte entry
        /// count, 12 bytes; the configuration data follows.
        /// </summary>
        private static readonly ushort FixedBlockSizeB092 = 6;

        /// <summary>
        /// File name joined to the directory set through Directory to form FilePath.
        /// </summary>
        private static string m_szFileName = "UnitExParameter";
        /// <summary>
        /// Name joined to the same directory by EditChgPath.
        /// </summary>
        private static string m_szSavedFlug = "SavedUExPatamer";

        /// <summary>
        /// Param Block Number
        /// </summary>
        private static readonly ushort m_usPbNoB000 = 0xB000;   // 45056
        /// <summary>
        /// Each block number is written right after the block's size, and SeekTargetBlock compares
        /// against these values to find a block while reading.
        /// </summary>
        private static readonly ushort m_usPbNoB090 = 0xB090;   // 45200
        private static readonly ushort m_usPbNoB091 = 0xB091;   // 45201
        private static readonly ushort m_usPbNoB092 = 0xB092;   // 45202
        #endregion

        #region Propaty
        private MILALIACoreCtrl m_cCoreCtrl = null;
        public MILALIACoreCtrl CoreCtrl { get { return m_cCoreCtrl; } }
        private string m_szDirectory = "";
        public string Directory { set { m_szDirectory = value; } }
        /// <summary>
        /// Path.Combine with an empty directory, which is the initial value, yields the bare file
        /// name.
        /// </summary>
        public string FilePath { get { return System.IO.Path.Combine(m_szDirectory, m_szFileName); } }
        public string EditChgPath { get { return System.IO.Path.Combine(m_szDirectory, m_szSavedFlug); } }
        /// <summary>
        /// The B000 attribute is never read back, because reading starts at B090, so the value
        /// written is this default.
        /// </summary>
        private ushort m_usAttributeB000 = ExPBDef.Attribute;
        /// <summary>
        /// Passed unchanged into the master station data built by RestoreEIPDataForStation; it
        /// stays 0xFFFF until a caller sets it.
        /// </summary>
        private ushort m_usTopIO = 0xFFFF;
        public ushort TopIO { private get { return m_usTopIO; } set { m_usTopIO = value; } }

        /// <summary>
        /// Written as the proper code field of B000; nothing here reads it from a file.
        /// </summary>
        private ushort m_usProperCode = (ushort)26753;
        private IPAddress m_msIPAddr = null;
        /// <summary>
        /// Each entry adds one word to B000 through UpDateParamBlockSize, and the count is written
        /// before the codes.
        /// </summary>
        private List<ushort> m_usExProperCodeList = new List<ushort>();
        public IPAddress IPAddr { private get { return m_msIPAddr; } set { m_msIPAddr = value; } }
        /// <summary>
        /// B000 size in words. UpDateParamBlockSize sets it, and WriteUEPFileForB000 raises it by
        /// one when it is odd. The four list offsets are computed from it, so it must be final
        /// before WriteUEPFileForB090 runs.
        /// </summary>
        private uint m_uiOffsetB000 = 0;
        private ushort m_usSeries = 0;

        //B090
        private ushort m_usAttributeB090 = ExPBDef.Attribute;
        /// <summary>
        /// Replaces only the high byte of the B090 attribute and keeps the low byte, through
        /// SetPBVer.
        /// </summary>
        private byte ParamBlkVerB090 { set { SetPBVer(value, ref m_usAttributeB090); } }
        private byte m_ucMinorVerB090 = ExPBDef.InitialMinVer;
        public byte MinorVerB090 { set { m_ucMinorVerB090 = value; } }
        /// <summary>
        /// B090 size: in words when computed by UpDateParamBlockSize, but in bytes after
        /// ReadUEPFileForB090 shifts it left once.
        /// </summary>
        private uint m_uiOffsetB090 = 0;
        private byte m_ucReserveB090 = 0;
        private MILALIAUnitExParamScanerScanList m_cScanerList = null;
        /// <summary>
        /// Byte position of the scanner list: header, B000 and the fixed B090 part. With B000 at 8
        /// words this is 2 × (8 + 19) + 88 = 142.
        /// </summary>
        public uint ScanerOffset { get { return ((2 * (m_uiOffsetB000 + FixedBlockSizeB090)) + FileHeaderSize); } }
        private MILALIAUnitExParamAdapterScanList m_cAdapterList = null;
        /// <summary>
        /// Adds the scanner list words. With a 10-word scanner list the example becomes 2 × (8 + 19
        /// + 10) + 88 = 162.
        /// </summary>
        public uint AdapterOffset { get { return ((2 * (m_uiOffsetB000 + FixedBlockSizeB090 + m_cScanerList.PrmBlkSize)) + FileHeaderSize); } }
        private MILALIAUnitExParamTagScanList m_cTagInfoList = null;
        /// <summary>
        /// Each later offset includes every list before it, because WriteUEPFileForB090 writes the
        /// lists back to back in this order.
        /// </summary>
        public uint TagOffset { get { return ((2 * (m_uiOffsetB000 + FixedBlockSizeB090 + m_cScanerList.PrmBlkSize + m_cAdapterList.PrmBlkSize)) + FileHeaderSize); } }
        private MILALIAUnitExParamTagNameList m_cTagNameList = null;
        /// <summary>
        /// With B000 at 8 words and scanner, adapter and tag lists of 10, 6 and 4 words: 2 × (8 +
        /// 19 + 10 + 6 + 4) + 88 = 182.
        /// </summary>
        public uint TagNameOffset { get { return ((2 * (m_uiOffsetB000 + FixedBlockSizeB090 + m_cScanerList.PrmBlkSize + m_cAdapterList.PrmBlkSize + m_cTagInfoList.PrmBlkSize)) + FileHeaderSize); } }

        //B091
        private ushort m_usAttributeB091 = ExPBDef.Attribute;
        private byte ParamBlkVerB091 { set { SetPBVer(value, ref m_usAttributeB091); } }
        private byte m_ucMinorVerB091 = ExPBDef.InitialMinVer;
        public byte MinorVerB091 { set { m_ucMinorVerB091 = value; } }
        /// <summary>
        /// B091 size; after a read it holds bytes, shifted in ReadUEPFileForB091.
        /// </summary>
        private uint m_uiOffsetB091 = 0;
        private byte m_ucReserveB091 = 0;
        private MILALIAUnitExParamEIPStationList m_cEIPStationList = null;
        private MILALIAUnitExParamChassisList m_cChassisList = null;
        private MILALIAUnitExParamAdditionalConnectionList m_cAdditionalConectionList = null;

        //B092
        private ushort m_usAttributeB092 = ExPBDef.Attribute;
        private byte ParamBlkVerB092 { set { SetPBVer(value, ref m_usAttributeB092); } }
        private byte m_ucMinorVerB092 = ExPBDef.InitialMinVer;
        public byte MinorVerB092 { set { m_ucMinorVerB092 = value; } }
        /// <summary>
        /// B092 size in words. Zero after UpDateParamBlockSize means configuration import is off or
        /// the list is empty, and WriteUEPFile then leaves B092 out.
        /// </summary>
        private uint m_uiOffsetB092 = 0;
        private byte m_ucReserveB092 = 0;
        private MILALIAUnitExParamConfigurationList m_cConfigurationList = null;
        #endregion

        #region Public Method

        /// <summary>
        /// Creates every list with a back reference to this object, so no list field is null
        /// afterwards. CoreCtrl is kept as given and is used by the restore and save methods.
        /// </summary>
        public MILALIAUnitExParamData(MILALIACoreCtrl cCoreCtrl)
        {
            m_cCoreCtrl = cCoreCtrl;

            m_cScanerList = new MILALIAUnitExParamScanerScanList(this);
            m_cAdapterList = new MILALIAUnitExParamAdapterScanList(this);
            m_cTagInfoList = new MILALIAUnitExParamTagScanList(this);
            m_cTagNameList = new MILALIAUnitExParamTagNameList(this);
            m_cEIPStationList = new MILALIAUnitExParamEIPStationList(this);
            m_cChassisList = new MILALIAUnitExParamChassisList(this);
            m_cAdditionalConectionList = new MILALIAUnitExParamAdditionalConnectionList(this);
            m_cConfigurationList = new MILALIAUnitExParamConfigurationList(this);

            // Starts with one extra proper code of 0, so B000 is 8 words unless more codes are
            // added.
            m_usExProperCodeList.Add(0);
        }
        
        /// <summary>
        /// Reads B090, B091 and B092 starting at the current stream position. Each block is found
        /// by a forward-only seek that begins where the previous read stopped, so the file must
        /// hold them in this order. B000 and anything before the position are skipped. Any
        /// exception becomes SYSTEM_ERROR, and lists that were already filled keep their entries.
        /// </summary>
        public uint ReadUEPFile(FileStream reader)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // B090セレクションブロック読込み
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = ReadUEPFileForB090(ref reader);
                }

                // B091セレクションブロック読込み
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = ReadUEPFileForB091(ref reader);
                }

                // B092コンフィグレーションブロック読込み
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    // A missing B092 is not an error; ReadUEPFileForB092 then returns SUCCESS.
                    uiResult = ReadUEPFileForB092(ref reader);
                }
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        /// <summary>
        /// Appends a station built from IPAddr and the current master unit's vendor, type, code and
        /// major revision. RestoreEIPDataForStation calls it when no station was read, so that
        /// entry 0 is the master.
        /// </summary>
        public uint NewMasterStation()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamEIPStationInfo cEIPStation = null;

            try
            {
                cEIPStation = new MILALIAUnitExParamEIPStationInfo(this);

                // マスタ局情報を生成
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    // IPAddr must be set before this call, otherwise the station gets a null
                    // address.
                    cEIPStation.IPAddress = IPAddr;
                    cEIPStation.VenderCode = MILALIACurrentMasterUnit.VenderCode;
                    cEIPStation.ProductType = MILALIACurrentMasterUnit.ProductType;
                    cEIPStation.ProductCode = MILALIACurrentMasterUnit.ProductCode;
                    cEIPStation.MajorRevision = MILALIACurrentMasterUnit.MajorRev;
                }

                // マスタ局情報を保存
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    m_cEIPStationList.Add(cEIPStation);
                }
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        /// <summary>
        /// The steps run in this order because each needs the output of the one before it.
        /// Connections are bound to stations through SearchMyStation, and configurations attach to
        /// connections found by number in the master connection list. The first failure skips the
        /// later steps.
        /// </summary>
        public uint RestoreEIPData()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                // EIPスタティション情報を復元
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = RestoreEIPDataForStation();
                }

                // コネクション情報を復元
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = RestoreEIPDataForConnection();
                }

                // コンフィグレーション情報を復元
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = RestoreEIPDataForConnfiguration();
                }

            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        /// <summary>
        /// Get a list of connection number for auto refresh.
        /// </summary>
        /// <param name="cAutoRefreshConnectionDataO2TList">Output List of auto refresh connection number of O to T.</param>
        /// <param name="cAutoRefreshConnectionDataT2OList">Output List of auto refresh connection number of T to O.</param>
        /// <returns>Return code.</returns>
        public uint GetAutoRefreshConnectionDataList(
            out List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataO2TList
            , out List<MILALIAAutoRefreshConnectionData> cAutoRefreshConnectionDataT2OList)
        {
            // Outputs start as null so that they are defined even if an exception occurs before
            // the lists are made.
            cAutoRefreshConnectionDataO2TList = null;
            cAutoRefreshConnectionDataT2OList = null;

            try
            {
                uint uiResult = SOLNORIAReturnCode.SUCCESS;

                cAutoRefreshConnectionDataO2TList = new List<MILALIAAutoRefreshConnectionData>();
                cAutoRefreshConnectionDataT2OList = new List<MILALIAAutoRefreshConnectionData>();

                // Get list of scanner setting of auto refresh.
                uiResult = m_cScanerList.GetAutoRefreshConnectionDataList(
                    ref cAutoRefreshConnectionDataO2TList
                    , ref cAutoRefreshConnectionDataT2OList);
                // When either list fails, the method returns SYSTEM_ERROR and leaves the outputs
                // as partly filled lists rather than null.
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Get list of adapter setting of auto refresh.
                uiResult = m_cAdapterList.GetAutoRefreshConnectionDataList(
                    ref cAutoRefreshConnectionDataO2TList
                    , ref cAutoRefreshConnectionDataT2OList);
                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Sort list by connection number of ascending order.
                cAutoRefreshConnectionDataO2TList.Sort(
                    (a, b) => {
                        // Subtracting two ushort values gives an int, so the difference cannot
                        // wrap: 3 − 10 gives −7, and 3 sorts first.
                        return a.usConnectionNo - b.usConnectionNo;
                    });

                cAutoRefreshConnectionDataT2OList.Sort(
                    (a, b) => {
                        return a.usConnectionNo - b.usConnectionNo;
                    });

                return SOLNORIAReturnCode.SUCCESS;
            }
            catch
            {
                // Only the exception path resets the outputs to null.
                cAutoRefreshConnectionDataO2TList = null;
                cAutoRefreshConnectionDataT2OList = null;

                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }

        /// <summary>
        /// Fills the lists from the current settings. Each step appends to what the lists already
        /// hold, so the instance should start empty, as it is after construction. Connections are
        /// saved first, then stations with their chassis, then configurations.
        /// </summary>
        public uint SaveEIPData()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = SaveEIPDataForConnection();
                }
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = SaveEIPDataForEIPStation();
                }

                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = SaveEIPDataForEIPConfiguration();
                }
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }


        /// <summary>
        /// Writes B000, B090, B091 and, when present, B092 at the writer's position. Versions and
        /// sizes are recomputed first, because the size fields and offsets written next come from
        /// them.
        /// </summary>
        public uint WriteUEPFile(FileStream writer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            try
            {
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = UpDateParamBlockVer();
                }
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = UpDateParamBlockSize();
                }
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = WriteUEPFileForB000(ref writer);
                }
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = WriteUEPFileForB090(ref writer);
                }
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    uiResult = WriteUEPFileForB091(ref writer);
                }
                // A zero B092 size from UpDateParamBlockSize leaves the block out entirely.
                if ((SOLNORIAReturnCode.SUCCESS == uiResult) && (0 < m_uiOffsetB092))
                {
                    uiResult = WriteUEPFileForB092(ref writer);
                }
            }
            catch
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return uiResult;
        }

        /// <summary>
        /// Looks up a catalog entry by vendor, product type, product code and major revision, or
        /// returns the shared empty entry when IsEmpty is true. If the core's catalog control is
        /// not a MILALIAUnitCatalogDataCtrl, the result is NOT_IMPLEMENTED and the output stays
        /// null.
        /// </summary>
        internal uint GetOneUnitCatalogData(ushort vendCode, ushort prodType, ushort prodCode, byte majRev, bool IsEmpty, out MILALIAUnitCatalogData cUnitCatalogData)
        {
            cUnitCatalogData = null;
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            MILALIAUnitCatalogDataCtrl cCatalogDataCtrl = CoreCtrl.cUnitCatalogDataCtrl as MILALIAUnitCatalogDataCtrl;
            if (null == cCatalogDataCtrl)
            {
                uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED;
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (false == IsEmpty)
                {
                    uiResult = cCatalogDataCtrl.GetOneUnitCatalogData(vendCode, prodType, prodCode, majRev, out cUnitCatalogData);
                }
                else
                {
                    cUnitCatalogData = cCatalogDataCtrl.EmptyUnitCatalogData;
                }
            }

            return uiResult;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Walks block headers from the current position. Each header is a 4-byte size in words
        /// followed by a 2-byte block number. On a match the stream is put back to the start of the
        /// header; otherwise the rest of the block is skipped. Returns false once six or fewer
        /// bytes remain.
        /// </summary>
        private bool SeekTargetBlock(ref FileStream reader, ushort TargetPBNo)
        {
            bool bRes = false;
            int iPos = 0;

            long TargetPos;
            // More than 6 bytes must remain, which is enough for a full header.
            while (6 < (reader.Length - (TargetPos = reader.Position)))
            {
                ushort usPrmBlkNum = 0;
                uint uiPrmBlkSize = 0;
                ReadValue(ref reader, ref uiPrmBlkSize, ref iPos);
                ReadValue(ref reader, ref usPrmBlkNum, ref iPos);

                // Serch target param block.
                if (TargetPBNo == usPrmBlkNum)
                {
                    // Rewinding lets the block reader read the size itself and count its bytes
                    // from the start of the header.
                    reader.Position = TargetPos;
                    bRes = true;
                    break;
                }

                // Six header bytes are already consumed, so a 12-word block skips 24 − 6 = 18 more
                // bytes to reach the next header.
                reader.Position += ((uiPrmBlkSize * 2) - 6);
            }

            return bRes;
        }

        /// <summary>
        /// Reads the B090 header and its four lists, with iPos counting bytes from the start of the
        /// header for the pad check at the end. The order is fixed: header fields, four counts,
        /// four offsets, then the scanner, adapter, tag and tag name lists. The stored offsets are
        /// read but not used, because the lists are taken back to back.
        /// </summary>
        private uint ReadUEPFileForB090(ref FileStream reader)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            int iPos = 0;

            ushort usScaner = 0;
            ushort usAdapter = 0;
            ushort usTag = 0;
            ushort usTagName = 0;

            if (false == SeekTargetBlock(ref reader, m_usPbNoB090))
            {
                uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
            }

            // B090オフセットを取る
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Word size of the block; it is turned into bytes at the end for the pad check.
                uiResult = ReadValue(ref reader, ref m_uiOffsetB090, ref iPos);
            }

            // プロジェクト独自フラグを読み込む
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // These two bytes hold the block number that SeekTargetBlock already matched, and
                // they are discarded.
                ushort usDummy = 0;
                uiResult = ReadValue(ref reader, ref usDummy, ref iPos);
            }

            // PB Attribute
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The attribute and minor version from the file replace the values in memory and
                // are checked next.
                uiResult = ReadValue(ref reader, ref m_usAttributeB090, ref iPos);
            }

            // PB Version & reserve
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_ucMinorVerB090, ref iPos);
                ReadValue(ref reader, ref m_ucReserveB090, ref iPos);
            }

            // PB VersionチェックＯＫなら
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // A newer block version stops the read before any entries are parsed.
                uiResult = VersionCheck(m_usAttributeB090, m_ucMinorVerB090, ExPBDef.SupportMinVerB090);
            }

            // Param Block Size is
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The byte size written by WriteUEPFileForB090 is skipped; the word size read
                // first is used instead.
                uint uiDummy = 0;
                uiResult = ReadValue(ref reader, ref uiDummy, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usScaner, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usAdapter, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usTag, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usTagName, ref iPos);
            }

            // スキャナスキャン情報オフセット
            uint uiScanerOffset = 0;
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref uiScanerOffset, ref iPos);
            }

            // アダプタスキャン情報オフセット
            uint uiAdapterOffset = 0;
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref uiAdapterOffset, ref iPos);
            }

            // スキャン情報オフセット
            uint uiTagInfoOffset = 0;
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref uiTagInfoOffset, ref iPos);
            }

            // タグ名称オフセット
            uint uiTagNameOffset = 0;
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref uiTagNameOffset, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Capacity is set to the stored count before each list reads that many entries.
                m_cScanerList.Capacity = usScaner;
                uiResult = m_cScanerList.ReadUEPFile(ref reader, usScaner, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cAdapterList.Capacity = usAdapter;
                uiResult = m_cAdapterList.ReadUEPFile(ref reader, usAdapter, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cTagInfoList.Capacity = usTag;
                uiResult = m_cTagInfoList.ReadUEPFile(ref reader, usTag, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cTagNameList.Capacity = usTagName;
                uiResult = m_cTagNameList.ReadUEPFile(ref reader, usTagName, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Converts words to bytes. If the block is longer than what was consumed, one pad
                // word is read, since the writer adds at most one.
                m_uiOffsetB090 <<= 1;

                if (m_uiOffsetB090 > iPos)
                {
                    ushort usDummy = 0;
                    uiResult = ReadValue(ref reader, ref usDummy, ref iPos);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Reads B091 like B090 but with no byte size and no offsets: three counts, then the
        /// station, chassis and extra connection lists, then at most one pad word.
        /// </summary>
        private uint ReadUEPFileForB091(ref FileStream reader)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            int iPos = 0;

            ushort usEIPStation = 0;
            ushort usChassis = 0;
            ushort usAdditionalConnection = 0;

            if (false == SeekTargetBlock(ref reader, m_usPbNoB091))
            {
                uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
            }

            // B091オフセットを取る
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_uiOffsetB091, ref iPos);
            }

            // プロジェクト独自フラグを読み込む
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort usDummy = 0;
                uiResult = ReadValue(ref reader, ref usDummy, ref iPos);

            }

            // PB Attribute
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_usAttributeB091, ref iPos);
            }

            // PB Version & reserve
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_ucMinorVerB091, ref iPos);
                ReadValue(ref reader, ref m_ucReserveB091, ref iPos);
            }

            // PB VersionチェックＯＫなら
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = VersionCheck(m_usAttributeB091, m_ucMinorVerB091, ExPBDef.SupportMinVerB091);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usEIPStation, ref iPos);
                m_cEIPStationList.Capacity = usEIPStation;
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usChassis, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usAdditionalConnection, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cEIPStationList.Capacity = usEIPStation;
                uiResult = m_cEIPStationList.ReadUEPFile(ref reader, usEIPStation, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cChassisList.Capacity = usChassis;
                uiResult = m_cChassisList.ReadUEPFile(ref reader, usChassis, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cAdditionalConectionList.Capacity = usAdditionalConnection;
                uiResult = m_cAdditionalConectionList.ReadUEPFile(ref reader, usAdditionalConnection, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Words to bytes, as for B090.
                m_uiOffsetB091 <<= 1;

                if (m_uiOffsetB091 > iPos)
                {
                    ushort usDummy = 0;
                    uiResult = ReadValue(ref reader, ref usDummy, ref iPos);
                }
            }

            return uiResult;
        }

        private uint ReadUEPFileForB092(ref FileStream reader)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            int iPos = 0;

            // Returns SUCCESS and leaves the configuration list as it is when no B092 block
            // follows.
            if (false == SeekTargetBlock(ref reader, m_usPbNoB092))
            {
                // B092：なかった
                return SOLNORIAReturnCode.SUCCESS;
            }

            // B092オフセットを取る
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Word size of the block; it stays in words and is doubled in the pad loop below.
                uiResult = ReadValue(ref reader, ref m_uiOffsetB092, ref iPos);
            }

            // プロジェクト独自フラグを読み込む
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort usDummy = 0;
                uiResult = ReadValue(ref reader, ref usDummy, ref iPos);
            }

            // PB Attribute
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_usAttributeB092, ref iPos);
            }

            // PB Version & reserve
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref m_ucMinorVerB092, ref iPos);
                ReadValue(ref reader, ref m_ucReserveB092, ref iPos);
            }

            // PB VersionチェックＯＫなら
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = VersionCheck(m_usAttributeB092, m_ucMinorVerB092, ExPBDef.SupportMinVerB092);
            }

            // コンフィグレーション情報数
            ushort usCofigInfo = 0;
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref usCofigInfo, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cConfigurationList.Capacity = usCofigInfo;
                uiResult = m_cConfigurationList.ReadUEPFile(ref reader, usCofigInfo, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // will read dummy bytes.
                while ((SOLNORIAReturnCode.SUCCESS == uiResult) && ((m_uiOffsetB092 << 1) > iPos))
                {
                    byte ucDummy = 0;
                    uiResult = ReadValue(ref reader, ref ucDummy, ref iPos);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Attaches a tag name to the first scanner, adapter or tag entry with the same connection
        /// number, choosing the list by the name's list type. Returns UNITEXPARAM_FORMAT_ERROR when
        /// no entry matches or the type is any other.
        /// </summary>
        public uint SetRelationTagName(MILALIAUnitExParamTagNameInfo cTagName)
        {
            uint uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;

            if (MILALIAScanListType.SCANNER == cTagName.ListType)
            {
                MILALIAUnitExParamScanerScanInfo Info = m_cScanerList.Find(
                        x => x.ConnectionNumber == cTagName.ConnectionNumber);

                if (null != Info)
                {
                    Info.TagName = cTagName;
                    uiResult = SOLNORIAReturnCode.SUCCESS;
                }
            }
            else if (MILALIAScanListType.ADAPTER == cTagName.ListType)
            {
                MILALIAUnitExParamAdapterScanInfo Info = m_cAdapterList.Find(
                        x => x.ConnectionNumber == cTagName.ConnectionNumber);

                if (null != Info)
                {
                    Info.TagName = cTagName;
                    uiResult = SOLNORIAReturnCode.SUCCESS;
                }
            }
            else if (MILALIAScanListType.TAG == cTagName.ListType)
            {
                MILALIAUnitExParamTagScanInfo Info = m_cTagInfoList.Find(
                        x => x.ConnectionNumber == cTagName.ConnectionNumber);

                if (null != Info)
                {
                    Info.TagName = cTagName;
                    uiResult = SOLNORIAReturnCode.SUCCESS;
                }
            }

            return uiResult;
        }

        /// <summary>
        /// The read helpers return SUCCESS and advance iPos by the number of bytes actually read.
        /// At the end of the stream fewer bytes arrive, and the unread part of the buffer stays
        /// zero.
        /// </summary>
        public uint ReadValue(ref FileStream reader, ref byte value, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            byte[] toss = new byte[1];

            iPos += reader.Read(toss, 0, 1);
            value = toss[0];

            return uiResult;
        }
         
        /// <summary>
        /// The array must already hold at least usSize bytes.
        /// </summary>
        public uint ReadValue(ref FileStream reader, ref byte[] value, ushort usSize, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            iPos += reader.Read(value, 0, (int)usSize);

            return uiResult;
        }

        /// <summary>
        /// BitConverter uses the machine's byte order, so this matches WriteValue on the same kind
        /// of machine; on a little-endian machine the low byte comes first.
        /// </summary>
        public uint ReadValue(ref FileStream reader, ref ushort value, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            byte[] toss = new byte[2];

            iPos += reader.Read(toss, 0, 2);
            value = BitConverter.ToUInt16(toss, 0);

            return uiResult;
        }

        public uint ReadValue(ref FileStream reader, ref uint value, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            byte[] toss = new byte[4];

            iPos += reader.Read(toss, 0, 4);
            value = BitConverter.ToUInt32(toss, 0);

            return uiResult;
        }

        /// <summary>
        /// A string is a 2-byte character count followed by UTF-16 code units of 2 bytes each. A
        /// count of 3, as for "ABC", is followed by 6 bytes.
        /// </summary>
        public uint ReadValue(ref FileStream reader, ref string value, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            ushort usSize = 0;
            byte[] TempData = null;

            uiResult = ReadValue(ref reader, ref usSize, ref iPos);
            usSize = (ushort)(usSize * 2);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                TempData = new byte[usSize];
                uiResult = ReadValue(ref reader, ref TempData, usSize, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                value = UnicodeEncoding.Unicode.GetString(TempData);
            }

            return uiResult;
        }

        /// <summary>
        /// An ASCII string is a 2-byte length followed by a fixed 256-byte field. Only the first
        /// length bytes become the string, and the rest of the field is consumed and dropped.
        /// </summary>
        public uint ReadStringASCII(ref FileStream reader, ref string value, ref int iPos)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            ushort usSize = (ushort)value.Length;
            byte[] TempData = new byte[256];

            uiResult = ReadValue(ref reader, ref usSize, ref iPos);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = ReadValue(ref reader, ref TempData, 256, ref iPos);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                byte[] StrByte = new byte[usSize];
                for (int i = 0; i < usSize; i++)
                {
                    StrByte[i] = TempData[i];
                }
                value = ASCIIEncoding.ASCII.GetString(StrByte);
            }

            return uiResult;
        }

        /// <summary>
        /// Puts the supported block version into the high byte of each attribute and picks the
        /// minor versions. For B090 the choice depends on the adapter and scanner entries.
        /// </summary>
        private uint UpDateParamBlockVer()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            ParamBlkVerB090 = ExPBDef.Version;
            MinorVerB090 = GetMinorVerB090();

            ParamBlkVerB091 = ExPBDef.Version;
            MinorVerB091 = GetMinorVerB091();

            ParamBlkVerB092 = ExPBDef.Version;
            MinorVerB092 = GetMinorVerB092();

            return uiResult;
        }

        /// <summary>
        /// Recomputes every block size in words from the list sizes. B092 gets a size only when the
        /// core control has configuration import on and the configuration list is not empty;
        /// otherwise its size stays 0 and the block is not written.
        /// </summary>
        private uint UpDateParamBlockSize()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            uint Offset = FixedBlockSizeB000;
            uint OffsetB090 = FixedBlockSizeB090;
            uint OffsetB091 = FixedBlockSizeB091;
            uint OffsetB092 = 0;

            // B000 
            Offset += (ushort)m_usExProperCodeList.Count;

            // B090
            OffsetB090 += m_cScanerList.PrmBlkSize;
            OffsetB090 += m_cAdapterList.PrmBlkSize;
            OffsetB090 += m_cTagInfoList.PrmBlkSize;
            OffsetB090 += m_cTagNameList.PrmBlkSize;

            // B091
            OffsetB091 += m_cEIPStationList.PrmBlkSize;
            OffsetB091 += m_cChassisList.PrmBlkSize;
            OffsetB091 += m_cAdditionalConectionList.PrmBlkSize;

            // B092
            if (CoreCtrl.bConfigurationImport && (0 < m_cConfigurationList.PrmBlkSize))
            {
                OffsetB092 = FixedBlockSizeB092;
                OffsetB092 += m_cConfigurationList.PrmBlkSize;
            }

            // These sizes are final apart from the one-word rounding done while writing.
            m_uiOffsetB000 = Offset;
            m_uiOffsetB090 = OffsetB090;
            m_uiOffsetB091 = OffsetB091;
            m_uiOffsetB092 = OffsetB092;

            return uiResult;
        }

        /// <summary>
        /// Writes B000: size, block number, attribute, series, proper code and the number of extra
        /// codes, then the codes, then a pad word if the size was odd.
        /// </summary>
        private uint WriteUEPFileForB000(ref FileStream writer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            // The check is made before the size is raised. With two extra codes the size is 7 + 2
            // = 9 words, which is odd, so 10 is written and a 0xFFFF word ends the block.
            bool IsNeedSuff = IsNeedSuffix(m_uiOffsetB000);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    m_uiOffsetB000 += 1;
                }
                uiResult = WriteValue(ref writer, m_uiOffsetB000);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usPbNoB000);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usAttributeB000);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usSeries);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usProperCode);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort usNum = (ushort)(m_usExProperCodeList.Count);
                uiResult = WriteValue(ref writer, usNum);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                foreach (ushort Code in m_usExProperCodeList)
                {
                    uiResult = WriteValue(ref writer, Code);
                    if (SOLNORIAReturnCode.SUCCESS == uiResult)
                    {
                        break;
                    }
                }
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    uiResult = WriteValue(ref writer, m_usSuffix);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Writes B090 with the same pad rule as B000. The four offsets read m_uiOffsetB000, which
        /// WriteUEPFileForB000 may have raised, so B000 must be written first.
        /// </summary>
        private uint WriteUEPFileForB090(ref FileStream writer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            bool IsNeedSuff = IsNeedSuffix(m_uiOffsetB090);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    m_uiOffsetB090 += 1;
                }

                uiResult = WriteValue(ref writer, m_uiOffsetB090);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usPbNoB090);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usAttributeB090);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_ucMinorVerB090);
                WriteValue(ref writer, m_ucReserveB090);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Size in bytes, including any pad word: 28 words gives 56.
                uint uiPrmBlkSize = m_uiOffsetB090 * 2;
                uiResult = WriteValue(ref writer, uiPrmBlkSize);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uaScanerScanList = (ushort)m_cScanerList.Count;
                uiResult = WriteValue(ref writer, uaScanerScanList);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uaAdapterScanList = (ushort)m_cAdapterList.Count;
                uiResult = WriteValue(ref writer, uaAdapterScanList);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uaTagInfoList = (ushort)m_cTagInfoList.Count;
                uiResult = WriteValue(ref writer, uaTagInfoList);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uaTagNameList = (ushort)m_cTagNameList.Count;
                uiResult = WriteValue(ref writer, uaTagNameList);
            }

            // Offsets come from the properties above and are written before the lists they point
            // to.
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, ScanerOffset);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, AdapterOffset);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, TagOffset);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, TagNameOffset);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The lists are written in the same order the offsets assume.
                uiResult = m_cScanerList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cAdapterList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cTagInfoList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cTagNameList.WriteUEPFile(ref writer);
            }
            
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    uiResult = WriteValue(ref writer, m_usSuffix);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Writes B091: header, three counts, then the station, chassis and extra connection lists,
        /// then a pad word when the size was odd.
        /// </summary>
        private uint WriteUEPFileForB091(ref FileStream writer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            bool IsNeedSuff = IsNeedSuffix(m_uiOffsetB091);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    m_uiOffsetB091 += 1;
                }
                uiResult = WriteValue(ref writer, m_uiOffsetB091);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usPbNoB091);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usAttributeB091);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_ucMinorVerB091);
                WriteValue(ref writer, m_ucReserveB091);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uiCntStation = (ushort)m_cEIPStationList.Count;
                uiResult = WriteValue(ref writer, uiCntStation);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uiCntChassis = (ushort)m_cChassisList.Count;
                uiResult = WriteValue(ref writer, uiCntChassis);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort uiCntCnct = (ushort)m_cAdditionalConectionList.Count;
                uiResult = WriteValue(ref writer, uiCntCnct);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cEIPStationList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cChassisList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cAdditionalConectionList.WriteUEPFile(ref writer);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    uiResult = WriteValue(ref writer, m_usSuffix);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Writes B092: header, configuration count, configuration data, an optional pad byte and
        /// an optional pad word.
        /// </summary>
        private uint WriteUEPFileForB092(ref FileStream writer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            bool IsNeedSuff = IsNeedSuffix(m_uiOffsetB092);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    m_uiOffsetB092 += 1;
                }
                uiResult = WriteValue(ref writer, m_uiOffsetB092);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usPbNoB092);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_usAttributeB092);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = WriteValue(ref writer, m_ucMinorVerB092);
                WriteValue(ref writer, m_ucReserveB092);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                ushort ushCntCofigInfo = (ushort)m_cConfigurationList.Count;
                uiResult = WriteValue(ref writer, ushCntCofigInfo);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = m_cConfigurationList.WriteUEPFile(ref writer);
            }

            // Adds the 0xFF byte when the byte length of the configuration data falls short of its
            // word size, for example 9 bytes in 5 words.
            if ((SOLNORIAReturnCode.SUCCESS == uiResult) && (m_cConfigurationList.PrmBlkSize * 2 > m_cConfigurationList.PrmByteSize))
            {
                // will write dummy bytes.
                uiResult = WriteValue(ref writer, m_byteSuffix);
            }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                if (IsNeedSuff)
                {
                    uiResult = WriteValue(ref writer, m_usSuffix);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Rejects a block whose major version, the high byte of the attribute, is newer than the
        /// supported one. It also rejects one whose major version is equal but whose minor version
        /// is newer. Older major versions pass whatever their minor version.
        /// </summary>
        private static uint VersionCheck(ushort usAttribute, byte ucMinorVer, byte ucSupportVer)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            if (ExPBDef.Version < GetPBVer(usAttribute))
            {
                uiResult = SOLNORIAReturnCode.UNSUPPORTED_PROJECT_DATA;
            }
            else if ((ExPBDef.Version == GetPBVer(usAttribute)) && (ucSupportVer < ucMinorVer))
            {
                uiResult = SOLNORIAReturnCode.UNSUPPORTED_PROJECT_DATA;
            }

            return uiResult;
        }

        /// <summary>
        /// True for an odd word count, which needs one pad word to become even.
        /// </summary>
        private bool IsNeedSuffix(uint uiOffset)
        {
            bool bRet = false;

            if (0 != (uiOffset % 2))
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// The byte is widened to Int16 and the first of its two bytes is written; on a
        /// little-endian machine that byte is the value itself.
        /// </summary>
        public uint WriteValue(ref FileStream writer, byte value)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            byte[] toss = BitConverter.GetBytes((Int16)value);
            writer.Write(toss, 0, 1);

            return uiResult;
        }

        public uint WriteValue(ref FileStream writer, byte[] value, ushort usSize)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            writer.Write(value, 0, usSize);

            return uiResult;
        }

        /// <summary>
        /// Writes 2 bytes in the machine's byte order, which is what ReadValue for ushort expects.
        /// </summary>
        public uint WriteValue(ref FileStream writer, ushort value)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            byte[] toss = BitConverter.GetBytes(value);
            writer.Write(toss, 0, 2);

            return uiResult;
        }

        public uint WriteValue(ref FileStream writer, uint value)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            byte[] toss = BitConverter.GetBytes(value);
            writer.Write(toss, 0, 4);

            return uiResult;
        }

        /// <summary>
        /// Writes the character count, not the byte count, then 2 bytes per character, as ReadValue
        /// for string expects. The count is cast to ushort.
        /// </summary>
        public uint WriteValue(ref FileStream writer, string value)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            uiResult = WriteValue(ref writer, (ushort)value.Length);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                byte[] TempData = UnicodeEncoding.Unicode.GetBytes(value);
                uiResult = WriteValue(ref writer, TempData, (ushort)TempData.Length);
            }

            return uiResult;
        }

        /// <summary>
        /// Writes the length, then the text in a 256-byte field filled with zeros. The ASCII
        /// encoder turns characters outside ASCII into '?'.
        /// </summary>
        public uint WriteStringASCII(ref FileStream writer, string value)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            uiResult = WriteValue(ref writer, (ushort)value.Length);

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                byte[] TempData0 = ASCIIEncoding.ASCII.GetBytes(value);
                byte[] TempData = new byte[256];

                // CopyTo throws ArgumentException when the encoded text is longer than 256 bytes.
                TempData0.CopyTo(TempData, 0);

                uiResult = WriteValue(ref writer, TempData, (ushort)TempData.Length);
            }

            return uiResult;
        }

        /// <summary>
        /// Rebuilds the station settings from the station list. Entry 0 becomes the master station
        /// with the current IPAddr and TopIO. Entries from 1 on become local stations, with module
        /// settings taken from the chassis list.
        /// </summary>
        private uint RestoreEIPDataForStation()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConfigurationSettingDataCtrl cSettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
            if (null == cSettingCtrl) { uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED; }

            // マスタ局情報が無かった場合は自局情報を保存
            if (1 > m_cEIPStationList.Count)
            {
                uiResult = NewMasterStation();
            }

            // 先頭情報はマスタ局
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                MILALIAUnitCatalogData cUnitCatalogData = null;
                // Entry 0 is the master; the NewMasterStation call above makes sure an entry
                // exists.
                MILALIAUnitExParamEIPStationInfo cEIPStation = m_cEIPStationList[0];

                // 製品カタログに登録されている場合は、カタログ情報を取得
                uiResult = GetOneUnitCatalogData(cEIPStation.VenderCode, cEIPStation.ProductType, cEIPStation.ProductCode, cEIPStation.MajorRevision, false, out cUnitCatalogData);

                // マスタ局情報を復元
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {
                    // The saved major revision is kept next to the catalog data found for it.
                    cSettingCtrl.cMasterStationData = new MILALIAMasterStationData(cUnitCatalogData, this.IPAddr, TopIO);
                    cSettingCtrl.cMasterStationData.ucSavedMajorRev = cEIPStation.MajorRevision;
                }

                // IP Add is different.
                if (false == this.IPAddr.Equals(cEIPStation.IPAddress))
                {
                    // When the master's saved address differs from IPAddr, the settings are marked
                    // dirty and the target address of adapter and tag connections is set to the
                    // new address.
                    cSettingCtrl.bIsDirty = true;
                    uiResult = ReplaseNewIPAddr(this.IPAddr);
                }
            }

            // 自局情報を復元
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Starting at 1 skips the master. The index i becomes the local station number, so
                // local stations are numbered 1, 2, 3 in file order.
                for (int i = 1; i < m_cEIPStationList.Count; i++)
                {
                    // 自局情報(自局情報はマスタ局としたものを除く)
                    MILALIAUnitExParamEIPStationInfo cEIPStation = m_cEIPStationList[i];

                    MILALIAUnitCatalogData cUnitCatalogData = null;
                    MILALIAModuleSetting cModuleSetting = null;

                    // カタログ情報を取得
                    uiResult = GetOneUnitCatalogData(cEIPStation.VenderCode, cEIPStation.ProductType, cEIPStation.ProductCode, cEIPStation.MajorRevision, false, out cUnitCatalogData);

                    // モジュール設定を取得
                    if (SOLNORIAReturnCode.SUCCESS == uiResult)
                    {
                        // The station's module settings come from the chassis entry with the same
                        // address.
                        uiResult = m_cChassisList.GetMILALIAModuleSetting(cEIPStation.IPAddress, out cModuleSetting);
                    }

                    // 自局情報を復元
                    if (SOLNORIAReturnCode.SUCCESS == uiResult)
                    {
                        MILALIALocalStationData cLocalStation = null;
                        // Without a catalog entry, the station is built from the saved codes and
                        // product name instead.
                        if (cUnitCatalogData != null)
                        {
                            cLocalStation = new MILALIALocalStationData(cUnitCatalogData, i, cEIPStation.CustomDeviceName,
                                                                       cEIPStation.IPAddress, (cEIPStation.IsReserveStation) ? 1 : 0, cModuleSetting, cSettingCtrl, false);
                        }
                        else
                        {
                            cLocalStation = new MILALIALocalStationData(cEIPStation.VenderCode, cEIPStation.ProductType, cEIPStation.ProductCode, cEIPStation.MajorRevision, cEIPStation.ProductName, i, cEIPStation.CustomDeviceName,
                                                                       cEIPStation.IPAddress, (cEIPStation.IsReserveStation) ? 1 : 0, cModuleSetting, cSettingCtrl, false);
                        }
                        cSettingCtrl.cLocalStationDataList.Add(cLocalStation);
                    }
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Sets the target address of the extra connection that matches each tag entry and each
        /// adapter entry that is not an O to T entry. A missing match sets
        /// UNITEXPARAM_FORMAT_ERROR, but the loops keep going, so the other matches are still
        /// updated.
        /// </summary>
        private uint ReplaseNewIPAddr(IPAddress newIPAddr)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;

            // コネクションの自局IPを新しいIPアドレスを置き換え
            foreach (var Adpr in m_cAdapterList)
            {
                // O to T adapter entries are left out.
                if (Adpr.IsAdapterO2T) continue;

                // ＴをＯ関係の情報を探す。
                var AdditionalCnctinfo = m_cAdditionalConectionList.Find(
                    x => x.ConnectionNumber == Adpr.ConnectionNumber);

                if (null != AdditionalCnctinfo)
                {
                    AdditionalCnctinfo.TargetAddr = newIPAddr;
                }
                else
                {
                    uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
                }
            }

            foreach (var Tag in m_cTagInfoList)
            {
                // ＴをＯ関係の情報を探す。
                var AdditionalCnctinfo = m_cAdditionalConectionList.Find(
                    x => x.ConnectionNumber == Tag.ConnectionNumber);

                if (null != AdditionalCnctinfo)
                {
                    AdditionalCnctinfo.TargetAddr = newIPAddr;
                }
                else
                {
                    uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Turns each extra connection entry into a connection of its type and adds it to the
        /// master connection list. Entries of any other type are skipped, and the first failure
        /// stops the loop.
        /// </summary>
        private uint RestoreEIPDataForConnection()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConfigurationSettingDataCtrl cSettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
            if (null == cSettingCtrl) { uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED; }

            foreach (MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct in m_cAdditionalConectionList)
            {
                if (MILALIAScanListType.SCANNER == AdditionalCnct.ConnectionType)
                {
                    uiResult = RestoreEIPDataForScanerCnct(AdditionalCnct, ref cSettingCtrl);
                }
                else if (MILALIAScanListType.ADAPTER == AdditionalCnct.ConnectionType)
                {
                    uiResult = RestoreEIPDataForAdapterCnct(AdditionalCnct, ref cSettingCtrl);
                }
                else if (MILALIAScanListType.TAG == AdditionalCnct.ConnectionType)
                {
                    uiResult = RestoreEIPDataForTagCnct(AdditionalCnct, ref cSettingCtrl);
                }
                else
                {
                    continue;
                }

                if (SOLNORIAReturnCode.SUCCESS != uiResult)
                {
                    break;
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Builds a scanner connection. It finds the scanner entry with the same connection number,
        /// binds the connection to a station, and lets the scanner and extra connection entries
        /// fill it. It then sets which identity checks apply, from the target's saved codes.
        /// </summary>
        private uint RestoreEIPDataForScanerCnct(MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct, ref MILALIAConfigurationSettingDataCtrl SettingCtrl)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConnectionData cConnection = null;
            MILALIAUnitCatalogData cUnitCatalogData = null;

            ushort TargetVendCode = 0;
            ushort TargetProdType = 0;
            ushort TargetProdCode = 0;
            byte TargetMajRev = 0;

            // The extra connection entry drives the lookup; a missing scanner entry with its
            // number is a format error.
            MILALIAUnitExParamScanerScanInfo Scaner = m_cScanerList.Find(
                    x => x.ConnectionNumber == AdditionalCnct.ConnectionNumber);

            if (null == Scaner)
            {
                uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
            }

            // 前準備
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                cConnection = new MILALIAConnectionData(MILALIAScanListType.SCANNER, SearchMyStation(AdditionalCnct, SettingCtrl), (int)AdditionalCnct.ConnectionEntryNumber);
                if (cConnection == null) { uiResult = SOLNORIAReturnCode.SYSTEM_ERROR; }
            }

            // スキャナ
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Scaner.RestoreEIPData(ref cConnection, AdditionalCnct);
            }

            // アディショナル
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The extra connection entry adds its part after the scanner entry.
                uiResult = AdditionalCnct.RestoreEIPData(ref cConnection);
            }

            // カタログ情報を取得
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The target's codes come from the chassis slot when the target is a chassis, and
                // otherwise from the station entry with the target address.
                if (MILALIAUnitExParamAdditionalConnectionInfo.FrameType.Chassis == AdditionalCnct.Target)
                {
                    uiResult = m_cChassisList.GetCatalogLinkData(AdditionalCnct.TargetAddr, AdditionalCnct.TargetSlot,
                            ref TargetVendCode, ref TargetProdType, ref TargetProdCode, ref TargetMajRev);
                }
                else
                {
                    uiResult = m_cEIPStationList.GetCatalogLinkData(AdditionalCnct.TargetAddr,
                            ref TargetVendCode, ref TargetProdType, ref TargetProdCode, ref TargetMajRev);
                }
            }

            // カタログ情報を設定
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Its return code is ignored; a null catalog result selects the first branch
                // below.
                GetOneUnitCatalogData(TargetVendCode, TargetProdType, TargetProdCode, TargetMajRev, false, out cUnitCatalogData);
            }

            // 監視するチェック項目
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Each check is on only when the target's saved code equals the scanner entry's
                // code. A generic catalog device turns every check off, and the check mode as
                // well.
                if (null == cUnitCatalogData)
                {
                    // 自局情報にないデバイス
                    cConnection.bCheckVendorCode = TargetVendCode.Equals(Scaner.VenderCode);
                    // A product type of zero never turns the product type check on.
                    cConnection.bCheckProdType = (0 != TargetProdType) && TargetProdType.Equals(Scaner.ProductType);
                    cConnection.bCheckProdCode = TargetProdCode.Equals(Scaner.ProductCode);
                    cConnection.bCheckMajorRevision = TargetMajRev.Equals(Scaner.MajorRevision);
                    // 0で入出力設定、1以上で照合監視になるためFalseの場合は0をセット
                    cConnection.bCheckMinorRevision = (1 <= Scaner.MinorRevision) ? true : false;
                }
                else if (MILALIAUnitCatalogDataCtrl.IsGeneric(cUnitCatalogData.DeviceInfo))
                {
                    // チェックしない
                    cConnection.bCheckMode = false;
                    cConnection.bCheckVendorCode = false;
                    cConnection.bCheckProdType = false;
                    cConnection.bCheckProdCode = false;
                    cConnection.bCheckMajorRevision = false;
                    cConnection.bCheckMinorRevision = false;
                }
                else
                {
                    cConnection.bCheckVendorCode = TargetVendCode.Equals(Scaner.VenderCode);
                    cConnection.bCheckProdType = (0 != TargetProdType) && TargetProdType.Equals(Scaner.ProductType);
                    cConnection.bCheckProdCode = TargetProdCode.Equals(Scaner.ProductCode);
                    cConnection.bCheckMajorRevision = TargetMajRev.Equals(Scaner.MajorRevision);
                    // 0で入出力設定、1以上で照合監視になるためFalseの場合は0をセット
                    cConnection.bCheckMinorRevision = (1 <= Scaner.MinorRevision) ? true : false;
                }
            }

            // データ保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Only a connection whose every step succeeded is added to the master connection
                // list.
                SettingCtrl.cConnectionListCtrl.cMasterConnectionList.Add(cConnection);
            }

            return uiResult;
        }

        /// <summary>
        /// Builds an adapter connection from the adapter entry with the same number. If a paired O
        /// to T entry exists, that entry adds its part next, before the extra connection entry.
        /// </summary>
        private uint RestoreEIPDataForAdapterCnct(MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct, ref MILALIAConfigurationSettingDataCtrl SettingCtrl)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConnectionData cConnection = null;

            MILALIAUnitExParamAdapterScanInfo Scaner = m_cAdapterList.Find(
                    x => x.ConnectionNumber == AdditionalCnct.ConnectionNumber);

            if (null == Scaner)
            {
                uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
            }

            // 前準備
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                cConnection = new MILALIAConnectionData(MILALIAScanListType.ADAPTER, SearchMyStation(AdditionalCnct, SettingCtrl), (int)AdditionalCnct.ConnectionEntryNumber);
                if (cConnection == null) { uiResult = SOLNORIAReturnCode.SYSTEM_ERROR; }
            }

            // スキャナ
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Scaner.RestoreEIPData(ref cConnection);
            }
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // The pair is found through IsSameAdapterO2T; having no pair is not an error.
                var AdapterO2T = m_cAdapterList.Find(x => x.IsSameAdapterO2T(AdditionalCnct.ConnectionNumber));
                if (null != AdapterO2T)
                {
                    uiResult = AdapterO2T.RestoreEIPDataEx(ref cConnection);
                }
            }

            // アディショナル
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = AdditionalCnct.RestoreEIPData(ref cConnection);
            }

            // データ保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                SettingCtrl.cConnectionListCtrl.cMasterConnectionList.Add(cConnection);
            }

            return uiResult;
        }

        /// <summary>
        /// Builds a tag connection from the tag entry with the same number and from the extra
        /// connection entry.
        /// </summary>
        private uint RestoreEIPDataForTagCnct(MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct, ref MILALIAConfigurationSettingDataCtrl SettingCtrl)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConnectionData cConnection = null;

            MILALIAUnitExParamTagScanInfo Scaner = m_cTagInfoList.Find(
                    x => x.ConnectionNumber == AdditionalCnct.ConnectionNumber);

            if (null == Scaner)
            {
                uiResult = SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
            }

            // 前準備
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                cConnection = new MILALIAConnectionData(MILALIAScanListType.TAG, SearchMyStation(AdditionalCnct, SettingCtrl), (int)AdditionalCnct.ConnectionEntryNumber);
                if (cConnection == null) { uiResult = SOLNORIAReturnCode.SYSTEM_ERROR; }
            }

            // スキャナ
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Scaner.RestoreEIPData(ref cConnection);
            }

            // アディショナル
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = AdditionalCnct.RestoreEIPData(ref cConnection);
            }

            // データ保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                SettingCtrl.cConnectionListCtrl.cMasterConnectionList.Add(cConnection);
            }

            return uiResult;
        }

        /// <summary>
        /// Finds the station a connection belongs to and wraps it in a binding adapter. For a
        /// station target it binds to the master or to the local station with the target address.
        /// For a chassis target it binds to the local station or to one of its slot modules, with
        /// the chassis' slot display names. Returns null when nothing matches.
        /// </summary>
        private IMNCEIPStationAdapterForConnectionSetting SearchMyStation(MILALIAUnitExParamAdditionalConnectionInfo AdditionalCnct, MILALIAConfigurationSettingDataCtrl SettingCtrl)
        {
            if (MILALIAUnitExParamAdditionalConnectionInfo.FrameType.EIPStation == AdditionalCnct.Target)
            {
                // Scanner connections are not bound to the master here, even when the address
                // matches.
                if ((MILALIAScanListType.SCANNER != AdditionalCnct.ConnectionType) &&
                    SettingCtrl.cMasterStationData.cIPAddress.Equals(AdditionalCnct.TargetAddr))
                {
                    return new MILALIAMasterStationBindingAdapter(SettingCtrl.cMasterStationData);
                }
                // 自局を検索
                var Station = SettingCtrl.cLocalStationDataList.Find(
                        x => x.cIPAddress.Equals(AdditionalCnct.TargetAddr));
                if (null != Station)
                {
                    return new MILALIALocalStationBindingAdapter(Station);
                }
            }
            else if (MILALIAUnitExParamAdditionalConnectionInfo.FrameType.Chassis == AdditionalCnct.Target)
            {
                // Maps slot numbers to display labels from the chassis catalog; a later rule for
                // the same slot overwrites an earlier one.
                Dictionary<int, string> DisplaySlotNumber = new Dictionary<int, string>();

                // チャス情報を検索
                var Station = SettingCtrl.cLocalStationDataList.Find(
                        x => x.cIPAddress.Equals(AdditionalCnct.TargetAddr));

                if (null != Station.cModuleSetting.cChassisCatalogData)
                {
                    foreach (SlotDisplayRule rule in Station.cModuleSetting.cChassisCatalogData.DeviceInfo.SlotDisplayRuleList)
                    {
                        DisplaySlotNumber[rule.Slot] = rule.Display;
                    }
                }

                if (null != Station)
                {
                    // The slot the station connects through binds to the station itself rather
                    // than to a module.
                    if ((ushort)Station.cModuleSetting.iConnectSlotNum == AdditionalCnct.TargetSlot)
                    {
                        return new MILALIAModuleBasicUnitStationBindingAdapter(Station, DisplaySlotNumber);
                    }
                    
                    // スロット情報を検索
                    var Module = Station.cModuleSetting.cModuleLocalStationDataList.Find(
                            x => (ushort)x.iSlotNo == AdditionalCnct.TargetSlot);

                    if (null != Station)
                    {
                        return new MILALIAModuleLocalStationBindingAdapter(Module, DisplaySlotNumber);
                    }
                }
            }

            // No matching station or target type gives null, which is passed on to the connection
            // constructor.
            return null;
        }

        /// <summary>
        /// Attaches each configuration entry to the connection with the same number. A missing
        /// connection gives UNITEXPARAM_FORMAT_ERROR and a failed attach gives SYSTEM_ERROR; either
        /// stops at the first problem.
        /// </summary>
        private uint RestoreEIPDataForConnfiguration()
        {
            try
            {
                MILALIAConfigurationSettingDataCtrl SettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
                if (null == SettingCtrl) { return SOLNORIAReturnCode.NOT_IMPLEMENTED; }

                foreach (MILALIAUnitExParamConfigurationInfo cofigurationInfo in m_cConfigurationList)
                {
                    // T<->Oの生成に成功しているか探す。
                    MILALIAConnectionData cConnection = SettingCtrl.cConnectionListCtrl.cMasterConnectionList.Find(
                        x => x.usConnectionNo == cofigurationInfo.ConnectionNumber);

                    // A configuration whose connection was not restored fails the whole step.
                    if (null == cConnection)
                    {
                        return SOLNORIAReturnCode.UNITEXPARAM_FORMAT_ERROR;
                    }

                    if (SOLNORIAReturnCode.SUCCESS != cofigurationInfo.RestoreEIPData(ref cConnection))
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Appends the master station first, then one entry per local station in ascending station
        /// number, each followed by its chassis entry. RestoreEIPDataForStation relies on this
        /// order, with entry 0 as the master.
        /// </summary>
        private uint SaveEIPDataForEIPStation()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConfigurationSettingDataCtrl cSettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
            if (null == cSettingCtrl) { uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED; }

            // マスタ局情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // マスタ局情報を生成
                MILALIAUnitExParamEIPStationInfo cEIPStation = new MILALIAUnitExParamEIPStationInfo(this);
                // The master's codes and name come from its catalog data, which must be set.
                cEIPStation.IPAddress = cSettingCtrl.cMasterStationData.cIPAddress;
                cEIPStation.VenderCode = cSettingCtrl.cMasterStationData.cUnitCatalogData.DeviceInfo.VendCode;
                cEIPStation.ProductType = cSettingCtrl.cMasterStationData.cUnitCatalogData.DeviceInfo.ProdType;
                cEIPStation.ProductCode = cSettingCtrl.cMasterStationData.cUnitCatalogData.DeviceInfo.ProdCode;
                cEIPStation.MajorRevision = cSettingCtrl.cMasterStationData.cUnitCatalogData.DeviceInfo.MajRev;
                cEIPStation.IsReserveStation = false;   // マスタ局は予約設定不可
                cEIPStation.ProductName = cSettingCtrl.cMasterStationData.cUnitCatalogData.strUnitName;
                m_cEIPStationList.Add(cEIPStation);
            }

            // 自局情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // 自局情報をソートして取り出し
                List<MILALIALocalStationData> SortedListLocalStationData = new List<MILALIALocalStationData>();
                SortedListLocalStationData.AddRange(cSettingCtrl.cLocalStationDataList);
                // Sorts a copy, so the order of the settings list is left as it is.
                SortedListLocalStationData.Sort((x, y) => { return x.iNo - y.iNo; });

                foreach (MILALIALocalStationData cEIPLocalStation in SortedListLocalStationData)
                {
                    MILALIAUnitExParamEIPStationInfo cEIPStation = new MILALIAUnitExParamEIPStationInfo(this);
                    cEIPStation.IPAddress = cEIPLocalStation.cIPAddress;
                    cEIPStation.VenderCode = cEIPLocalStation.cUnitCatalogData.DeviceInfo.VendCode;
                    cEIPStation.ProductType = cEIPLocalStation.cUnitCatalogData.DeviceInfo.ProdType;
                    cEIPStation.ProductCode = cEIPLocalStation.cUnitCatalogData.DeviceInfo.ProdCode;
                    cEIPStation.MajorRevision = cEIPLocalStation.cUnitCatalogData.DeviceInfo.MajRev;
                    // Any positive reserve value is saved as reserved; restoring turns it back
                    // into 1.
                    cEIPStation.IsReserveStation = (0 < cEIPLocalStation.iReserveStation) ? true : false;
                    cEIPStation.ProductName = cEIPLocalStation.cUnitCatalogData.strUnitName;
                    cEIPStation.CustomDeviceName = cEIPLocalStation.strCustomDeviceName;
                    m_cEIPStationList.Add(cEIPStation);

                    // シャーシ情報を保存
                    uiResult = SaveEIPDataForChassis(cEIPLocalStation);

                    // A chassis failure stops the loop after its station has already been added.
                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        break;
                    }
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Saves the chassis and its modules for one local station. A station without module
        /// settings adds no chassis entry and still succeeds.
        /// </summary>
        private uint SaveEIPDataForChassis(MILALIALocalStationData cEIPLocalStation)
        {
            MILALIAModuleSetting cModuleSetting = cEIPLocalStation.cModuleSetting;
            if (null == cModuleSetting)
            {
                return SOLNORIAReturnCode.SUCCESS;
            }
            MILALIAUnitExParamChassisInfo cChassisInfo = new MILALIAUnitExParamChassisInfo(this);

            cChassisInfo.IPAddress = cEIPLocalStation.cIPAddress;
            // The chassis codes and name come from the chassis catalog data of the module setting.
            cChassisInfo.VenderCode = cModuleSetting.cChassisCatalogData.DeviceInfo.VendCode;
            cChassisInfo.ProductType = cModuleSetting.cChassisCatalogData.DeviceInfo.ProdType;
            cChassisInfo.ProductCode = cModuleSetting.cChassisCatalogData.DeviceInfo.ProdCode;
            cChassisInfo.MajorRevision = cModuleSetting.cChassisCatalogData.DeviceInfo.MajRev;
            cChassisInfo.ConnectSlotNum = (ushort)cModuleSetting.iConnectSlotNum;
            cChassisInfo.ProductName = cModuleSetting.cChassisCatalogData.strUnitName;

            // モジュールリストを保存
            foreach (MILALIAModuleLocalStationData cEIPModuleLocal in cModuleSetting.cModuleLocalStationDataList)
            {
                MILALIAUnitExParamModuleInfo cModuleInfo = new MILALIAUnitExParamModuleInfo(this);
                cModuleInfo.SlotNo = (ushort)cEIPModuleLocal.iSlotNo;

                MILALIAEmptyUnitCatalogData cEmptyCatalog = cEIPModuleLocal.cUnitCatalogData as MILALIAEmptyUnitCatalogData;

                // An empty slot keeps only its slot number and the empty flag.
                if (null != cEmptyCatalog)
                {
                    cModuleInfo.IsEmptySlot = true;
                }
                else
                {
                    cModuleInfo.VenderCode = cEIPModuleLocal.cUnitCatalogData.DeviceInfo.VendCode;
                    cModuleInfo.ProductType = cEIPModuleLocal.cUnitCatalogData.DeviceInfo.ProdType;
                    cModuleInfo.ProductCode = cEIPModuleLocal.cUnitCatalogData.DeviceInfo.ProdCode;
                    cModuleInfo.MajorRevision = cEIPModuleLocal.cUnitCatalogData.DeviceInfo.MajRev;
                    cModuleInfo.ProductName = cEIPModuleLocal.cUnitCatalogData.strUnitName;
                    cModuleInfo.CustomDeviceName = cEIPModuleLocal.strCustomDeviceName;
                }

                cChassisInfo.ModuleList.Add(cModuleInfo);
            }

            // Modules stay in the order of the module setting's list.
            m_cChassisList.Add(cChassisInfo);

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Converts each master connection by its scan list type; an unknown type gives
        /// NOT_IMPLEMENTED and stops the loop. The adapter list is sorted afterwards, because extra
        /// O to T entries were appended after the main ones.
        /// </summary>
        private uint SaveEIPDataForConnection()
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAConfigurationSettingDataCtrl cSettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
            if (null == cSettingCtrl) { uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED; }

            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                foreach (MILALIAConnectionData cEIPCnctData in cSettingCtrl.cConnectionListCtrl.cMasterConnectionList)
                {
                    if (MILALIAScanListType.SCANNER == cEIPCnctData.eScanListType)
                    {
                        uiResult = SaveEIPDataForScanerCnct(cEIPCnctData);
                    }
                    else if (MILALIAScanListType.ADAPTER == cEIPCnctData.eScanListType)
                    {
                        uiResult = SaveEIPDataForAdapterCnct(cEIPCnctData);
                    }
                    else if (MILALIAScanListType.TAG == cEIPCnctData.eScanListType)
                    {
                        uiResult = SaveEIPDataForTagCnct(cEIPCnctData);
                    }
                    else
                    {
                        uiResult = SOLNORIAReturnCode.NOT_IMPLEMENTED;
                    }

                    if (SOLNORIAReturnCode.SUCCESS != uiResult)
                    {
                        break;
                    }
                }

                // Sort list by ascending order.
                // アダプターは配列順が重要
                // Ｏ−Ｔ、Ｔ−Ｏの順番となっていることを前提としている。（コネクション番号が低いほうがＯ−Ｔ）
                // ＭｏｎｉｔｏｒツールはどっちもあるのでＯ−Ｔ、Ｔ−Ｏが分ければよいので問題ない。
                if (1 < m_cAdapterList.Count)
                {
                    // Differences of ushort values are computed as int, so 5 and 12 compare as −7
                    // without wrapping.
                    m_cAdapterList.Sort(
                        (x, y) =>
                        {
                            return x.ConnectionNumber - y.ConnectionNumber;
                        });
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Fills a scanner entry and an extra connection entry from the connection, and adds a tag
        /// name entry for tag communication. The scanner and extra connection entries go into their
        /// lists only if every step succeeded.
        /// </summary>
        private uint SaveEIPDataForScanerCnct(MILALIAConnectionData cEIPCnctData)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamScanerScanInfo Scaner = new MILALIAUnitExParamScanerScanInfo(this);
            MILALIAUnitExParamAdditionalConnectionInfo cCnct = new MILALIAUnitExParamAdditionalConnectionInfo(this);

            if ((null == Scaner) || (null == cCnct))
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Scaner情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Scaner.SaveEIPData(cEIPCnctData);
            }

            // 追加情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cCnct.SaveEIPData(cEIPCnctData, MILALIAScanListType.SCANNER);
            }

            // tag名称
            if ((SOLNORIAReturnCode.SUCCESS == uiResult) &&
                (MILALIACommunicationMethod.TAG == cEIPCnctData.byteCommunicationMethod))
            {
                MILALIAUnitExParamTagNameInfo Name = new MILALIAUnitExParamTagNameInfo(this);
                Name.SetListType(MILALIAScanListType.SCANNER, cEIPCnctData.byteClass);
                Name.ConnectionNumber = cEIPCnctData.usConnectionNo;
                Name.TagName = cEIPCnctData.strTag;

                m_cTagNameList.Add(Name);
            }

            // 保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                // Both entries are added together, so restoring can pair them by connection
                // number.
                m_cScanerList.Add(Scaner);
                m_cAdditionalConectionList.Add(cCnct);
            }

            return uiResult;
        }

        private uint SaveEIPDataForAdapterCnct(MILALIAConnectionData cEIPCnctData)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamAdapterScanInfo Adapter = new MILALIAUnitExParamAdapterScanInfo(this);
            MILALIAUnitExParamAdditionalConnectionInfo cCnct = new MILALIAUnitExParamAdditionalConnectionInfo(this);
            MILALIAUnitExParamAdapterScanInfo AdapterO2T = null;

            if ((null == Adapter) || (null == cCnct))
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Scaner情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Adapter.SaveEIPData(cEIPCnctData);
            }

            // An exclusive owner connection also gets a second adapter entry for the O to T
            // direction.
            if ((SOLNORIAReturnCode.SUCCESS == uiResult) &&
                (MILALIAApplicationType.EXCLUSIVE_OWNER == cEIPCnctData.byteApplicationType))
            {
                AdapterO2T = new MILALIAUnitExParamAdapterScanInfo(this);
                uiResult = AdapterO2T.SaveEIPDataEx(cEIPCnctData);
            }
            
            // 追加情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cCnct.SaveEIPData(cEIPCnctData, MILALIAScanListType.ADAPTER);
            }

            // tag名称
            if ((SOLNORIAReturnCode.SUCCESS == uiResult) &&
                (MILALIACommunicationMethod.TAG == cEIPCnctData.byteCommunicationMethod))
            {
                MILALIAUnitExParamTagNameInfo Name = new MILALIAUnitExParamTagNameInfo(this);
                Name.SetListType(MILALIAScanListType.ADAPTER, cEIPCnctData.byteClass);
                Name.ConnectionNumber = cEIPCnctData.usConnectionNo;
                Name.TagName = cEIPCnctData.strTag;

                m_cTagNameList.Add(Name);
            }

            // 保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cAdapterList.Add(Adapter);
                m_cAdditionalConectionList.Add(cCnct);
                if(null != AdapterO2T)
                {
                    // The O to T entry follows its main entry here; the later sort orders the
                    // whole list by connection number.
                    m_cAdapterList.Add(AdapterO2T);
                }
            }

            return uiResult;
        }

        /// <summary>
        /// Tag connections get a tag name entry in every case, unlike scanner and adapter
        /// connections.
        /// </summary>
        private uint SaveEIPDataForTagCnct(MILALIAConnectionData cEIPCnctData)
        {
            uint uiResult = SOLNORIAReturnCode.SUCCESS;
            MILALIAUnitExParamTagScanInfo Tag = new MILALIAUnitExParamTagScanInfo(this);
            MILALIAUnitExParamAdditionalConnectionInfo cCnct = new MILALIAUnitExParamAdditionalConnectionInfo(this);

            if ((null == Tag) || (null == cCnct))
            {
                uiResult = SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            // Scaner情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = Tag.SaveEIPData(cEIPCnctData);
            }

            // 追加情報を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                uiResult = cCnct.SaveEIPData(cEIPCnctData, MILALIAScanListType.TAG);
            }

            // tag名称を保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                MILALIAUnitExParamTagNameInfo Name = new MILALIAUnitExParamTagNameInfo(this);
                Name.SetListType(MILALIAScanListType.TAG, cEIPCnctData.byteClass);
                Name.ConnectionNumber = cEIPCnctData.usConnectionNo;
                Name.TagName = cEIPCnctData.strTag;

                m_cTagNameList.Add(Name);
            }

            // 保存
            if (SOLNORIAReturnCode.SUCCESS == uiResult)
            {
                m_cTagInfoList.Add(Tag);
                m_cAdditionalConectionList.Add(cCnct);
            }

            return uiResult;
        }

        /// <summary>
        /// Adds a configuration entry for each master connection that has configuration data. The
        /// first failure returns SYSTEM_ERROR and keeps the entries added before it.
        /// </summary>
        private uint SaveEIPDataForEIPConfiguration()
        {
            try
            {
                MILALIAConfigurationSettingDataCtrl SettingCtrl = CoreCtrl.cConfigurationSettingDataCtrl as MILALIAConfigurationSettingDataCtrl;
                if (null == SettingCtrl) { return SOLNORIAReturnCode.NOT_IMPLEMENTED; }

                foreach (MILALIAConnectionData cEIPCnctData in SettingCtrl.cConnectionListCtrl.cMasterConnectionList)
                {
                    // コンフィギュレーション設定が有る場合。
                    if (null != cEIPCnctData.byteConfiguration)
                    {
                        MILALIAUnitExParamConfigurationInfo cEIPUExConfInfo = new MILALIAUnitExParamConfigurationInfo(this);

                        // コンフィグレーション情報を保存
                        if (SOLNORIAReturnCode.SUCCESS != cEIPUExConfInfo.SaveEIPData(cEIPCnctData))
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                        m_cConfigurationList.Add(cEIPUExConfInfo);
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Returns the high byte: 0x0305 gives 3.
        /// </summary>
        private static byte GetPBVer(ushort usAttribute)
        {
            return (byte)(((usAttribute & 0xff00) >> 8) & 0x00ff);
        }

        /// <summary>
        /// Keeps the low byte and sets the high one: version 2 with 0x0105 gives 0x0205.
        /// </summary>
        private static void SetPBVer(byte ucPbVer, ref ushort usAttribute)
        {
            ushort u1 = ucPbVer;
            u1 = (ushort)(u1 << 8);
            ushort Attr = (ushort)(usAttribute & 0x00ff);
            u1 = (ushort)(u1 + Attr);

            usAttribute = u1;
        }

        /// <summary>
        /// B090 is written with minor version B090_4th when any entry needs it, and with the
        /// initial minor version otherwise.
        /// </summary>
        private byte GetMinorVerB090()
        {
            if (IsMinVer2forB090())
            {
                return ExPBDef.B090_4th;
            }

            return ExPBDef.InitialMinVer;
        }
        /// <summary>
        /// B091 and B092 get the initial minor version in every case.
        /// </summary>
        private byte GetMinorVerB091()
        {
            return ExPBDef.InitialMinVer;
        }
        private byte GetMinorVerB092()
        {
            return ExPBDef.InitialMinVer;
        }

        /// <summary>
        /// True when any adapter entry is an O to T entry or any scanner entry reports
        /// IsMinVer2Setting.
        /// </summary>
        private bool IsMinVer2forB090()
        {
            // 1.2.0.0で追加されたオーバラップデータセットするかチェック。
            if (null != m_cAdapterList.Find(x => x.IsAdapterO2T))
            {
                return true;
            }

            if (null != m_cScanerList.Find(delegate(MILALIAUnitExParamScanerScanInfo x)
            {
                return x.IsMinVer2Setting();
            }))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
