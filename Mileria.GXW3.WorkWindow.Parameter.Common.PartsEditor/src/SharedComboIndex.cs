namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// コンボボックスのインデックス
    /// </summary>
    internal static class SharedComboIndex
    {

        /// <summary>選択なし</summary>
        public const int NoneSelect = (int)0;

        /// <summary>新規グループ</summary>
        public const int NewGroup = (int)1;
        
    }
}
