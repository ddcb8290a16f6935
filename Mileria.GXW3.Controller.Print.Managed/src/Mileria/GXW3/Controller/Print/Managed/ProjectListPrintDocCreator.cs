/*
 * Hands a print document to a caller-supplied IPrintDocument and supplies header strings for it.
 * The constructor allocates a 12-byte unmanaged block for the element-type list, zeroes it and
 * fills it through MakePrintDateElementTypeList. ReleaseElementTypeList destroys and frees that
 * block. getPrintDocument stores the result of _GetPrintDocument on the given document.
 * OnRequestOriginalHeader appends the workspace, project and title strings in that order.
 */
using System;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Print.Managed.PrintCtrl;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public partial class ProjectListPrintDocCreator : IDisposable
    {
        protected IPrintDocument m_gxw3PrintDocument;
        protected string m_szOrgHeaderWorkspaceName;
        protected string m_szOrgHeaderProjectName;
        protected string m_szOrgHeaderTitle;
        protected unsafe stPrintDataElementTypeList* m_lpPrintDateElementTypeAry;

        public unsafe ProjectListPrintDocCreator()
        {
            m_szOrgHeaderWorkspaceName = null;
            m_szOrgHeaderProjectName = null;
            m_szOrgHeaderTitle = null;

            // AllocHGlobal does not clear memory, so the three 4-byte words are zeroed by hand and
            // the list starts from all-zero fields before MakePrintDateElementTypeList fills it.
            stPrintDataElementTypeList* list = (stPrintDataElementTypeList*)Marshal.AllocHGlobal(12);
            int* words = (int*)list;
            words[0] = 0;
            words[1] = 0;
            words[2] = 0;
            m_lpPrintDateElementTypeAry = list;

            MakePrintDateElementTypeList();
        }

        private void ReleaseManagedResources()
        {
            ReleaseElementTypeList();
        }

        private unsafe void ReleaseElementTypeList()
        {
            stPrintDataElementTypeList* list = m_lpPrintDateElementTypeAry;
            // The null check together with the reset to null makes repeated calls harmless, so the
            // block is never destroyed or freed twice.
            if (list != null)
            {
                DestroyPrintDateElementTypeList(list);
                Marshal.FreeHGlobal((IntPtr)list);
                m_lpPrintDateElementTypeAry = null;
            }
        }

        public bool getPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // The method returns true whatever _GetPrintDocument produces.
            gxw3PrintDocument.Document = _GetPrintDocument(gxw3PrintDocument);
            return true;
        }

        protected void OnCancel()
        {
        }

        /// <summary>
        /// Each string is added only when it is non-null and non-empty, and the order is kept. For
        /// example, with only a title set, exactly one entry is added.
        /// </summary>
        protected void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            if (m_szOrgHeaderWorkspaceName != null && 0 < m_szOrgHeaderWorkspaceName.Length)
            {
                e.szOriginalHeader.Add(m_szOrgHeaderWorkspaceName);
            }
            if (m_szOrgHeaderProjectName != null && 0 < m_szOrgHeaderProjectName.Length)
            {
                e.szOriginalHeader.Add(m_szOrgHeaderProjectName);
            }
            if (m_szOrgHeaderTitle != null && 0 < m_szOrgHeaderTitle.Length)
            {
                e.szOriginalHeader.Add(m_szOrgHeaderTitle);
            }
        }

        /// <summary>
        /// Both branches end in ReleaseElementTypeList, because the unmanaged block has to be freed
        /// whether or not managed objects may be touched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            else
            {
                ReleaseElementTypeList();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
