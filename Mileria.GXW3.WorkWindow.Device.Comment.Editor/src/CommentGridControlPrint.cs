/*
 * Prints the device comment grid. InitializeEditor reads the print options, builds the list of
 * devices to print, and then initializes the base editor. The row count, the row header cells and
 * the comment cells all read that device list. GetPrintDocument wraps the grid in a
 * GridPrintDocument; when printing begins, that document takes its settings from the caller's
 * document, and the comment columns and row heights are then sized to the page. InitializeEditor
 * must run first, because m_devices and m_options are only set there. The number of printed rows
 * is capped at _DEVC_LIMIT_LINE_NUMBER.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

using Mileria.GXW3.Controller.Print.Managed;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    public class CommentGridControlPrint : CommentGridControl
    {
        /// <summary>
        /// Upper bound on printed rows. OnQueryRowCount clamps the row count to it, and
        /// printDoc_BeginPrint sets PRINT_LIMIT_ACCESS on the caller's document when the device
        /// list is longer. For example, 150000 devices give 100000 rows.
        /// </summary>
        public const int _DEVC_LIMIT_LINE_NUMBER = 100000;

		#region Field

        /// <summary>
        /// Document passed to GetPrintDocument and read in printDoc_BeginPrint. It is cast to
        /// PrintDocument there, so it must be one when printing begins.
        /// </summary>
        IPrintDocument m_gxw3PrintDocument = null;
        /// <summary>
        /// Devices to print, one per grid row: grid row r shows element r - 1. Filled by
        /// InitializeEditor.
        /// </summary>
        List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> m_devices;

        /// <summary>
        /// Set in InitializeEditor from the DataAdapterPrint. lDevRangeComboIndex chooses how rows
        /// are selected and counted; lDevCmntPrintCondition carries the comment and empty-device
        /// flags.
        /// </summary>
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVICECOMMENT_OPTIONS m_options;

		#endregion

		#region Constructor

        /// <summary>
        /// Hides column 1 and fixes column 2 at 100, both in the grid and in ColumnWidthList.
        /// printDoc_BeginPrint later subtracts these widths from the printable width.
        /// </summary>
        public CommentGridControlPrint()
        {
            ColWidths[1] = 0;
            ColumnWidthList[1] = 0;
            ColWidths[2] = 100;
            ColumnWidthList[2] = 100;
        }

		#endregion

		#region Public

        /// <summary>
        /// get document for Partern print
        /// </summary>
        /// <param name="gxw3PrintDocument">document for print use dynamic link library</param>
        /// <returns>document for Partern print.</returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // Kept so the BeginPrint handler can copy its settings when preview or printing
            // actually starts, not when the document is created.
            m_gxw3PrintDocument = gxw3PrintDocument;

            PrintDocument printDoc = new GridPrintDocument(this);
            printDoc.BeginPrint += new PrintEventHandler(printDoc_BeginPrint);

            return printDoc;
        }

        /// <summary>
        /// this raise when print preview or print
        /// </summary>
        /// <param name="sender">EventHandler's sender</param>
        /// <param name="e">inform information when BeginPrint</param>
        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            GridPrintDocument gridPrintDoc = sender as GridPrintDocument;

            // Copies page, name, origin, controller and printer settings, so the grid prints with
            // whatever the caller configured.
            gridPrintDoc.DefaultPageSettings = ((PrintDocument)m_gxw3PrintDocument).DefaultPageSettings;
            gridPrintDoc.DocumentName        = ((PrintDocument)m_gxw3PrintDocument).DocumentName;
            gridPrintDoc.OriginAtMargins     = ((PrintDocument)m_gxw3PrintDocument).OriginAtMargins;
            gridPrintDoc.PrintController     = ((PrintDocument)m_gxw3PrintDocument).PrintController;
            gridPrintDoc.PrinterSettings     = ((PrintDocument)m_gxw3PrintDocument).PrinterSettings;

            // Printable width is the page width minus the left and right margins, less columns 0
            // to 2. Each column from 3 up gets that whole remainder. Example: page 850, margins 50
            // each, columns 40, 0 and 100 gives 610.
            int width = gridPrintDoc.DefaultPageSettings.Bounds.Width - gridPrintDoc.DefaultPageSettings.Margins.Left - gridPrintDoc.DefaultPageSettings.Margins.Right;
            width = width - 
                    this.ColWidths[0] -
                    this.ColWidths[1] - 
                    this.ColWidths[2];
            for (int i = 3; i <= this.ColCount; i++)
            {
                this.ColWidths[i] = width;
            }
            this.SetRowCellSizeOver(0, true);
            // Row heights are fitted after the widths change, because the height of wrapped text
            // depends on the column width.
            this.RowHeights.ResizeToFit(GridRangeInfo.Table());

            // Only flags the caller's document; the grid itself is already limited by
            // OnQueryRowCount.
            if (_DEVC_LIMIT_LINE_NUMBER < m_devices.Count)
            {
                m_gxw3PrintDocument.SkipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.PRINT_LIMIT_ACCESS;
            }
        }
        #endregion


        /// <summary>
        /// Swaps in an unbounded Region while the base class draws, so the incoming clip does not
        /// cut the cells, then restores the saved clip.
        /// </summary>
        public override void OnDrawClientRowCol(int topRow, int leftCol, int bottomRow, int rightCol, Graphics g, Rectangle rectClip)
        {
            Region region = g.Clip;
            g.Clip = new Region();
            base.OnDrawClientRowCol(topRow, leftCol, bottomRow, rightCol, g, rectClip);
            g.Clip = region;
        }

        /// <summary>
        /// Expects a DataAdapterPrint. Bit 0 of lDevCmntPrintCondition selects comment printing and
        /// bit 1 allows empty devices, so a value of 3 sets both. Range index 0 takes the adapter's
        /// commented devices. Any other index uses stDevRangeSetting: with bit 0 set it lists every
        /// address in the ranges, and with it clear it keeps only the commented devices that fall
        /// inside a range.
        /// </summary>
        public override bool InitializeEditor(IDataAdapter dataAdapter)
        {
            DataAdapterPrint dataAdapterPrint = dataAdapter as DataAdapterPrint;
            m_options = dataAdapterPrint.PrintOptions;



            // Must be assigned before the range helpers run, because they call
            // m_dataAdapter.GetDeviceInfo.
            m_dataAdapter = dataAdapter;

            bool bPrintComment     = ((m_options.lDevCmntPrintCondition & 1) != 0);
            bool bPrintEmptyDevice = ((m_options.lDevCmntPrintCondition & 2) != 0);

            if (m_options.lDevRangeComboIndex == 0)
            {
                m_devices = dataAdapterPrint.GetDevicesForPrint(bPrintEmptyDevice);
            }
            else
            {
                if (bPrintComment)
                {
                    m_devices = GetDevicesForPrint(m_options.stDevRangeSetting);
                }
                else
                {
                    m_devices = GetDevicesForPrint(dataAdapterPrint.GetDevicesForPrint(bPrintEmptyDevice), m_options.stDevRangeSetting.stDevRangeAry);
                }
            }

            // When empty devices are not allowed, an empty or null list returns false without
            // initializing the base editor.
            if (bPrintEmptyDevice == false)
	        {
                if (m_devices == null || m_devices.Count == 0)
                {
                    return false;
                }

	        }
            // Print mode is switched on only for the base initialization and switched off again
            // before the base result is returned.
            dataAdapter.SetIsPrint(true);
            bool ret = base.InitializeEditor(dataAdapter);
            dataAdapter.SetIsPrint(false);
            return ret;

        }

        protected override void OnQueryRowCount(GridRowColCountEventArgs e)
        {
            // Until InitializeEditor has run, the count is left to the base handling.
            if (m_dataAdapter == null) return;
            switch (m_options.lDevRangeComboIndex)
            {
                // Range index 0 or 1 gives one row per device, up to the limit; any other index
                // gives no rows.
                case 0:
                case 1:
                    e.Count = Math.Min(_DEVC_LIMIT_LINE_NUMBER, m_devices.Count);
                    break;
                default:
                    e.Count = 0;
                    break;
            }
            e.Handled = true;
        }
            
        #region inherit member method

        protected override void QueryHeaderDeviceNameCellInfo(GridQueryCellInfoEventArgs e)
        {
            e.Style.CellType = "RowHeaderDeviceName";
            e.Style.Font = m_gridFontInfo;
            e.Style.WrapText = true;
            e.Style.ShowButtons = GridShowButtons.ShowCurrentRow;
            e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
            e.Style.ImageList = this.imageList1;
            e.Style.ImageIndex = -1;

            // Row r uses element r - 1. The adapter supplies the display text, and the bit width
            // and number set travel with it in a DeviceNameCellValue.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet noSet = m_devices[e.RowIndex - 1];
            e.Style.CellValue = new DeviceNameCellValue(noSet.BitWidth, m_dataAdapter.GetDeviceString(noSet), noSet.NoSet);

            e.Style.BackColor = System.Drawing.SystemColors.Control;

            e.Handled = true;
        }

        /// <summary>
        /// queryCommentCellInfo
        /// </summary>
        /// <param name="e">GridQueryCellInfoEventArgs</param>
        protected override void QueryCommentCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Without a multi-comment setting, the cell is left unhandled.
            if (m_multicommentSetting == null)
            {
                return;
            }

            e.Style.CellType = "RowEditComment";
            e.Style.Font = m_gridFontInfo;
            e.Style.WrapText = true;
            // The grid column is mapped to a virtual column and then to a comment number. The
            // comment starts empty and GetValue fills CmtData.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData((m_devices[e.RowIndex - 1]), CnvToCommentNo(CnvToVirtualColIndex(e.ColIndex)), "");
            if (m_dataAdapter.GetValue(commentData))
            {
                string comment = commentData.CmtData;
                // Text longer than m_cmtLength is cut to that length; with a limit of 40, a
                // 45-character comment keeps its first 40. When GetValue fails, no value is set
                // but the event is still marked handled.
                if (m_cmtLength < comment.Length)
                {
                    comment = comment.Remove(m_cmtLength);
                }

                e.Style.CellValue = comment;
            }

            e.Handled = true;
        }

        protected override void QueryHeaderCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Header cells wrap their text before the base class styles them.
            e.Style.WrapText = true;
            base.QueryHeaderCellInfo(e);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Expands each range into consecutive addresses, starting at the top device's number, for
        /// szPoint addresses. A range whose name is unknown or whose szPoint is not a uint is
        /// skipped. For a bit-indexed device, each address is followed by entries with bit values 1
        /// to BitWidth. Example: top 10, point 2 gives 10 and 11; with bit width 2 it gives (10,0),
        /// (10,1), (10,2), (11,0), (11,1), (11,2).
        /// </summary>
        private List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> GetDevicesForPrint(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVRANGESET stDevRangeSetting)
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> returnList = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet>();

            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVRANGE range in stDevRangeSetting.stDevRangeAry)
            {
                DeviceInfo deviceInfo;
                UInt32 count;
                if (m_dataAdapter.GetDeviceInfo(range.szTopDevName, out deviceInfo, true) && UInt32.TryParse(range.szPoint, out count))
                {
                    ulong addr = deviceInfo.Device.NoSet.DevNo;
                    for (int i = 0; i < count; i++)
                    {
                        returnList.Add(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode, deviceInfo.Device.CodeSet.ExtNo), new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(addr, 0)));

                        if (deviceInfo.IsBitIndex == true)
                        {
                            for (byte j = 1; j <= deviceInfo.Device.BitWidth; j++)
                            {
                                returnList.Add(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet(deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode, deviceInfo.Device.CodeSet.ExtNo), new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(addr, j)));
                            }
                        }
                        addr++;
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// Keeps commented devices in their input order when the code set equals a range's and the
        /// number lies from the range start to start + Size - 1. Example: start 100, size 10 keeps
        /// 100 to 109. A device inside several ranges is still added once.
        /// </summary>
        private List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> GetDevicesForPrint(
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> devicesContainsComment, 
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVRANGE> optRanges)
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet> returnList = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet>();

            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange> ranges = ConvertRanges(optRanges);
            foreach (var deviceSet in devicesContainsComment)
            {
                if (0 < ranges.Where(x =>
                {
                    return x.Device.CodeSet.Equals((object)deviceSet.CodeSet) &&
                        x.Device.NoSet.DevNo <= deviceSet.NoSet.DevNo &&
                        deviceSet.NoSet.DevNo <= x.Device.NoSet.DevNo + x.Size - 1;
                }).Count())
                {
                    returnList.Add(deviceSet);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Builds one DeviceRange per usable option range, skipping the same failing cases as the
        /// expansion above. The range start is the top device's code set and number set, and its
        /// size comes from szPoint.
        /// </summary>
        private List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange> ConvertRanges(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.STPRINTDEVRANGE> optRanges)
        {
            List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange> deviceRanges = new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange>();
            foreach (var optRange in optRanges)
            {
                DeviceInfo deviceInfo;
                UInt32 size;
                if (m_dataAdapter.GetDeviceInfo(optRange.szTopDevName, out deviceInfo, true) && UInt32.TryParse(optRange.szPoint, out size))
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange deviceRange = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceRange();
                    deviceRange.Device = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(
                        deviceInfo.Device.CodeSet,
                        deviceInfo.Device.NoSet,
                        0);

                    deviceRange.Size = size;
                    deviceRanges.Add(deviceRange);
                }
            }
            return deviceRanges;
        }

        #endregion
    }
}
