/*
 * Lists the project's program files that run in exactly one of the normal or safety function modes
 * and that have at least one device comment. Initialize creates a fresh table and gathers the
 * program-file tree nodes under five program categories. It maps each node to its project element
 * through the tree-view bridge, then queries the device comment controller with a mode flag,
 * adding one row per file that has comments. InvalidateData and AfterChangePlcType drop the table,
 * and Merge forwards to the base merge with an extra false argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    class ProjectPrgFileData : InstructionLabelData
    {
        #region Fields
        private bool m_bDisposed;
        /// <summary>
        /// Shared by all instances and loaded from the assembly's embedded resources by the first
        /// constructor call.
        /// </summary>
        private static Icon m_icon;
        private SignalHandler m_sigHandler;
        #endregion

        #region Constructor
        internal ProjectPrgFileData()
        {
            m_sigHandler = new SignalHandler();

            if (m_icon == null)
            {
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // The manifest resource name is formed as the class namespace plus "._Image." plus
                // the icon file name.
                string szProgramFilePathStart = this.GetType().Namespace + "._Image.";
                m_icon = new Icon(executingAssembly.GetManifestResourceStream(szProgramFilePathStart + "PrgAcProgramFile.ico"));
            }
        }
        #endregion

        #region Override the Dispose function
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing && m_sigHandler != null)
                {
                    m_sigHandler.Dispose();
                    m_sigHandler = null;
                }

                m_bDisposed = true;
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Methods
        public override void Initialize(object subType, object initData)
        {
            // A new table is created on every call, so rows from an earlier Initialize are never
            // carried over.
            m_dataTable = CreateDataTable();

            //Get project managed interface.
            ServiceProvider provider = new ServiceProvider();
            IDeviceCommentReferDataController deviceCommentCtrl = null;
            // The device comment controller comes from the service provider and is used for every
            // program file below.
            provider.ProvideService(out deviceCommentCtrl);

            using (EntityProvider entityProvider = new EntityProvider())
            {
                //Get program file element ids.
                IElement[] intialElems = entityProvider.FindFirstElement(TreeView.Types.InitialProgram, "Project").FindDescendants(TreeView.Types.ProgramFile);
                IElement[] scanElems = entityProvider.FindFirstElement(TreeView.Types.ScanProgram, "Project").FindDescendants(TreeView.Types.ProgramFile);
                IElement[] fixedScanElems = entityProvider.FindFirstElement(TreeView.Types.FixedScanProgram, "Project").FindDescendants(TreeView.Types.ProgramFile);
                IElement[] eventElems = entityProvider.FindFirstElement(TreeView.Types.EventProgram, "Project").FindDescendants(TreeView.Types.ProgramFile);
                IElement[] standbyElems = entityProvider.FindFirstElement(TreeView.Types.StandbyProgram, "Project").FindDescendants(TreeView.Types.ProgramFile);
                
                IElement[] allPrgFileElems = intialElems.Concat(scanElems).Concat(fixedScanElems).Concat(eventElems).Concat(standbyElems).ToArray();
                // The bridge translates tree-view node ids into the ids of the matching project
                // elements.
                IProjectAndTreeViewBridge projAndTreeBridge = entityProvider.FindFirstElement(TreeView.Types.ProjectAndTreeViewBridge, "Project") as IProjectAndTreeViewBridge;
                foreach (IElement elem in allPrgFileElems)
                {
                    IProgramFile prgFile = entityProvider.FindElement(projAndTreeBridge.GetProjectElementId(elem.Id)) as IProgramFile;
                    if (null != prgFile)
                    {
                        // Masks the function mode down to just the normal and safety bits.
                        uint funcMode = prgFile.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                        // Files with neither bit or with both bits set are skipped; only a file in
                        // exactly one of the two modes is listed.
                        if ( (0 != funcMode)
                          && ( ( FunctionMode.Normal | FunctionMode.Safety ) != funcMode ) )
                        {
                            // Flag 0 requests comments for normal mode and 1 for safety mode.
                            int flag = -1;
                            if (FunctionMode.Normal == funcMode)
                            {
                                flag = 0;
                            }
                            else if (FunctionMode.Safety == funcMode)
                            {
                                flag = 1;
                            }
                            List<DetailDeviceCommentData> commentList = new List<DetailDeviceCommentData>();
                            // Only the size of the returned list is used; its entries are not
                            // copied into the table.
                            deviceCommentCtrl.GetDeviceCommentList(prgFile.ElemId, string.Empty, flag, 1, out commentList);
                            // A file with no comments in its mode gets no row.
                            if (0 != commentList.Count)
                            {
                                // Row layout: icon, file name, an empty third column, and the file
                                // title.
                                DataRow noDataRow = m_dataTable.NewRow();
                                noDataRow[0] = m_icon;
                                noDataRow[1] = prgFile.Name;
                                noDataRow[2] = string.Empty;
                                noDataRow[3] = prgFile.Title;
                                m_dataTable.Rows.Add(noDataRow);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops the table entirely; the next Initialize recreates it.
        /// </summary>
        public override void InvalidateData()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
        }

        /// <summary>
        /// Same reset as InvalidateData after a PLC type change; always reports success.
        /// </summary>
        public override bool AfterChangePlcType()
        {
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }

            return true;
        }

        public override void Merge(DataTable destinationDataTable, DataTable sourceDataTable, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment, HashSet<string> names)
        {
            // Forwards to the base overload, inserting false as the third argument and passing the
            // other arguments through unchanged.
            base.Merge(destinationDataTable, sourceDataTable, false, Filter, bShowAllData, bIsAutoCompleteVisibleComment, names);
        }
        #endregion
    }
}
