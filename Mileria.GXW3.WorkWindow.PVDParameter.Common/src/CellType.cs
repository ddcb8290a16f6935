namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{

    // セルの状態
    public enum CellType
    {
        /// <summary>
        /// The numeric values are explicit, so code that stores or compares them as integers keeps
        /// working if members are reordered.
        /// </summary>
        Normal = 0,    // 通常
        Default = 1,    // デフォルト値
        Invalid = 2,    // 無効セル
        Error = 3,    // エラー
        NoEdit = 4,    // 編集禁止セル
    };
}
