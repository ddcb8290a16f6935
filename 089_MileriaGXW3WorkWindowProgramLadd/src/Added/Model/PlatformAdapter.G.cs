// Members of PlatformAdapter's option classes written from their callers in 089 (comment edit dialog,
// dialog checkers and common control, the editor's argument box and grid model), beside the sibling
// option getters they mirror.
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter
    {
        internal partial class DeviceCommentOption
        {
            /// <summary>
            /// デバイスコメントの最大文字数を取得する
            /// </summary>
            internal int MaxDevCmntLength
            {
                get
                {
                    try
                    {
                        return ((IDeviceCommentOption)m_optionElement).MaxDevCmntLength;
                    }
                    catch
                    {
                        // 0 is returned when the option cannot be read, as for the other int options.
                        return 0;
                    }
                }
            }
        }
    }
}
