using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed
{
    /// <summary>
    /// The duplex operation dialog's control: its strings and font, and the connected unit's LED
    /// states read through the redundant controller the service bus provides.
    /// </summary>
    public class DuplexOperationControl
    {
        private IRedundantController m_RedundantCtrl;
        private StringTable m_StringTable;

        /// <summary>
        /// Takes the redundant controller for the connection (group, connection ID); false when
        /// the service bus has none.
        /// </summary>
        public bool Initialize(int lGroupID, int lCnctID)
        {
            new ServiceProvider().ProvideService<IRedundantController>(out m_RedundantCtrl);
            if (null == m_RedundantCtrl)
            {
                return false;
            }
            m_RedundantCtrl.SetInitialParameter(lGroupID, lCnctID);
            return true;
        }

        public void Terminate()
        {
            m_RedundantCtrl = null;
        }

        public string GetString(GXW3StringID id)
        {
            return Table.GetString(id);
        }

        public void SetFont(Form form)
        {
            FontSizeAdjustment.ChangeFontInControl(form, Table.GetFontName());
        }

        private StringTable Table
        {
            get
            {
                if (null == m_StringTable)
                {
                    m_StringTable = StringTable.CreateStringTable(this);
                }
                return m_StringTable;
            }
        }

        /// <summary>The unit's LED states (0 off, 1 on, 2 flashing) added to states; false when they can't be read.</summary>
        public bool GetCpuLEDStatus(List<ushort> states)
        {
            return null != m_RedundantCtrl && 0 == m_RedundantCtrl.GetCpuLEDStatus(states);
        }
    }
}
