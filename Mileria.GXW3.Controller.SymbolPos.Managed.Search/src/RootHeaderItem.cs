namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// Holds the FB instance part of a DTV; DtvInformation reads LabelName as the prefix of
    /// DtvName.
    /// </summary>
    public class RootHeaderItem
    {
        /// <summary>
        /// inhalds the instance name
        /// </summary>
        public string LabelName
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the instance comment
        /// </summary>
        public string Comment
        {
            get;
            set;
        }
    }
}
