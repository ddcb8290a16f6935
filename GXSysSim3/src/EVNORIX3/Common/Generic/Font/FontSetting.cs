/*
 * Maps a culture to a UI font name, giving Tahoma for en-US, MS UI Gothic for ja-JP and SimSun for
 * zh-CN, and an empty string for every other culture.
 */
using System.Globalization;

 namespace EVNORIX3.Common.Generic.Font
{
    public class FontSetting
    {
         /// <summary>
         /// ロケール情報よりフォントを取得する
         /// </summary>
         /// <returns>フォント名</returns>
        public static string GetFontName(CultureInfo culture)
        {
            // Cultures with no font assigned, including ko-KR and zh-TW, return this initial
            // value.
            string fontName = "";

            //ロケール情報(culture.Name)
            switch (culture.ToString())
            {
                //英語
               case "en-US":
                    fontName = "Tahoma";
                    break;
                //日本語
                case "ja-JP":
                    fontName = "MS UI Gothic";
                    break;
                //簡体版
                case "zh-CN":
                    fontName = "SimSun";
                    break;
                //韓国語
                case "ko-KR":
                    // ko-KR and zh-TW have cases but set no font, so they give the same result as
                    // the default.
                    break;
                //中国語
                case "zh-TW":
                    break;
                default:
                    break;
            }
            return fontName;
        }
    }
}
