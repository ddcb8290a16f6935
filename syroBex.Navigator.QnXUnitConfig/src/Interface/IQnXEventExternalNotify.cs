using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.QnXUnitConfig.Interface
{
    /// <summary>
    /// The notifications the host sends the QnX unit configuration control (the base control's
    /// external notifications).
    /// </summary>
    public interface IQnXEventExternalNotify : IBaseExternalNotify
    {
    }
}
