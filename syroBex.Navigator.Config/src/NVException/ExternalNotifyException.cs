namespace syroBex.Navigator.Config.NVException
{
    /// <summary>
    /// Error that the external (host) side reported back for a notification: its error code and the
    /// message number to show.
    /// </summary>
    public class ExternalNotifyException : BaseNVException
    {
        public ExternalNotifyException()
        {
        }

        public ExternalNotifyException(int iErrorCode, uint uiErrorNo)
            : this(iErrorCode, (int)uiErrorNo)
        {
        }

        public ExternalNotifyException(int iErrorCode, int iErrorNo)
            : base(iErrorCode, iErrorNo)
        {
        }
    }
}
