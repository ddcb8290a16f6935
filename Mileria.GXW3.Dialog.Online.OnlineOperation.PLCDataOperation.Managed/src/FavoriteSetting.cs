/*
 * Shows a 15-row grid of PLC data items, each with a display checkbox (column 1) and a favorite
 * checkbox (column 2), and saves both sets of states through an IPcReadWriteCtrl. Initialize reads
 * the stored states into two arrays of CheckBox objects that are never placed on the form, copies
 * them into the grid, then hides or clears rows by PLC series and grays out the fixed rows. The
 * buttons rewrite grid cells in bulk, and each cell change refreshes the select-all button label.
 * Only the OK handler copies the grid back into the arrays and hands them to the controller;
 * closing by any other path saves nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Text;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// Favorite Setting dialog
    /// </summary>
    public partial class FavoriteSetting : Form
    {
        /// <summary>
        /// Controller that supplies strings, fonts, series support and the stored checkbox states;
        /// it stays null until Initialize is called, and Load skips initialization while it is
        /// null.
        /// </summary>
        private IPcReadWriteCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// Favorite states indexed by grid row 0-14, held as CheckBox objects that are never added
        /// to the form so they can be exchanged with the controller's Get and Set methods.
        /// </summary>
        CheckBox[] CheckItem;
        /// <summary>
        /// Display-setting states, indexed by grid row in the same way as CheckItem.
        /// </summary>
        CheckBox[] CheckItemDispSetting;

        /// <summary>
        /// Consturctor
        /// </summary>
        public FavoriteSetting()
        {
            InitializeComponent();

            // Both arrays match the 15 grid rows, and every element is created here so Initialize
            // and the OK handler can read and set Checked directly; GetFavoriteItem and
            // GetDispItem take the arrays by ref and so can replace them.
            this.CheckItem = new CheckBox[15];
            this.CheckItemDispSetting = new CheckBox[15];

            for ( int iCnt = 0; iCnt < 15; iCnt++ )
                {
                this.CheckItem[ iCnt ]            = new CheckBox();
                this.CheckItemDispSetting[ iCnt ] = new CheckBox();
                }

            }

        private void FavoriteSetting_Load(object sender, EventArgs e)
        {
            this.FormBorderStyle = FormBorderStyle.FixedSingle; // Bug 51446 - Favorite setting dialog is resizable

            // Initialize runs here only if a controller was already supplied; calling Initialize
            // before showing the form therefore makes it run twice, and the second run rebuilds
            // every row from the stored states.
            if (this.m_pcReadWriteCtrl != null)
            {
                Initialize(this.m_pcReadWriteCtrl);
            }

            // Handlers are attached only after the rows are filled, so populating cells does not
            // fire CellValueChanged into ChangeLabelButtonName while rows 4-6 still hold null,
            // which its bool casts cannot unbox.
            this.dataGridView_Setting.CurrentCellDirtyStateChanged 
                += new EventHandler(dataGridView_Setting_CurrentCellDirtyStateChanged);
            this.dataGridView_Setting.CellValueChanged 
                += new DataGridViewCellEventHandler(dataGridView_Setting_CellValueChanged);
        }

        ///<summary>
        ///This function is load value to FavoriteSetting dialog.
        ///</summary>
        public void Initialize(IPcReadWriteCtrl pcReadWriteCtrl)
        {
            // The controller is stored first so that Load and the button handlers can reuse it
            // later.
            this.m_pcReadWriteCtrl = pcReadWriteCtrl;

            this.m_pcReadWriteCtrl.ChangeFontInControl(this);

            // Clearing before adding exactly 15 rows keeps every row index used below in range and
            // stops rows from piling up when Initialize runs again.
            dataGridView_Setting.Rows.Clear();

            for ( int iCnt = 0; iCnt < 15; iCnt++ )
                {
                dataGridView_Setting.Rows.Add();
                }

            // Column 0 of each row gets its localized item name; the rows are filled out of order,
            // but each of rows 0-14 receives exactly one string.
            dataGridView_Setting.Rows[ 0 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_PARA  );
            dataGridView_Setting.Rows[ 4 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_LINE  );
            dataGridView_Setting.Rows[ 5 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_PRG   );
            dataGridView_Setting.Rows[ 6 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_LOCAL );

            dataGridView_Setting.Rows[ 7  ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_DEVICE );
            dataGridView_Setting.Rows[ 8  ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_BUFFER );
            dataGridView_Setting.Rows[ 9  ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_PC     );
            dataGridView_Setting.Rows[ 10 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_NETWORK  );

            dataGridView_Setting.Rows[ 11 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_SYSOPE   );
            dataGridView_Setting.Rows[ 12 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_ERROR    );
            dataGridView_Setting.Rows[ 13 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_SAFE     );
            dataGridView_Setting.Rows[ 14 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_FOLDER   );

            dataGridView_Setting.Rows[ 1 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( ( GXW3StringID )( GXW3_FAVORITESETTING.STRING_BOOTFILE ) );
            dataGridView_Setting.Rows[ 3 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( ( GXW3StringID )( GXW3_FAVORITESETTING.STRING_FILEDATA ) );
            dataGridView_Setting.Rows[ 2 ].Cells[0].Value = this.m_pcReadWriteCtrl.GetString( ( GXW3StringID )( GXW3_FAVORITESETTING.STRING_VERIFICATION ) );

            // GetFavoriteItem fills the array by ref and reports success; only on success is the
            // same array written straight back with SetFavoriteItem, so a failed read leaves the
            // stored favorites and the array's current states as they were.
            bool retFavoriteItems = this.m_pcReadWriteCtrl.GetFavoriteItem(ref this.CheckItem);

            //Bug 61849 - GX Works3 corrupts [Favorite Setting] so that the same attribute cannot be enabled for multiple times.
            if(retFavoriteItems)
            {
                this.m_pcReadWriteCtrl.SetFavoriteItem(this.CheckItem);
            }

            // The display settings follow the same read-then-write-back pattern.
            bool retCheckItemDispSetting = this.m_pcReadWriteCtrl.GetDispItem(ref this.CheckItemDispSetting);
            if(retCheckItemDispSetting)
            {
                this.m_pcReadWriteCtrl.SetDispItem(this.CheckItemDispSetting);
            }

            this.Text = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_DIALOG_FAVORITESETTING.GXW3_IDS_STRING2000044 ); //title

            // Grid values are copied from the arrays before AdjustCheckItemBySupport runs, so its
            // clearing of unsupported rows overrides whatever was loaded.
            for(int iCnt = 0; iCnt < 15; iCnt++)
                {
                dataGridView_Setting.Rows[iCnt].Cells[2].Value = this.CheckItem[iCnt].Checked;
                dataGridView_Setting.Rows[iCnt].Cells[1].Value = this.CheckItemDispSetting[iCnt].Checked;
                }

            // Hide non-supported preferences
            this.AdjustCheckItemBySupport();

            // The indexer takes (column, row), so this grays and locks columns 0-2 of rows 0, 1, 3
            // and 7; users cannot toggle those rows directly, and only the Default and ParaPrg
            // buttons change them.
            for(int iCnt = 0; iCnt < 3; iCnt++)
                {
                this.dataGridView_Setting[ iCnt, 0 ].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.dataGridView_Setting[ iCnt, 7 ].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.dataGridView_Setting[ iCnt, 0 ].ReadOnly = true;
                this.dataGridView_Setting[ iCnt, 7 ].ReadOnly = true;

                this.dataGridView_Setting[ iCnt, 1 ].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.dataGridView_Setting[ iCnt, 1 ].ReadOnly = true;

                this.dataGridView_Setting[ iCnt, 3 ].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                this.dataGridView_Setting[ iCnt, 3 ].ReadOnly = true;
                }

            this.Column_Name.HeaderText        = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_NAME_HEADER              );
            this.Column_Favorite.HeaderText    = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_CONDITION_HEADER         );
            this.Column_DispSetting.HeaderText = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.CONTROL_TEXT_DISPLAY_SETTING    );
            this.button_Default.Text           = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_DEFAULT_BUTTON            );
            this.btn_OK.Text                   = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_DIALOG_FAVORITESETTING.GXW3_IDS_STRING2000037    );
            this.btn_Cancel.Text               = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_DIALOG_FAVORITESETTING.GXW3_IDS_STRING2000038    );
            this.button_ParaPrg.Text           = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_PARAPRG                  );

            // Focus starts on Cancel, which the designer also sets as both AcceptButton and
            // CancelButton, so Enter or Esc closes the dialog without running the OK handler's
            // save.
            this.ActiveControl = this.btn_Cancel;

            // Called last, once rows 4-6 hold bool values, so the label reflects the loaded
            // states.
            this.ChangeLabelButtonName();
        }

        ///<summary>
        ///This function is Change Display Label Button Name.
        ///</summary>
        private void ChangeLabelButtonName()
        {
            // btnSelect starts true and turns false at the first of rows 4, 5 or 6 whose display
            // or favorite cell is unchecked, and the loop then stops. Example: rows 4 and 6 fully
            // checked but row 5's favorite unchecked gives false at row 5, so the button offers
            // select-all; all six cells checked leaves true, so it offers deselect-all. Hidden
            // rows count as well.
            bool btnSelect = true;

            for(int iCnt = 0; iCnt < 15; iCnt++)
                {
                if( 4 == iCnt ||
                    5 == iCnt ||
                    6 == iCnt
                    )
                    {
                    // The casts assume both cells of rows 4-6 already hold bools, which Initialize
                    // and every button handler set before calling this.
                    if((bool)dataGridView_Setting.Rows[iCnt].Cells[2].Value == true && (bool)dataGridView_Setting.Rows[iCnt].Cells[1].Value == true)
                        {
                        btnSelect = true;
                        }
                    else
                        {
                        btnSelect = false;
                        break;
                        }
                    }
                }

            if(btnSelect == false)
            {
                this.button_Label.Text = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_SELECTALL );
            }
            else
            {
                this.button_Label.Text = this.m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_DISSELECTALL );
            }
        }

        /// <summary>
        /// Adjust the item checkbox display by support
        /// </summary>		
        private void AdjustCheckItemBySupport()
        {
            // GetSupportInfo returns an int that is compared against OBJECT_PLCSERIES values; a
            // result that matches none of the series leaves only rows 11 and 2 hidden.
            int supportVersion = this.m_pcReadWriteCtrl.GetSupportInfo(( ulong )( CONST_NUM.PLCDATA_MOS ), ( ulong )( OBJECT_INFORMATION.PLCDATA ));

            // Row 11 starts hidden for every series and is shown again only in the QnU branch
            // below.
            this.dataGridView_Setting.Rows[ 11 ].Visible = false;

            // FX3U
            if( (int)OBJECT_PLCSERIES.PLCS_FX3U == supportVersion )
                {
                // Hide not supported items
                this.dataGridView_Setting.Rows[ 7  ].Cells[2].Value = false;
                // For FX3U, each unsupported row (7, 6, 8, 10, 12, 14, 1 and 3) has both
                // checkboxes cleared and is hidden, so the OK handler saves those rows as
                // unchecked instead of keeping their stored states.
                this.dataGridView_Setting.Rows[ 7  ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 7  ].Visible = false;

                this.dataGridView_Setting.Rows[ 6  ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 6  ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 6  ].Visible = false;

                this.dataGridView_Setting.Rows[ 8  ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 8  ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 8  ].Visible = false;

                this.dataGridView_Setting.Rows[ 10 ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 10 ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 10 ].Visible = false;

                this.dataGridView_Setting.Rows[ 12 ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 12 ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 12 ].Visible = false;

                this.dataGridView_Setting.Rows[ 14 ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 14 ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 14 ].Visible = false;

                this.dataGridView_Setting.Rows[ 1 ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 1 ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 1 ].Visible = false;

                this.dataGridView_Setting.Rows[ 3 ].Cells[2].Value = false;
                this.dataGridView_Setting.Rows[ 3 ].Cells[1].Value = false;
                this.dataGridView_Setting.Rows[ 3 ].Visible = false;
                }
            // QnU
            else if( (int)OBJECT_PLCSERIES.PLCS_QU == supportVersion )
                {
                // Hide not supported items
                this.dataGridView_Setting.Rows[ 6  ].Visible = false;
                // QnU rows are only hidden, not cleared, so their stored checks survive and are
                // saved again on OK.
                this.dataGridView_Setting.Rows[ 5  ].Visible = false;
                this.dataGridView_Setting.Rows[ 10 ].Visible = false;
                this.dataGridView_Setting.Rows[ 11 ].Visible = true;
                this.dataGridView_Setting.Rows[ 14 ].Visible = false;
                this.dataGridView_Setting.Rows[ 3  ].Visible = false;
                }

            // Row 2 stays visible only for the L series; for every other result, including FX3U
            // and QnU, it is hidden without clearing its values.
            if ((int)OBJECT_PLCSERIES.PLCS_LSERIES != supportVersion)
            {
                this.dataGridView_Setting.Rows[ 2 ].Visible = false;
            }
        }

        /// <summary>
        /// Convert the index of tree from menu kind.
        /// </summary>
        /// <param name="nKind">Menu kind to convert</param>
        /// <returns>Tree index to convert</returns>
        public int ConvertTreeIndex( int nKind )
        {

            // nIndex starts at 0, which is what a kind outside 0-14 returns.
            int nIndex = 0;

            // Each kind from 0 to 14 maps to its own fixed index; for example, kind 11 returns 57
            // and kind 2 returns 71.
            switch( nKind )
            {
                case 0  : nIndex = 6  ; break;
                case 4  : nIndex = 12 ; break;
                case 5  : nIndex = 25 ; break;
                case 6  : nIndex = 27 ; break;
                case 7  : nIndex = 4  ; break;
                case 8  : nIndex = 15 ; break;
                case 9  : nIndex = 17 ; break;
                case 10 : nIndex = 33 ; break;
                case 11 : nIndex = 57 ; break;
                case 12 : nIndex = 19 ; break;
                case 13 : nIndex = 21 ; break;
                case 14 : nIndex = 22 ; break;
                case 1  : nIndex = 60 ; break;
                case 3  : nIndex = 66 ; break;
                case 2  : nIndex = 71 ; break;
            }

            return nIndex;
        }

        private void dataGridView_Setting_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A checkbox cell edit otherwise stays uncommitted until the cell loses focus;
            // committing at once raises CellValueChanged on each click, so the label button
            // updates immediately.
            if (dataGridView_Setting.IsCurrentCellDirty)
                {
                this.dataGridView_Setting.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
        }

        private void dataGridView_Setting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the display and favorite columns affect the label; changes in column 0 are
            // ignored.
            if(e.ColumnIndex == 2 || e.ColumnIndex == 1)
                {
                this.ChangeLabelButtonName();
                }
        }

        private void btn_OK_Click( object sender, EventArgs e )
        {
            // RowCount is 15 after Initialize, matching the array length; the casts need cells 1
            // and 2 of every row, hidden rows included, to hold bools.
            for ( int iCnt = 0; iCnt < this.dataGridView_Setting.RowCount; iCnt++ )
                {
                this.CheckItemDispSetting[ ( int )iCnt ].Checked = ( bool )( this.dataGridView_Setting.Rows[ ( int )iCnt ].Cells[ 1 ].Value );
                this.CheckItem[ ( int )iCnt ].Checked            = ( bool )( this.dataGridView_Setting.Rows[ ( int )iCnt ].Cells[ 2 ].Value );
                }

            // Favorites are saved before UpdateFavoriteBtnName is called and display settings
            // after it; Close then ends the dialog with the OK result the designer assigns to this
            // button.
            this.m_pcReadWriteCtrl.SetFavoriteItem(this.CheckItem);

            this.m_pcReadWriteCtrl.UpdateFavoriteBtnName();

            this.m_pcReadWriteCtrl.SetDispItem(this.CheckItemDispSetting);

            this.Close();
        }

        private void button_Default_Click(object sender, EventArgs e)
        {
            // Default turns favorites on for only rows 0, 1, 3 and 7, and turns the display
            // setting on for all 15 rows, hidden rows included.
            for(int iCount = 0; iCount < 15; iCount++)
                {
                if( 7 == iCount ||
                    iCount == 0 ||
                    1 == iCount ||
                    3 == iCount
                    )
                    {
                    dataGridView_Setting.Rows[iCount].Cells[2].Value = true;
                    }
                else
                    {
                    dataGridView_Setting.Rows[iCount].Cells[2].Value = false;
                    }

                dataGridView_Setting.Rows[iCount].Cells[1].Value = true;
                }

            this.ChangeLabelButtonName();
        }

        private void button_ParaPrg_Click(object sender, EventArgs e)
        {
            // Unlike Default, this sets both checkboxes true on rows 0, 1, 3 and 7 and both false
            // on every other row, hidden rows included.
            for(int iCount = 0; iCount < 15; iCount++)
                {
                if( 7 == iCount ||
                    iCount == 0 ||
                    1 == iCount ||
                    3 == iCount
                    )
                    {
                    dataGridView_Setting.Rows[iCount].Cells[2].Value = true;
                    dataGridView_Setting.Rows[iCount].Cells[1].Value = true;
                    }
                else
                    {
                    dataGridView_Setting.Rows[iCount].Cells[2].Value = false;
                    dataGridView_Setting.Rows[iCount].Cells[1].Value = false;
                    }
                }

            this.ChangeLabelButtonName();
        }

        private void button_Label_Click( object sender, EventArgs e )
        {
            // The action is chosen from the current label text: if it equals the select-all
            // string, rows 4-6 get true in both columns; any other text sets them false.
            bool btnSelect = false;

            if ( this.button_Label.Text == m_pcReadWriteCtrl.GetString( (GXW3StringID)GXW3_FAVORITESETTING.STRING_SELECTALL ) )
                {
                btnSelect = true;
                }

            // Rows 4-6 are set even when a series has hidden them, and ChangeLabelButtonName then
            // flips the label to match.
            for ( int iCnt = 0; iCnt < 15; iCnt++ )
                {
                    if( 4 == iCnt || 
                        5 == iCnt || 
                        6 == iCnt
                       )
                        {
                        dataGridView_Setting.Rows[ iCnt ].Cells[ 2 ].Value = btnSelect;
                        dataGridView_Setting.Rows[ iCnt ].Cells[ 1 ].Value = btnSelect;
                        }
                }

            this.ChangeLabelButtonName();
        }

        private void FavoriteSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing with new delegates works because delegate equality compares target and
            // method, so each subscription made in Load is paired with a removal here and the
            // handlers do not stack if Load runs again.
            this.dataGridView_Setting.CurrentCellDirtyStateChanged 
                -= new EventHandler(dataGridView_Setting_CurrentCellDirtyStateChanged);
            this.dataGridView_Setting.CellValueChanged 
                -= new DataGridViewCellEventHandler(dataGridView_Setting_CellValueChanged);
        }
    }
}
