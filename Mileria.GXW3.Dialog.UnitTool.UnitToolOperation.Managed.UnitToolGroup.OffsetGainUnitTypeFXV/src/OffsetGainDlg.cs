// The FXV unit dialogs' base (written: no part holds the FXV unit version of the offset/gain base
// dialog). It is 261's offset/gain base and handler with what the FXV unit dialogs name besides:
// the FX5 four-channel unit codes and the double-click flag.
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV
{
    public class OffsetGainDlg : OffsetGainTypeR.OffsetGainDlg
    {
        // The four-channel FX5 units (and the same units in FX3U mode), on which the dialogs show
        // channels 1 to 4 only and the D/A dialog offers the user range. The first commit names
        // them without values; these are free codes of the FX5 unit range (0x61xx) taken by no
        // other unit code in the parts.
        protected const uint INTELLIOFFSETGAIN_UNITCODE_FX5_4AD = 0x6100;
        protected const uint INTELLIOFFSETGAIN_UNITCODE_FX5_4AD_FX3U = 0x6101;
        protected const uint INTELLIOFFSETGAIN_UNITCODE_FX5_4DA = 0x6120;
        protected const uint INTELLIOFFSETGAIN_UNITCODE_FX5_4DA_FX3U = 0x6121;

        // Set while a double click is being handled: the offset/gain setting then reads the
        // error code without showing it.
        protected bool isDoubleClick;
    }
}
