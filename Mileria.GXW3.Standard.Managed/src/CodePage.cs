namespace Mileria.GXW3.Standard.Managed
{
    using System.Globalization;

    /// <summary>The ANSI code page of a culture, by its name ("ja-JP" gives 932), for text stored as bytes.</summary>
    public static class CodePage
    {
        public static int GetCodePage(string cultureName)
        {
            return new CultureInfo(cultureName).TextInfo.ANSICodePage;
        }

        public static int GetCodePageForMS(string cultureName)
        {
            return GetCodePage(cultureName);
        }

        public static int GetCodePageForMSF(string cultureName)
        {
            return GetCodePage(cultureName);
        }
    }
}
