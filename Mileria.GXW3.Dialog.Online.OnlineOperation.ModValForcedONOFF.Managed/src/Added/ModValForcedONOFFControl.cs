using System.Collections.Generic;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ModValForcedONOFF.Managed
{
    /// <summary>
    /// The forced ON/OFF dialog's manager (not in the first commit; written from the dialog's
    /// calls): its texts, the devices entered so far, and each request handed to the forced ON/OFF
    /// controller, whose error message it shows when a request fails.
    /// </summary>
    public class ModValForcedONOFFControl
    {
        private readonly IModValForcedONOFFController m_controller;
        private readonly StringTable m_stringTable;
        /// <summary>The devices registered through the dialog, the latest first.</summary>
        private readonly List<string> m_history = new List<string>();

        public ModValForcedONOFFControl()
        {
            new ServiceProvider().ProvideService(out m_controller);
            m_stringTable = StringTable.CreateStringTable(this);
        }

        public string GetString(GXW3StringID id)
        {
            return m_stringTable.GetString(id);
        }

        public void ClearDuplexCpuTitel()
        {
            m_controller.ClearDuplexCpuTitel();
        }

        public void GetDuplexCpuTitel(bool bCpuStatus, ref string szDialogTitle)
        {
            m_controller.GetDuplexCpuTitel(bCpuStatus, ref szDialogTitle);
        }

        public void BeforeClose()
        {
            m_controller.CloseModaless();
        }

        public List<string> GetHistoryList()
        {
            return new List<string>(m_history);
        }

        public bool ReadOutRegStatusList(out ushort usStatus, out ushort usDeviceXSize, out ushort usDeviceYSize, out ushort[] usaryDeviceNo)
        {
            uint dwErrCode = 0;
            return Done(m_controller.ReadOutRegStatusList(out usStatus, out usDeviceXSize, out usDeviceYSize, out usaryDeviceNo, ref dwErrCode), dwErrCode);
        }

        /// <summary>Forces the device ON (bRegistMode true) or OFF and puts its name first in the history.</summary>
        public bool RegistDevice(string szDeviceName, bool bRegistMode)
        {
            uint dwErrCode = 0;
            if (!Done(m_controller.CheckDeviceString(ref szDeviceName, ref dwErrCode), dwErrCode)
                || !Done(m_controller.RegistDevice(szDeviceName, bRegistMode, ref dwErrCode), dwErrCode))
            {
                return false;
            }
            m_history.Remove(szDeviceName);
            m_history.Insert(0, szDeviceName);
            return true;
        }

        public bool ReleaseDevice(string szDeviceName)
        {
            uint dwErrCode = 0;
            return Done(m_controller.CheckCanReleaseDevice(szDeviceName, ref dwErrCode), dwErrCode)
                && Done(m_controller.ReleaseDevice(szDeviceName, ref dwErrCode), dwErrCode);
        }

        public bool ReleaseAllDevice()
        {
            uint dwErrCode = 0;
            return Done(m_controller.ReleaseAllDevice(ref dwErrCode), dwErrCode);
        }

        /// <summary>A failed request shows the controller's message for its code.</summary>
        private bool Done(bool result, uint dwErrCode)
        {
            if (!result)
            {
                m_controller.ShowErrorMessage(dwErrCode);
            }
            return result;
        }
    }
}
