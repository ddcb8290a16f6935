// Written from its callers: the argument edit box limits its comment input, and the grid model
// cuts displayed comments, to the device comment option's maximum comment length.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    public partial class PlatformAdapter
    {
        internal partial class DeviceCommentOption
        {
            /// <summary>
            /// The maximum length of a device comment ("MaxDevCmntLength" of the DeviceComment
            /// option); 1024, the editor's own display default, when it cannot be read.
            /// </summary>
            internal int MaxDevCmntLength
            {
                get { return GetIntValue("MaxDevCmntLength", 1024); }
            }
        }
    }
}
