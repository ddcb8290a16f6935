/*
 * Gives the R type waveform dialog controller its single unit type and its import and export
 * paths. Each import shows a file select or device memory dialog and reads into fresh channel and
 * pattern lists. On any code other than SUCCESS it shows the error text and returns Cancel;
 * otherwise it hands the lists to TakeData, which overwrites m_channelInfoList and m_waveInfoList
 * in place and sets m_dataChange. Exports pass those same two lists to the writer, with the unit
 * and core codes added for WDA files. The unit code, core code and name fields start from the
 * first UNIT_TYPES row and change only through SetUnitType.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// The R type dialog's unit types and its file, CSV and device memory work (written from the
    /// dialog's calls): the waveform data goes to WDA files (MakeWaveformWdaData) and to device
    /// memory (MakeWaveformDevMemDlg).
    /// </summary>
    public partial class MakeWaveformDlgCtrl
    {
        /// <summary>Unit types the R waveform output takes: name, unit code, core code.</summary>
        private static readonly object[][] UNIT_TYPES =
        {
            new object[] { "R60DA8-G", 0x602B, 0x0000 },
        };

        /// <summary>
        /// Each UNIT_TYPES row holds name, unit code and core code, and these start-up values come
        /// from the first row. The (int) casts need the boxed values to be int, which the hex
        /// literals are.
        /// </summary>
        private int m_unitCode = (int)UNIT_TYPES[0][1];
        private int m_unitCoreCode = (int)UNIT_TYPES[0][2];
        private string m_unitName = (string)UNIT_TYPES[0][0];

        /// <summary>
        /// Appends every unit name, in table order, to the caller's list without clearing it, so
        /// calling twice lists each name twice. The list must not be null.
        /// </summary>
        public void GetUnitList(ref List<string> unitNameList)
        {
            foreach (object[] unit in UNIT_TYPES)
            {
                unitNameList.Add((string)unit[0]);
            }
        }

        /// <summary>Selects the unit type by name; returns the name now selected.</summary>
        public string SetUnitType(string unitName)
        {
            foreach (object[] unit in UNIT_TYPES)
            {
                // Uses ordinal string equality. An unknown name leaves all three fields as they
                // were, and the caller gets the previously selected name back.
                if ((string)unit[0] == unitName)
                {
                    m_unitName = unitName;
                    m_unitCode = (int)unit[1];
                    m_unitCoreCode = (int)unit[2];
                }
            }
            return m_unitName;
        }

        /// <summary>Closing checks the channel grid and the patterns no channel uses.</summary>
        public bool CanClose()
        {
            int dataCount = 0;
            int freeCount = 0;
            List<CellListItem> errorCells = new List<CellListItem>();
            // CheckAndCountData fills errorCells, and only the number of error cells is passed on
            // to the CanClose overload.
            CheckAndCountData(ref dataCount, ref freeCount, ref errorCells);
            return CanClose(errorCells.Count);
        }

        public DialogResult ImportWFData(ref string newUnitToolName)
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.ReadWfData);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return DialogResult.Cancel;
            }
            List<MakeWaveformCommon.WfChSetting> chData = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> ptData = new List<MakeWaveformCommon.WaveInfEx>();
            int unitCode = m_unitCode;
            int unitCoreCode = m_unitCoreCode;
            // unitCode and unitCoreCode go in holding the current codes and may come back changed
            // to the codes the file carries. The fields themselves stay untouched until the loop
            // below.
            uint rtn = new MakeWaveformWdaData().ImportFileToWFData(dlg.GetFullPath(), ref chData, ref ptData, ref unitCode, ref unitCoreCode);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                ShowMessage(GetErrStr(rtn, 0));
                return DialogResult.Cancel;
            }
            // The lists are taken before the unit type is switched. A file whose unit code matches
            // no row therefore keeps its data but leaves the previous unit selected.
            TakeData(chData, ptData);
            foreach (object[] unit in UNIT_TYPES)
            {
                if ((int)unit[1] == unitCode)
                {
                    SetUnitType((string)unit[0]);
                }
            }
            // Set even when no row matched, and then it is the unit name that was already
            // selected.
            newUnitToolName = m_unitName;
            return DialogResult.OK;
        }

        public void ExportWFData()
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.WriteWfData);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            uint rtn = new MakeWaveformWdaData().ExportFileToWFData(dlg.GetFullPath(), dlg.GetOverWriteMode(), m_channelInfoList, m_waveInfoList, m_unitCode, m_unitCoreCode);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                ShowMessage(GetErrStr(rtn, 0));
                return;
            }
            // Cleared only after a successful write. A cancelled dialog or an error code leaves
            // the data marked as changed.
            m_dataChange = false;
        }

        public DialogResult ImportDevMem()
        {
            // false opens the dialog for reading and gives it the current lists. The data to take
            // come back only through the fresh lists passed to ReadDevice.
            MakeWaveformDevMemDlg dlg = new MakeWaveformDevMemDlg(false, m_channelInfoList, m_waveInfoList);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return DialogResult.Cancel;
            }
            List<MakeWaveformCommon.WfChSetting> chData = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> ptData = new List<MakeWaveformCommon.WaveInfEx>();
            MakeWaveformCommon.ProfileUnitInfo unitInfo = new MakeWaveformCommon.ProfileUnitInfo();
            unitInfo.chNum = m_channelCount;
            uint rtn = dlg.ReadDevice(ref chData, ref ptData, unitInfo);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                ShowMessage(GetErrStr(rtn, 0));
                return DialogResult.Cancel;
            }
            TakeData(chData, ptData);
            return DialogResult.OK;
        }

        public void ExportDevMem()
        {
            // true opens the dialog for writing with the current lists. A cancelled dialog writes
            // nothing, and neither outcome changes m_dataChange.
            MakeWaveformDevMemDlg dlg = new MakeWaveformDevMemDlg(true, m_channelInfoList, m_waveInfoList);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                uint rtn = dlg.WriteDevice();
                if (MakeWaveformCommon.SUCCESS != rtn)
                {
                    ShowMessage(GetErrStr(rtn, 0));
                }
            }
        }

        public DialogResult ImportCsv()
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.ReadCsv);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return DialogResult.Cancel;
            }
            List<MakeWaveformCommon.WfChSetting> chData = new List<MakeWaveformCommon.WfChSetting>();
            List<MakeWaveformCommon.WaveInfEx> ptData = new List<MakeWaveformCommon.WaveInfEx>();
            MakeWaveformCommon.ProfileUnitInfo unitInfo = new MakeWaveformCommon.ProfileUnitInfo();
            unitInfo.chNum = m_channelCount;
            // Fills fresh lists as the device read does, with the channel count as the only unit
            // info set. Nothing changes if the code is not SUCCESS.
            uint rtn = new MakeWaveformCsvData().ImportFileToCSVData(dlg.GetFullPath(), ref chData, ref ptData, unitInfo);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                ShowMessage(GetErrStr(rtn, 0));
                return DialogResult.Cancel;
            }
            TakeData(chData, ptData);
            return DialogResult.OK;
        }

        public void ExportCsv()
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.WriteCsv);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            uint rtn = new MakeWaveformCsvData().ExportFileToCSVData(dlg.GetFullPath(), dlg.GetOverWriteMode(), m_channelInfoList, m_waveInfoList);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                ShowMessage(GetErrStr(rtn, 0));
            }
        }

        /// <summary>Takes read channel settings and patterns in place of the current ones.</summary>
        private void TakeData(List<MakeWaveformCommon.WfChSetting> chData, List<MakeWaveformCommon.WaveInfEx> ptData)
        {
            // Copies index by index up to the shorter list, so the list sizes never change.
            // Reading 3 channels into a list of 4 replaces entries 0 to 2 and keeps entry 3, and a
            // read pattern past the end of m_waveInfoList is dropped.
            for (int i = 0; i < chData.Count && i < m_channelInfoList.Count; i++)
            {
                m_channelInfoList[i] = chData[i];
            }
            for (int i = 0; i < ptData.Count && i < m_waveInfoList.Count; i++)
            {
                m_waveInfoList[i] = ptData[i];
            }
            // Set even when nothing was copied, for example when both read lists are empty.
            m_dataChange = true;
        }
    }
}
