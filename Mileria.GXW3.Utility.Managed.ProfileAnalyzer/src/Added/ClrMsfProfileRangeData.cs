namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>The lower and upper bound of a range item, as the profile writes them.</summary>
    public class ClrMsfProfileRangeData
    {
        private readonly string m_szMin;

        private readonly string m_szMax;

        public ClrMsfProfileRangeData() : this(string.Empty, string.Empty)
        {
        }

        internal ClrMsfProfileRangeData(string szMin, string szMax)
        {
            m_szMin = szMin;
            m_szMax = szMax;
        }

        public string GetMinData() => m_szMin;

        public string GetMaxData() => m_szMax;
    }
}
