#region using

using System.Diagnostics.CodeAnalysis;
#endregion


namespace Mileria.SOLNORIA.Common
{
    #region IMNCProgressDlgParam
    /// <summary>
    /// 通知結果用インタフェース
    /// </summary>
    public interface IMNCProgressDlgParam
    {
        #region Properties

        /// <summary>
        /// プログレスタイトル
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        string strTitle
        {
            // Title, description and progress are write-only; the worker pushes them to the dialog
            // and cannot read them back.
            set;
        }

        /// <summary>
        /// プログレス説明
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        string strDecription
        {
            set;
        }

        /// <summary>
        /// プログレス位置(%)
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        int iProgress
        {
            // Percent value, 0 to 100; for fractional progress use SetProgress, which takes a
            // numerator and denominator instead.
            set;
        }

        /// <summary>
        /// キャンセルフラグ
        /// </summary>
        bool bIsCanceled
        {
            // The only readable member: the work being reported has to poll this to notice a
            // cancel request.
            get;
        }

        /// <summary>
        /// キャンセルボタンの有効化/無効化
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly")]
        bool bCancelButtonEnabled
        {
            set;
        }
        #endregion
        #region Methods

        /// <summary>
        /// プログレス終了
        /// </summary>
        void EndProgress();

        /// <summary>
        /// 現在進捗位置情報を通知する
        /// </summary>
        /// <param name="iNumerator">分子</param>
        /// <param name="iDenominator">分母</param>
        void SetProgress(int iNumerator, int iDenominator);

        /// <summary>
        /// 現在進捗位置情報を通知する
        /// </summary>
        /// <param name="iMinSubProgress">現在完了した処理で、親進捗情報で加算すべき最小値</param>
        /// <param name="iMaxSubProgress">現在完了した処理で、親進行氏情報で加算すべき最大値</param>
        /// <param name="iSubProgressNumerator">現在完了した処理の進捗状況の分子。 iSubProgressNumerator が 0 の場合は、 iMinSubProgress を親進捗情報として通知する。 iSubProgressNumerator が iSubProgressDenominator の場合は、 iMaxSubProgress を親進捗情報として通知する。</param>
        /// <param name="iSubProgressDenominator">現在完了した処理の進捗状況の分母</param>
        void SetProgress(int iMinSubProgress, int iMaxSubProgress, int iSubProgressNumerator, int iSubProgressDenominator);
        #endregion
    }
    #endregion
}
