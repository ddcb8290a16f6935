namespace Mileria.GXW3.Entity.Managed.Base.User.WorkWindow
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    #region InstructionEditDialogViewMode
    /// <summary>
    /// 命令編集ダイアログの表示モード
    /// </summary>
    public enum InstructionEditDialogViewMode
    {
        /// <summary>
        /// 個別表示
        /// </summary>
        DETAIL,

        /// <summary>
        /// カテゴリ表示
        /// </summary>
        TREE,

        /// <summary>
        /// シンプル表示
        /// </summary>
        SIMPLE
    }
    #endregion

    #region ILadder
    /// <summary>
    /// ラダーページ内容に関する Ladder-Toolkit のインターフェースの定義です。
    /// </summary>
    public interface ILadder : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// 命令編集ダイアログの表示モードを設定します。
        /// </summary>
        /// <param name="enumViewMode">表示モード</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetInstructionEditDialogViewMode(InstructionEditDialogViewMode enumViewMode);

        /// <summary>
        /// 命令編集ダイアログの表示モードを取得します。
        /// </summary>
        /// <returns>表示モード</returns>
        InstructionEditDialogViewMode GetInstructionEditDialogViewMode();

        /// <summary>
        /// 命令編集ダイアログの拡張表示を設定します。
        /// </summary>
        /// <param name="bExpanded">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetInstructionEditDialogExpanded(
            [MarshalAs(UnmanagedType.U1)]
            bool bExpanded);

        /// <summary>
        /// 命令編集ダイアログの拡張表示を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetInstructionEditDialogExpanded();

        /// <summary>
        /// データ編集ダイアログの拡張表示を設定します。
        /// </summary>
        /// <param name="bExpanded">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetArgumentEditDialogExpanded(
            [MarshalAs(UnmanagedType.U1)]
            bool bExpanded);

        /// <summary>
        /// データ編集ダイアログの拡張表示を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetArgumentEditDialogExpanded();

        /// <summary>
        /// ユーザポインタ編集ダイアログの拡張表示を設定します。
        /// </summary>
        /// <param name="bExpanded">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetPointerEditDialogExpanded(
            [MarshalAs(UnmanagedType.U1)]
            bool bExpanded);

        /// <summary>
        /// ユーザポインタ編集ダイアログの拡張表示を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetPointerEditDialogExpanded();

        /// <summary>
        /// エキスパートダイアログの「次に配置する接点がない場合確認する」の設定を変更します。
        /// </summary>
        /// <param name="bContinue">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetExpertDialogContinue(
            [MarshalAs(UnmanagedType.U1)]
            bool bContinue);

        /// <summary>
        /// エキスパートダイアログの「次に配置する接点がない場合確認する」の設定を取得します。
        /// </summary>
        /// <returns>オプション</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetExpertDialogContinue();

        /// <summary>
        /// お気に入りタブに登録されている命令の一覧を取得する。
        /// </summary>
        /// <returns>命令名の一覧</returns>
        LinkedList<string> GetFavoriteInstructionList();

        /// <summary>
        /// お気に入りタブに登録されている命令の一覧を設定する。
        /// </summary>
        /// <param name="lstFavoriteInstructionList">命令名の一覧</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetFavoriteInstructionList(LinkedList<string> lstFavoriteInstructionList);

        /// <summary>
        /// 「設定ファイルにて Disable Auto-resize Msg を指定しました」発生チェック有無を設定します。
        /// </summary>
        /// <param name="bFlg">真偽値</param>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetHiddenDisableAutoResizeMsg(
            [MarshalAs(UnmanagedType.U1)]
            bool bFlg);

        /// <summary>
        /// 「設定ファイルにて Disable Auto-resize Msg を指定しました」発生チェック有無を取得します。
        /// </summary>
        /// <returns>真偽値</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetHiddenDisableAutoResizeMsg();
    }
    #endregion
}
