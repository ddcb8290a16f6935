namespace EVNORIX3.Common
{
    /// <summary>
    /// ユニットのシリーズ情報
    /// </summary>
    public enum UnitSeries : ushort
    {
        /// <summary>
        /// Rシリーズ
        /// </summary>
        SERIES_R,

        /// <summary>
        /// Qシリーズ
        /// </summary>
        SERIES_Q,

        /// <summary>
        /// QnAシリーズ,QSシリーズ
        /// </summary>
        SERIES_General,

        /// <summary>
        /// FXシリーズ
        /// </summary>
        SERIES_F,

        /// <summary>
        /// LnHシリーズ
        /// </summary>
        SERIES_L = 7,
    }
}
