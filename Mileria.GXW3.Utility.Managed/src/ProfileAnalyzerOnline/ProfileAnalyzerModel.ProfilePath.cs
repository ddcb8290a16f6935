using System;
using System.IO;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzerOnline
{
    public partial class ProfileAnalyzerModel
    {
        private const string m_szProfilePath = "Recipe\\ProfileData\\";

        /// <summary>
        /// The analysed unit's profile file, named as the event history and unit diagnostics models
        /// name theirs: the program's folder, "Recipe\ProfileData\", then the unit name followed by
        /// the code page of the display language. False when no unit name is known.
        /// </summary>
        private bool GetProfilePath(ref string szProfileAllPath)
        {
            if (string.IsNullOrEmpty(m_szUnitName))
            {
                return false;
            }
            string szCodePageStr = CodePage.GetCodePageForMSF(GXW3CultureInfo.CurrentUICulture.Name).ToString();
            szProfileAllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_szProfilePath + m_szUnitName + szCodePageStr);
            return true;
        }
    }
}
