/*
 * Exception whose parameterless constructor writes a fixed code into the inherited ErrorCode
 * property.
 */
namespace syroBex.Navigator.Config.NVException
{
    public class ExternalNotifyParameterException : ExternalNotifyException
    {
        #region プロパティ開始(エラーコード)

        public ExternalNotifyParameterException() : base()
        {
            this.ErrorCode = 0x00005E01;// ｴﾗｰ
        }
        #endregion
    }
}
