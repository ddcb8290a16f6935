/*
 * Lists the program POUs under the initial, scan, fixed-scan, event and standby program nodes of
 * the project tree as auto-complete rows. Initialize rebuilds the table on each call: it maps
 * every tree element to its project POU through the tree bridge, skips POUs that have no local
 * label object or no label rows, and adds a row with the language icon, POU name, an empty type
 * and the title. InvalidateData and AfterChangePlcType drop the table, so the next Initialize
 * starts again from nothing. The icon map is static and filled by the first instance.
 */
using System.Data;
using System.Drawing;
using System.Reflection;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Provide auto complete data
    /// </summary>
    class ProjectPrgPouData : InstructionLabelData
    {
        /// <summary>
        /// Disposed flag
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        ///  Store POU icon
        /// </summary>
        private static Dictionary<POU_LANG_TYPE, Icon> m_icons;

        /// <summary>
        /// SignalHandler
        /// </summary>
        private SignalHandler m_sigHandler = null;

        /// <summary>
        /// Initialize local label data table
        /// </summary>
        internal ProjectPrgPouData()
        {
            // Each instance creates and owns its own SignalHandler, which Dispose(true) releases.
            m_sigHandler = new SignalHandler();

            // Icons exist only for FBD, LD, SFC and ST, so a POU whose language type has none of
            // these gets no row in Initialize.
            if (m_icons == null)
            {
                Assembly assemb = Assembly.GetExecutingAssembly();
                string namespc = GetType().Namespace + "._Image.";

                m_icons = new Dictionary<POU_LANG_TYPE, Icon>();
                m_icons.Add(POU_LANG_TYPE.FBD, new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcFbdFolder.ico")));
                m_icons.Add(POU_LANG_TYPE.LD, new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcLdFolder.ico")));
                m_icons.Add(POU_LANG_TYPE.SFC, new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcSfcFolder.ico")));
                m_icons.Add(POU_LANG_TYPE.ST, new Icon(assemb.GetManifestResourceStream(namespc + "PrgAcStFolder.ico")));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The flag keeps the handler from being disposed twice, while base.Dispose still runs
            // on every call.
            if (!m_bDisposed)
            {
                if (disposing)
                {
                    // Dispose managed resource.
                    if (m_sigHandler != null)
                    {
                        m_sigHandler.Dispose();
                        m_sigHandler = null;
                    }
                }

                // Note disposing has been done.
                m_bDisposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Initialize data
        /// </summary>
        /// <param name="subType">subType</param>
        /// <param name="initData">initData</param>
        public override void Initialize(object subType, object initData)
        {
            // A new table replaces any earlier one on each call, so nothing is cached between
            // calls; subType and initData are not read.
            m_dataTable = CreateDataTable();

            using (EntityProvider provider = new EntityProvider())
            {
                using (DataTypeConverter converter = new DataTypeConverter())
                {
                    // Each category node is found by tree type under the Project root; its PrgPou
                    // descendants are collected per category.
                    IElement initProgram = provider.FindFirstElement(TreeView.Types.InitialProgram, "Project");
                    IElement[] initPrgPouElems = initProgram.FindDescendants(Project.Types.PrgPou);

                    IElement scanProgram = provider.FindFirstElement(TreeView.Types.ScanProgram, "Project");
                    IElement[] scanPrgPouElems = scanProgram.FindDescendants(Project.Types.PrgPou);

                    IElement fixedScanProgram = provider.FindFirstElement(TreeView.Types.FixedScanProgram, "Project");
                    IElement[] fixedScanPrgPouElems = fixedScanProgram.FindDescendants(Project.Types.PrgPou);

                    IElement evnetProgram = provider.FindFirstElement(TreeView.Types.EventProgram, "Project");
                    IElement[] eventPrgPouElems = evnetProgram.FindDescendants(Project.Types.PrgPou);				//イベントプログラムの配下のPOUを取得する

                    IElement standbyProgram = provider.FindFirstElement(TreeView.Types.StandbyProgram, "Project");
                    IElement[] standbyPrgPouElems = standbyProgram.FindDescendants(Project.Types.PrgPou);

                    // The concatenation order (initial, scan, fixed scan, event, standby) is the
                    // order in which rows are added.
                    IElement[] prgPouElems = initPrgPouElems.Concat(scanPrgPouElems).Concat(fixedScanPrgPouElems).Concat(eventPrgPouElems).Concat(standbyPrgPouElems).ToArray();
                    // The collected elements are tree-view items; the bridge turns each tree id
                    // into the id of the matching project element, which must be a POU.
                    IProjectAndTreeViewBridge bridge = provider.FindFirstElement(TreeView.Types.ProjectAndTreeViewBridge, "Project")
                        as IProjectAndTreeViewBridge;

                    foreach (IElement elem in prgPouElems)
                    {
                        IPou pou = provider.FindElement(bridge.GetProjectElementId(elem.Id)) as IPou;
                        if (pou == null)
                            continue;
                        // Only the first LocalLabel descendant of the POU is checked.
                        ILabelBase labelBase = pou.FindFirstDescendant(Project.Types.LocalLabel) as ILabelBase;
                        if (labelBase == null)
                            continue;
                        int rowCount = 0;
                        List<ROW_STATE> errorStates = new List<ROW_STATE>();
                        // CheckRowCount returns the row count through ref; the error-state list is
                        // filled but not read here, and a POU whose count is zero is skipped.
                        labelBase.CheckRowCount(errorStates, ref rowCount);
                        if (rowCount == 0)
                            continue;

                        Icon icon = null;

                        if (m_icons.TryGetValue(pou.LangType, out icon))
                        {
                            DataRow dr = m_dataTable.NewRow();
                            dr[0] = icon;
                            dr[1] = pou.Name;
                            // Column 2 stays empty because a POU row carries no data type.
                            dr[2] = "";
                            dr[3] = pou.Title;
                            m_dataTable.Rows.Add(dr);
                        }
                        else
                        {
                            // do nothing
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Invalidate auto complete data
        /// </summary>
        public override void InvalidateData()
        {
            // Clearing and nulling the table makes the next Initialize rebuild it.
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
        }

        /// <summary>
        /// Clear data after PLC type change
        /// </summary>
        /// <returns>bool</returns>
        public override bool AfterChangePlcType()
        {
            // Resets the table the same way as InvalidateData and always returns true.
            if (m_dataTable != null)
            {
                m_dataTable.Clear();
                m_dataTable = null;
            }
            return true;
        }
    }
}
