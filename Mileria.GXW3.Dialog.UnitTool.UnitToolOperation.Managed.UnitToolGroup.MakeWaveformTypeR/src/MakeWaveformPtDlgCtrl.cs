/*
 * Adapts the shared point dialog controller to the R type. The base receives the 360-breakpoint
 * limit and the unit and core codes, and the three display hooks at the end are passed on to the
 * MakeWaveformPtDlg handed in. Single-pattern reads and writes go through MakeWaveformWdnData with
 * m_unitCode and m_unitCoreCode, and a failure code is shown as hex in a message box. A successful
 * read replaces m_waveInfEx as a whole.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

// The point dialog's controller of the R type waveform tool: the shared controller
// (MakeWaveformPtDlgCtrlCore) over this tool's point dialog, its pattern files (.wdn through the file
// select dialog), its point list dialog and its cell colours.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    public class MakeWaveformPtDlgCtrl : MakeWaveformPtDlgCtrlCore
    {
        /// <summary>Breakpoints the detail grid holds (its 360 rows).</summary>
        private const int R_DETAIL_STROKE_MAX = 360;

        private readonly MakeWaveformPtDlg m_ptDialog;

        public MakeWaveformPtDlgCtrl(MakeWaveformCommon.WaveInfEx waveInfEx, ContextMenuStrip menuOnTerm, ContextMenuStrip menuNoTerm, ContextMenuStrip menuOnGrid, MakeWaveformPtDlg ptDialog, int unitCode, int unitCoreCode)
            : base(waveInfEx, menuOnTerm, menuNoTerm, menuOnGrid, unitCode, unitCoreCode, R_DETAIL_STROKE_MAX)
        {
            // The overrides at the end forward to this dialog, so it must not be null by the time
            // the base calls them.
            m_ptDialog = ptDialog;
        }

        public void Initialize(PictureBox pictBox, HScrollBar hScrollBar, VScrollBar vScrollBar, Panel panelHscale, Panel panelVscale, Bitmap graphBitmap, Bitmap graphWhenDragStart, Bitmap graphPictBox)
        {
            Initialize(pictBox, hScrollBar, vScrollBar, panelHscale, panelVscale, true);
        }

        public void WaveDetailGetCellColor(int rowNo, int colNo, ref Color foreColor, ref Color backColor)
        {
            // The colour depends on WaveDetailCanEdit alone: an editable cell gets the normal pair
            // and any other cell the mask pair, so fore and back colours always change together.
            if (WaveDetailCanEdit(rowNo, colNo))
            {
                foreColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
                backColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            }
            else
            {
                foreColor = MakeWaveformCommon.CELL_MASK_FORECOLOR;
                backColor = MakeWaveformCommon.CELL_MASK_BACKCOLOR;
            }
        }

        /// <summary>Reads a pattern file (.wdn) in place of the pattern; its number stays.</summary>
        public bool OpenWavePattern()
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.ReadSinglePt);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return false;
            }
            MakeWaveformCommon.WaveInfEx read = new MakeWaveformCommon.WaveInfEx();
            uint rtn = new MakeWaveformWdnData().ImportFileToWFPTData(dlg.GetFullPath(), ref read, m_unitCode, m_unitCoreCode);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                // The code is shown as bare upper-case hex digits without a prefix, so a code of
                // 0x2A reads "2A".
                MessageBox.Show(rtn.ToString("X", CultureInfo.InvariantCulture), AppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // The file's own pattern number is overwritten with the current one before the swap.
            // Reading a file saved from pattern 3 into pattern 5 therefore keeps it as pattern 5.
            read.wavePtnInfo.wfPtNo = m_waveInfEx.wavePtnInfo.wfPtNo;
            // The read object replaces the whole pattern; nothing from the old pattern is merged
            // in.
            m_waveInfEx = read;
            return true;
        }

        public void SaveWavePattern()
        {
            MakeWaveformFileSelectDlg dlg = new MakeWaveformFileSelectDlg(MakeWaveformFileSelectDlg.DialogMode.WriteSinglePt);
            if (DialogResult.OK != dlg.ShowDialog())
            {
                return;
            }
            // The overwrite choice made in the file dialog is passed straight through to the
            // writer.
            uint rtn = new MakeWaveformWdnData().ExportFileToWFPTData(dlg.GetFullPath(), dlg.GetOverWriteMode(), m_waveInfEx, m_unitCode, m_unitCoreCode);
            if (MakeWaveformCommon.SUCCESS != rtn)
            {
                MessageBox.Show(rtn.ToString("X", CultureInfo.InvariantCulture), AppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>Lists every point's value; breakpoints are marked "*".</summary>
        public void ShowDigitalValue()
        {
            using (MakeWaveformPointDispDlg dlg = new MakeWaveformPointDispDlg())
            {
                C1.Win.C1FlexGrid.C1FlexGrid g = dlg.GetGrid();
                // Row 0 stays for headers, so N points need N+1 rows and point i goes to row i+1.
                g.Rows.Count = m_waveInfEx.graphPoint.wavePointAry.Count + 1;
                // Collecting the stroke x positions in a set makes each lookup cheap and merges
                // strokes that share an x.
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
                    // A point is marked when any stroke has the same x value. With strokes at x 0
                    // and 50 and points at 0, 10 and 50, rows 1 and 3 get "*".
                    g[i + 1, 2] = strokeX.Contains(point.xPos) ? "*" : "";
                }
                // Shown modally; the using block disposes the dialog once it closes.
                dlg.ShowDialog();
            }
        }

        protected override void DispDetailGrid() { m_ptDialog.DispDetailGrid(); }

        protected override void UpdateXyValue(string text) { m_ptDialog.UpdateXyValue(text); }

        protected override void WaveDetailSetCurrentCell(int rowNo, int colNo) { m_ptDialog.WaveDetailSetCurrentCell(rowNo, colNo); }
    }
}
