namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// リフレッシュのデフォルト値
    /// </summary>
    internal static class RefreshDefine
    {
        /// <summary>リフレッシュ対象</summary>
        public const uint ownDevice = 1;
    }
}
