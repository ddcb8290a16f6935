/*
 * Collects problems found during ladder import and export as report items, and writes them to an
 * output window. A lookup table built once per instance maps each ImportErrorCode to a severity
 * and a localized message, and several codes share the same message. CreateReportItem looks a code
 * up, raises the error or warning total, and queues a ReportItem stamped with the current
 * m_dataName. ShowOutputWindow then turns every queued item into a tab-separated row and pushes
 * the rows to the IOutput supplied by the PlatformAdapter. It then shows the window and sends a
 * completion carrying a summary of both totals. The list and totals persist across calls until
 * ClearReportItem resets them, so the expected order is: clear, set the data name, record items,
 * then show.
 */
#pragma warning disable 1591

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Controller.Action.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed.ImportExport;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;

    /// <summary>
    /// OutputWindow class
    /// </summary>
    internal class OutputWindow
    {
        /// <summary>
        /// Result type
        /// </summary>
        internal enum OutputResultType
        {
            /// <summary>
            /// type : Error
            /// </summary>
            Error,

            /// <summary>
            /// type : Warning
            /// </summary>
            Warning,

            /// <summary>
            /// type : Unknown
            /// </summary>
            Unknown = 99
        }

        #region internal variables

        /// <summary>
        /// m_reportItemList
        /// </summary>
        public List<ReportItem> m_reportItemList = new List<ReportItem>();

        /// <summary>
        /// m_output
        /// </summary>
        public IOutput m_output;

        /// <summary>
        /// m_totalError
        /// </summary>
        internal long m_totalError;

        /// <summary>
        /// m_totalWarning
        /// </summary>
        internal long m_totalWarning;

        /// <summary>
        /// m_dataName
        /// </summary>
        internal string m_dataName = string.Empty;

        #endregion

        /// <summary>
        /// str SeparateTab
        /// </summary>
        private const string cnstSeparateTab = "\t";

        /// <summary>
        /// str Hyphen
        /// </summary>
        private const string cnstHyphen = "－";

        /// <summary>
        /// const ImportError Max Count.
        /// </summary>
        private const int cnstImportErrorMaxCount = 100;

        /// <summary>
        /// const ImportWarning Max Count.
        /// </summary>
        private const int cnstImportWarningMaxCount = 200;

        /// <summary>
        /// m_importMsgList
        /// </summary>
        internal Dictionary<ImportErrorCode, Tuple<OutputResultType, string>> m_importMsgList
            = new Dictionary<ImportErrorCode, Tuple<OutputResultType, string>>()
            {
                { ImportErrorCode.LadSourceNoElemError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010000)) },
                { ImportErrorCode.LadSourceNoCurrentSource, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010000)) },
                { ImportErrorCode.LadSourceDupRungNumberError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010001)) },
                { ImportErrorCode.LadSourceRungDescError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010002)) },
                { ImportErrorCode.LadSourceDupGotoLabelError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010002)) },
                { ImportErrorCode.LadSourceSectionNumberError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010003)) },
                { ImportErrorCode.LadSourceCommentError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010004)) },
                { ImportErrorCode.LadSourceSectionCommentError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010005)) },
                { ImportErrorCode.LadSourceBranchConnectError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010006)) },
                { ImportErrorCode.LadSourceMarkError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010006)) },
                { ImportErrorCode.LadSourceLineMarkError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010006)) },
                { ImportErrorCode.LadSourceCoilError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010006)) },
                { ImportErrorCode.LadSourceOutputFunctionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010007)) },
                { ImportErrorCode.LadSourceEndNopError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010008)) },
                { ImportErrorCode.LadSourceRungInstError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010009)) },
                { ImportErrorCode.LadSourceGotoPairError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010010)) },
                { ImportErrorCode.LadSourceGotoLabelNumberError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010011)) },
                { ImportErrorCode.LadSourceGotoLabelSectionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010012)) },
                { ImportErrorCode.LadSourceNotGotoLabelDescError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010013)) },
                { ImportErrorCode.LadSourceSectionBodyDescPairError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010014)) },
                { ImportErrorCode.LadSourceSectionBodyStackError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010015)) },
                { ImportErrorCode.LadSourceOldGXDevelopError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010016)) },
                { ImportErrorCode.LadSourceUnknownInstructionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010017)) },
                { ImportErrorCode.LadSourceDuplicateCheckFunctionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010018)) },
                { ImportErrorCode.LadSourceErrorWindow, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010019)) },
                { ImportErrorCode.LadSourceLongRung, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010020)) },
                { ImportErrorCode.LadSourceOverBranchLimitError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010021)) },
                { ImportErrorCode.LadSourceOverInputLimitError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010022)) },
                { ImportErrorCode.LadSourceOverLabelDescLimitError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010023)) },
                { ImportErrorCode.LadSourceOverLabelUseLimitError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010024)) },
                { ImportErrorCode.LadSourceDevicePointerError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010025)) },
                { ImportErrorCode.LadSourceIncompletePointerError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010026)) },
                { ImportErrorCode.LadSourceNoCrlfError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010027)) },
                { ImportErrorCode.LadSourceDocLadErrorAtNetwork, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010028)) },
                { ImportErrorCode.LadSourceNoSection, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010029)) },
                { ImportErrorCode.LadSourceIncorrectFunctionPointerError, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010030)) },
                { ImportErrorCode.LadSourceMisAlignErrorMessage, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010031)) },
                { ImportErrorCode.LadSourceUsingDefaultNameWarning, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010032)) },
                { ImportErrorCode.LadSourceRungCountOverErrorMessage, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010057)) },
                { ImportErrorCode.FileOpenError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010035)) },
                { ImportErrorCode.EngineeringToolExportSourceNoElemError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010040)) },
                { ImportErrorCode.EngineeringToolExportSourceStackError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010041)) },
                { ImportErrorCode.EngineeringToolExportSourceInstructionRungError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010036)) },
                { ImportErrorCode.EngineeringToolExportSourceCoilError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010039)) },
                { ImportErrorCode.EngineeringToolExportSourceFunctionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010053)) },
                { ImportErrorCode.EngineeringToolExportSourceOutputJumpPairError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010044)) },
                { ImportErrorCode.EngineeringToolExportSourceFromToLabelPairError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010033)) },
                { ImportErrorCode.EngineeringToolExportSourceLDJumpInstructionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010054)) },
                { ImportErrorCode.EngineeringToolExportSourceLDJumpLabelError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010043)) },
                { ImportErrorCode.EngineeringToolExportSourceJumpRungOverlapError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010042)) },
                { ImportErrorCode.EngineeringToolExportSourceDefineFunctionCheckFunctionError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010038)) },
                { ImportErrorCode.EngineeringToolOutputQuotaConstraintError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010045)) },
                { ImportErrorCode.FromToRungOutputJumpRungDisAgreeError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010037)) },
                { ImportErrorCode.EngineeringToolExportSourceFromToLabelDuplicateError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010052)) },
                { ImportErrorCode.EngineeringToolExportSourceFromToLabelRangeError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010055)) },
                { ImportErrorCode.ExportLadderToGenErrInstruction, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010058)) },
                { ImportErrorCode.ExportLadderToGenErrDevice, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010051)) },
                { ImportErrorCode.ExportLadderToGenErrFile, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010056)) },
                { ImportErrorCode.EngineeringToolExportSourceDefineFunctionDuplicateError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010059)) },
                { ImportErrorCode.EngineeringToolExportSourceDefineFunctionNotFoundError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010060)) },
                { ImportErrorCode.EngineeringToolExportSourceFormatError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010061)) },
                { ImportErrorCode.EngineeringToolExportSourceLDJumpRungError, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010062)) },
                { ImportErrorCode.ExportLadderToGenErrStepCount, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010063)) },
                { ImportErrorCode.ExportLadderToGenErrRungCount, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010064)) },
                { ImportErrorCode.ExportLadderToGenErrCommentRow, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010046)) },
                { ImportErrorCode.ExportLadderToGenErrCommentColumn, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010048)) },
                { ImportErrorCode.ExportLadderToGenErrNoAnnounciator, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010034)) },
                { ImportErrorCode.ExportLadderToGenErrLabel, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010047)) },
                { ImportErrorCode.CommentPrintWarning, Tuple.Create(OutputResultType.Warning, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010049)) },
                { ImportErrorCode.CommentExportMLCWarning, Tuple.Create(OutputResultType.Error, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010050)) }
            };

        /// <summary>
        /// Initializes a new instance of the OutputWindow class.
        /// </summary>
        internal OutputWindow(PlatformAdapter adapter)
        {
            // The IOutput is obtained from the adapter once, at construction. The reporting
            // methods test m_output for null, so if the adapter returns null, items are still
            // recorded and counted but nothing is ever displayed.
            m_output = adapter.InitializeOutputWindow();
        }

        /// <summary>
        /// CreateSummary method
        /// </summary>
        /// <returns>output log summary</returns>
        internal string CreateSummary()
        {
            string result = string.Empty;

            // The localized format string receives the error total as argument 0 and the warning
            // total as argument 1. CreateReportItem holds the warning total at 201, so the summary
            // never shows more warnings than that. The error total keeps counting past its limit,
            // so it can exceed 100.
            result = string.Format(ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2009013), m_totalError, m_totalWarning);

            return result;
        }

        /// <summary>
        /// CreateReportItem method
        /// </summary>
        /// <param name="errCode">Import error code</param>
        /// <param name="lineNum">Error line</param>
        /// <returns>Import result</returns>
        internal bool CreateReportItem(ImportErrorCode errCode, long lineNum)
        {
            // Stays true for every listed warning and for errors within the limit. It turns false
            // only for an unmapped code or once the error total passes 100.
            bool result = true;
            bool infoFlag = false;
            // A code missing from the table is rejected without touching the counters or the list.
            // A false return therefore does not by itself tell an unmapped code apart from an
            // error overflow.
            if (!m_importMsgList.ContainsKey(errCode))
            {
                return false;
            }

            // Starts with the table message for the code; the switch below may replace it with a
            // limit message.
            string msg = m_importMsgList[errCode].Item2;

            // For creating a report item.
            Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport.OutputWindow.ReportItem reportItem = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.ImportExport.OutputWindow.ReportItem(m_dataName);
            // The severity stored in the table decides which counter is raised. Every table entry
            // is Error or Warning, so the Unknown branch changes neither counter.
            switch (m_importMsgList[errCode].Item1)
            {
                case OutputResultType.Error:
                    // The count is raised before the limit test, so the 101st error is the first
                    // one treated as over the limit (100 < 101).
                    m_totalError++;
                    if (IsErrorCountOver())
                    {
                        // Past the limit the item is still recorded, but it carries the limit
                        // message instead of the code's own text. Every later error is recorded
                        // the same way, because the counter never drops back.
                        msg = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010019);
                        // Tells the caller that the error limit has been passed; each further
                        // error returns false again.
                        result = false;
                    }

                    break;

                case OutputResultType.Warning:
                    m_totalWarning++;
                    // Trace: warnings 1 to 200 keep their own text; warning 201 gets the
                    // replacement message (200 < 201) and is still listed.
                    if (cnstImportWarningMaxCount < m_totalWarning)
                    {
                        msg = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2010022);
                    }

                    // From warning 202 onward (201 < 202), the item is dropped instead of listed.
                    if (cnstImportWarningMaxCount + 1 < m_totalWarning)
                    {
                        // Pinning the counter back to 201 stops it from growing. Every further
                        // warning then takes this same path, so at most 200 normal warnings plus
                        // one replacement row are listed.
                        m_totalWarning = 201;
                        // Marks the item to be skipped. The result stays true, so warnings never
                        // produce a false return.
                        infoFlag = true;
                    }

                    break;

                case OutputResultType.Unknown:
                    break;
            }

            // A skipped warning returns here, before the item is filled in or added to the list.
            if (infoFlag)
            {
                return result;
            }

            // The stored type comes from the table severity, not from the replaced message, so an
            // over-limit error row is still labelled as an error.
            reportItem.m_resultType = m_importMsgList[errCode].Item1;
            // The category text is fetched from the resource controller on each call and is the
            // same for every item.
            reportItem.m_category = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2009000); /* Ladder import */
            reportItem.m_message = msg;
            // The line number is stored exactly as given; AddReportItem later decides whether to
            // show it or a hyphen.
            reportItem.m_lineNum = lineNum;

            // Items accumulate in arrival order and reach the window only when ShowOutputWindow
            // runs.
            m_reportItemList.Add(reportItem);

            // The item has been queued at this point; a false value here means only that the error
            // limit was passed.
            return result;
        }

        /// <summary>
        /// AddReportItem method
        /// </summary>
        /// <param name="reportList">reportItem List</param>
        private void AddReportItem(List<ReportItem> reportList)
        {
            // The row number is incremented before use, so the first row is numbered 1. Numbering
            // restarts at 1 on every call.
            int num = 0;
            string strResult = string.Empty;

            // Each item becomes one row with seven tab-separated columns: number, type label, data
            // name, category, message, line and jump info.
            foreach (ReportItem reportItem in reportList)
            {
                // The severity selects the localized label that goes in the second column.
                switch (reportItem.m_resultType)
                {
                    case OutputResultType.Error:
                        strResult = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2009010);    // Error
                        break;

                    case OutputResultType.Warning:
                        strResult = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2009011);    // Warning
                        break;

                    case OutputResultType.Unknown:
                        break;
                    default:
                        break;
                }

                // The int comes first, but adding the tab string turns the whole expression into
                // string concatenation. For example, the first Error item begins with "1", a tab,
                // then the error label.
                string item = ++num + cnstSeparateTab + strResult + cnstSeparateTab
                    + reportItem.m_dataName + cnstSeparateTab + reportItem.m_category + cnstSeparateTab + reportItem.m_message;

                // Line numbers below 4, including 0 and negative values, are shown as a full-width
                // hyphen. For example, 3 shows the hyphen, while 12 shows "12" followed by the
                // localized line suffix.
                if (4 > reportItem.m_lineNum)
                {
                    item += cnstSeparateTab + cnstHyphen;
                }
                else
                {
                    item += cnstSeparateTab + reportItem.m_lineNum + ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.STR_2009001);  // line
                }

                // The jump info column is always appended, even when it is empty, so every row has
                // the same column count.
                item += cnstSeparateTab + reportItem.m_jumpInfo;

                // Add Operation to display items of Output
                if (m_output != null)
                {
                    // When no output is attached, the row is built and then discarded.
                    // ShowOutputWindow checks for this before calling, so this guard matters only
                    // for other callers.
                    m_output.AddListItems(item);
                }
            }
        }

        /// <summary>
        /// ShowOutputWindow method
        /// </summary>
        internal void ShowOutputWindow()
        {
            // Everything below, including the completion call, is skipped when no output window
            // was obtained.
            if (m_output != null)
            {
                // The list is not cleared after writing. Calling this again without
                // ClearReportItem writes the same rows a second time.
                AddReportItem(m_reportItemList);

                // The window action is resolved through a new ServiceProvider on each call. If no
                // action is provided, the rows are still written and completion is still sent;
                // only the show step is skipped.
                IOutputWindowAction action = null;
                (new ServiceProvider()).ProvideService(out action);

                if (action != null)
                {
                    // After the window is shown, the summary of both totals is built and passed to
                    // the completion call, together with the error limit of 100 narrowed to ushort
                    // and the current time.
                    action.ShowOutputWindow();
                }

                // Output Window Summary
                string strSummary = CreateSummary();

                // Perform a notification completion in a report item
                m_output.Completion(DateTime.Now, (ushort)cnstImportErrorMaxCount, false, strSummary);
            }
        }

        /// <summary>
        /// IsErrorCountOver method
        /// </summary>
        /// <returns>result</returns>
        internal bool IsErrorCountOver()
        {
            bool result = false;
            // The comparison is strictly greater than, so 100 errors are still within the limit
            // and 101 are over.
            if (cnstImportErrorMaxCount < m_totalError)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// ClearReportItem method
        /// </summary>
        internal void ClearReportItem()
        {
            // Resets the list and both totals so the next run starts from zero. m_dataName and
            // m_output are left unchanged, so set a new data name before recording items for
            // different data.
            m_reportItemList.Clear();
            m_totalError = 0;
            m_totalWarning = 0;
        }

        /// <summary>
        /// ReportItem class
        /// </summary>
        internal class ReportItem
        {
            /// <summary>
            /// Result
            /// </summary>
            internal OutputResultType m_resultType = OutputResultType.Unknown;

            /// <summary>
            /// Error location
            /// </summary>
            internal long m_lineNum;

            /// <summary>
            /// Target data name
            /// </summary>
            internal string m_dataName = string.Empty;

            /// <summary>
            /// classifying
            /// </summary>
            internal string m_category = string.Empty;

            /// <summary>
            /// Import error message
            /// </summary>
            internal string m_message = string.Empty;

            /// <summary>
            /// Information Jump Window
            /// </summary>
            internal string m_jumpInfo = string.Empty;

            /// <summary>
            /// Initializes a new instance of the ReportItem class.
            /// </summary>
            /// <param name="dataName">target</param>
            internal ReportItem(string dataName)
            {
                m_dataName = dataName;
            }
        }
    }
}
