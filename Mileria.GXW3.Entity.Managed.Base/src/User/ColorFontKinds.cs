namespace Mileria.GXW3.Entity.Managed.Base.User
{
    /// <summary>
    /// The display functions whose colours and font IColorFontInfo keeps (its dwFunctionID), as the
    /// binary watch dialog (010) asks for them. The device comment editor (6), the device memory
    /// editor (7) and the comparison window (8) name theirs in their own files; this one follows.
    /// </summary>
    public static class FONT_COLOR_KIND
    {
        public const uint MonitorDangerousDevice = 9;
    }

    /// <summary>Where the colour and font settings stand.</summary>
    public static class IColorFontInfoConstants
    {
        /// <summary>The root holding the ColorFontInfo element.</summary>
        public const string DEFAULT_AE_ELEMID = "User";
    }
}
