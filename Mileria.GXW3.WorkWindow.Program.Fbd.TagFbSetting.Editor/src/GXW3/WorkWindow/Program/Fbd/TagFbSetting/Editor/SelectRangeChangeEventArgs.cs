namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 選択範囲が変更されたイベントのイベント情報クラスです　
    /// </summary>
    public class SelectRangeChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// 選択範囲の種別
        /// </summary>
        public enum UpdatedSelectRange
        {
            /// <summary>
            /// セル単位の範囲選択状態
            /// </summary>
            SelectCell,
            /// <summary>
            /// 行単位の範囲選択状態
            /// </summary>
            SelectRow
        };

        /// <summary>
        /// 状態種別を取得する。
        /// </summary>
        public UpdatedSelectRange SelectRange { get; private set; }

        /// <summary>
        /// SelectRangeChangeEventArgsクラスのコンストラクタです　
        /// </summary>
        /// <param name="selectRange">選択範囲種別</param>
        public SelectRangeChangeEventArgs(UpdatedSelectRange selectRange)
        {
            // The range kind is fixed at construction so handlers know whether cells or whole rows
            // are now selected.
            SelectRange = selectRange;
        }
    }
}
