// Written from its callers (ListCodeChecker, which reads the kind that PlatformAdapter.InstructionCheck hands back).
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker
{
    /// <summary>Scope of the checker engine's codes, as the list-code checker names them.</summary>
    internal static class IPlatAdapter
    {
        /// <summary>Device check of a list-code string.</summary>
        internal static class DeviceCheck
        {
            /// <summary>What a checked list-code string turned out to be (the kind handed back with the check result).</summary>
            internal enum CodeType
            {
                /// <summary>Nothing the checker knows</summary>
                CodeNon = 0,
                /// <summary>FB name</summary>
                FBName,
                /// <summary>Function name</summary>
                FunName,
                /// <summary>Device</summary>
                SetDevice,
                /// <summary>Input device</summary>
                InputDevice,
                /// <summary>Device comment</summary>
                DeviceComment,
                /// <summary>Statement</summary>
                Statement,
                /// <summary>Instruction</summary>
                Instruction,
                /// <summary>Constant</summary>
                Const,
                /// <summary>Constant name the expert editing support does not take (first kind)</summary>
                NotSupportConstName1,
                /// <summary>Constant name the expert editing support does not take (second kind)</summary>
                NotSupportConstName2,
            }
        }
    }
}
