/*
 * Two dialog outcomes, with Cancel as 0 and OK as 1.
 */
namespace EVNORIX3ConnectionSetting
{
    public enum ButtonResult
    {
        Cancel = 0,
        OK = 1
    }
}
