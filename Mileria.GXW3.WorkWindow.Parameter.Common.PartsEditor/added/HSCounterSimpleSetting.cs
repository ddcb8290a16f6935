// Missing from this assembly's files: the high-speed counter simple setting, written from its
// callers (ParamHighSpeedIODlgPartsCtrl's simple setting button, HSCounterSimpleSettingDialog):
// it opens the setting dialog, which fills SettingInfo with the counter rows chosen and the node
// values to write to each; the button's handler writes them into the grid on OK.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterHSCounterSimpleSetting
{
    public class HSCounterSimpleSetting
    {
        /// <summary>One node's value as the dialog sets it.</summary>
        public struct NODE_SETVALUE
        {
            public uint dwNodeID;
            public string szSetValue;
        }

        /// <summary>The rows (one-based value indexes) and the node values written to each.</summary>
        public class SIMPLE_SETTING_INFO
        {
            public List<uint> dwValueIndexList = new List<uint>();
            public List<NODE_SETVALUE> nodeSetValueList = new List<NODE_SETVALUE>();

            public void Clear()
            {
                dwValueIndexList.Clear();
                nodeSetValueList.Clear();
            }
        }

        private readonly ulong m_llElementID;
        private readonly ParameterChannelItemController m_itemController;
        private readonly bool m_bAddHighSpeedIO;
        private readonly SIMPLE_SETTING_INFO m_settingInfo = new SIMPLE_SETTING_INFO();

        public HSCounterSimpleSetting(ulong llElementID, ParameterChannelItemController itemController, bool bAddHighSpeedIO)
        {
            m_llElementID = llElementID;
            m_itemController = itemController;
            m_bAddHighSpeedIO = bAddHighSpeedIO;
        }

        public SIMPLE_SETTING_INFO SettingInfo
        {
            get { return m_settingInfo; }
        }

        /// <summary>Shows the simple setting dialog; its answer says whether SettingInfo is to be applied.</summary>
        public DialogResult DoModal()
        {
            using (HSCounterSimpleSettingDialog dialog = new HSCounterSimpleSettingDialog(m_llElementID, m_itemController, this, m_bAddHighSpeedIO))
            {
                return dialog.ShowDialog();
            }
        }
    }
}
