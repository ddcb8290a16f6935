// The CSV file of the waveform data: the copy of 092's (L) MakeWaveformCsvData for this assembly's types
// (this version's CSV checks take no unit code).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Controller.Managed;

using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    #region class definition
    /// <summary>
    /// MakeWaveformCsvData provides a class to control reading and writting Csv file data directly.<br></br>
    /// When overwriting a csv file, a backup file is created first. When writting is succeed, the backup file is deleted; when it is failed, the original file is restored from the backup file.<br></br>
    /// </summary>
    public class MakeWaveformCsvData
    {
        #region const members
        /// <summary>
        /// Setting No. data.
        /// </summary>
        private List<MakeWaveformCommon.WfChSetting> m_wfFChData;
        /// <summary>
        /// Setting point data.
        /// </summary>
        private List<MakeWaveformCommon.WaveInfEx> m_wfPtData;

        /// <summary>
        /// Holds the number of channel entries read by the last import; it is assigned but not read
        /// elsewhere in this class.
        /// </summary>
        private ushort m_mfDataCount = 0;
        #endregion
        #region Methods
        /// <summary>
        /// Import and convert a CSV file data to waveformData.
        /// </summary>
        /// <param name="filePath">&#160;Waveform setting file path to import</param>
        /// <param name="wfChData">&#160;Waveform channel setting data list. Converted from Waveform infomation</param>
        /// <param name="wfPtData">&#160;Waveform point setting data list. Converted from Waveform infomation</param>
        /// <param name="unitInfo">&#160;Unit infomation</param>
        /// <returns>ErrorStatus</returns>
        public uint ImportFileToCSVData(
            string filePath
            , ref List<MakeWaveformCommon.WfChSetting> wfChData
            , ref List<MakeWaveformCommon.WaveInfEx> wfPtData
            , MakeWaveformCommon.ProfileUnitInfo unitInfo
        )
        {
            // Any exception raised while parsing or converting, such as a non-numeric field or
            // more fields than channels, becomes the read error code 16776969 instead of
            // propagating.
            try
            {
                uint status = SUCCESS;
                List<MakeWaveformCommon.WfChSetting> wfChReadData = new List<MakeWaveformCommon.WfChSetting>();

                List<short> inputDataForCsv = new List<short>();
                List<MakeWaveformCommon.WaveInfEx> waveInf = new List<MakeWaveformCommon.WaveInfEx>();
                uint dataCount = 0;

                // Failing to open the file is reported separately, as 16776968, so the caller can
                // tell an unreadable file apart from bad content.
                Microsoft.VisualBasic.FileIO.TextFieldParser parser = null;
                try
                {
                    parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(filePath);
                }
                catch
                {   //if counldn't operate file document
                    return 16776968u;
                }
                parser.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
                parser.SetDelimiters(new string[] { "," });
                string[] fileData;
                fileData = parser.ReadFields();

                #region Read CSV file to Import

                // Sized from the unit's channel count, so a header row with more fields than
                // channels throws an index error and the whole import fails. Channels missing from
                // a shorter row keep their default field values.
                MakeWaveformCommon.WfChSetting[] wfChSetData = new MakeWaveformCommon.WfChSetting[unitInfo.chNum];

                // The first six rows are channel settings, one column per channel, in a fixed
                // order: mode, setting, start address, point size, output count and cycle
                // constant. The export writes them in the same order.
                for (int i = 0; i < fileData.Length; i++)
                {
                    // Each channel's pattern number starts as its 1-based column position, so the
                    // third column gets "3".
                    wfChSetData[i].wfPtNo = (i + 1).ToString();
                    wfChSetData[i].outputWfStDataSettingMode = System.Convert.ToUInt16(fileData[i]);
                }

                fileData = parser.ReadFields();
                for (int i = 0; i < fileData.Length; i++)
                {
                    wfChSetData[i].outputWfStDataSetting = System.Convert.ToInt16(fileData[i]);
                }

                fileData = parser.ReadFields();
                for (int i = 0; i < fileData.Length; i++)
                {
                    wfChSetData[i].wfPtStartAddress = System.Convert.ToInt32(fileData[i]);
                }

                fileData = parser.ReadFields();
                for (int i = 0; i < fileData.Length; i++)
                {
                    wfChSetData[i].wFPtSize = System.Convert.ToInt32(fileData[i]);
                    // A channel with zero points has no pattern, so its pattern number is cleared
                    // to an empty string.
                    if (0 == wfChSetData[i].wFPtSize)
                    {
                        wfChSetData[i].wfPtNo = "";
                    }
                }

                fileData = parser.ReadFields();
                for (int i = 0; i < fileData.Length; i++)
                {
                    wfChSetData[i].outputWFCount = System.Convert.ToInt16(fileData[i]);
                }
                fileData = parser.ReadFields();
                for (int i = 0; i < fileData.Length; i++)
                {
                    wfChSetData[i].outputWFCovCycleConstant = System.Convert.ToUInt16(fileData[i]);
                }

                //to expand Ch data in general scope
                for (int i = 0; i < wfChSetData.Length; i++)
                {
                    wfChReadData.Add(wfChSetData[i]);
                }
                m_mfDataCount = (ushort)(wfChReadData.Count);

                // This read skips one line after the six setting rows. Each later row adds only
                // its first field as a point value, until the end of the data.
                fileData = parser.ReadFields();
                while (!parser.EndOfData)
                {
                    fileData = parser.ReadFields();
                    inputDataForCsv.Add(System.Convert.ToInt16(fileData[0]));
                }

                dataCount = (uint)inputDataForCsv.Count;

                status = MakeWaveformCommon.CheckReadDataForCSV(ref wfChReadData, ref inputDataForCsv, ref dataCount, unitInfo.chNum);

                // Member and output lists are replaced only when both the check and the conversion
                // succeed. On any failure the caller's lists stay unchanged.
                if (SUCCESS == status)
                {
                    status = MakeWaveformCommon.MakeWFPtDataForCSV(ref wfChReadData, ref inputDataForCsv, ref waveInf);

                    if (SUCCESS == status)
                    {
                        m_wfFChData = new List<MakeWaveformCommon.WfChSetting>(wfChReadData);
                        m_wfPtData = new List<MakeWaveformCommon.WaveInfEx>(waveInf);
                        wfChData = new List<MakeWaveformCommon.WfChSetting>(wfChReadData);
                        wfPtData = new List<MakeWaveformCommon.WaveInfEx>(waveInf);
                    }
                    else
                    {
                        status = 16776969u;
                    }
                }
                else
                {
                    status = 16776969u;
                }
                #endregion

                // This is reached only on the normal path. When an exception goes to the outer
                // catch, the parser is not closed here.
                parser.Close();
                return status;

            }
            catch
            {
                return 16776969u;
            }
        }

        /// <summary>
        /// Write channel infomation and pattern infomation to a waveform setting file.
        /// </summary>
        /// <param name="filePath">&#160;Waveform setting file path to export</param>
        /// <param name="overWriteMode">&#160;Overwriting write mode when it is true</param>
        /// <param name="wfChData">&#160;Waveform channel setting data list</param>
        /// <param name="wfPtData">&#160;Waveform point setting data list</param>
        /// <returns>ErrorStatus</returns>
        public uint ExportFileToCSVData(
            string filePath
            , bool overWriteMode
            , List<MakeWaveformCommon.WfChSetting> wfChData
            , List<MakeWaveformCommon.WaveInfEx> wfPtData
        )
        {
            // Returns 16776966 when either list is empty, before anything is touched on disk.
            if (0 == wfChData.Count)
            {
                return 16776966u;
            }
            if (0 == wfPtData.Count)
            {
                return 16776966u;
            }

            m_wfFChData = new List<MakeWaveformCommon.WfChSetting>(wfChData);
            m_wfPtData = new List<MakeWaveformCommon.WaveInfEx>(wfPtData);

            uint status = SUCCESS;

            string backupFilePath = "";
            string writeStrAbout = "";
            string writeStrPattern = "";

            string sBackupExtension = Mileria.GXW3.Resource.StringTable.Managed.StringTable
                            .CreateStringTable<MakeWaveformCsvData>(this)
                            .GetString(GXW3StringID.UT_15_1_SB_52);

            //over writting status
            if(overWriteMode)
            {
                status = MakeWaveformCommon.ChangeBackupFileStatus(
                    filePath
                    , ref backupFilePath
                    , true
                    , sBackupExtension
                    , false
                );
                if (SUCCESS != status)
                {
                    return status;
                }
            }
#region Write CSV File to the orginal file

            if (SUCCESS == status)
            {
                status = this.CreateWriteChDataForCSV(ref writeStrAbout);
            }

            if (SUCCESS == status)
            {
                status = this.CreateWritePtDataForCSV(ref writeStrPattern);
            }

            // The file is opened for appending, so whatever is at this path is kept and the new
            // text follows it. The text is written even if building a string failed, in which case
            // that string stays empty.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath, true);

            writer.Write(writeStrAbout);
            writer.Write(writeStrPattern);
            writer.Close();
#endregion        //Write CSV File

            //overwriting end
            if (overWriteMode && (string.Empty != backupFilePath))
            {
                if (SUCCESS == status)
                {
                    status = MakeWaveformCommon.ChangeBackupFileStatus(
                        filePath
                        , ref backupFilePath
                        , false
                        , sBackupExtension
                        , false
                    );
                }
                else
                {
                    status = MakeWaveformCommon.ChangeBackupFileStatus(
                        filePath, 
                        ref backupFilePath, 
                        false, 
                        sBackupExtension,
                                true
                     );
                }
            }
            return status;
        }
        /// <summary>
        /// To create writting string data from channel setting data.
        /// </summary>
        /// <param name="writeStr">&#160;channel setting data</param>
        /// <returns>ErrorStatus</returns>
        private uint CreateWriteChDataForCSV(
            ref string writeStr
            )
        {
            uint status = SUCCESS;
            string writeLine = "";
            string wfChNoData = "";
            string wfStartAdd = "";
            string wFPtPtSize = "";
            string wFCount = "";
            string wFCov = "";
            string seqSigType = "";

            // Six CSV lines are built side by side, one value per channel in each. The local names
            // do not match the fields they hold, but the row order matches what the import reads.
            for (uint x = 0; x < m_wfFChData.Count; ++x)
            {
                writeLine = "";
                MakeWaveformCommon.WfChSetting chInfo = m_wfFChData[(int)x];

                writeLine = (chInfo.outputWfStDataSettingMode.ToString() + MakeWaveformCommon.SEPARATOR);
                wfChNoData = wfChNoData + writeLine;

                writeLine = (chInfo.outputWfStDataSetting.ToString() + MakeWaveformCommon.SEPARATOR);
                wfStartAdd = wfStartAdd + writeLine;

                writeLine = (chInfo.wfPtStartAddress.ToString() + MakeWaveformCommon.SEPARATOR);
                wFPtPtSize = wFPtPtSize + writeLine;

                writeLine = (chInfo.wFPtSize.ToString() + MakeWaveformCommon.SEPARATOR);
                wFCount = wFCount + writeLine;

                writeLine = (chInfo.outputWFCount.ToString() + MakeWaveformCommon.SEPARATOR);
                seqSigType = seqSigType + writeLine;

               writeLine = (chInfo.outputWFCovCycleConstant.ToString() + MakeWaveformCommon.SEPARATOR);
                wFCov = wFCov + writeLine;              
            }
            //delete the tail of comma mark
            wfChNoData = wfChNoData.Substring(0, wfChNoData.Length - 1);
            wfStartAdd = wfStartAdd.Substring(0, wfStartAdd.Length - 1);
            wFPtPtSize = wFPtPtSize.Substring(0, wFPtPtSize.Length - 1);
            wFCount = wFCount.Substring(0, wFCount.Length - 1);
            seqSigType = seqSigType.Substring(0, seqSigType.Length - 1);
            wFCov = wFCov.Substring(0, wFCov.Length - 1);

            wfChNoData = wfChNoData + RETURN_CODE;
            wfStartAdd = wfStartAdd + RETURN_CODE;
            wFPtPtSize = wFPtPtSize + RETURN_CODE;
            wFCount = wFCount + RETURN_CODE;
            seqSigType = seqSigType + RETURN_CODE;
            wFCov = wFCov + RETURN_CODE;

            writeStr = writeStr + wfChNoData;
            writeStr = writeStr + wfStartAdd;
            writeStr = writeStr + wFPtPtSize;
            writeStr = writeStr + wFCount;
            writeStr = writeStr + seqSigType;
            writeStr = writeStr + wFCov;
            #region Comment Output
            // Adds 93 blank lines, for lines 7 to 99 inclusive, so the point-data section begins
            // at a fixed line of the file.
            for (int ret = 7; ret <= 99; ret++)
            {
                writeStr = writeStr + RETURN_CODE;
            }
            #endregion
            return status;
        }

        /// <summary>
        /// To create writting string data from point setting data.
        /// </summary>
        /// <param name="writeStr">&#160;point setting data</param>
        /// <returns>ErrorStatus</returns>
        private uint CreateWritePtDataForCSV(
            ref string writeStr
        )
        {
            List<string> ptNoStr = new List<string>();
            List<int> ptNoStrStartAdd = new List<int>();
            List<int> ptNoStrPtSize = new List<int>();
            List<int> writeData = new List<int>();
            List<ushort> strData = new List<ushort>();

            MakeWaveformCommon.WaveInfEx pData;

            List<ushort> chfcChConWfPtNoData = new List<ushort>();
            List<ushort> chfcConWfPtNoData = new List<ushort>();

            string tmpWfPtNo = "";
            string writeStrLine = "";

            uint status = SUCCESS;

            bool strMatch = false;
            int strStartAdd = 0;
            int strPtSize = 0;
            int checkStartAdd = 0;
            int checkPtSize = 0;
            int pos = 0;
            int chWfNoSize = 0;

            #region Search same waveform pattern
            // Collects the distinct channel patterns. A channel is kept only when no earlier kept
            // entry has the same pattern numbers, start address and size, so a pattern shared by
            // several channels is written once.
            for (uint chNo = 1; ((chNo) <= m_wfFChData.Count); chNo++)
            {
                if (1 == chNo)
                {
                    MakeWaveformCommon.GetChWfNoData(
                        m_wfFChData,
                        chNo,
                        ref tmpWfPtNo
                    );

                    // Field index 3 is read as the start address and index 4 as the point size.
                    MakeWaveformCommon.GetChData(
                        m_wfFChData,
                        chNo,
                        3u,
                        ref strStartAdd
                    );

                    MakeWaveformCommon.GetChData(
                        m_wfFChData,
                        chNo,
                        4u,
                        ref strPtSize
                    );
                    ptNoStr.Add(tmpWfPtNo);
                    ptNoStrPtSize.Add(strPtSize);
                    ptNoStrStartAdd.Add(strStartAdd);
                    continue;
                }
                else
                {
                    chfcChConWfPtNoData.Clear();
                    chfcConWfPtNoData.Clear();
                    MakeWaveformCommon.GetChWfNoData(
                        m_wfFChData,
                        chNo,
                        ref tmpWfPtNo
                    );

                    MakeWaveformCommon.GetChData(
                        m_wfFChData,
                        chNo,
                        3u,
                        ref strStartAdd
                    );

                    MakeWaveformCommon.GetChData(
                        m_wfFChData,
                        chNo,
                        4u,
                        ref strPtSize
                    );

                    MakeWaveformCommon.CnvWfPtNoStrToValueData(
                        tmpWfPtNo,
                        ref chfcChConWfPtNoData
                    );

                    strMatch = true;

                    for (int i = 0; i < ptNoStr.Count; i++)
                    {
                        string checkWfPtNo = ptNoStr[i];
                        checkStartAdd = ptNoStrStartAdd[i];
                        checkPtSize = ptNoStrPtSize[i];

                        chfcConWfPtNoData.Clear();

                        MakeWaveformCommon.CnvWfPtNoStrToValueData(
                            checkWfPtNo,
                            ref chfcConWfPtNoData
                        );

                        // CompPtData returning false is used here to mean the two lists are equal.
                        if ((chfcConWfPtNoData.Count == chfcChConWfPtNoData.Count) &&
                            (!MakeWaveformCommon.CompPtData(chfcConWfPtNoData, chfcChConWfPtNoData)) &&
                            (checkStartAdd == strStartAdd) && (checkPtSize == strPtSize))
                        {
                            strMatch = false;
                        }
                    }
                    if (true == strMatch)
                    {
                        ptNoStr.Add(tmpWfPtNo);
                        ptNoStrPtSize.Add(strPtSize);
                        ptNoStrStartAdd.Add(strStartAdd);
                    }
                    continue;
                }
            }
            #endregion

            for (int i = 0; i < ptNoStrPtSize.Count; i++)
            {
                chWfNoSize += ptNoStrPtSize[i];
            }

            // The first point-data line is the total point count of the kept patterns. The import
            // skips this line before reading values.
            writeStrLine = chWfNoSize.ToString() + RETURN_CODE;
            writeStr = writeStr + writeStrLine;

            if (0 < chWfNoSize)
            {
                for (int i = 0; i < ptNoStr.Count; i++)
                {
                    tmpWfPtNo = "";
                    strStartAdd = 0;
                    pos = 0;

                    strData.Clear();
                    tmpWfPtNo = ptNoStr[i];
                    strStartAdd = ptNoStrStartAdd[i];
                    strPtSize = ptNoStrPtSize[i];
                    // pos is an offset from the minimum start address. It is advanced but never
                    // used to place values, so values are written one after another in the order
                    // of the kept patterns.
                    pos = strStartAdd - WFPTSTARTADD_MIN;

                    if (MakeWaveformCommon.WF_NON_DATA_STR != tmpWfPtNo)
                    {
                        MakeWaveformCommon.CnvWfPtNoStrToValueData(
                            tmpWfPtNo,
                            ref strData
                        );
                        for (int wfN = 0; wfN < strData.Count; wfN++)
                        {
                            // Pattern numbers are 1-based indexes into the point data list.
                            pData = m_wfPtData[strData[wfN] - 1];

                            // Point indexes run from 1 to wfDataSize inclusive, so slot 0 of
                            // wavePointAry is never written.
                            for (int pt = 1; pt <= pData.wavePtnInfo.wfDataSize; pt++)
                            {
                                MakeWaveformCommon.WavePoint pt5 = pData.graphPoint.wavePointAry[pt];
                                writeData.Add(pt5.yPos);
                                pos += 1;
                            }
                        }
                    }
                }
            }

            for (int i = 0; i < writeData.Count; i++)
            {
                writeStrLine = writeData[i].ToString() + RETURN_CODE;
                writeStr = writeStr + writeStrLine;
            }

            return status;
        }
        #endregion
        #region Member definition
        private readonly uint SUCCESS = MakeWaveformCommon.SUCCESS;
        private readonly int WF_CH_NUM_MAX = MakeWaveformCommon.CHANNEL_MAX;
        private readonly int WF_CH_NUM_4CH = MakeWaveformCommon.CHANNEL_4CH;

        private readonly int WFPTSIZE_MIN = MakeWaveformCommon.WF_PTSIZE_MIN;
        private readonly int WFPTSIZE_MAX = MakeWaveformCommon.WF_PTSIZE_MAX;
        private readonly int WFPTNO_NON = MakeWaveformCommon.WF_PTNO_NON;
        private readonly int WFPTNO_MIN = MakeWaveformCommon.WF_PTNO_MIN;
        private readonly int WFPTNO_MAX = MakeWaveformCommon.WF_PTNO_MAX;

        private readonly int WFOUTPUTWFSETTINGMODE_MIN = MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MIN;
        private readonly int WFOUTPUTWFSETTINGMODE_MAX = MakeWaveformCommon.WF_OUTPUTWFSETTINGMODE_MAX;
        private readonly int WFPTSTARTADD_MIN = MakeWaveformCommon.WF_STARTADDR_MIN;
        private int WFPTSTARTADD_MAX = MakeWaveformCommon.WF_STARTADDR_MAX;
        private readonly int WFOUTPUTCOUNT_MIN = MakeWaveformCommon.WF_OUTPUTCOUNT_UNLIMIT;
        private readonly int WFOUTPUTCOUNT_MAX = MakeWaveformCommon.WF_OUTPUTCOUNT_MAX;
        private readonly int WFOUTPUTCOVCYCLECONSTANT_MIN = MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MIN;
        private readonly int WFOUTPUTCOVCYCLECONSTANT_MAX = MakeWaveformCommon.WF_OUTPUTCOVCYCLECONSTANT_MAX;

        /// <summary>
        /// Return new line code for CSV file.
        /// </summary>
        private readonly string RETURN_CODE = "\r\n";
        #endregion
    }
    #endregion
}
