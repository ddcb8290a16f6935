namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Class for Label Name cell content 
    /// </summary>
    internal class LabelNameCellValue
    {
        // Bit position symbol
        const string BIT_SYMBOL = ".";

        // Original label name
        private string labelName;
        // Line number to be specified to verify bit position 
        private int labelLineNumber;
        // Flag that displays bit position
        private bool bitPositonDisplay;
        // Flag that displays label name
        private bool showNameFlag;
        #region Getter/Setter
        /// <summary>
        /// Property of Label Name
        /// </summary>
        public string LabelName
        {
            get { return labelName; }
            set { labelName = value; }
        }

        /// <summary>
        /// Property of Label Line Number
        /// </summary>
        public int LabelLineNumber
        {
            get { return labelLineNumber; }
            set { labelLineNumber = value; }
        }

        /// <summary>
        /// Property of Bit Position display flag
        /// </summary>
        public bool BitPositonDisplay
        {
            get { return bitPositonDisplay; }
            set { bitPositonDisplay = value; }
        }

        /// <summary>
        /// Property of Label Name display flag
        /// </summary>
        public bool ShowNameFlag
        {
            get { return showNameFlag; }
            set { showNameFlag = value; }
        }
        #endregion

        /// <summary>
        /// Constructre of LabelNameCellValue Class
        /// </summary>
        /// <param name="labelName">Label name</param>
        /// <param name="labelLineNumber">Specied Line Number</param>
        /// <param name="bitPositonDisplay">Bit Position display flag</param>
        /// <param name="showNameFlag">Label Name display flag</param>
        public LabelNameCellValue(string labelName, int labelLineNumber, bool bitPositonDisplay, bool showNameFlag)
        {
            // Properties are only stored here, not validated; range checks on the line number
            // happen at display time in ToString.
            LabelName = labelName;
            LabelLineNumber = labelLineNumber;
            BitPositonDisplay = bitPositonDisplay;
            ShowNameFlag = showNameFlag;
        }

        /// <summary>
        /// Override of ToString
        /// </summary>
        /// <returns>Display content</returns>
        public override string ToString()
        {
            // The cell is empty whenever ShowNameFlag is off, whatever the bit settings are.
            string retName = "";
            if (ShowNameFlag)
            {
                // Display label name
                retName = LabelName;
                // Only line numbers 0 to 15 get a suffix, so the position is always one uppercase
                // hex digit; for example, line 10 shows "Name.A". Out-of-range numbers show the
                // bare name rather than failing.
                if (BitPositonDisplay && 0 <= LabelLineNumber && 16 > LabelLineNumber)
                {
                    // Display bit position
                    retName = retName + BIT_SYMBOL + LabelLineNumber.ToString("X");
                }
            }
            // If LabelName is null and names are on, a null string is returned unless the bit
            // suffix was appended, because concatenation treats null as empty.
            return retName;
        }
    }
}
