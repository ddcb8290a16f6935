// Missing from this assembly's files: the group label setting editor's grid columns, its caption
// texts and its cell colour kinds (GroupLabelSettingControl.BuildForm, BuildFlexGridRow,
// UpdateForm, SetCellStyle). The grid has two fixed columns, the number and the protect mark, and
// the label column 2 (GroupLabelSettingItemInfo reads and restores column 2).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class GroupLabelSettingControl
    {
        private enum Col
        {
            NUMBER = 0,
            PROTECT = 1,
            CONTENTS = 2,
            MAX_COL = 3,
        }

        /// <summary>The captions' places in m_stringArray.</summary>
        private enum PartsEditorString
        {
            NUMBER = 0,
            GROUP_LABEL = 1,
        }

        /// <summary>The cell colour kinds SetCellStyle applies.</summary>
        private static class CellStyleType
        {
            public const ushort NORMAL = 0;
            public const ushort NORMAL_DEF = 1;
            public const ushort MASK = 2;
            public const ushort READONLY = 3;
            public const ushort ERROR = 4;
            public const ushort SAFETY = 5;
            public const ushort UNKNOWN_DEF = 6;
            public const ushort UNKNOWN = 7;
        }
    }
}
