using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.DuplexOperation.Managed
{
    /// <summary>
    /// How the dialog shows one LED: off, lit or flashing, green or red.
    /// </summary>
    public enum LED_STATE_CTRL
    {
        LED_OFF = 0,
        LED_GREEN,
        LED_GREEN_F,
        LED_RED,
        LED_RED_F
    }

    /// <summary>
    /// The model of the duplex operation dialog: reads the connected unit's LED states through
    /// the dialog's control and turns each into how the dialog shows it; the unit's own model
    /// (e.g. the remote head's) says how many LEDs it has and how each state shows.
    /// </summary>
    public abstract class DuplexOperationModel
    {
        /// <summary>The dialog's control: strings and the redundant controller.</summary>
        protected DuplexOperationControl m_DuplexOperationControl;

        private readonly List<LED_STATE_CTRL> m_CpuLEDState = new List<LED_STATE_CTRL>();

        public void Initialize(DuplexOperationControl control)
        {
            m_DuplexOperationControl = control;
        }

        /// <summary>
        /// Reads the unit's LED states; false (the states kept as they were) when the control
        /// can't read them or reads fewer than the unit has.
        /// </summary>
        public bool UpdateCPULEDStatus()
        {
            List<ushort> states = new List<ushort>();
            if (!m_DuplexOperationControl.GetCpuLEDStatus(states) || states.Count < GetCpuLEDCount())
            {
                return false;
            }
            m_CpuLEDState.Clear();
            for (int i = 0; i < GetCpuLEDCount(); i++)
            {
                m_CpuLEDState.Add(ChangeCPULEDState(i, states[i]));
            }
            return true;
        }

        /// <summary>How LED number iLED shows since the last read; off before the first.</summary>
        public LED_STATE_CTRL GetCPULEDState(int iLED)
        {
            return iLED < m_CpuLEDState.Count ? m_CpuLEDState[iLED] : LED_STATE_CTRL.LED_OFF;
        }

        protected abstract LED_STATE_CTRL ChangeCPULEDState(int sLEDType, ushort usSingleState);

        public abstract bool UpdateDuplexLEDStatus();

        protected abstract void SetDuplexLEDStatus(List<string[]> UnitList);

        public abstract void DspMemoryCopyProgress(string szOldMemCopyStatus, ref string szDMemCopyStatus);

        public abstract int GetCpuLEDCount();

        public abstract int GetDuplexUnitLEDCount();
    }
}
