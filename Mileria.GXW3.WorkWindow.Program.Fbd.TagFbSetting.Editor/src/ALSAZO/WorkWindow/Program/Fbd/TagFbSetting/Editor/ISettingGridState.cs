using System;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 設定一覧のセレクト範囲を管理する
    /// Control参照を持たないため、テストケースの実行が可能
    /// </summary>
    public interface ISettingGridState: IDisposable
    {
        /// <summary>
        /// ウィンドウクローズ前の処理
        /// 単体テスト等で事前に行う必要がある処理を呼び出す可能性がある。
        /// </summary>
        void PreCloseWindow();



        /// <summary>
        /// 切り取りの実行有無を判定する
        /// </summary>
        /// <param name="gridChecker">切り取り対象のチェッカー</param>
        /// <returns>実行可有無</returns>
        bool CheckEditCut(ISettingGridChecker gridChecker);

        /// <summary>
        /// 貼り付けの実行有無を判定する
        /// </summary>
        /// <param name="gridChecker">貼り付け対象のチェッカー</param>
        /// <returns>実行可有無</returns>
        bool CheckEditPaste(ISettingGridChecker gridChecker);

        /// <summary>
        /// 上に挿入の実行有無を判定する
        /// </summary>
        /// <param name="gridChecker">上に挿入対象のチェッカー</param>
        /// <returns>実行可有無</returns>
        bool CheckAddBeforeLine(ISettingGridChecker gridChecker);

        /// <summary>
        /// 行削除の実行有無を判定する
        /// </summary>
        /// <param name="gridChecker">行削除対象のチェッカー</param>
        /// <returns>実行可有無</returns>
        bool CheckDeleteLine(ISettingGridChecker gridChecker);

        /// <summary>
        /// 切り取りを行う
        /// </summary>
        /// <returns>成否結果値</returns>
        int EditCut();

        /// <summary>
        /// コピー
        /// </summary>
        void EditCopy();

        /// <summary>
        /// 貼り付けを行う
        /// </summary>
        /// <param name="clipBoardData">クリップボードのデータ</param>
        /// <param name="changeBottomRow">行挿入数</param>
        /// <returns>成否結果値</returns>
        int EditPaste(string clipBoardData, out int changeBottomRow);

        /// <summary>
        /// 削除を行う
        /// </summary>
        /// <returns>成否結果値</returns>
        int EditDelete();

        /// <summary>
        /// 上に挿入を行う
        /// </summary>
        /// <returns>成否結果値</returns>
        int AddBeforeLine();

        /// <summary>
        /// 行削除を行う
        /// </summary>
        /// <returns>成否結果値</returns>
        int DeleteLine();
    }
}
