// Missing from this assembly's files: what 269's high-speed I/O dialog editor
// (ParamHighSpeedIODialogEditorControl) reads in another version's form: the dialog part kinds an
// item's ItemType is compared with (values chosen: 0 none, the others from 101, clear of TYPE's
// channel item kinds) and the result its Terminate returns (1, as the sub window editor's).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ParameterChannelItemInfo
    {
        public static class DevItem
        {
            public const ushort None = 0;
            public const ushort Title = 101;
            public const ushort Title2 = 102;
            public const ushort TitleGaide = 103;
            public const ushort Check = 104;
            public const ushort Radio = 105;
            public const ushort RadioErrChk = 106;
            public const ushort Combo = 107;
            public const ushort Input = 108;
            public const ushort NumUpDown = 109;
            public const ushort IntCurCombo = 110;
            public const ushort IntuinCombo = 111;
            public const ushort IntText = 112;
            public const ushort FloatCombo = 113;
            public const ushort ComboInput = 114;
            public const ushort MultiCombo = 115;
            public const ushort StringEdit = 116;
            public const ushort StringInput = 117;
            public const ushort IPAddress = 118;
            public const ushort MultiIPAddress = 119;
            public const ushort MacAddress = 120;
            public const ushort TimeInput = 121;
            public const ushort DateInput = 122;
            public const ushort BitCutInput = 123;
            public const ushort DevLabel = 124;
            public const ushort MultiDevLabel = 125;
            public const ushort LinkEditor = 126;
            public const ushort LANUnitCombo = 127;
            public const ushort LANUnitChkbox = 128;
            public const ushort Grid = 129;
        }
    }

    public enum EnumPEditorTerminate
    {
        SUCCESS = 1,
    }
}
