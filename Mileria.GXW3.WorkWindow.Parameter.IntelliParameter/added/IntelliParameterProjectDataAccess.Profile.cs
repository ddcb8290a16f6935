namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class IntelliParameterProjectDataAccess
    {
        private string m_szProfileXMLName = string.Empty;

        /// <summary>Code page of the suite's display language (for byte lengths of string settings).</summary>
        public int GetCodePage()
        {
            return Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetCodePage();
        }

        /// <summary>Sets the unit's profile file, here and in the unit module.</summary>
        public void SetProfileXMLName(string szProfileXMLName)
        {
            m_szProfileXMLName = szProfileXMLName ?? string.Empty;
            if (m_EntityIF != null)
            {
                m_EntityIF.SetProfileXMLName(m_szProfileXMLName);
            }
        }

        /// <summary>The unit's profile file; false while none is set.</summary>
        public bool GetProfileXMLName(ref string szProfileXMLName)
        {
            if (string.IsNullOrEmpty(m_szProfileXMLName))
            {
                return false;
            }
            szProfileXMLName = m_szProfileXMLName;
            return true;
        }
    }
}
