/*
 * Switches the calling thread's UI culture by culture name and reports the outcome as a return
 * code.
 */
using System.Globalization;
using System.Threading;

namespace Mileria.SOLNORIA.Common
{
    public static class SOLNORIALaguageChanger
    {
        // The English value is en-US
        public static readonly string EN_US = "en-US";

        // The Japanese value is ja-JP
        public static readonly string JA_JP = "ja-JP";

        // The Simplified Chinese value is zh-CN
        public static readonly string ZH_CN = "zh-CN";

        public static uint ChangeLanguage(string strLanguage)
        {
            try
            {
                // A null name is mapped to an empty string so GetCultureInfo gets a string, not
                // null; an unknown name throws and ends as SYSTEM_ERROR.
                if (null == strLanguage)
                    strLanguage = string.Empty;
                // Only the calling thread changes; other threads keep their UI culture.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(strLanguage);
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
