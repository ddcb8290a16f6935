namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// COMBO
    /// </summary>
    public enum CtrlType
    {
        /// <summary>
        /// Explicit value 1 keeps zero from meaning a valid control type.
        /// </summary>
        Combo = 1
    }                       // end of public enum CtrlType
}                               // end of namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
