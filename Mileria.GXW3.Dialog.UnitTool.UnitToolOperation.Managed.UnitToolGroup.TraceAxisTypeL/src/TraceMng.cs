/*
 * Creates the trace dialog for a requested trace type, initializes it, keeps it in one field and
 * shows it modally; RemoveDlgFromList disposes the stored dialog. Initialize always reports
 * success and Dispose does nothing.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using System;
    using System.Windows.Forms;

    public partial class TraceMng
    {
        private StringTable m_stringTable;
        private TraceDlg m_lstlpIntelliTraceDlg;
        private const bool TRUE = true;
        private const bool FALSE = false;
        private const uint SUCCESS = 0;

        private void ASSERT(bool p)
        {
        }

        public string LoadString(GXW3StringID id)
        {
            return this.m_stringTable.GetString(id);
        }

        public void Dispose()
        {
        }

        public TraceMng()
        {
            this.m_MessageTitle = "";
            this.m_stringTable = StringTable.CreateStringTable<TraceMng>(this);
            this.m_MessageTitle = this.m_stringTable.GetString((GXW3StringID) StringID.IDS_COMMON_APPNAME);
        }

        private string m_MessageTitle;

        public bool Initialize()
        {
            uint num = 0;
            if (num == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Types 2 and 4 both build a TraceAxisDlg that receives the type. Any other value returns
        /// Cancel with no message, because ASSERT does nothing.
        /// </summary>
        public DialogResult ShowIntalliTrace(int wTaceType)
        {
            uint num = 0;
            TraceDlg dlg = null;
            ushort num3 = 0;
            DialogResult result = DialogResult.OK;
            switch (wTaceType)
            {
                case 2:
                    num3 = 2;
                    break;

                case 4:
                    num3 = 4;
                    break;

                default:
                    this.ASSERT(false);
                    break;
            }
            try
            {
                if ((num3 == 2) || (num3 == 4))
                {
                    dlg = new TraceAxisDlg(this);
                }
                else
                {
                    this.ASSERT(false);
                    return DialogResult.Cancel;
                }
            }
            catch (Exception)
            {
                // Any exception from constructing the dialog shows message 2000015 and returns
                // Cancel.
                this.LoadString((GXW3StringID) 2000015).AfxMessageBox(this.m_MessageTitle, 0x21);
                num = 1;
                return DialogResult.Cancel;
            }
            num = dlg.Initialize(num3);
            // A failed dialog Initialize shows the same message, and the dialog is not stored.
            if (num != 0)
            {
                this.LoadString((GXW3StringID) 2000015).AfxMessageBox(this.m_MessageTitle, 0x21);
                return DialogResult.Cancel;
            }
            // Stored before ShowDialog so RemoveDlgFromList can dispose it while or after it is
            // shown.
            this.m_lstlpIntelliTraceDlg = dlg;
            result = dlg.ShowDialog();
            return result;
        }

        public uint RemoveDlgFromList(TraceDlg lpgd2IntelliTraceDlg)
        {
            this.ASSERT(lpgd2IntelliTraceDlg != null);
            uint num = 0;
            // Disposes the stored dialog rather than the argument; it needs a dialog stored by
            // ShowIntalliTrace, or the null field throws NullReferenceException.
            this.m_lstlpIntelliTraceDlg.Dispose();
            this.m_lstlpIntelliTraceDlg = null;
            return num;
        }
    }
}
