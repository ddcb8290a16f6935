namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>
    /// Basic class of element in gid data.
    /// </summary>
    public class LdFbdElement : CommonData
    {
        /// <summary>
        /// Gets or sets the left coordinate.
        /// </summary>
        /// <value>
        /// The left coordinate.
        /// </value>
        public int Left { get; set; }

        /// <summary>
        /// Gets or sets the top coordinate.
        /// </summary>
        /// <value>
        /// The top coordinate.
        /// </value>
        public int Top { get; set; }

        /// <summary>
        /// Gets or sets the right coordinate.
        /// </summary>
        /// <value>
        /// The right coordinate.
        /// </value>
        public int Right { get; set; }

        /// <summary>
        /// Gets or sets the bottom coordinate.
        /// </summary>
        /// <value>
        /// The bottom coordinate.
        /// </value>
        public int Bottom { get; set; }

        /// <summary>
        /// Sets the coordinates of the element.
        /// </summary>
        /// <param name="left">The new left coordinate.</param>
        /// <param name="top">The new top coordinate.</param>
        /// <param name="right">The new right coordinate.</param>
        /// <param name="bottom">The new bottom coordinate.</param>
        /// <returns>TRUE, if successful. FALSE, otherwise.</returns>
        public bool SetElementCoordinates(string left, string top, string right, string bottom)
        {
            // The values are only copied to the properties once all four have parsed, so a failed
            // call leaves the element's previous coordinates unchanged.
            int newLeft = 0;
            int newTop = 0;
            int newRight = 0;
            int newBottom = 0;

            // The && chain stops at the first string that fails to parse. TryParse fails on null,
            // empty, non-numeric or out-of-range text.
            bool isStatusOK = (int.TryParse(left, out newLeft)
                            && int.TryParse(top, out newTop)
                            && int.TryParse(right, out newRight)
                            && int.TryParse(bottom, out newBottom));
            if (isStatusOK)
            {
                this.Left = newLeft;
                this.Top = newTop;
                this.Right = newRight;
                this.Bottom = newBottom;
            }

            // No check is made that left is at most right or that top is at most bottom.
            return isStatusOK;
        }
    }
}
