/*
 * Shows profile data items in a C1FlexGrid card layout: four items side by side per group of 13
 * rows, each item's fields stacked down one column, with a graph image on top and collapsible tree
 * sections. Initialize loads the row captions and the data adapter. UpdateInfo then pulls item
 * lists from the adapter, BuildGrid shapes the rows and SetGridInfo with SetOneItemInfo fills the
 * cells. Item position and cell are linked by arithmetic: item index i sits in group i/4 at column
 * i%4+1, and a cell (row, col) maps back to the 1-based item (row/13)*4+col. Only comment cells
 * can be edited; edit, paste, cut and Delete write through the adapter's SetComment and copy the
 * text to every listed item sharing the returned parent ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System.Drawing;
using System.ComponentModel;

using Mileria.GXW3.Resource.StringTable.Managed;//StringTable

using System.Text;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.WorkWindow.ProfileData.Common;


namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor
{
    /// <summary>
    /// Owns the grid and the item lists behind it; every handler is wired in InitializeComponent,
    /// and Initialize must run before UpdateInfo because BuildGrid reads m_TitleTbl and
    /// SetOneCellInfo reads m_StringTable.
    /// </summary>
    public class ProfileDataListGrid : UserControl
    {
        /// <summary>
        /// divide profile data to group by profile method
        /// All 13 line show one item data,and show 4 item each line
        /// </summary>
        public class ConstDefProfileList
        {
            /// <summary>
            /// first column begin from 1
            /// </summary>
            public static readonly int ColStart = 1;
            /// <summary>
            /// show 4 item one line
            /// </summary>
            public static readonly int ColNum = 4;          // nultiple item in every line

            /// <summary>
            /// Values are row offsets inside one 13-row group: a field of group g sits on row 13*g
            /// + value, so the Comment row of group 1 is 13+7 = 20. Row 0 of the grid is a separate
            /// zero-height header, which is why BuildGrid adds one row to 13*groups.
            /// </summary>
            public enum RowNo
            {
                /// <summary>
                /// None (0) is not used as a field offset; the title table still keeps an empty
                /// entry at index 0 so its indexes line up with these values.
                /// </summary>
                None,

                /// <summary>
                /// The Graph row holds the item's bitmap and gets the taller GraphCellHeight.
                /// </summary>
                Graph,

                /// <summary>
                /// ProfileSet is a level-0 tree node merged across columns 1 to 4; the level-1 rows
                /// ProfileName to Comment below it form its branch.
                /// </summary>
                ProfileSet,

                ProfileName,

                SetMethod,

                Track,

                Resolve,

                /// <summary>
                /// Comment is the only editable row: CheckSelCellOperateVaild and
                /// FlexGrid_SetupEditor both test row % 13 == 7.
                /// </summary>
                Comment,

                /// <summary>
                /// ExpandSet is a level-0 node merged across the item columns; BuildGrid collapses
                /// it so ProfileID to OutAbsCoord start hidden, and PrintFlexGridOptions expands it
                /// before printing.
                /// </summary>
                ExpandSet,

                ProfileID,

                RepOper,

                InAbsCoord,

                OutAbsCoord,

                /// <summary>
                /// Interval shares the value 13 with RowNumPerItem, so the spacer row of group g is
                /// row 13*(g+1), which divides by 13 to g+1.
                /// </summary>
                Interval,

                //every item has 13 line,with title line,column title line and interval line 
                RowNumPerItem = 13
            }
            /// <summary>
            /// First line cell height
            /// </summary>
            public static readonly int GraphCellHeight = 80;
            /// <summary>
            /// cell height main text 18 pixs,with 2 pix interval
            /// </summary>
            public static readonly int TextCellHeight = 18;
            /// <summary>
            /// interval cell height
            /// </summary>
            public static readonly int IntervalCellHeight = 10;
            /// <summary>
            /// first column width
            /// </summary>
            public static readonly int CellWidth = 130;
            /// <summary>
            /// virtual mode threshold
            /// </summary>
            public static int Threshold = 20;
        }

        /// <summary>
        /// Source of all item data and target of comment writes and jumps; set by Initialize or
        /// SetAdapter, and UpdateInfo and PrintUpdateInfo return early when it is null.
        /// </summary>
        private ProfileDataListDataAdapter m_DataAdapter;
        private C1.Win.C1FlexGrid.C1FlexGrid m_FlexGrid;
        /// <summary>
        /// Item count the grid was built for; the handlers compare the 1-based item number of a
        /// cell against it.
        /// </summary>
        private int m_iItemNum;
        /// <summary>
        /// Items in display order: index i is drawn in group i/4, column i%4+1, and handlers read
        /// it at item number minus one. It stays null until UpdateInfo assigns it.
        /// </summary>
        private List<ProfileDataListItem> m_ListInfo;
        /// <summary>
        /// Items fetched by PrintUpdateInfo, held apart from m_ListInfo so printing does not
        /// replace the on-screen list.
        /// </summary>
        private List<ProfileDataListItem> PrintElementsInfo;
        /// <summary>
        /// Element IDs to print, supplied by SetElementsID and passed to the adapter in
        /// PrintUpdateInfo.
        /// </summary>
        private List<ulong> ul_ElementsIDPrint;
        private StringTable m_StringTable;
        /// <summary>
        /// Row captions indexed by RowNo value, filled in Initialize.
        /// </summary>
        private stItemSzInfo[] m_TitleTbl;
        /// <summary>
        /// True while UpdatePropertyData runs; FlexGrid_AfterEdit skips its database write while it
        /// is set.
        /// </summary>
        private bool m_bUpdatingPropertyData;
        /// <summary>
        /// Set at the end of Initialize; until then Flexgrid_SizeChanged does not reload.
        /// </summary>
        private bool m_bIsWinInit;
        /// <summary>
        /// All element IDs after adapter sorting, before folder filtering; filled only on the
        /// large-data path of UpdateInfo.
        /// </summary>
        private List<ST_ELEMENT_ID> m_lstElemId;
        /// <summary>
        /// Filtered IDs for the selected folder; FlexGrid_AfterScroll fetches items from this list
        /// by position.
        /// </summary>
        private List<ST_ELEMENT_ID> m_lstElemIdShow;
        private int m_lstElemIdShowNum;
        /// <summary>
        /// True when UpdateInfo completed the large-data path; FlexGrid_AfterScroll fetches items
        /// only while it is set.
        /// </summary>
        private bool m_bBigDataFlg;
        /// <summary>
        /// Index of the first item in the last scrolled view, set by FlexGrid_AfterScroll and used
        /// as the start index by the next large-data UpdateInfo.
        /// </summary>
        private int m_ShowItemStartIndex;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Last text copied or pasted through the grid-cell clipboard paths.
        /// </summary>
        private string m_szClipboard = "";
        /// <summary>
        /// Replaced by a new instance on each UpdateInfo; carries the overflow tip set in
        /// FlexGrid_MouseEnterCell.
        /// </summary>
        private ToolTip m_toolsTip = new ToolTip();
        /// <summary>
        /// Comment length limit, applied to the editor in FlexGrid_SetupEditor and to pasted text
        /// in SetCopyInfo.
        /// </summary>
        private int CommentMaxLength = 32;

        /// <summary>
        /// Builds and wires the grid only; nothing is shown until Initialize and UpdateInfo are
        /// called.
        /// </summary>
        public ProfileDataListGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// initialize profileDataCreate list
        /// </summary>
        /// <param name="objDataAdapter"></param>
        /// <returns></returns>
        public virtual bool Initialize(ProfileDataListDataAdapter objDataAdapter)
        {
            bool bResult = false;
            try
            {
                // Sizes the windowing threshold from the control's current height; Threshold is
                // static, so the value is shared by every instance, and Flexgrid_SizeChanged only
                // raises it afterwards.
                ProfileDataListGrid.ConstDefProfileList.Threshold = this.GetMaxVisibleItemNum();

                this.m_StringTable = StringTable.CreateStringTable(this);

                // Entry k holds the caption for RowNo value k, so BuildGrid can use m_TitleTbl[k]
                // for the row at offset k; entries 0 and 13 are empty because the None and
                // Interval rows carry no caption.
                this.m_TitleTbl = new stItemSzInfo[]
                {
                    new stItemSzInfo(0,""),    /** Graph         */
                    new stItemSzInfo(1, this.m_StringTable.GetString((GXW3StringID)84010)), /** Graph         */
                    new stItemSzInfo(2, this.m_StringTable.GetString((GXW3StringID)84011)), /** Custom Set    */
                    new stItemSzInfo(3, this.m_StringTable.GetString((GXW3StringID)84012)), /** Profile Name  */
                    new stItemSzInfo(4, this.m_StringTable.GetString((GXW3StringID)84013)), /** Method        */
                    new stItemSzInfo(5, this.m_StringTable.GetString((GXW3StringID)84014)), /** Track         */
                    new stItemSzInfo(6, this.m_StringTable.GetString((GXW3StringID)84015)), /** Resolution    */
                    new stItemSzInfo(7, this.m_StringTable.GetString((GXW3StringID)84043)), /** Comment       */
                    new stItemSzInfo(8, this.m_StringTable.GetString((GXW3StringID)84017)), /** Expand Settig */
                    new stItemSzInfo(9, this.m_StringTable.GetString((GXW3StringID)84019)), /** ProfileID     */
                    new stItemSzInfo(10,this.m_StringTable.GetString((GXW3StringID)84030)), /** Operator ID   */
                    new stItemSzInfo(11,this.m_StringTable.GetString((GXW3StringID)84031)), /** Input Offset  */
                    new stItemSzInfo(12,this.m_StringTable.GetString((GXW3StringID)84032)), /** Output Offset */
                    new stItemSzInfo(13,""),    /** Interval      */
                };

                this.m_DataAdapter = objDataAdapter;

                // Set only after the captions and adapter are in place, so a resize before this
                // point cannot start UpdateInfo.
                this.m_bIsWinInit = true;

                bResult = true;
            }
            catch (System.Exception ex)
            {
                // Errors propagate to the caller, so a value that is returned is always true.
                throw ex;
            }
            return bResult;
        }

        /// <summary>
        /// Build flexGrid according to Item num to display
        /// </summary>
        /// <param name="iItemNum"></param>
        protected virtual void BuildGrid(int iItemNum)
        {
            try
            {
                // Groups are rows of four items, rounded up: 10 items give 10/4 = 2 plus 1 for the
                // remainder, so 3 groups.
                int iGroupNum = iItemNum / ProfileDataListGrid.ConstDefProfileList.ColNum;

                if( (iItemNum % ProfileDataListGrid.ConstDefProfileList.ColNum) != 0 )
                {
                    iGroupNum += 1;
                }

                // One header row plus 13 per group: 3 groups give 40 rows. With 0 items only the
                // header remains and the loop below does not run.
                this.m_FlexGrid.Rows.Count = ((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * iGroupNum + 1;
                this.m_FlexGrid.Cols[0].Width = ProfileDataListGrid.ConstDefProfileList.CellWidth;
                
                this.m_FlexGrid.Styles.Fixed.BackColor = ColorDefine.BackColor_Control;
                this.m_FlexGrid.Styles.Fixed.Border.Color = Color.LightGray;

                //headder cell height = 0
                this.m_FlexGrid.Rows[0].Height = 0;

                // Each pass lays out group i, whose rows run from 13*i+1 (Graph) to 13*i+13
                // (Interval).
                for (int i = 0; i < iGroupNum; i ++)
                {
                    //Graph cell height
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Graph].Height = ProfileDataListGrid.ConstDefProfileList.GraphCellHeight;

                    //Other line cell height
                    for (int j = ((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet; j < (((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval); j++)
                    {
                        // Offsets 2 (ProfileSet) through 12 (OutAbsCoord) get the 18-pixel text
                        // height; the Graph and Interval rows are sized separately on either side.
                        this.m_FlexGrid.Rows[j].Height = ProfileDataListGrid.ConstDefProfileList.TextCellHeight;
                    }

                    //Interval line cell height
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval].Height = ProfileDataListGrid.ConstDefProfileList.IntervalCellHeight;

                    //show text
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Graph].Caption = this.m_TitleTbl[1].szText;   //Graph
                    // Each caption for offset k comes from m_TitleTbl[k], matching the index
                    // layout built in Initialize.
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet].Caption = this.m_TitleTbl[2].szText; //Custom Set
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileName].Caption = this.m_TitleTbl[3].szText;   //Profile Name
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.SetMethod].Caption = this.m_TitleTbl[4].szText;     //SETTING METHOD NAME
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Track].Caption = this.m_TitleTbl[5].szText;			  //TRACK
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Resolve].Caption = this.m_TitleTbl[6].szText;	      //RESOLVE
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Comment].Caption = this.m_TitleTbl[7].szText;        //COMMENT
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet].Caption = this.m_TitleTbl[8].szText;     //Extended Setting
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileID].Caption = this.m_TitleTbl[9].szText;     //Element ID
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.RepOper].Caption = this.m_TitleTbl[10].szText;		  //Operator ID
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.InAbsCoord].Caption = this.m_TitleTbl[11].szText;	// In Offset
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.OutAbsCoord].Caption = this.m_TitleTbl[12].szText;	// Out Offset
                    
                    // Only the captions of the two section rows are bold.
                    this.m_FlexGrid.SetCellStyle((((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet, 0, "bold");   //Custom Set
                    this.m_FlexGrid.SetCellStyle((((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet, 0, "bold");   //Detail

                    //Tree View
                    m_FlexGrid.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols | TreeStyleFlags.Leaf;

                    // Centres the item bitmap that SetOneCellGraph places in this row.
                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Graph].StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;

                    // The section and spacer rows take the control background for both border and
                    // fill, so they read as bands rather than data cells.
                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet].StyleNew.Border.Color = ColorDefine.BackColor_Control;
                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet].StyleNew.BackColor = ColorDefine.BackColor_Control;

                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet].StyleNew.Border.Color = ColorDefine.BackColor_Control;
                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet].StyleNew.BackColor = ColorDefine.BackColor_Control;

                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval].StyleNew.Border.Color = ColorDefine.BackColor_Control;
                    m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval].StyleNew.BackColor = ColorDefine.BackColor_Control;


                    // This pass walks every row of the grid, not only group i, and repeats once
                    // per group; rows whose index is a multiple of 7 or whose caption equals the
                    // profile-name title get a 9-point font in the grid's font family.
                    if (iItemNum != 0)
                    {
                        //Caption "Profile Name" Normal font size 9
                        int iAllRowCounts = this.m_FlexGrid.Rows.Count;

                        for (int iCaptionCount = 0; iCaptionCount < iAllRowCounts; iCaptionCount++)
                        {
                            if ((iCaptionCount % 7) == 0 || this.m_FlexGrid.Rows[iCaptionCount].Caption == this.m_TitleTbl[3].szText)
                            {
                                this.m_FlexGrid.Rows[iCaptionCount].StyleNew.Font = new Font(m_FlexGrid.Font.FontFamily, 9.0f, GraphicsUnit.Point);
                            }
                        }//for (int iCaptionCount = 0; iCaptionCount < iAllRowCounts; iCaptionCount++)
                    }//if (iItemNum != 0)

                    // Covers offsets 2 to 11 of the group. The cast compares the absolute row
                    // index j with Comment (7), so only row 7, in the first group, is passed over.
                    // Direction and colour are each set twice and the second assignment wins: both
                    // directions in light grey.
                    for (int j = ((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet; j < (((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.OutAbsCoord); j++)
                    {
                        if (ProfileDataListGrid.ConstDefProfileList.RowNo.Comment != (ProfileDataListGrid.ConstDefProfileList.RowNo)j)
                        {
                            this.m_FlexGrid.Rows[j].StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                            this.m_FlexGrid.Rows[j].StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                            this.m_FlexGrid.Rows[j].StyleFixedNew.Border.Direction = BorderDirEnum.Both;
                            this.m_FlexGrid.Rows[j].StyleFixedNew.Border.Color = Color.LightGray;
                        }//if (ProfileDataListGrid.ConstDefProfileList.RowNo.Comment != (ProfileDataListGrid.ConstDefProfileList.RowNo)j)
                    }//for
                    // Tree lines and expand symbols are drawn in the caption column.
                    this.m_FlexGrid.Tree.Column = 0;
                    // Every row from offset 1 to 13 becomes a node; a level-1 node belongs to the
                    // nearest level-0 node above it, so ProfileName to Comment fall under
                    // ProfileSet and ProfileID to OutAbsCoord under ExpandSet.
                    for (int k = 1; k <= (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval; k++)
                    {
                        this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + k].IsNode = true;
                        switch ((ProfileDataListGrid.ConstDefProfileList.RowNo)k)
                        {
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.Graph:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.Interval:
                                this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + k].Node.Level = 0;
                                break;
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileName:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.SetMethod:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.Track:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.Resolve:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.Comment:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileID:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.RepOper:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.InAbsCoord:
                            case ProfileDataListGrid.ConstDefProfileList.RowNo.OutAbsCoord:
                                this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + k].Node.Level = 1;
                                break;
                        }
                    }

                    // The extended section starts collapsed, hiding offsets 9 to 12 until the user
                    // or PrintFlexGridOptions expands it.
                    this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet].Node.Expanded = false;                    

                    // Custom merging joins only the ranges listed in MergedRanges: here the
                    // ProfileSet, ExpandSet and Interval rows across item columns 1 to 4, so each
                    // band spans the whole group.
                    this.m_FlexGrid.AllowMerging = AllowMergingEnum.Custom;
                    C1.Win.C1FlexGrid.CellRange merge1 = this.m_FlexGrid.GetCellRange((((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet, ProfileDataListGrid.ConstDefProfileList.ColStart, (((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ProfileSet, ProfileDataListGrid.ConstDefProfileList.ColNum);
                    C1.Win.C1FlexGrid.CellRange merge2 = this.m_FlexGrid.GetCellRange((((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet, ProfileDataListGrid.ConstDefProfileList.ColStart, (((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet, ProfileDataListGrid.ConstDefProfileList.ColNum);
                    C1.Win.C1FlexGrid.CellRange merge3 = this.m_FlexGrid.GetCellRange((((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval, ProfileDataListGrid.ConstDefProfileList.ColStart, (((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.Interval, ProfileDataListGrid.ConstDefProfileList.ColNum);
                    this.m_FlexGrid.MergedRanges.Add(merge1);
                    this.m_FlexGrid.MergedRanges.Add(merge2);
                    this.m_FlexGrid.MergedRanges.Add(merge3);
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Set Grid Information 
        /// </summary>
        /// <param name="ListInfo"></param>
        /// <param name="iItemNum"></param>
        protected virtual void SetGridInfo(List<ProfileDataListItem> ListInfo, int iItemNum)
        {
            try
            {
                // ListInfo must hold at least iItemNum entries; SetOneItemInfo puts item i into
                // group i/4, column i%4+1.
                for (int i = 0; i < iItemNum; i++)
                {
                    SetOneItemInfo(ListInfo[i], i);
                }

                // The four item columns are left-aligned only when something was drawn; column 0
                // keeps its own caption alignment.
                if (iItemNum > 0)
                {
                    for (int i = ConstDefProfileList.ColStart; i <= ConstDefProfileList.ColNum; i++)
                    {
                        this.m_FlexGrid.Cols[i].TextAlign = TextAlignEnum.LeftCenter;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Grid doubleclick process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            HitTestInfo hit = this.m_FlexGrid.HitTest(e.X, e.Y);
            // Only a left double-click on a data cell goes on; fixed areas and empty space are
            // ignored.
            if (e.Button != MouseButtons.Left || HitTestTypeEnum.Cell != hit.Type)
                return;

            int iRow = hit.Row;
            int iCol = hit.Column;

            // Row 0 is the hidden header and column 0 holds captions, so neither maps to an item.
            if (iRow < 1 || iCol < 1)
            {
                return;
            }

            // Any row of a group maps to that group's item in the clicked column: row 20, column 2
            // gives (20/13)*4+2 = 6, the sixth item at list index 5.
            int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;
            // Cells in the last group past the item count, such as column 4 when only 6 items
            // exist, do nothing.
            if (iItemSno > this.m_iItemNum)
                return;

            // The adapter decides from the project ID and profile type whether a jump is possible;
            // a refusal shows an information box and stops.
            if (!this.m_DataAdapter.CanJump(this.m_ListInfo[iItemSno - 1].ulElementPrjID, this.m_ListInfo[iItemSno - 1].uProfileType))
            {
                string szTitle = this.m_StringTable.GetString((GXW3StringID)84037);
                MessageBox.Show(this.m_StringTable.GetString((GXW3StringID)84039), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Hands the item's project ID to the adapter, which performs the jump.
            this.m_DataAdapter.Jump(this.m_ListInfo[iItemSno - 1].ulElementPrjID);
        }

        /// <summary>
        /// show comment tips when mouse enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Measures the cell text as it would be drawn and sets a tooltip only when it
            // overflows the row height.
            using (Graphics gDrawing = this.CreateGraphics())
            {

                using (StringFormat SterFormat = StringFormat.GenericDefault)
                {
#pragma warning disable 0618
                    // Trailing spaces count toward the measured size, so text ending in blanks is
                    // measured as displayed.
                    SterFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
#pragma warning restore 0618
                    // Usable width is the displayed column width minus 2; for the caption column
                    // another 28 pixels, the amount the code sets aside for the vertical scroll
                    // bar, are taken off.
                    int iColWidth = this.m_FlexGrid.Cols[e.Col].WidthDisplay - 2;
                    int iVerScrollBarWidth = 28;

                    if (e.Col == ConstDefProfileList.ColStart - 1)
                    {
                        iColWidth -= iVerScrollBarWidth;
                    }

                    String strVal = String.Empty;

                    // Empty cells get no tooltip; the previous tip was already removed when the
                    // mouse left its cell.
                    if (this.m_FlexGrid[e.Row, e.Col] == null)
                        return;

                    strVal = this.m_FlexGrid[e.Row, e.Col].ToString();

                    SizeF szStrSize = gDrawing.MeasureString(this.m_FlexGrid[e.Row, e.Col].ToString(), this.m_FlexGrid.Cols[e.Col].StyleDisplay.Font, iColWidth, SterFormat);
                    Row TempRow = this.m_FlexGrid.Rows[e.Row];
                    // Wrapped text taller than the row means part of it is hidden behind the
                    // ellipsis trimming set in InitializeComponent.
                    if (szStrSize.Height > TempRow.HeightDisplay)
                    {
                        int iMaxLength = 1024;
                        String strContainment = "...";

                        String strTipsText = this.m_FlexGrid[e.Row, e.Col].ToString();
                        // Caps the tip at 1024 characters: a 2000-character value keeps its first
                        // 1021 and gains "...".
                        if (strTipsText.Length > iMaxLength)
                        {
                            strTipsText = strTipsText.Substring(0, iMaxLength - 3);
                            strTipsText += strContainment;
                        }

                        m_toolsTip.SetToolTip(this.m_FlexGrid, strTipsText);
                    }
                }
            }
        }
        /// <summary>
        /// Remove Tips if mouse leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // Clears every tip on the shared ToolTip, so a tip never stays after the mouse leaves
            // its cell.
            this.m_toolsTip.RemoveAll();
        }

        /// <summary>
        /// Before Edit process ,not allow to Edit if not comment cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // Uses the grid's current cursor cell rather than the event arguments; editing is
            // cancelled unless that cell is a comment cell of an existing item.
            int iRow = this.m_FlexGrid.Row;
            int iCol = this.m_FlexGrid.Col;

            int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

            if (!this.CheckSelCellOperateVaild(iRow, iCol, iItemSno))
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// After Edit process , write into DB
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            int iRow = this.m_FlexGrid.Row;
            int iCol = this.m_FlexGrid.Col;

            // Row 0 and column 0 never map to an item, so the edit is dropped there.
            if (iRow < 1 || iCol < 1)
            {
                e.Cancel = true;
                return;
            }

            // m_ListInfo is null until UpdateInfo has loaded data at least once.
            if (this.m_ListInfo == null)
            {
                e.Cancel = true;
                return;
            }

            int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

            // Item numbers run from 1 to m_iItemNum; a cell past the last item in the final group
            // is rejected.
            if (iItemSno<1 || iItemSno > this.m_iItemNum)
            {
                e.Cancel = true;
                return;
            }

            ulong ulParentPrjID = 0;

            //if begin edit comment
            if (!this.m_bUpdatingPropertyData)
            {
                //update in DB
                ulParentPrjID = this.m_DataAdapter.SetComment(this.m_ListInfo[iItemSno - 1], this.m_FlexGrid[e.Row, e.Col].ToString());

                // SetComment returns a parent project ID, with 0 meaning nothing to spread; a
                // non-zero ID copies the new text into the comment cell of every listed item with
                // that parent, the edited cell included.
                if (ulParentPrjID != 0)
                {
                    this.UpdateComment(ulParentPrjID, this.m_FlexGrid[e.Row, e.Col].ToString());
                }
            }
        }
        /// <summary>
        /// update info according to RepParseDataAdapter
        /// </summary>
        public void UpdateInfo()
        {
            try
            {
                // Drawing is suspended while rows are rebuilt and resumed after SetGridInfo.
                this.m_FlexGrid.Redraw = false; //2012/09/28 Error When Changed Rows  
                // Reset first; only a completed large-data load sets it again.
                this.m_bBigDataFlg = false;

                // A fresh ToolTip drops any tip left from the previous contents.
                this.m_toolsTip = new ToolTip();

                if (this.m_DataAdapter == null)
                    return;

                // Above the threshold only a window of items is read: all IDs are fetched, sorted
                // by the adapter against the navigation tree ID list, filtered by the selected
                // user folder, and item data is read for one slice.
                if (this.m_DataAdapter.GetAllElementsNum() > ConstDefProfileList.Threshold)
                {
                    // Get all element id
                    List<ST_ELEMENT_ID> lstAllElementId;
                    int iAllElementNum = 0;

                    // A failing adapter step returns before Clear, so the existing grid contents
                    // stay in place.
                    if (!this.m_DataAdapter.GetAllElementID(out lstAllElementId, out iAllElementNum))
                        return;

                    // Sort element id
                    List<ulong> lstNaviId = this.m_DataAdapter.GetNaviTreeIdList();
                    if (!this.m_DataAdapter.SortAllElementID(lstAllElementId, lstNaviId, out this.m_lstElemId))
                        return;

                    // Filter element id
                    string strFolderNm = this.m_DataAdapter.GetSelectedUserFolder().stFilter.szFolderName;
                    if (!this.m_DataAdapter.FilterAllElementID(this.m_lstElemId, strFolderNm, out this.m_lstElemIdShow))
                        return;

                    //GetElementInfoFromIdList
                    this.m_lstElemIdShowNum = this.m_lstElemIdShow.Count;

                    int iShowItemStartNo = 0;

                    // Slice length: Threshold items when the filtered list is longer, otherwise
                    // the whole list; with Threshold 16 and 50 IDs, 16 items are read, and with 10
                    // IDs all 10.
                    if (this.m_lstElemIdShow.Count > ConstDefProfileList.Threshold)
                    { // Get profileData for start - end index profile
                        iShowItemStartNo = ConstDefProfileList.Threshold;
                    }
                    else
                    { // Get all profile data to draw profilelist (show the profile in non-visible)
                        iShowItemStartNo = this.m_lstElemIdShowNum;
                    }

                    // Reads the slice starting at m_ShowItemStartIndex as left by the last
                    // FlexGrid_AfterScroll; BuildGrid then sizes rows from the m_iItemNum the
                    // adapter returns.
                    if (!this.m_DataAdapter.GetElementInfoFromIdList(this.m_lstElemIdShow, this.m_ShowItemStartIndex, iShowItemStartNo, out this.m_ListInfo, out this.m_iItemNum))
                        return;

                    // Set only after every step succeeded, which turns on scroll-driven loading in
                    // FlexGrid_AfterScroll.
                    this.m_bBigDataFlg = true;
                }
                else
                {
                    // Get all profile data for drawing
                    if (!this.m_DataAdapter.GetAllFilterElementsInfo(out this.m_ListInfo, out this.m_iItemNum))
                        return;
                }

                // An open editor is finished before Clear so it is not left sitting over the
                // rebuilt cells.
                if (this.m_FlexGrid.Editor != null)
                {
                    this.m_FlexGrid.FinishEditing();
                }

                // Clear comes first; BuildGrid then sets the row count and layout, and SetGridInfo
                // fills the cells from the new list.
                this.m_FlexGrid.Clear();

                BuildGrid(this.m_iItemNum);
                SetGridInfo(this.m_ListInfo, this.m_iItemNum);

                this.m_FlexGrid.Redraw = true; //2012/09/28 Error When Changed Rows  

                // Fits the caption column to its text once drawing is back on.
                this.m_FlexGrid.AutoSizeCol(0);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Set One item profileData info
        /// </summary>
        /// <param name="ListItem"></param>
        /// <param name="iItemIndex"></param>
        protected virtual void SetOneItemInfo(ProfileDataListItem ListItem, int iItemIndex)
        {
            // Item index 5 lands in group 5/4 = 1 and column (5+1)%4 = 2; a remainder of 0 means
            // the fourth column, so index 3 goes to column 4. Every field row of that column is
            // written except ProfileSet and ExpandSet, which are merged bands.
            try
            {
                //item index of line index
                int GroupNo = iItemIndex / ConstDefProfileList.ColNum;

                //item index of column index
                int ColNo = ((iItemIndex + 1) % ConstDefProfileList.ColNum) == 0 ? ConstDefProfileList.ColNum : (iItemIndex + 1) % ConstDefProfileList.ColNum;

                //Graph
                SetOneCellGraph(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.Graph, ColNo, ListItem.bmpGraph);
                //Profile Name
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.ProfileName, ColNo, ListItem.szProfileName);
                //Method Name
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.SetMethod, ColNo, ListItem.szMethod);
                //Track
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.Track, ColNo, ListItem.szTrackNo);
                //Resolution 
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.Resolve, ColNo, ListItem.szResolution);
                //Comment 
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.Comment, ColNo, ListItem.szComment);
                //Element ID 
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.ProfileID, ColNo, ListItem.szProfileID);
                //Operator ID
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.RepOper, ColNo, ListItem.szRepOper);

                //In Offset
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.InAbsCoord, ColNo, ListItem.szInAbsCoord);
                //Out Offset
                SetOneCellInfo(GroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem + (int)ConstDefProfileList.RowNo.OutAbsCoord, ColNo, ListItem.szOutAbsCoord);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the text and, when it equals string-table entry 84023 or bValid is not 1, applies
        /// a light-grey DummyStyle to the cell. szInfo must not be null because Equals is called on
        /// it.
        /// </summary>
        protected virtual void SetOneCellInfo(int iRow, int iCol, string szInfo, int bValid = 1)
        {
            try
            {
                this.m_FlexGrid[iRow, iCol] = szInfo;
                if (szInfo.Equals(this.m_StringTable.GetString((GXW3StringID)84023)) || bValid != 1)
                {
                    this.m_FlexGrid.Styles.Add("DummyStyle").BackColor = Color.LightGray;
                    this.m_FlexGrid.SetCellStyle(iRow, iCol, "DummyStyle");
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Puts the item bitmap into the Graph cell, where the CenterCenter alignment set in
        /// BuildGrid positions it.
        /// </summary>
        protected virtual void SetOneCellGraph(int iRow, int iCol, Bitmap bmpGraph)
        {
            try
            {
                this.m_FlexGrid.SetCellImage(iRow, iCol, bmpGraph);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetCopy Info include mouse and ctrl
        /// </summary>
        /// <returns></returns>
        public virtual bool GetCopyInfo()
        {
            bool bResult = false;

            try
            {
                // With no editor open, the top-left cell of the selection is copied; with a
                // TextBox editor open, the editor's own Copy runs and the method returns false.
                if (this.m_FlexGrid.Editor == null)
                {
                    CellRange cr = this.m_FlexGrid.Selection;

                    int iRow = cr.TopRow;
                    int iCol = cr.LeftCol;

                    int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

                    // Only comment cells of existing items can be copied from the grid.
                    if (!this.CheckSelCellOperateVaild(iRow, iCol, iItemSno))
                    {
                        bResult = false;
                        return bResult;
                    }

                    this.m_szClipboard = this.m_FlexGrid[iRow, iCol].ToString();

                    bResult = true;

                    DataObject data = new DataObject();

                    // An empty comment clears the clipboard instead of placing empty text on it.
                    if (this.m_szClipboard.Equals("") || this.m_szClipboard == null)
                    {
                        Clipboard.Clear();
                    }
                    else
                    {
                        data.SetText(this.m_szClipboard);
                        Clipboard.SetDataObject(data);
                    }
                }
                else
                {
                    if (this.m_FlexGrid.Editor as TextBox != null)
                    {
                        (this.m_FlexGrid.Editor as TextBox).Copy();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On failure the clipboard and the cached text are emptied before the error is
                // rethrown, so no partial copy remains.
                Clipboard.Clear();
                this.m_szClipboard = "";
                throw ex;
            }

            return bResult;
        }

        /// <summary>
        /// SetCopy Info include mouse and ctrl
        /// </summary>
        /// <returns></returns>
        public virtual bool SetCopyInfo()
        {
            bool bResult = false;

            try
            {
                // With no editor open, the paste goes into the top-left cell of the selection;
                // otherwise an open TextBox editor pastes by itself and the method returns false.
                if (this.m_FlexGrid.Editor == null)
                {
                    CellRange cr = this.m_FlexGrid.Selection;

                    int iRow = cr.TopRow;
                    int iCol = cr.LeftCol;

                    int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

                    if (!this.CheckSelCellOperateVaild(iRow, iCol, iItemSno))
                    {
                        return bResult;
                    }

                    //copy from clipboard
                    IDataObject iData = Clipboard.GetDataObject();
                    // Pasting goes on only when the clipboard's second listed format is Unicode
                    // text; a single format, or any other second format, returns false, while an
                    // empty format list passes both checks.
                    String[] szFormats = iData.GetFormats();

                    if (1 == szFormats.Length)
                    {
                        return bResult;
                    }
                    else if ((szFormats.Length != 0) && (DataFormats.UnicodeText != szFormats[1]))
                    {
                        return bResult;
                    }

                    this.m_szClipboard = (string)iData.GetData(DataFormats.UnicodeText);

                    // Null text becomes an empty comment and longer text is cut to
                    // CommentMaxLength, so 40 pasted characters keep their first 32, the same
                    // limit the editor enforces.
                    if (this.m_szClipboard == null)
                        this.m_szClipboard = "";
                    else if (CommentMaxLength < this.m_szClipboard.Length)
                        this.m_szClipboard = this.m_szClipboard.Substring(0, CommentMaxLength);

                    // The cell is set first, then the comment is stored and copied to items with
                    // the same parent.
                    this.m_FlexGrid[iRow, iCol] = this.m_szClipboard;
                    ulong ulParentPrjID = this.m_DataAdapter.SetComment(this.m_ListInfo[iItemSno - 1], this.m_szClipboard);
                    if (ulParentPrjID != 0)
                    {
                        this.UpdateComment(ulParentPrjID, this.m_szClipboard);
                    }

                    bResult = true;
                }
                else
                {
                    // Inside an open editor the TextBox pastes by itself and no write-through
                    // happens here; FlexGrid_AfterEdit handles it when editing ends.
                    if (this.m_FlexGrid.Editor as TextBox != null)
                    {
                        (this.m_FlexGrid.Editor as TextBox).Paste();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

            return bResult;
        }

        /// <summary>
        /// Get cut info include mouse &ctrl
        /// </summary>
        /// <returns></returns>
        public virtual bool GetCutInfo()
        {
            bool bResult = false;

            try
            {
                if (this.m_FlexGrid.Editor == null)
                {
                    // Cut is copy then clear: if the copy fails because the cell is not a comment
                    // of an existing item, nothing is cleared.
                    bResult = GetCopyInfo();

                    if (!bResult)
                        return bResult;

                    CellRange cr = this.m_FlexGrid.Selection;

                    int iRow = cr.TopRow;
                    int iCol = cr.LeftCol;

                    int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

                    if (!this.CheckSelCellOperateVaild(iRow, iCol, iItemSno))
                    {
                        return bResult;
                    }

                    // Clears the cell and stores an empty comment through the adapter, spreading
                    // the empty text to items with the same parent.
                    this.m_FlexGrid[iRow, iCol] = "";

                    ulong ulParentPrjID = this.m_DataAdapter.SetComment(this.m_ListInfo[iItemSno - 1], "");
                    if (ulParentPrjID != 0)
                    {
                        this.UpdateComment(ulParentPrjID, "");
                    }
                    bResult = true;
                }
                else
                {
                    // Inside an open editor only the TextBox text is cut; storing happens through
                    // FlexGrid_AfterEdit.
                    if (this.m_FlexGrid.Editor as TextBox != null)
                    {
                        (this.m_FlexGrid.Editor as TextBox).Cut();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return bResult;
        }

        /// <summary>
        /// keyUp process ,not allow to cut delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete clears comments along the top row of the selection; only the top-left
                // cell is validated, and the other selected columns share its row, so they are
                // comment cells as well.
                if (Keys.Delete == e.KeyCode)
                {
                    CellRange cr = this.m_FlexGrid.Selection;

                    int iRow = cr.TopRow;
                    int iCol = cr.LeftCol;

                    int iItemSno = ((iRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum) + iCol;

                    if (!this.CheckSelCellOperateVaild(iRow, iCol, iItemSno))
                    {
                        return;
                    }

                    for (int iColIndex = cr.LeftCol; iColIndex <= cr.RightCol; iColIndex++)
                    {
                        this.m_FlexGrid[cr.TopRow, iColIndex] = "";
                        // Item number for each column: on row 20 with 6 items, column 2 gives 6
                        // and column 3 gives 7, which exceeds the list length and ends the loop
                        // after that cell's text was blanked.
                        int iListInfoIdx = (cr.TopRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * ConstDefProfileList.ColNum + iColIndex;
                        if (iListInfoIdx > this.m_ListInfo.Count())
                        {
                            break;
                        }
                        // Each cleared comment is stored and then copied to every item sharing the
                        // returned parent ID.
                        ulong ulParentPrjID = this.m_DataAdapter.SetComment(this.m_ListInfo[iListInfoIdx - 1], "");
                        if (ulParentPrjID != 0)
                        {
                            this.UpdateComment(ulParentPrjID, "");
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// update comment after edit
        /// </summary>
        /// <param name="ulParentID"></param>
        /// <param name="szComment"></param>
        protected virtual void UpdateComment(ulong ulParentID, string szComment)
        {
            try
            {
                // Drawing is suspended so several cells can change in one repaint.
                this.m_FlexGrid.Redraw = false; //2012/09/28 Error When Changed Rows  

                int iCount = 0;
                // Scans every loaded item; each one whose parent ID matches gets szComment in its
                // comment cell, so matches at indexes 2 and 5 write cells (7,3) and (20,2). Only
                // the cells change; the items' szComment fields keep their old values.
                foreach (ProfileDataListItem ProfileItem in this.m_ListInfo)
                {
                    if (ulParentID == ProfileItem.ulElementParentID)
                    {
                        int iGroupNo = iCount / (int)ConstDefProfileList.ColNum;
                        int iColNo = (iCount + 1) % (int)ConstDefProfileList.ColNum == 0 ? (int)ConstDefProfileList.ColNum : (iCount + 1) % (int)ConstDefProfileList.ColNum;
                        this.SetOneCellInfo(((int)ConstDefProfileList.RowNo.RowNumPerItem * iGroupNo) + (int)ConstDefProfileList.RowNo.Comment, iColNo, szComment);
                    }
                    iCount = iCount + 1;
                }
                this.m_FlexGrid.Redraw = true; //2012/09/28 Error When Changed Rows  
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Print Document
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Printing.PrintDocument GetFlexGridPrintDocument()
        {
            // Returns the grid's own print document, so the parameters set by the methods below
            // apply when it prints.
            return this.m_FlexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// Set the flex grid Print Parameter
        /// </summary>
        public void SetFlexGridPrintProperty()
        {
            // Prepares printing: fits the caption column, removes the selection highlight with
            // Select(-1,-1) and blanks the footer.
            this.m_FlexGrid.AutoSizeCol(0);
            this.m_FlexGrid.Select(-1, -1);

            this.m_FlexGrid.PrintParameters.Footer = "";

        }

        /// <summary>
        /// Set print Parameter option
        /// </summary>
        /// <param name="m_iItemNum"></param>
        public void PrintFlexGridOptions(int m_iItemNum)
        {
            // The parameter hides the field of the same name, so the caller passes the item count
            // now in the grid; groups round up as in BuildGrid.
            int iGroupNum = m_iItemNum / ProfileDataListGrid.ConstDefProfileList.ColNum;
            if ((m_iItemNum % ProfileDataListGrid.ConstDefProfileList.ColNum) != 0)
            {
                iGroupNum += 1;
            }
            // Opens every ExpandSet section so its hidden rows print too.
            for (int i = 0; i < iGroupNum; i++)
            {
                //Expanded all profile specic information list
                this.m_FlexGrid.Rows[(((int)ProfileDataListGrid.ConstDefProfileList.RowNo.RowNumPerItem) * i) + (int)ProfileDataListGrid.ConstDefProfileList.RowNo.ExpandSet].Node.Expanded = true;
            }
            // ActualSize prints the grid at its on-screen size.
            this.m_FlexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.ActualSize;
        }
       
        /// <summary>
        /// Update info ,in print only for to show print info ,not change the normal info
        /// </summary>
        public void PrintUpdateInfo()
        {
            try
            {
                // Replaces the grid contents with the print items; m_ListInfo and m_iItemNum are
                // not touched.
                this.m_FlexGrid.Redraw = false;
                this.m_FlexGrid.Clear();

                if (this.m_DataAdapter == null)
                    return;

                //Print processs the profile data
                this.m_DataAdapter.PrintGetElementsInfo(out this.PrintElementsInfo, this.ul_ElementsIDPrint);
                // The grid is sized from the returned list's count; the IDs asked for come from
                // SetElementsID.
                int iItemNum = this.PrintElementsInfo.Count;
                BuildGrid(iItemNum);
                SetGridInfo(this.PrintElementsInfo, iItemNum);

                this.m_FlexGrid.Redraw = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores the ID list for PrintUpdateInfo; the caller's list object itself is kept, so
        /// later changes to it are seen.
        /// </summary>
        public void SetElementsID(List<ulong> ul_ElementsID)
        {
            this.ul_ElementsIDPrint = ul_ElementsID;
        }

        /// <summary>
        /// GridView Scroll
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void FlexGrid_AfterScroll(object sender, RangeEventArgs e)
        {
            try
            {
                // Outside large-data mode nothing is fetched on scroll and the start index goes
                // back to 0.
                if (!this.m_bBigDataFlg)
                {
                    this.m_ShowItemStartIndex = 0;

                    return;
                }

                int iBeginRow = 0;
                int iEndRow = 0;
                int iBeginCol = 0;
                int iEndCol = 0;
                int iBeginItemNo = 0;
                int iEndItemNo = 0;

                this.m_FlexGrid.Redraw = false;

                iBeginRow = e.NewRange.r1;
                iEndRow = e.NewRange.r2;
                iBeginCol = e.NewRange.c1;
                iEndCol = e.NewRange.c2;
                // Begin is the 0-based index of the first item in the group at the top visible
                // row; end uses the bottom row plus its last column. Rows 14 to 60 with columns 0
                // to 4 give begin 1*4 = 4 and end 4*4+4 = 20.
                iBeginItemNo = (iBeginRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * (int)ConstDefProfileList.ColNum;
                iEndItemNo = (iEndRow / (int)ConstDefProfileList.RowNo.RowNumPerItem) * (int)ConstDefProfileList.ColNum + iEndCol;

                int iIdListCount = this.m_lstElemIdShow.Count;
                int iGetProfileDataNum = 0;

                // The count is clipped to the filtered ID list: with 18 IDs, end 20 is past it, so
                // 18-4 = 14 items, indexes 4 to 17, are loaded.
                if (iEndItemNo > iIdListCount)
                {
                    iGetProfileDataNum = iIdListCount - iBeginItemNo;
                }
                else
                {
                    iGetProfileDataNum = iEndItemNo - iBeginItemNo;
                }


                // Remembered so the next UpdateInfo starts its slice here.
                this.m_ShowItemStartIndex = iBeginItemNo;

                // Get profileData for start - end index profile
                this.m_DataAdapter.GetGraphListFromIdList(this.m_lstElemIdShow, iBeginItemNo, iGetProfileDataNum, ref this.m_ListInfo);

                // The adapter fills m_ListInfo by reference for those indexes, and each item is
                // then redrawn at its own grid position.
                for (int i = iBeginItemNo; i < iBeginItemNo + iGetProfileDataNum; i++)
                {
                    // Draw graph
                    this.SetOneItemInfo(this.m_ListInfo[i], i);
                }

                this.m_FlexGrid.Redraw = true;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Select the first cell only
        /// </summary>
        public void SelectFirstCell()
        {
            // With no items there is no cell to select.
            if (this.m_iItemNum <= 0)
            {
                return;
            }

            // Row 1 is the first group's Graph row and column 1 the first item, so the selection
            // rests on item 1 and the view returns to the top.
            this.m_FlexGrid.Select(((int)ConstDefProfileList.RowNo.RowNumPerItem) * 0 + (int)ConstDefProfileList.RowNo.Graph, ConstDefProfileList.ColStart);
            this.m_FlexGrid.ScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// Set Comment maxlenth as 32
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void FlexGrid_SetupEditor(Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Only comment rows get the length limit on their TextBox editor; other rows are
            // cancelled earlier by FlexGrid_BeforeEdit.
            if (e.Row % (int)ConstDefProfileList.RowNo.RowNumPerItem == (int)ConstDefProfileList.RowNo.Comment)
            {
                ((TextBox)this.m_FlexGrid.Editor).MaxLength = this.CommentMaxLength;
            }
        }

        /// <summary>
        /// Chenk selected cell operate valid
        /// </summary>
        /// <param name="iRow"> line index</param>
        /// <param name="iCol"> column index</param>
        /// <param name="iItemSno"> item index</param>
        /// <returns></returns>
        private bool CheckSelCellOperateVaild(int iRow, int iCol, int iItemSno)
        {
            // Three rules: not the header row or caption column, item number not past m_iItemNum,
            // and row offset 7 within its group. Row 20, column 2 with 6 items passes; row 21
            // fails the last rule.
            bool bResult = true;
            if (iRow < 1 || iCol < 1)
            {
                bResult = false;
                return bResult;
            }

            if (iItemSno > this.m_iItemNum)
            {
                bResult = false;
                return bResult;
            }

            bResult = (iRow % (int)ConstDefProfileList.RowNo.RowNumPerItem) == (int)ConstDefProfileList.RowNo.Comment;
            return bResult;
        }

        /// <summary>
        /// Set the apdapter to controller and manage the modle
        /// </summary>
        /// <param name="objDataAdapter"></param>
        public void SetAdapter(ProfileDataListDataAdapter objDataAdapter)
        {
            // Swaps the adapter without rebuilding; UpdateInfo must run before its data appears.
            this.m_DataAdapter = objDataAdapter;
        }

        /// <summary>
        /// GET ElementID info
        /// </summary>
        /// <param name="ullElementID"></param>
        /// <param name="iIndex"></param>
        /// <param name="iGroupNo"></param>
        /// <param name="iColNo"></param>
        /// <returns></returns>
        protected bool getPositionInfo(ulong ullElementID, ref int iIndex, ref int iGroupNo, ref int iColNo)
        {
            // Linear search by project ID; a match at index 6 gives base row 13 (group 1 times 13)
            // and column 3. With no match, iCount ends at the list length and the outputs describe
            // the slot after the last item, so callers use them only when the result is true.
            bool bResult = false;
            int iCount = 0;

            foreach (ProfileDataListItem ProfileItem in this.m_ListInfo)
            {
                if (ProfileItem.ulElementPrjID == ullElementID)
                {
                    bResult = true;
                    break;
                }

                iCount++;
            }

            iGroupNo = iCount / (int)ConstDefProfileList.ColNum;
            iColNo = (iCount + 1) % (int)ConstDefProfileList.ColNum == 0 ? (int)ConstDefProfileList.ColNum : (iCount + 1) % (int)ConstDefProfileList.ColNum;
            // iGroupNo is returned as the group's first row index, not the group number; callers
            // add a RowNo offset to it.
            iGroupNo = iGroupNo * (int)ConstDefProfileList.RowNo.RowNumPerItem;
            iIndex = iCount;

            return bResult;
        }

        /// <summary>
        /// Update ProfileName and renew
        /// </summary>
        /// <param name="ullElementID"></param>
        public bool UpdateProfileName(ulong ullElementID)
        {
            bool bResult = true;
            int iIndex = 0;
            int iGroupNo = 0;
            int iColNo = 0;

            // Only an item already in m_ListInfo can be updated in place.
            bResult = this.getPositionInfo(ullElementID, ref iIndex, ref iGroupNo, ref iColNo);

            if (bResult)
            {
                ProfileDataListItem itemProfileDataInfo = new ProfileDataListItem();
                // Fresh data goes into a new item and only the name is copied into the list, so
                // its other fields stay as loaded.
                bResult = m_DataAdapter.GetOneProfileData(ullElementID, itemProfileDataInfo);
                if (bResult)
                {
                    // Finishes any open edit before cells are rewritten.
                    if (this.m_FlexGrid.Editor != null)
                    {
                        this.m_FlexGrid.FinishEditing();
                    }

                    this.m_FlexGrid.Redraw = false;

                    // Profile Name
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.ProfileName, iColNo, itemProfileDataInfo.szProfileName);

                    // SetValue changed elements name in memory
                    this.m_ListInfo[iIndex].szProfileName = itemProfileDataInfo.szProfileName;

                    this.m_FlexGrid.Redraw = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// Up date attribute data
        /// </summary>
        /// <param name="ullElementID"></param>
        public bool UpdatePropertyData(ulong ullElementID)
        {
            bool bResult = true;
            // Set before any cell change so edits committed below are not written back by
            // FlexGrid_AfterEdit; cleared at the end.
            m_bUpdatingPropertyData = true;
            int iIndex = 0;
            int iGroupNo = 0;
            int iColNo = 0;

            bResult = this.getPositionInfo(ullElementID, ref iIndex, ref iGroupNo, ref iColNo);

            if (bResult)
            {
                // Fresh data overwrites the listed item itself, so all of its fields are
                // refreshed, unlike UpdateProfileName.
                bResult = m_DataAdapter.GetOneProfileData(ullElementID, m_ListInfo[iIndex]);
                if (bResult)
                {
                    if (this.m_FlexGrid.Editor != null)
                    {
                        this.m_FlexGrid.FinishEditing();
                    }

                    // Gives the cell at offset 9 of the group the window colour again before the
                    // rows below are rewritten.
                    this.m_FlexGrid.Styles.Add("Style").BackColor = System.Drawing.SystemColors.Window;
                    this.m_FlexGrid.SetCellStyle(iGroupNo + 9, iColNo, "Style");
                    this.m_FlexGrid.Redraw = false;

                    // COMMENT
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.Comment, iColNo, m_ListInfo[iIndex].szComment);
                    // ELEMENT ID
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.ProfileID, iColNo, m_ListInfo[iIndex].szProfileID);
                    // REPEAT OPERATION ID
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.RepOper, iColNo, m_ListInfo[iIndex].szRepOper);
                    // IN OFFSET
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.InAbsCoord, iColNo, m_ListInfo[iIndex].szInAbsCoord);
                    // OUT OFFSET
                    this.SetOneCellInfo(iGroupNo + (int)ConstDefProfileList.RowNo.OutAbsCoord, iColNo, m_ListInfo[iIndex].szOutAbsCoord);

                    this.m_FlexGrid.Redraw = true;
                }
            }

            // Cleared on every path that returns normally.
            m_bUpdatingPropertyData = false;

            return bResult;
        }

        /// <summary>
        /// Maximum number of  profile data model that be shown
        /// </summary>
        /// <returns></returns>
        private int GetMaxVisibleItemNum()
        {
            // One group is counted as 80 + 2*18 + 10 = 126 pixels, so a 500-pixel control gives
            // (500/126 + 1)*4 = (3+1)*4 = 16 items.
            int iResult = 0;
            iResult += ConstDefProfileList.GraphCellHeight;
            iResult += ConstDefProfileList.TextCellHeight * 2;
            iResult += ConstDefProfileList.IntervalCellHeight;

            return ((this.Size.Height / iResult) + 1) * ConstDefProfileList.ColNum;
        }

        /// <summary>
        /// Resize the windows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Flexgrid_SizeChanged(object sender, EventArgs e)
        {

            // Threshold only grows: a taller control raises it and reloads through UpdateInfo,
            // while shrinking keeps the larger value; before Initialize, resizes do nothing.
            int nMax = this.GetMaxVisibleItemNum();

            if (this.m_bIsWinInit && ConstDefProfileList.Threshold < nMax)
            {
                ConstDefProfileList.Threshold = nMax;
                UpdateInfo();
            }
        }
        /// <summary>
        /// Clean all Components
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the component container; the grid is a child control and is disposed by
            // base.Dispose with the other child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// INIT All Components
        /// </summary>
        private void InitializeComponent()
        {
            this.m_FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ((System.ComponentModel.ISupportInitialize)(this.m_FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_FlexGrid
            // 
            this.m_FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_FlexGrid.AutoGenerateColumns = false;
            this.m_FlexGrid.ColumnInfo = "5,1,0,0,0,180,Columns:";
            this.m_FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_FlexGrid.EditOptions = (C1.Win.C1FlexGrid.EditFlags.Default | C1.Win.C1FlexGrid.EditFlags.CycleOnTab);
            this.m_FlexGrid.ExtendLastCol = false;
            this.m_FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.m_FlexGrid.Name = "FlexGrid";
            this.m_FlexGrid.Rows.Count = 23;
            this.m_FlexGrid.Rows.DefaultSize = 18;
            this.m_FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.m_FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_FlexGrid.Size = new System.Drawing.Size(800, 500);
            this.m_FlexGrid.TabIndex = 0;
            this.m_FlexGrid.Tree.Column = 0;
            this.m_FlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf;
            ((System.ComponentModel.ISupportInitialize)(this.m_FlexGrid)).EndInit();

            this.Dock = System.Windows.Forms.DockStyle.Fill;

            this.m_FlexGrid.Styles.Normal.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_FlexGrid.Styles.Normal.WordWrap = true;
            this.m_FlexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseEnterCell);
            this.m_FlexGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseLeaveCell);
            this.m_FlexGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_BeforeEdit);
            this.m_FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.m_FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.m_FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.m_FlexGrid.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterScroll);
            this.m_FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_SetupEditor);
            this.m_FlexGrid.SizeChanged += new System.EventHandler(this.Flexgrid_SizeChanged);
            // 
            // ProfileDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_FlexGrid);
            this.Name = "ProfileDataList";
            this.Size = new System.Drawing.Size(900, 500);

            ((System.ComponentModel.ISupportInitialize)(this.m_FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
