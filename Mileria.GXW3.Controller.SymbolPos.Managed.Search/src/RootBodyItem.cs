namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// Identifies the program body that contains the DTV; DtvInformation exposes these values as
    /// FbdPrgName, FbdBodyId and PositionFbdBody.
    /// </summary>
    public class RootBodyItem
    {
        /// <summary>
        /// inhalds the name of the PRG_POU_BODY element
        /// </summary>
        public string ElementName
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the id of the PRG_POU_BODY element
        /// </summary>
        public ulong ElementId
        {
            get;
            set;
        }
        /// <summary>
        /// inhalds the position of the PRG_POU_BODY
        /// </summary>
        public string Position
        {
            get;
            set;
        }
    }
}
