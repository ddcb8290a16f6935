namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 編集状態変更イベントのイベント情報クラスです　
    /// </summary>
    public class EditStateChangeEventArgs : System.EventArgs
    {
        /// <summary>
        /// 状態種別
        /// </summary>
        public enum UpdatedState
        {
            /// <summary>
            /// 編集状態
            /// </summary>
            EditState,
            /// <summary>
            /// 選択状態
            /// </summary>
            SelectState,
        };

        /// <summary>
        /// 状態種別を取得する。
        /// </summary>
        public UpdatedState State { get; private set; }

        /// <summary>
        /// EditStateChangeEventArgsクラスのコンストラクタです　
        /// </summary>
        /// <param name="state">状態種別</param>
        public EditStateChangeEventArgs(UpdatedState state)
        {
            // The state is fixed at construction so handlers see what changed, editing or
            // selection.
            State = state;
        }
    }
}
