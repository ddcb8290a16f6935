/*
 * A modal dialog that collects one batch of values in a grid and passes them, once validated, to a
 * callback. The caller sets the write-only properties and then shows the form. Load copies those
 * values into a BatchSettingInputData, fills the setting-type combo box and builds the grid. Each
 * editable cell stores an item number as user data, and the same numbers tie together the layout
 * builders, SetEditValue, the hex-digit check in FlexGrid_KeyPressEdit and ErrorJump. On OK the
 * cell text is copied into the input data by item number and checked; success calls EventFunc, and
 * failure selects the offending cell and shows a message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ꊇݒ_CXO̐錾
    /// </summary>
    public class BatchSettingDialog : Form
    {
        /// <summary>
        /// Passed to the BatchSettingInputData constructor at load; it is the only one of these
        /// values with a getter.
        /// </summary>
        private UInt64 m_ullElementID = 0;                   // SGgID
        /// <summary>
        /// Called directly with the filled input data after OK passes validation, so it must be
        /// assigned before OK is pressed.
        /// </summary>
        private UpdateStationInfo m_EventFunc = null;        // w͉ʂɑ΂̃m[eBt@C
        /// <summary>
        /// When true, the average and single-cell layouts use their alternate header texts.
        /// Together with m_iDispChangeType it decides whether the second setting type is offered.
        /// </summary>
        private Boolean m_bLBLWType = false;                 // NuB[gt@Cڑȏꍇtrue
        /// <summary>
        /// Only forwarded to the BatchSettingInputData constructor in Load.
        /// </summary>
        private UInt32 m_dwTotalStaCount = 0;                // w]ς̉wݒ肷鉼ۂ^Xg̐
        /// <summary>
        /// Also only forwarded to the constructor in Load.
        /// </summary>
        private UInt32 m_dwIOMasterStaNo = 0;                // IOD^Xg̃^WJw  
        /// <summary>
        /// Created in Load and null before it. SetEditValue, the key filter and validation all use
        /// it, so they rely on Load having run.
        /// </summary>
        private BatchSettingInputData m_BatchInData = null;  // ꊇݒ
        /// <summary>
        /// When true, the dialog is widened and the average layout gains two more data columns
        /// (items 10-17). CheckInputValueEx then validates instead of CheckInputValue.
        /// </summary>
        private Boolean m_bLowSpeedSetting = false;          // x[䉺ڑƊݒȏꍇ true
        /// <summary>
        /// A value of 2 keeps the second setting type out of the combo box even when m_bLBLWType is
        /// true; otherwise it is only forwarded.
        /// </summary>
        private Int32 m_iDispChangeType = 0;                 // \ؑ^Cv
        /// <summary>
        /// Forwarded to the constructor in Load; the form constructor resets it to false.
        /// </summary>
        private Boolean m_bLinkPointExtend = false;             // NuنȏꍇA}^true B

        /// <summary>
        /// Set these before the form is shown. Load copies the values into m_BatchInData once, but
        /// m_bLBLWType and m_bLowSpeedSetting are read again later, so changing them after load
        /// would leave the two out of step.
        /// </summary>
        public UInt64 ElementID
        {
            get { return m_ullElementID; }
            set { m_ullElementID = value; }
        }
        public UpdateStationInfo EventFunc
        {
            set { m_EventFunc = value; }
        }
        public Boolean LBLW
        {
            set { m_bLBLWType = value; }
        }
        public UInt32 TotalStaCount
        {
            set { m_dwTotalStaCount = value; }
        }
        public UInt32 IOMasterStaNo
        {
            set { m_dwIOMasterStaNo = value; }
        }
        public Boolean LowSpeedSetting
        {
            set { m_bLowSpeedSetting = value; }
        }
        public Int32 DispChangeType
        {
            set { m_iDispChangeType = value; }
        }
        public Boolean LinkPointExtend
        {
            set { m_bLinkPointExtend = value; }
        }

        /// <summary>
        /// R[_C
        /// </summary>
        public BatchSettingDialog()
        {
            // This must come first because the styles below are added to the grid it creates.
            InitializeComponent();

            // t@Cݒ

            C1.Win.C1FlexGrid.CellStyle csColHeader = FlexGrid.Styles.Add("ColHeader");
            // SetCellStyle refers to these three styles by name. ColHeader (left aligned, control
            // background) is used for first-column labels, RowHeader (centred) for header-row
            // labels, and DataCell (right aligned) for editable values.
            csColHeader.DataType = typeof(System.String);
            csColHeader.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            csColHeader.BackColor = ColorDefine.BackColor_Control;

            C1.Win.C1FlexGrid.CellStyle csRowHeader = FlexGrid.Styles.Add("RowHeader");
            csRowHeader.DataType = typeof(System.String);
            csRowHeader.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            C1.Win.C1FlexGrid.CellStyle csDataCell = FlexGrid.Styles.Add("DataCell");
            csDataCell.DataType = typeof(System.String);
            csDataCell.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;

            // @t@Cݒ
            StringResource.Instance.ChangeFontInControl(this);
            // The constructor runs before any property setter can, so a LinkPointExtend value
            // assigned after construction is kept.
            m_bLinkPointExtend = false;
        }

        /// <summary>
        /// C[h
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchSettingDialog_Load(object sender, EventArgs e)
        {
            // ݒ
            m_BatchInData = new BatchSettingInputData(this.ElementID,
                                                         m_bLBLWType,
                                                         m_dwTotalStaCount,
                                                         m_dwIOMasterStaNo,
                                                         m_iDispChangeType,
                                                         m_bLowSpeedSetting,
                                                         m_bLinkPointExtend);

            //\ݒ
            this.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40061); //ꊇݒ
            LabelSettingType.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40012);   //ݒ^Cv
            ButtonOK.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40027); //
            ButtonCancel.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40028); //LZ

            // RobNX{bNX̑}
            ComboBoxSettingType.Items.Add(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40014));   //X^Cp
            //NuB[g@\čڑꍇAX݂𕽋ςɂB
            if ((true == m_bLBLWType) && (2 != m_iDispChangeType))
            {
                // The second setting type switches the grid to the single-cell layout. It is added
                // only when m_bLBLWType is true and m_iDispChangeType is not 2; otherwise the
                // combo box has one item and index 1 cannot be chosen.
                ComboBoxSettingType.Items.Add(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40013));   //L^ςݒ
            }
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, which builds the grid
            // at the designer width. The explicit BuildFlexGrid after BuildDialog then rebuilds
            // it, so the column widths match a widened grid.
            ComboBoxSettingType.SelectedIndex = 0;

            // _CAO̍\z
            BuildDialog();
            // Oridz
            BuildFlexGrid();
            // R}bvEj[j
            this.FlexGrid.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// ݒ^CvIԎCxg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxSettingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Oridz
            BuildFlexGrid();
        }

        /// <summary>
        /// {^NbN
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // ͒lݒ
            SetEditValue();

            // ͒l`Fbr
            UInt32 ulItem = 0;          //ݒڔԍ
            // Validation reports the failing item number and an error code, and fills the list
            // with the strings that ErrorJump formats into its messages.
            UInt32 ulErrorCode = 0;     //]ʁ@0-:Fruct@1-:@2-:@3-:`FbNG
            List<string> szMsgOpString = new List<string>();    //bZ[W̊܂܂镶
            Boolean bRes = false;

            // The low-speed layout also carries items 10-17, so it goes through the extended
            // check.
            if (false == m_bLowSpeedSetting)
            {
                bRes = m_BatchInData.CheckInputValue(ref ulItem, ref ulErrorCode, ref szMsgOpString);
            }
            else
            {
                bRes = m_BatchInData.CheckInputValueEx(ref ulItem, ref ulErrorCode, ref szMsgOpString);
            }

            // On success the callback receives the filled input data; this handler does not close
            // the form itself.
            if (bRes == true)
            {
                // x݂UpdateStationInfo֐
                m_EventFunc(m_BatchInData);

            }
            else
            {
                // On failure nothing is passed on. ErrorJump may write a suggested value into the
                // cell, but the user must press OK again for that value to be checked and sent.
                ErrorJump(ulItem, ulErrorCode, szMsgOpString);
                return;
            }
        }

        /// <summary>
        /// ͒lݒ
        /// </summary>
        private void SetEditValue()
        {
            // The combo index is stored as the assign type: 0 means one of the average layouts,
            // and 1 means the single-cell layout built by BuildFlexGridTypeSame.
            m_BatchInData.Assign = ComboBoxSettingType.SelectedIndex;

            // ΏA1-Xֈړ
            if (0 == m_BatchInData.Assign)
            {
                //1-X
                m_BatchInData.SetEditValue(2, (string)FlexGrid.GetData(1,1));
                // Item numbers and cell positions here must match those given to SetCellStyle in
                // the layout builders. Column 1, rows 1-4, holds items 2-5, and column 2, rows
                // 1-4, holds items 6-9.
                m_BatchInData.SetEditValue(3, (string)FlexGrid.GetData(2,1));
                m_BatchInData.SetEditValue(4, (string)FlexGrid.GetData(3,1));
                m_BatchInData.SetEditValue(5, (string)FlexGrid.GetData(4,1));
                //Х1-W
                m_BatchInData.SetEditValue(6, (string)FlexGrid.GetData(1,2));
                m_BatchInData.SetEditValue(7, (string)FlexGrid.GetData(2,2));
                m_BatchInData.SetEditValue(8, (string)FlexGrid.GetData(3,2));
                m_BatchInData.SetEditValue(9, (string)FlexGrid.GetData(4,2));

                // Columns 3 and 4 exist only in the low-speed layout, so they are read only then,
                // as items 10-13 and 14-17.
                if (true == m_bLowSpeedSetting)
                {
                    //2-X
                    m_BatchInData.SetEditValue(10, (string)FlexGrid.GetData(1,3));
                    m_BatchInData.SetEditValue(11, (string)FlexGrid.GetData(2,3));
                    m_BatchInData.SetEditValue(12, (string)FlexGrid.GetData(3,3));
                    m_BatchInData.SetEditValue(13, (string)FlexGrid.GetData(4,3));
                    //Х2-W
                    m_BatchInData.SetEditValue(14, (string)FlexGrid.GetData(1,4));
                    m_BatchInData.SetEditValue(15, (string)FlexGrid.GetData(2,4));
                    m_BatchInData.SetEditValue(16, (string)FlexGrid.GetData(3,4));
                    m_BatchInData.SetEditValue(17, (string)FlexGrid.GetData(4,4));
                }
            }
            // Ώ2AЂO
            else
            {
                // LWX
                m_BatchInData.SetEditValue(1, (string)FlexGrid.GetData(1,1));
            }
        }

        
        // Xv[h̓̓L[1-9݂̂ɐ錾
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Fixed label cells are skipped.
            if (e.Col < FlexGrid.Cols.Fixed || e.Row < FlexGrid.Rows.Fixed)
            {
                return;
            }

            if (FlexGrid.Editor != null)
            {
                // Replacing the editor's context menu with an empty one hides the default edit
                // menu, leaving typing, filtered in FlexGrid_KeyPressEdit, as the way text enters
                // the cell.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
        }

        private void FlexGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
        {

            // These three control characters pass through untouched, so deleting and committing
            // keep working.
            if (0x7 == e.KeyChar
                || 0x8 == e.KeyChar             //BackSpace
                || 0xd == e.KeyChar  )          //Enter
            {
                return;
            }

            // Anything outside 0-9 is rejected, except a-f or A-F in a cell whose item number
            // IsRadix16 accepts. For example, 'B' is kept in such a cell but dropped elsewhere,
            // and '-' is dropped in every cell.
            if (('0' > e.KeyChar) || ('9' < e.KeyChar))
           {
               e.Handled = true;
               if (m_BatchInData.IsRadix16((UInt32)FlexGrid.GetUserData(e.Row, e.Col)))
               {
                   if (('a' <= e.KeyChar) && ('f' >= e.KeyChar) || ('A' <= e.KeyChar) && ('F' >= e.KeyChar))
                   {
                       e.Handled = false;
                   }
               }
           }
        }

        private void FlexGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed so the editor does not act on it; plain Enter is left to the
            // grid's move-down setting.
            if (Keys.Return == e.KeyCode && e.Alt == true)
            {
                e.Handled = true;
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                // Delete empties every cell of the current selection, from r1 to r2 and c1 to c2
                // inclusive; the cleared values are not checked until OK.
                C1.Win.C1FlexGrid.CellRange stRange = FlexGrid.Selection;
                for (int iRow = stRange.r1; iRow <= stRange.r2; iRow++)
                {
                    for (int iCol = stRange.c1; iCol <= stRange.c2; iCol++)
                    {
                        FlexGrid[iRow, iCol] = "";
                    }
                }
            }
        }


        /// <summary>
        /// _CAO\z
        /// </summary>
        private void BuildDialog()
        {
            // x[öꍇ
            if ( m_bLowSpeedSetting  )
            {
                // TCYgyтORel~bgyтdBTCY̕Ƃ߂B
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width + 205, this.ClientSize.Height);
                // The client area, the grid and both buttons move by the same 205 pixels, so the
                // layout stays aligned. The client width goes from 423 to 628 and the grid from
                // 402 to 607, while OK moves from x 245 to 450 and Cancel from 331 to 536.
                this.FlexGrid.Size = new System.Drawing.Size(this.FlexGrid.Size.Width + 205, this.FlexGrid.Size.Height);
                this.ButtonOK.Location = new System.Drawing.Point(this.ButtonOK.Location.X + 205, this.ButtonOK.Location.Y);
                this.ButtonCancel.Location = new System.Drawing.Point(this.ButtonCancel.Location.X + 205, this.ButtonCancel.Location.Y);
            }

        }


        /// <summary>
        /// Oridz
        /// </summary>
        private void BuildFlexGrid()
        {
            // Oridz

            //  s[N
            this.FlexGrid.Clear();
            // Every column and row except index 0 is removed, so the builder below starts from a
            // one-cell grid before it sets its own counts and item numbers.
            this.FlexGrid.Cols.RemoveRange(1, this.FlexGrid.Cols.Count - 1);
            this.FlexGrid.Rows.RemoveRange(1, this.FlexGrid.Rows.Count - 1);

            // RobNXIŌi
            if (0 == ComboBoxSettingType.SelectedIndex)
            {
                // Sݒ†x[öꍇ
                if (false == m_bLowSpeedSetting)
                {
                    // 1-X/Х1-WomݒȊ
                    BuildFlexGridTypeAverage();
                }
                else //  x[ری@\Lݒ
                {
                    // 2-XݒĊݒ
                    BuildFlexGridTypeAverageLowSpeed();
                }
            }
            // x[öꍇRobNXIŌi
            else
            {
                // LW/LWROm
                // L^ςݒ
                BuildFlexGridTypeSame();
            }

            //g̐ݒ
            foreach (C1.Win.C1FlexGrid.Row row in this.FlexGrid.Rows)
            {
                // JԐݒ
                row.StyleNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.None;
                // Each row's own style turns cell borders off. This runs after the builder because
                // the rows exist only once it has set Rows.Count.
                row.StyleNew.Border.Color = ColorDefine.Boder_Color_Fixed;
            }

        }

        /// <summary>
        /// RobNXIŌi
        /// </summary>
        private void BuildFlexGridTypeAverage()
        {
            //Dialog.iddialogEdittmpĐ}B
            this.FlexGrid.Cols.Count = 3;                                    //TCY 1+2-0=3
            // One fixed row and one fixed column hold the labels. Three columns give two data
            // columns, and five rows give four data rows.
            this.FlexGrid.Cols.Fixed = 1;
            this.FlexGrid.Rows.Count = 5;                                    //TCY 1+1+3-0=5
            this.FlexGrid.Rows.Fixed = 1;

            //
            SetCellStyle(0, 1, m_bLBLWType ? StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40015) : StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40018), "RowHeader", 0);
            // Both header texts depend on m_bLBLWType; header cells carry item number 0, which no
            // data cell uses.
            SetCellStyle(0, 2, m_bLBLWType ? StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40016) : StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40017), "RowHeader", 0);


            //
            SetCellStyle(1, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40021), "ColHeader", 0);
            // The first-column labels use ColHeader and item 0. ErrorJump scans from row and
            // column 1, so it never lands on a label.
            SetCellStyle(2, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40022), "ColHeader", 0);
            SetCellStyle(3, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40023), "ColHeader", 0);
            SetCellStyle(4, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40025), "ColHeader", 0);

            // Each data cell starts empty and carries its item number. ErrorJump finds a cell by
            // this number, and FlexGrid_KeyPressEdit asks IsRadix16 about it.
            SetCellStyle(1, 1, "", "DataCell", 2);
            SetCellStyle(2, 1, "", "DataCell", 3);
            SetCellStyle(3, 1, "", "DataCell", 4);
            SetCellStyle(4, 1, "", "DataCell", 5);
            SetCellStyle(1, 2, "", "DataCell", 6);
            SetCellStyle(2, 2, "", "DataCell", 7);
            SetCellStyle(3, 2, "", "DataCell", 8);
            SetCellStyle(4, 2, "", "DataCell", 9);

            // Xvō̍X
            this.FlexGrid.AutoSizeCol(0);
            // Column 1 gets half the width left after the autosized label column, and
            // ExtendLastCol stretches column 2. With the 402-pixel grid and a 100-pixel label
            // column, column 1 is 151 pixels wide.
            this.FlexGrid.Cols[1].Width = (this.FlexGrid.Width - this.FlexGrid.Cols[0].Width) / 2;

            //w̍TCY퓙{Ɛݒ
            this.FlexGrid.Rows[0].Height = this.FlexGrid.Rows.DefaultSize * 2;

        }

        /// <summary>
        /// RobNXIŌi
        /// </summary>
        private void BuildFlexGridTypeAverageLowSpeed()
        {
            //Dialog.iddialogEditlbwtmpĐ}B
            this.FlexGrid.Cols.Count = 5;                               //TCY 1+4-0=5            
            // Four data columns: items 2-9 in columns 1-2, as in the plain average layout, plus
            // items 10-17 in columns 3-4.
            this.FlexGrid.Cols.Fixed = 1;
            this.FlexGrid.Rows.Count = 5;
            this.FlexGrid.Rows.Fixed = 1;

            //
            SetCellStyle(0, 1, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40015), "RowHeader", 0);
            SetCellStyle(0, 2, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40016), "RowHeader", 0);
            // Unlike the plain average layout, the header texts here do not depend on m_bLBLWType.
            SetCellStyle(0, 3, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40066), "RowHeader", 0);
            SetCellStyle(0, 4, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40067), "RowHeader", 0);

            //
            SetCellStyle(1, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40021), "ColHeader", 0);
            SetCellStyle(2, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40022), "ColHeader", 0);
            SetCellStyle(3, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40023), "ColHeader", 0);
            SetCellStyle(4, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40025), "ColHeader", 0);

            SetCellStyle(1, 1, "", "DataCell", 2);
            SetCellStyle(2, 1, "", "DataCell", 3);
            SetCellStyle(3, 1, "", "DataCell", 4);
            SetCellStyle(4, 1, "", "DataCell", 5);
            SetCellStyle(1, 2, "", "DataCell", 6);
            SetCellStyle(2, 2, "", "DataCell", 7);
            SetCellStyle(3, 2, "", "DataCell", 8);
            SetCellStyle(4, 2, "", "DataCell", 9);

            SetCellStyle(1, 3, "", "DataCell", 10);
            SetCellStyle(2, 3, "", "DataCell", 11);
            SetCellStyle(3, 3, "", "DataCell", 12);
            SetCellStyle(4, 3, "", "DataCell", 13);
            SetCellStyle(1, 4, "", "DataCell", 14);
            SetCellStyle(2, 4, "", "DataCell", 15);
            SetCellStyle(3, 4, "", "DataCell", 16);
            SetCellStyle(4, 4, "", "DataCell", 17);

            //Xv
            this.FlexGrid.AutoSizeCol(0);
            // The remaining width is split into four equal columns, with the last one 4 pixels
            // narrower. With the widened 607-pixel grid and a 100-pixel label column, that gives
            // 126, 126, 126 and 122.
            this.FlexGrid.Cols[1].Width = (this.FlexGrid.Width - this.FlexGrid.Cols[0].Width) / 4;
            this.FlexGrid.Cols[2].Width = this.FlexGrid.Cols[1].Width;
            this.FlexGrid.Cols[3].Width = this.FlexGrid.Cols[1].Width;
            this.FlexGrid.Cols[4].Width = this.FlexGrid.Cols[1].Width - 4;

            //w̍TCY퓙{Ɛݒ
            this.FlexGrid.Rows[0].Height = this.FlexGrid.Rows.DefaultSize * 2;

        }

        /// <summary>
        /// RobNXIŌi
        /// </summary>
        private void BuildFlexGridTypeSame()
        {
            //Dialog.iddialogEditlbwroptmpĐ}B
            this.FlexGrid.Cols.Count = 2;                            //TCY 1+1-0=2                
            // One fixed row and column plus a single editable cell at (1,1).
            this.FlexGrid.Cols.Fixed = 1;
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.Fixed = 1;

            //
            SetCellStyle(0, 1, m_bLBLWType ? StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40019) : StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40020), "RowHeader", 0);
            // The column header text depends on m_bLBLWType, while the row label always uses the
            // same string.
            SetCellStyle(1, 0, StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40024), "ColHeader", 0);

            // Item 1 is the only data item in this layout, matching SetEditValue(1, ...) for
            // assign type 1.
            SetCellStyle(1, 1, "", "DataCell", 1);

            //Xv
            this.FlexGrid.AutoSizeCol(0);

            //w̍TCY퓙{Ɛݒ
            this.FlexGrid.Rows[0].Height = this.FlexGrid.Rows.DefaultSize * 2;
        }

        /// <summary>
        /// TCURIeNX̕ێ
        /// </summary>
        private void SetCellStyle(int iRow, int iCol, string szItemName, string szCellStyle, UInt32 dwUserData)
        {
            // Style, item number and text are always set together, so each cell built here carries
            // an item number, with 0 for labels.
            this.FlexGrid.SetCellStyle(iRow, iCol, szCellStyle);
            this.FlexGrid.SetUserData(iRow, iCol, dwUserData);
            this.FlexGrid[iRow, iCol] = szItemName;
        }

        /// <summary>
        /// G[W
        /// </summary>
        /// <param name="dwErrItem">G[ʒu̓`FbNꍇA݂̎QƂΏۂݒ hIteˁB</param>
        /// <param name="dwErrCode">G[</param>
        /// <param name="szMsgOptList">G[bZ[WẲʂɓlzɂȂӖłB</param>
        private void ErrorJump(UInt32 dwErrItem, UInt32 dwErrCode, List<string> szMsgOptList)
        {
            // Rows and columns from 1 onward are scanned for the cell whose item number equals
            // dwErrItem; the double break keeps iRow and iCol on the match.
            int iRow = 0;
            int iCol = 0;
            Boolean bErrItemExists = false;

            // G[ڂ݂őΏۂݒԍi񕄍ρj𒊏oăZbg

            for (iRow = 1; iRow < this.FlexGrid.Rows.Count; iRow++)
            {
                for (iCol = 1; iCol < this.FlexGrid.Cols.Count; iCol++)
                {
                    if (dwErrItem == (UInt32)this.FlexGrid.GetUserData(iRow, iCol))
                    {
                        bErrItemExists = true;
                        break;
                    }
                }
                if (true == bErrItemExists)
                {
                    break;
                }
            }
            if (true == bErrItemExists)
            {
                // Selecting the cell puts the user on the failing value before the message
                // appears.
                this.FlexGrid.Select(iRow, iCol);
            }

            // The row label in column 0 names the item in the message. Every format call also
            // reads szMsgOptList[0] and [1], so the list needs at least two entries.
            String szItemName = (string)this.FlexGrid.GetData(iRow, 0);
            String szTitle = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid10000);

            switch (dwErrCode)
            {
                    // wl
                case 1:
                // Code 1 and any unlisted code show an information message with only an OK button.
                default:
                    String szMsg1 = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40029), szItemName, szMsgOptList[0], szMsgOptList[1]);
                    MessageBox.Show(szMsg1, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                    // åғʏ͔͊OixɓͼΌÔɕύXĔj̏ꍇA͍꒼킹Ȃكẗׁ^C~OɕύXB
                case 2:
                    // Code 2 is also informational but uses its own message text.
                    String szMsg2 = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40030), szItemName, szMsgOptList[0], szMsgOptList[1]);
                    MessageBox.Show(szMsg2, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                    // О͈͊ȏɋ ȮԈ[Ŏw肵l͓ɂ͂܂g肠܂B̒lɐݒ肵܂B낵łΗDWas[gɕۑĂ
                case 3:
                    String szMsg3 = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40031), szItemName, szMsgOptList[0], szMsgOptList[1]);
                    // Codes 3 and 4 ask a Yes/No question; on Yes, szMsgOptList[1] is written into
                    // the failing cell, where it waits for the next OK.
                    if (DialogResult.Yes == MessageBox.Show(szMsg3, szTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        this.FlexGrid[iRow, iCol] = szMsgOptList[1];
                    }
                    break;

                    // piẐ݂蔍ňقȂ͓蔂F̒lݒ肷ƃU disp̃[gpbP[WȂĔtȂ͂܂B낵łΔFx s܂B
                case 4:
                    String szMsg4 = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.Sid40032), szItemName, szMsgOptList[0], szMsgOptList[1]);
                    // Same handling as code 3, with a different message text.
                    if (DialogResult.Yes == MessageBox.Show(szMsg4, szTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        this.FlexGrid[iRow, iCol] = szMsgOptList[1];
                    }
                    break;
            }

            //FlexGridtH[J X
            this.FlexGrid.Focus();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LabelSettingType = new System.Windows.Forms.Label();
            this.ComboBoxSettingType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "3,1,0,0,0,90,Columns:";
            this.FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.Location = new System.Drawing.Point(10, 70);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 5;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(402, 137);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.KeyActionEnterMoveDown = Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx.KeyActionMoveDownEnum.MoveDown;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Location = new System.Drawing.Point(245, 214);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(80, 25);
            this.ButtonOK.TabIndex = 1;
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.ButtonOK.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonCancel.Location = new System.Drawing.Point(331, 214);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(80, 25);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // LabelSettingType
            // 
            this.LabelSettingType.AutoSize = true;
            this.LabelSettingType.Location = new System.Drawing.Point(10, 11);
            this.LabelSettingType.Name = "LabelSettingType";
            this.LabelSettingType.Size = new System.Drawing.Size(0, 12);
            this.LabelSettingType.TabIndex = 3;
            this.LabelSettingType.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // ComboBoxSettingType
            // 
            this.ComboBoxSettingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSettingType.FormattingEnabled = true;
            this.ComboBoxSettingType.Location = new System.Drawing.Point(10, 29);
            this.ComboBoxSettingType.Name = "ComboBoxSettingType";
            this.ComboBoxSettingType.Size = new System.Drawing.Size(175, 20);
            this.ComboBoxSettingType.TabIndex = 4;
            this.ComboBoxSettingType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSettingType_SelectedIndexChanged);
            this.ComboBoxSettingType.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F);
            // 
            // BatchSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(423, 257);
            this.Controls.Add(this.ComboBoxSettingType);
            this.Controls.Add(this.LabelSettingType);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.FlexGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BatchSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BatchSettingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The grid holds the labels and inputs; each cell's user data is the item number used
        /// throughout the form.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Label LabelSettingType;
        /// <summary>
        /// Index 0 selects an average layout, and index 1, when present, selects the single-cell
        /// layout.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBoxSettingType;

    }
}
