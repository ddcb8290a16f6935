using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ProfileAccess;
using Mileria.GXW3.Resource.StringTable.Managed;
using ErrDetailDlg = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV.ErrDetailDlg;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurning
{
    // The dialog's grid, chart, panel, scroll bar and error button handlers its designer file wires
    // and no file of the first commit holds, written from the methods they hand on to.
    public partial class TempTurningDlg
    {
        /// <summary>A cell is edited only when a parameter stands in it that may be written.</summary>
        private static bool IsWritableCell(List<GRID_DATA> gridDataList, int row, int col)
        {
            if (gridDataList == null)
            {
                return false;
            }
            foreach (GRID_DATA value in gridDataList)
            {
                if (value.ParamData.iRowIndex == row && value.ParamData.iColIndex == col)
                {
                    return ENUM_DATA_ACCESS.DATA_ACCESS_R != value.ParamData.Data_Access;
                }
            }
            return false;
        }

        private void m_c1FlexGrid_MonStatus_BeforeEdit(object sender, RowColEventArgs e)
        {
            e.Cancel = !IsWritableCell(m_stMonParamGridDataList, e.Row, e.Col);
        }

        private void m_c1FlexGrid_MonStatus_AfterEdit(object sender, RowColEventArgs e)
        {
            WriteUnitDevice(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_MONITOR, ref m_stMonParamGridDataList, e.Row, e.Col);
        }

        private void m_c1FlexGrid_ControlOrder_BeforeEdit(object sender, RowColEventArgs e)
        {
            e.Cancel = !IsWritableCell(m_stCtrlOrderGridDataList, e.Row, e.Col);
        }

        private void m_c1FlexGrid_ControlOrder_AfterEdit(object sender, RowColEventArgs e)
        {
            WriteUnitDevice(ENUM_TARGET_GRID_KIND.TARGET_GRID_KIND_CONTROL_ORDER, ref m_stCtrlOrderGridDataList, e.Row, e.Col);
        }

        /// <summary>A scroll ends an edit in progress, so the value goes to the unit before its cell moves.</summary>
        private void m_c1FlexGrid_MonStatus_BeforeScroll(object sender, RangeEventArgs e)
        {
            m_c1FlexGrid_MonStatus.FinishEditing(false);
        }

        /// <summary>A right click selects the row under the mouse, the row the context menu's items act on.</summary>
        private void m_c1FlexGrid_MonStatus_MouseDown(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Right != e.Button)
            {
                return;
            }
            HitTestInfo hit = m_c1FlexGrid_MonStatus.HitTest(e.X, e.Y);
            if (hit.Row >= m_c1FlexGrid_MonStatus.Rows.Fixed)
            {
                m_c1FlexGrid_MonStatus.Row = hit.Row;
            }
        }

        /// <summary>The grids' combo box editors take only the values they list.</summary>
        private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            ComboBox combo = ((C1FlexGrid)sender).Editor as ComboBox;
            if (combo != null)
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>A user's column width becomes the width the grid keeps for its panel's present size.</summary>
        private void m_c1FlexGrid_MonStatus_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            m_MonStatusBeforeSize = new ST_GRIDSIZE_INFO(m_splitContainer_Right.Panel1, m_c1FlexGrid_MonStatus);
        }

        private void m_c1FlexGrid_ControlOrder_AfterResizeColumn(object sender, RowColEventArgs e)
        {
            m_ControlOrderBeforeSize = new ST_GRIDSIZE_INFO(m_splitContainer_Right.Panel2, m_c1FlexGrid_ControlOrder);
        }

        /// <summary>The grid's columns follow their panel's width in the proportions last kept.</summary>
        private void Panel1_SizeChanged(object sender, EventArgs e)
        {
            FitColumns(m_MonStatusBeforeSize, m_splitContainer_Right.Panel1, m_c1FlexGrid_MonStatus);
        }

        private void Panel2_SizeChanged(object sender, EventArgs e)
        {
            FitColumns(m_ControlOrderBeforeSize, m_splitContainer_Right.Panel2, m_c1FlexGrid_ControlOrder);
        }

        private static void FitColumns(ST_GRIDSIZE_INFO before, SplitterPanel panel, C1FlexGrid grid)
        {
            if (before.colWidth == null || before.panelSize.Width <= 0 || grid == null)
            {
                return;
            }
            for (int i = 0; i < grid.Cols.Count && i < before.colWidth.Count; i++)
            {
                grid.Cols[i].Width = Math.Max(1, before.colWidth[i] * panel.Width / before.panelSize.Width);
            }
        }

        /// <summary>A click on the trend chart (while it takes the user's cursor) moves the cursor there.</summary>
        private void m_chart_BufferMemory_MouseDown(object sender, MouseEventArgs e)
        {
            if (!m_chart_BufferMemory.ChartAreas[0].CursorX.IsUserEnabled)
            {
                return;
            }
            double x = m_chart_BufferMemory.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
            m_chart_BufferMemory.ChartAreas[0].CursorX.Position = x;
            GetMovePositionValue(x);
        }

        /// <summary>The scroll bar counts seconds from the time axis' start; both charts follow it.</summary>
        private void m_hScrollBar_ForChart_ValueChanged(object sender, EventArgs e)
        {
            double dXAxisMin = m_chart_BufferMemory.ChartAreas[0].AxisX.Minimum;
            m_chart_BufferMemory.ChartAreas[0].AxisX.ScaleView.Position = dXAxisMin + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * m_hScrollBar_ForChart.Value;
            m_chart_IOSignal.ChartAreas[0].AxisX.ScaleView.Position = dXAxisMin + TEMPTURNING_DATETIME_CONV_VALUE_SECOND * m_hScrollBar_ForChart.Value;
        }

        /// <summary>Puts the I/O signal chart's cursor at the same time and shows that time.</summary>
        private void GetMovePositionValue(double x)
        {
            m_chart_IOSignal.ChartAreas[0].CursorX.Position = x;
            if (!double.IsNaN(x))
            {
                m_label_DateTimeDisp.Text = DateTime.FromOADate(x).ToString(DATE_TIME_FORMAT);
            }
        }

        /// <summary>The code a code label shows ("0x" and hex digits), or 0 when it shows none.</summary>
        private static int CodeOfLabel(string text)
        {
            return (text != null && text.StartsWith("0x")) ? Convert.ToInt32(text.Substring(2), 16) : 0;
        }

        /// <summary>Shows the cause and the remedy of the error and alarm codes on display.</summary>
        private void m_button_ErrDetailDisp_Click(object sender, EventArgs e)
        {
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
            using (ErrDetailDlg errDlg = new ErrDetailDlg())
            {
                ST_ERROR_INFO errorInfo = new ST_ERROR_INFO();
                if (m_handller.GetErrorInfo(CodeOfLabel(m_label_ErrorCode.Text), ref errorInfo))
                {
                    errDlg.SetShowErrorDetail(errorInfo.iErrorCode, errorInfo.szCause, errorInfo.szSolution);
                }
                ST_ALARM_INFO alarmInfo = new ST_ALARM_INFO();
                if (m_handller.GetAlarmInfo(CodeOfLabel(m_label_AlarmCode.Text), ref alarmInfo))
                {
                    errDlg.SetShowAlarmDetail(alarmInfo.iAlarmCode, alarmInfo.szCause, alarmInfo.szSolution);
                }
                errDlg.ShowDialog(this);
            }
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }

        /// <summary>Resets the unit's error after the user confirms.</summary>
        private void m_button_ErrorClear_Click(object sender, EventArgs e)
        {
            StopTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR);
            if (ShowExclamationMessage(GXW3StringID.NID_00032_Message_000232) == DialogResult.Yes)
            {
                if (!m_handller.ClearError())
                {
                    ErrorClose();
                    return;
                }
                ShowInfoMessage(GXW3StringID.NID_00033_Message_000233);
            }
            StartTimer(ENUM_ID_TIMER_KIND.ID_TIMER_MONITOR, 500);
        }
    }
}
