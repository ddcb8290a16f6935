using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    // The dialog's grid, chart and scroll bar handlers its designer file wires and no file holds
    // (written from the methods they hand on to), and the two helpers its other files call.
    public partial class TempTurningDlg
    {
        /// <summary>The parameter set of a control mode, as the monitor registration dialog chooses it.</summary>
        private static void GetControlState(short controlMode, out State controlState)
        {
            MonRegistDlg.GetControlState(controlMode, out controlState);
        }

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
                    return ACCESS.READ != value.ParamData.Data_Access;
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

        /// <summary>The monitor grid's combo box editors take only the values they list.</summary>
        private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            ComboBox combo = m_c1FlexGrid_MonStatus.Editor as ComboBox;
            if (combo != null)
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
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
    }
}
