// Missing from the first commit: the conversion element dialog's two frame types (its mode combo's
// values), as the protocol setting dialog opens this dialog for them (0x51 and 0x59).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class ElementConvertDialog
    {
        private static class FRAME_TYPE
        {
            public const byte T_51 = 0x51;
            public const byte T_59 = 0x59;
        }
    }
}
