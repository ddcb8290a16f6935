/*
 * Chooses a font family name for a culture by switching on the culture's exact name, so only the
 * listed specific cultures can match. A neutral culture, any unlisted name, and the Korean and
 * Taiwanese cases all return the same value that was assigned before the switch.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using EVNORIX3.Common;


namespace EVNORIX3.Common.Generic.Font
{
    public class FontSetting
    {
        public static string GetFontName(CultureInfo culture)
        {
            string fName = "";
            switch (culture.ToString())
            {
                case "en-US"://英語
                    fName = "Tahoma";
                    break;
                case "ja-JP"://日本語
                    fName = "MS UI Gothic";
                    break;
                case "zh-CN"://中国語
                    fName = "SimSun";
                    break;
                case "ko-KR"://韓国語
                    fName = "";
                    break;
                case "zh-TW"://台湾
                    fName = "";
                    break;
            }
            return fName;
        }
    }
}
