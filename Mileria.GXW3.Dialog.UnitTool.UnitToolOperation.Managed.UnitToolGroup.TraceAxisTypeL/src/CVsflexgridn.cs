/*
 * Integer codes for grid checkbox state, focus-rectangle style and selection highlighting;
 * TraceBaseGridn.SetHighLight switches on the three highlight codes to pick a C1FlexGrid HighLight
 * value.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TraceAxisTypeL
{
    public class CVsflexgridn
    {
        /// <summary>
        /// The checked and unchecked values 1 and 2 match the codes that TraceBaseGridn.GetCheckBox
        /// returns.
        /// </summary>
        public const int flexNoCheckbox = 0;
        public const int flexChecked = 1;
        public const int flexUnchecked = 2;
        public const int flexTSChecked = 3;
        public const int flexTSGrayed = 4;
        public const int flexTSUnchecked = 5;
        
        public const int flexFocusNone = 0;
        public const int flexFocusLight = 1;
        public const int flexFocusHeavy = 2;
        public const int flexFocusSolid = 3;
        public const int flexFocusRaised = 4;
        public const int flexFocusInset = 5;
        
        public const int flexHighlightNever = 0;
        public const int flexHighlightAlways = 1;
        public const int flexHighlightWithFocus = 2;
    }
}
