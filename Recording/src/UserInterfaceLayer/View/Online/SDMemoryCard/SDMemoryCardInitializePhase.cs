/*
 * Registers one step with the progress-form phase engine; that step formats the SD memory card
 * through SDMemoryCardCommunicationAccessor and reports the outcome as a Result.
 */
using Recording.BusinessLogicLayer.Controller.Online.SDMemoryCard;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using static Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.Procedure;

namespace Recording.UserInterfaceLayer.View.Online.SDMemoryCard
{
    /// <summary>
    /// SDメモリーカードの初期化時に表示する進捗フォームのフェーズクラス
    /// </summary>
    internal class SDMemoryCardInitializePhase : Phase
    {
        // MARK: - Constructors

        /// <summary>
        /// コンストラクタ(進捗表示設定(メッセージとタイマの表示有無)を指定して初期化する)
        /// </summary>
        /// <param name="setting">進捗表示設定が格納されたオブジェクト</param>
        public SDMemoryCardInitializePhase(ProgressSetting setting)
            : base(setting)
        {
            // SDメモリーカードの初期化処理デリゲートを追加
            AddItem(InitializeSDMemoryCard);
        }

        // MARK: - Event handler

        /// <summary>
        /// SDメモリーカードの初期化を指示する
        /// </summary>
        /// <returns>結果(Abortは中断)</returns>
        private Result InitializeSDMemoryCard()
        {
            // SDメモリーカードを初期化
            if (!SDMemoryCardCommunicationAccessor.FormatSDMemoryCard())
            {
                // A false return from the format call becomes Abort, so a failed format interrupts
                // the phase instead of reporting completion.
                return Result.Abort;
            }
            // Complete is returned only after the format call reported success.
            return Result.Complete;
        }
    }
}
