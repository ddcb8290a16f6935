/*
 * Supplies the point edit dialog's texts as read-only properties. nameof is evaluated at compile
 * time, so each getter returns a constant string, and renaming a property also changes the text it
 * returns. Callers get the string directly, with no table lookup or failure path.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// The point edit dialog's texts (its resource table is not in the first commit): as for every
    /// string of the suite, the text of an entry is its own name.
    /// </summary>
    internal static class StringResource
    {
        /// <summary>
        /// The returned text keeps both the DTBLPTLab_ prefix and the trailing _Menu, _Button,
        /// _Label, _Box or _Dlg part. For example, DTBLPTLab_addTerm_Menu yields exactly
        /// "DTBLPTLab_addTerm_Menu".
        /// </summary>
        internal static string DTBLPTLab_addTerm_Menu => nameof(DTBLPTLab_addTerm_Menu);
        internal static string DTBLPTLab_arcWavePattern_Menu => nameof(DTBLPTLab_arcWavePattern_Menu);
        internal static string DTBLPTLab_cancelButton_Button => nameof(DTBLPTLab_cancelButton_Button);
        /// <summary>
        /// Members are kept in ordinal order, where an uppercase letter sorts before an underscore.
        /// That is why coordinatesValueTitle comes before coordinatesValue_, and why a new entry
        /// has exactly one place in the list.
        /// </summary>
        internal static string DTBLPTLab_coordinatesValueTitle_Label => nameof(DTBLPTLab_coordinatesValueTitle_Label);
        internal static string DTBLPTLab_coordinatesValue_Label => nameof(DTBLPTLab_coordinatesValue_Label);
        internal static string DTBLPTLab_cosWavePattern_Menu => nameof(DTBLPTLab_cosWavePattern_Menu);
        internal static string DTBLPTLab_defaultWavePattern_Menu => nameof(DTBLPTLab_defaultWavePattern_Menu);
        internal static string DTBLPTLab_delLine_Menu => nameof(DTBLPTLab_delLine_Menu);
        internal static string DTBLPTLab_delTerm_Menu => nameof(DTBLPTLab_delTerm_Menu);
        internal static string DTBLPTLab_dlgCaption_Dlg => nameof(DTBLPTLab_dlgCaption_Dlg);
        internal static string DTBLPTLab_expWavePattern_Menu => nameof(DTBLPTLab_expWavePattern_Menu);
        internal static string DTBLPTLab_graphInitButton_Button => nameof(DTBLPTLab_graphInitButton_Button);
        internal static string DTBLPTLab_graphManipulateLabel_Label => nameof(DTBLPTLab_graphManipulateLabel_Label);
        internal static string DTBLPTLab_graphTitleLabel_Box => nameof(DTBLPTLab_graphTitleLabel_Box);
        internal static string DTBLPTLab_insLine_Menu => nameof(DTBLPTLab_insLine_Menu);
        internal static string DTBLPTLab_lineWavePattern_Menu => nameof(DTBLPTLab_lineWavePattern_Menu);
        internal static string DTBLPTLab_logWavePattern_Menu => nameof(DTBLPTLab_logWavePattern_Menu);
        internal static string DTBLPTLab_magnifyTitleLabel_Box => nameof(DTBLPTLab_magnifyTitleLabel_Box);
        /// <summary>
        /// For example, DTBLPTLab_okButton_Button returns "DTBLPTLab_okButton_Button", with no
        /// spaces or localisation added.
        /// </summary>
        internal static string DTBLPTLab_okButton_Button => nameof(DTBLPTLab_okButton_Button);
        internal static string DTBLPTLab_percent100Button_Button => nameof(DTBLPTLab_percent100Button_Button);
        /// <summary>
        /// DTBLPTLab_percentV_Label and DTBLPTLab_percent_Label differ only by the V, and so do the
        /// strings they return. Picking the wrong property silently gives the other text.
        /// </summary>
        internal static string DTBLPTLab_percentV_Label => nameof(DTBLPTLab_percentV_Label);
        internal static string DTBLPTLab_percent_Label => nameof(DTBLPTLab_percent_Label);
        internal static string DTBLPTLab_showDigitalValueButton_Button => nameof(DTBLPTLab_showDigitalValueButton_Button);
        internal static string DTBLPTLab_sinWavePattern_Menu => nameof(DTBLPTLab_sinWavePattern_Menu);
        internal static string DTBLPTLab_wavePatternInfolabel_Box => nameof(DTBLPTLab_wavePatternInfolabel_Box);
        internal static string DTBLPTLab_wavePointInfoComment_Label => nameof(DTBLPTLab_wavePointInfoComment_Label);
        internal static string DTBLPTLab_wavePointInfoTitleLabel_Box => nameof(DTBLPTLab_wavePointInfoTitleLabel_Box);
        internal static string DTBLPTLab_wavePointYBaseLabel_Label => nameof(DTBLPTLab_wavePointYBaseLabel_Label);
        internal static string DTBLPTLab_wavePointYTitleLabel_Label => nameof(DTBLPTLab_wavePointYTitleLabel_Label);
        internal static string DTBLPTLab_waveTitleLabel_Label => nameof(DTBLPTLab_waveTitleLabel_Label);
    }
}
