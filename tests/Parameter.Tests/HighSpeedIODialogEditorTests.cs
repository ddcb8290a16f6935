using System;
using System.Collections.Generic;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// The high-speed I/O dialog editor (269): its "input format" menu hands the interpolation
    /// format to the editor for the active group's kind: the long counter group (6) in single
    /// form, the FXV high-speed I/O category (101) in double form, the others in quadruple form.
    /// </summary>
    public class HighSpeedIODialogEditorTests
    {
        class Editor : ParamHighSpeedIODialogEditorControl
        {
            public Editor(ulong llElementID) : base(EventTransfer.Instance) { m_llDataElementID = llElementID; }
        }

        [Theory]
        [InlineData(6, 0, MenuType.ModInterpolateString, MenuType.ModInterpolateDot)]
        [InlineData(1, 101, MenuType.ModInterpolateString2, MenuType.ModInterpolateDot2)]
        [InlineData(1, 0, MenuType.ModInterpolateString4, MenuType.ModInterpolateDot4)]
        public void The_format_menu_fires_the_active_groups_interpolation_form(int group, int category, MenuType last, MenuType point)
        {
            const ulong id = 0x184184;
            var fired = new List<MenuType>();
            EventTransfer.Instance.AddMenuHandler(id);
            foreach (MenuType type in new[] { MenuType.ModInterpolateString, MenuType.ModInterpolateString2, MenuType.ModInterpolateString4,
                                              MenuType.ModInterpolateDot, MenuType.ModInterpolateDot2, MenuType.ModInterpolateDot4 })
            {
                MenuType t = type;
                EventTransfer.Instance.SetHandler(id, t, new Action(() => fired.Add(t)));
            }
            using (var editor = new Editor(id))
            {
                editor.m_stActiveGroup.wGroupID = (ushort)group;
                editor.m_stActiveGroup.wCategoryID = (ushort)category;

                editor.OnInputFormatLast();
                editor.OnInputFormatPoint();
            }

            Assert.Equal(new[] { last, point }, fired.ToArray());
        }
    }
}
