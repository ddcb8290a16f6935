using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

// The point dialog's controller of the FXV waveform tool: the shared controller of the R type tool
// (093's MakeWaveformPtDlgCtrlCore) over this tool's point dialog, its pattern and CSV files (file
// dialogs), its point list and its cell styles, and the restore of a pattern from its breakpoints.
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class MakeWaveformPtDlgCtrl : Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR.MakeWaveformPtDlgCtrlCore
    {
        /// <summary>Breakpoints the detail grid holds (its 200 rows).</summary>
        private const int FXV_DETAIL_STROKE_MAX = 200;

        private readonly MakeWaveformPtDlg m_ptDialog;

        /// <summary>Restores a pattern's points from its breakpoints in place (RestorWaveData); no dialog.</summary>
        public MakeWaveformPtDlgCtrl(MakeWaveformCommon.WaveInfEx waveInfEx)
            : base(waveInfEx, FXV_DETAIL_STROKE_MAX)
        {
        }

        public MakeWaveformPtDlgCtrl(MakeWaveformCommon.WaveInfEx waveInfEx, ContextMenuStrip menuOnTerm, ContextMenuStrip menuNoTerm, ContextMenuStrip menuOnGrid, MakeWaveformPtDlg ptDialog)
            : this(waveInfEx, menuOnTerm, menuNoTerm, menuOnGrid, ptDialog, MakeWaveformCommon.UnitCode, MakeWaveformCommon.UnitCoreCode)
        {
        }

        private MakeWaveformPtDlgCtrl(MakeWaveformCommon.WaveInfEx waveInfEx, ContextMenuStrip menuOnTerm, ContextMenuStrip menuNoTerm, ContextMenuStrip menuOnGrid, MakeWaveformPtDlg ptDialog, int unitCode, int unitCoreCode)
            : base(waveInfEx, menuOnTerm, menuNoTerm, menuOnGrid, unitCode, unitCoreCode, FXV_DETAIL_STROKE_MAX)
        {
            m_ptDialog = ptDialog;
        }

        /// <summary>Whether the pattern is made of breakpoints (else it holds point data only).</summary>
        public bool IsStrokeData()
        {
            return null != m_waveInfEx.strokePositionAry && 2 <= m_waveInfEx.strokePositionAry.Count;
        }

        /// <summary>Graph editing on or off (the pattern's breakpoints editable or not).</summary>
        public void SetGraphEnable(bool enable)
        {
            m_canvas.SetPictBoxEvent(enable);
        }

        /// <summary>Rebuilds the pattern's points from its breakpoints into its own point list.</summary>
        public void RestorWaveData()
        {
            if (!IsStrokeData() || null == m_waveInfEx.graphPoint.wavePointAry)
            {
                return;
            }
            List<MakeWaveformCommon.WavePoint> points = m_waveInfEx.graphPoint.wavePointAry;
            RebuildAll();
            List<MakeWaveformCommon.WavePoint> rebuilt = m_waveInfEx.graphPoint.wavePointAry;
            points.Clear();
            points.AddRange(rebuilt);
            m_waveInfEx.graphPoint.wavePointAry = points;
        }

        /// <summary>The detail grid style of the cell: editable cells normal, the others masked.</summary>
        public void WaveDetailGetCellColor(int rowNo, int colNo, ref string colorKind)
        {
            colorKind = WaveDetailCanEdit(rowNo, colNo) ? "CELL_NORMAL_COLOR" : "CELL_MASK_COLOR";
        }

        /// <summary>Reads a pattern file (.wdn) in place of the pattern; its number stays.</summary>
        public bool OpenWavePattern()
        {
            return OpenFile("WDN|*.wdn", (string path, ref MakeWaveformCommon.WaveInfEx read) => new MakeWaveformWdnData().ImportFileToWFPTData(path, ref read));
        }

        public void SaveWavePattern()
        {
            SaveFile("WDN|*.wdn", (path, overwrite) => new MakeWaveformWdnData().ExportFileToWFPTData(path, overwrite, m_waveInfEx, (ushort)m_unitCode, (ushort)m_unitCoreCode));
        }

        /// <summary>Reads a pattern's points from a CSV file in place of the pattern.</summary>
        public bool OpenCsvFile()
        {
            return OpenFile("CSV|*.csv", (string path, ref MakeWaveformCommon.WaveInfEx read) =>
            {
                string errString = "";
                return new MakeWaveformCsvData().ImportFileToCSVData(path, ref read, ref errString);
            });
        }

        public void SaveCsvFile()
        {
            SaveFile("CSV|*.csv", (path, overwrite) => new MakeWaveformCsvData().ExportFileToCsvData(path, overwrite, m_waveInfEx));
        }

        private delegate uint ReadPattern(string path, ref MakeWaveformCommon.WaveInfEx read);

        private bool OpenFile(string filter, ReadPattern reader)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = filter;
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return false;
                }
                MakeWaveformCommon.WaveInfEx read = new MakeWaveformCommon.WaveInfEx();
                uint rtn = reader(dlg.FileName, ref read);
                if (MakeWaveformCommon.SUCCESS != rtn)
                {
                    MessageBox.Show(rtn.ToString("X", CultureInfo.InvariantCulture), AppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                read.wavePtnInfo.wfPtNo = m_waveInfEx.wavePtnInfo.wfPtNo;
                m_waveInfEx = read;
                return true;
            }
        }

        private void SaveFile(string filter, Func<string, bool, uint> writer)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = filter;
                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return;
                }
                uint rtn = writer(dlg.FileName, System.IO.File.Exists(dlg.FileName));
                if (MakeWaveformCommon.SUCCESS != rtn)
                {
                    MessageBox.Show(rtn.ToString("X", CultureInfo.InvariantCulture), AppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>Lists every point's value; breakpoints are marked "*".</summary>
        public void ShowDigitalValue()
        {
            using (Form dlg = new Form())
            {
                C1.Win.C1FlexGrid.C1FlexGrid g = new C1.Win.C1FlexGrid.C1FlexGrid();
                g.Dock = DockStyle.Fill;
                g.AllowEditing = false;
                g.Cols.Count = 3;
                g.Rows.Count = m_waveInfEx.graphPoint.wavePointAry.Count + 1;
                HashSet<int> strokeX = new HashSet<int>();
                foreach (MakeWaveformCommon.WaveStroke stroke in m_waveInfEx.strokePositionAry)
                {
                    strokeX.Add(stroke.xPos);
                }
                for (int i = 0; i < m_waveInfEx.graphPoint.wavePointAry.Count; i++)
                {
                    MakeWaveformCommon.WavePoint point = m_waveInfEx.graphPoint.wavePointAry[i];
                    g[i + 1, 0] = point.xPos;
                    g[i + 1, 1] = point.yPos;
                    g[i + 1, 2] = strokeX.Contains(point.xPos) ? "*" : "";
                }
                dlg.Text = m_stringTable.GetString(GXW3StringID.PG_UNITTOOL_APP_MAKEWAVEFORM_0102);
                dlg.Controls.Add(g);
                dlg.ShowDialog();
            }
        }

        /// <summary>OK takes the pattern when it holds points.</summary>
        public bool CanClose(bool gridEnable)
        {
            return 0 < m_waveInfEx.wavePtnInfo.wfDataSize && null != m_waveInfEx.graphPoint.wavePointAry;
        }

        /// <summary>Cancel asks before changes are dropped.</summary>
        public bool CanCancel()
        {
            return CanClose();
        }

        protected override void DispDetailGrid() { m_ptDialog.DispDetailGrid(); }

        protected override void UpdateXyValue(string text) { m_ptDialog.UpdateXyValue(text); }

        protected override void WaveDetailSetCurrentCell(int rowNo, int colNo) { m_ptDialog.WaveDetailSetCurrentCell(rowNo, colNo); }
    }
}
