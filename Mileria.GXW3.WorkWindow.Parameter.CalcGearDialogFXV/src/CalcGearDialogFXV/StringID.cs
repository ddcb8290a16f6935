/*
 * Holds the numeric string IDs that the gear dialog passes to StringResource.GetString; each
 * constant is an integer cast to GXW3StringID and must match an entry in the string table.
 */
using Mileria.GXW3.Resource.StringTable.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.CalcGearDialogFXV
{
    internal class StringID
    {
        /// <summary>
        /// The 10000-range IDs are window and label texts; IDS_AXISAXIS and IDS_CALCGEAR surround
        /// the axis number in the title that InitDialogText builds.
        /// </summary>
        public const GXW3StringID IDS_AXISAXIS                  = (GXW3StringID)10000;
        public const GXW3StringID IDS_CALCGEAR                  = (GXW3StringID)10001;
        public const GXW3StringID IDS_UNMOUNTING                = (GXW3StringID)10002;
        public const GXW3StringID IDS_CALCGEAR_LABEL            = (GXW3StringID)10003;
        public const GXW3StringID IDS_CALC_MOVEMT               = (GXW3StringID)10004;
        public const GXW3StringID IDS_PULSE_LABEL               = (GXW3StringID)10005;
        public const GXW3StringID IDS_MAGNI_LABEL               = (GXW3StringID)10007;
        public const GXW3StringID IDS_EQUAL_LABEL               = (GXW3StringID)10008;
        public const GXW3StringID IDS_UNITPARAMETER             = (GXW3StringID)10009;
        public const GXW3StringID IDS_CALCCOMMENT1              = (GXW3StringID)10010;
        public const GXW3StringID IDS_CALCCOMMENT2              = (GXW3StringID)10011;
        public const GXW3StringID IDS_CLOSEBUTTON_LABEL         = (GXW3StringID)10012;

        /// <summary>
        /// The 20000-range IDs are used only for the message box title and the two error texts that
        /// Initialize shows before it returns false.
        /// </summary>
        public const GXW3StringID IDS_MESSAGEDIALOGTITLE        = (GXW3StringID)20000;
        public const GXW3StringID IDS_CALC_GEAR_PULSE_FAILED_ERROR  = (GXW3StringID)20001;
        public const GXW3StringID IDS_CALC_GEAR_FAILED_ERROR    = (GXW3StringID)20002;
        public const GXW3StringID IDS_MULTIPLICATION_LABEL      = (GXW3StringID)100006;
        public const GXW3StringID IDS_PMCOMMON_FONTSIZE         = (GXW3StringID)9000000;
    }
}
