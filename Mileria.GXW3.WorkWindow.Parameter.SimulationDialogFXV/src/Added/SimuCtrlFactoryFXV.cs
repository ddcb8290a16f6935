// Hands the simulation sorter the control that simulates one positioning control code
// (PosiCommonFXV.CTRL_*). No part holds it; the mapping follows what each control draws:
// single-axis positioning and speed codes and the acceleration control (CTRL_KASOKU) draw running
// graphs, the two-axis linear codes draw trajectories (SimuKisekiLineCtrlFXV), NOP/JUMP/FOR/NEXT
// steer the chain; the arc, 3-4 axis and helical codes have no control that simulates them and
// answer with the "cannot simulate this control" error. Unknown codes give null.
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    public class SimuCtrlFactoryFXV
    {
        private readonly List<SimuCtrlBaseFXV> m_Used = new List<SimuCtrlBaseFXV>();

        public SimuCtrlBaseFXV GetCtrl(int iCtrl)
        {
            SimuCtrlBaseFXV ctrl = Create(iCtrl);
            if (ctrl != null && !m_Used.Contains(ctrl))
            {
                m_Used.Add(ctrl);
            }
            return ctrl;
        }

        /// <summary>Releases the controls this factory handed out.</summary>
        public void Clear()
        {
            foreach (SimuCtrlBaseFXV ctrl in m_Used)
            {
                ctrl.DeleteInstance();
            }
            m_Used.Clear();
        }

        private static SimuCtrlBaseFXV Create(int iCtrl)
        {
            if (PosiCommonFXV.CTRL_A_LINE_1 <= iCtrl && iCtrl <= PosiCommonFXV.CTRL_PV_RVS)
            {
                return SimuHakeiCtrlFXV.GetInstance();
            }
            if (PosiCommonFXV.CTRL_A_LINE_2 <= iCtrl && iCtrl <= PosiCommonFXV.CTRL_FEED_2)
            {
                return SimuKisekiLineCtrlFXV.GetInstance();
            }
            if (PosiCommonFXV.CTRL_A_ARC_MP <= iCtrl && iCtrl <= PosiCommonFXV.CTRL_I_HELI_LFT)
            {
                return SimuErrorCtrlFXV.GetInstance();
            }
            switch (iCtrl)
            {
                case PosiCommonFXV.CTRL_KASOKU: return SimuHakeiCtrlFXV.GetInstance();
                case PosiCommonFXV.CTRL_NOP: return SimuNopCtrlFXV.GetInstance();
                case PosiCommonFXV.CTRL_POS: return SimuErrorCtrlFXV.GetInstance();
                case PosiCommonFXV.CTRL_JUMP: return SimuJumpCtrlFXV.GetInstance();
                case PosiCommonFXV.CTRL_FOR: return SimuLoopCtrlFXV.GetInstance();
                case PosiCommonFXV.CTRL_NEXT: return SimuNextCtrlFXV.GetInstance();
                default: return null;
            }
        }
    }
}
