namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// 変更内容の種別
    /// </summary>
    public enum ProgramStructureDataEditType
    {
        /// <summary>
        /// なし？
        /// </summary>
        Non = 0,
        /// <summary>
        /// Labelの変更
        /// </summary>
        Label = 1,
        /// <summary>
        /// サイズの変更
        /// </summary>
        Size = 2,
        /// <summary>
        /// ロケーションの変更
        /// </summary>
        Location = 4,
        /// <summary>
        /// ユーザーデータの変更
        /// </summary>
        UserDatas = 8
    };
}
