// Missing from this assembly's files: the names the initial setting editor
// (InitialSettingItemContorller) checks and reports under: the check ID of its group setting
// (7029, as its comments give it) and its two error messages.
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    internal static class ParameterTreeCtrl
    {
        public enum CheckIDTable : uint
        {
            InitialSetting = 7029,
        }
    }

    /// <summary>The initial setting editor's messages: no station to set, no I/O number set.</summary>
    internal enum ErrorMessageType
    {
        NetCCLNodataError,
        IOLNoError,
    }
}
