/*
 * Prints the offline memory grid using stored print options. InitializeEditor must run first: it
 * initializes the base in print mode, wraps the mapper in a print mapper, and loads the starting
 * device and its ranges. GetPrintDocument then links an external print document. That document's
 * page settings are checked and copied when printing begins, and its header request is answered
 * with a line naming the display options.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public class OfflineGridControlPrint : OfflineGridControl
    {
        /// <summary>
        /// External document set by GetPrintDocument; BeginPrint copies its page and printer
        /// settings and reports skip reasons through it.
        /// </summary>
        private IPrintDocument m_gxw3PrintDocument;

        /// <summary>
        /// Null when the controller's adapter is not the print adapter; PrintOptions and GetString
        /// below are read through it.
        /// </summary>
        private OfflineDataAdapterPrint DataAdapter { get { return OfflineController.OfflineDataAdapter as OfflineDataAdapterPrint; } }

        public override bool InitializeEditor(MemoryController controller)
        {
            IHWInfoProvider hwInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
            // A value of 1 selects the branch that chooses R0 or U1\G0 as the starting device; any
            // other value uses U0\G0.
            int isSupport = hwInfoProvider.GetSupportInfo(1, 29800);
            // 印刷のため機能を一時的に印刷に設定する
            controller.DataAdapter.SetIsPrint(true);
            // Print mode is on only around base initialization and is cleared on both return
            // paths.
            bool initResult = base.InitializeEditor(controller);
            if (!initResult)
            {
                controller.DataAdapter.SetIsPrint(false);
                return false;
            }
            controller.DataAdapter.SetIsPrint(false);

            // 印刷条件からOfflineMapperの印刷用設定を組み立てる。
            STPRINTDEVICEMEMORY_OPTIONS printOptions = DataAdapter.PrintOptions;
            DisplayTypeData type = new DisplayTypeData();
            type.BitOrderType = DisplayTypeData.BitOrderType0F;
            type.DataType = (ushort)printOptions.lOptionDataType;
            type.DispType = (ushort)printOptions.lOptionDispType;
            type.HexType = (ushort)printOptions.lOptionHexType;
            type.Points = DisplayTypeData.PointsWordMulti8;
            type.TextType = (ushort)printOptions.lOptionTextType;
            // The print mapper wraps whatever Mapper is current here, and later uses of Mapper in
            // this class go through it.
            Mapper = new OfflineCellDeviceMapperPrint(type, Mapper);

            // 初期デバイスの取得
            DeviceInfo deviceInfo;
            if (1 == isSupport)
            {
                // 拡張ファイルレジスタを参照する機能
                // 拡張ファイルレジスタがユーザーで指定されているかを見る。
                int isExpression = hwInfoProvider.GetSupportInfo(1, 29801);
                if (1 == isExpression)
                {
                    // 拡張ファイルレジスタの指定が入っていたらR0を使用する。
                    Controller.DataAdapter.GetDeviceInfo("R0", out deviceInfo);
                    // Only the R0 choice overrides the count, to 0x40000 (262144); the other
                    // choices keep what GetDeviceInfo returned.
                    deviceInfo.Count = 0x40000;
                }
                else
                {
                    // 拡張ファイルレジスタの指定が入っていなかったらU1￥G0を使用する。
                    Controller.DataAdapter.GetDeviceInfo("U1\\G0", out deviceInfo);
                }
            }
            else
            {
                Controller.DataAdapter.GetDeviceInfo("U0\\G0", out deviceInfo);
            }
            ApplyDeviceInfo(deviceInfo);
            // Ranges use the print mapper's LineWords because the replacement above has already
            // happened.
            List<DeviceInitRange> ranges = DataAdapter.GetDeviceRanges(Mapper.LineWords);
            OfflineMapper.InitRangeList = ranges;

            Refresh();

            // 要素がない？
            if (!printOptions.bOptionCondTitle && ranges.Count == 0)
            {
                // Nothing to print means no title condition and no device range; a title alone
                // keeps printing going, and the grid has already been refreshed either way.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each call moves the header subscription from the previous document to the new one, so
        /// only one document is served. It returns a fresh GridPrintDocument over this grid with
        /// BeginPrint hooked; passing null just unlinks.
        /// </summary>
        public PrintDocument GetPrintDocument( IPrintDocument gxw3PrintDocument )
        {
            if ( m_gxw3PrintDocument != null )
            {
                m_gxw3PrintDocument.RequestOriginalHeader -= OnRequestOriginalHeader;
            }
            m_gxw3PrintDocument = gxw3PrintDocument;
            if ( m_gxw3PrintDocument != null )
            {
                m_gxw3PrintDocument.RequestOriginalHeader += OnRequestOriginalHeader;
            }

            PrintDocument printDoc = new GridPrintDocument( this );
            printDoc.BeginPrint += printDoc_BeginPrint;
            return printDoc;
        }

        private void printDoc_BeginPrint( object sender, PrintEventArgs e )
        {
            // Printable width is page width minus left and right margins. If it is below the sum
            // CalcColWidth gives for 11 and 14, WIDTH_OVER is recorded and nothing is copied.
            // Example: width 850 with margins 100 and 100 leaves 650 to compare.
            if ( ( m_gxw3PrintDocument.DefaultPageSettings.Bounds.Width
                - m_gxw3PrintDocument.DefaultPageSettings.Margins.Left
                - m_gxw3PrintDocument.DefaultPageSettings.Margins.Right )
                < CalcColWidth( 11 ) + CalcColWidth( 14 ) )
            {
                // 固定部と第１カラムに印刷が収まらない
                m_gxw3PrintDocument.SkipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.WIDTH_OVER;
            }
            else
            {
                ( sender as GridPrintDocument ).DefaultPageSettings = m_gxw3PrintDocument.DefaultPageSettings;
                ( sender as GridPrintDocument ).DocumentName = m_gxw3PrintDocument.DocumentName;
                ( sender as GridPrintDocument ).OriginAtMargins = m_gxw3PrintDocument.OriginAtMargins;
                ( sender as GridPrintDocument ).PrintController = m_gxw3PrintDocument.PrintController;
                ( sender as GridPrintDocument ).PrinterSettings = m_gxw3PrintDocument.PrinterSettings;

                // The row count is checked only when the width fits; 20000 rows pass, while 20001
                // records PRINT_LIMIT_ACCESS with limit 20000.
                OfflineCellDeviceMapperPrint mapper = Mapper as OfflineCellDeviceMapperPrint;
                // 最大印字件数
                if ( 20000 < mapper.GetActualRowCount() )
                {
                    m_gxw3PrintDocument.SkipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.PRINT_LIMIT_ACCESS;
                    m_gxw3PrintDocument.SkipPrintMessageInfo.ui64EventPrintLimitNo = 20000;
                }
            }
        }

        /// <summary>
        /// Builds one header line of the display label plus the display, data, text and hex type
        /// names, comma-separated without a trailing comma.
        /// </summary>
        private void OnRequestOriginalHeader( object sender, RequestOriginalHeaderEventArgs e )
        {
            STPRINTDEVICEMEMORY_OPTIONS printOptions = DataAdapter.PrintOptions;
            try
            {
                // Only bit and word display types have entries; any other value ends in the empty
                // catch.
                Dictionary<ushort, GXW3StringID> disptypestring =
                    new Dictionary<ushort, GXW3StringID>()
                    {
                        {DisplayTypeData.DispTypeBits,GXW3StringID.STR_DEV_TEXT_BIT},
                        {DisplayTypeData.DispTypeWord,GXW3StringID.STR_DEV_TEXT_HEX},
                    };
                string dispType = DataAdapter.GetString(GXW3StringID.STR_DEV_MEMORY_DISP);
                dispType += DataAdapter.GetString(disptypestring[(ushort)printOptions.lOptionDispType]) + ",";

                Dictionary<ushort, GXW3StringID> datatypestring =
                    new Dictionary<ushort, GXW3StringID>()
                    {
                        {DisplayTypeData.DataType16Bit,GXW3StringID.STR_DEV_TYPE_16BIT},
                        {DisplayTypeData.DataTypeU16Bit,GXW3StringID.STR_DEV_TYPE_U16BIT},
                        {DisplayTypeData.DataType32Bit,GXW3StringID.STR_DEV_TYPE_32BIT},
                        {DisplayTypeData.DataTypeU32Bit,GXW3StringID.STR_DEV_TYPE_U32BIT},
                        {DisplayTypeData.DataType64Bit,GXW3StringID.STR_DEV_TYPE_64BIT},
                        {DisplayTypeData.DataTypeU64Bit,GXW3StringID.STR_DEV_TYPE_U64BIT},
                        {DisplayTypeData.DataType32Real,GXW3StringID.STR_DEV_TYPE_32REAL},
                        {DisplayTypeData.DataType64Real,GXW3StringID.STR_DEV_TYPE_64REAL},
                    };
                dispType += DataAdapter.GetString(datatypestring[(ushort)printOptions.lOptionDataType]) + ",";

                Dictionary<ushort, GXW3StringID> texttypestring =
                    new Dictionary<ushort, GXW3StringID>()
                    {
                        {DisplayTypeData.TextTypeString,GXW3StringID.STR_DEV_TYPE_STRING},
                        {DisplayTypeData.TextTypeUnicode,GXW3StringID.STR_DEV_TYPE_UNICODE},
                    };
                dispType += DataAdapter.GetString(texttypestring[(ushort)printOptions.lOptionTextType]) + ",";

                Dictionary<ushort, GXW3StringID> hextypestring =
                    new Dictionary<ushort, GXW3StringID>()
                    {
                        {DisplayTypeData.HexType16,GXW3StringID.STR_DEV_TYPE_16HEX},
                        {DisplayTypeData.HexType10,GXW3StringID.STR_DEV_TYPE_10HEX},
                    };
                dispType += DataAdapter.GetString(hextypestring[(ushort)printOptions.lOptionHexType]);

                // Reached only when all four lookups succeed, so either the whole line is added or
                // nothing is.
                e.szOriginalHeader.Add(dispType);
            }
            catch (KeyNotFoundException)
            {
            }
        }
        /// <summary>
        /// An unbounded Region replaces the caller's clip during base drawing and is swapped back
        /// afterwards, so the base draw is not cut by the incoming clip.
        /// </summary>
        public override void OnDrawClientRowCol(int topRow, int leftCol, int bottomRow, int rightCol, Graphics g, Rectangle rectClip)
        {
            Region clip = g.Clip;
            g.Clip = new Region();
            base.OnDrawClientRowCol(topRow, leftCol, bottomRow, rightCol, g, rectClip);
            g.Clip = clip;
        }

        protected override void OnQueryColWidth(GridRowColSizeEventArgs e)
        {
            // Without a mapper the base width applies. With one, Handled keeps the width set here,
            // even when MemoryColWidth leaves e.Size as it arrived.
            if (Mapper != null)
            {
                // Index 0 and below is the row header; column kinds are tested in this order, so
                // the first matching test wins.
                if (0 >= e.Index)
                {
                    // PercentToDem　使用：桁数ver、 不使用：pix
                    e.Size = CalcColWidth((int)CellWidth.ROW_HEADER_DEVICE);
                }
                else if (IsMemoryCol(e.Index))
                {
                    MemoryColWidth(ref e);
                }
                else if (IsNumberCol(e.Index))
                {
                    e.Size = CalcColWidth((int)CellWidth.CELL_LINE);
                }
                else if (IsTextCol(e.Index))
                {
                    e.Size = CalcColWidth((int)CellWidth.CELL_TEXT);
                }
                else if (IsCommentCol(e.Index))
                {
                    e.Size = CalcColWidth((int)CellWidth.CELL_COMMENT);
                }
                else
                {
                    e.Size = 2;
                }

                e.Handled = true;
            }
            else
            {
                base.OnQueryColWidth(e);
            }
        }

        /// <summary>
        /// A display type matching none of the four branches leaves e.Size unchanged.
        /// </summary>
        private void MemoryColWidth(ref GridRowColSizeEventArgs e)
        {
            if (DisplayTypeData.DispTypeSingleBit == Mapper.DisplayType.DispType)
            {
                e.Size = CalcColWidth((int)CellWidth.CELL_MEMORY_ONE);
            }
            else if (DisplayTypeData.DispTypeBitWord == Mapper.DisplayType.DispType)
            {
                e.Size = CalcColWidth((int)CellWidth.CELL_MEMORY_BITWORD);
            }
            else if (DisplayTypeData.DispTypeBits == Mapper.DisplayType.DispType)
            {
                // In bits mode, index 0 and 5 after removing the header offset (grid columns 1 and
                // 6) get BIT10 and the rest get BIT16; for example, e.Index 6 gives 5, so BIT10.
                int index = e.Index - 1;
                if (0 == index || 5 == index)
                {
                    e.Size = CalcColWidth((int)CellWidth.CELL_MEMORY_BIT10);
                }
                else
                {
                    e.Size = CalcColWidth((int)CellWidth.CELL_MEMORY_BIT16);
                }
            }
            else if (DisplayTypeData.DispTypeWord == Mapper.DisplayType.DispType)
            {
                // Scales with words per cell: CellWords 2 gives twice the single-word width.
                e.Size = CalcColWidth((int)CellWidth.CELL_MEMORY_WORD) * Mapper.CellWords;
            }
        }

        protected override DeviceSet CreateDevice(int rowIndex, int colIndex)
        {
            // With no device info loaded, no cell gets a device.
            if (m_deviceInfo == null)
            {
                return null;
            }

            // Row and column drop by one to skip the header row and column.
            DeviceNoSet deviceNo = Mapper.CreateDeviceNoSet(rowIndex - 1, colIndex - 1);
            if (deviceNo == null)
            {
                return null;
            }

            // The device code overwrites the code set stored in m_deviceInfo itself, so it
            // persists for later calls.
            if (OfflineMapper.DeviceCode != null)
            {
                m_deviceInfo.Device.CodeSet = OfflineMapper.DeviceCode;
            }
            return new DeviceSet(m_deviceInfo.Device.CodeSet, deviceNo, m_deviceInfo.Device.BitWidth);
        }
    }
}
