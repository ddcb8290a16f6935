/*
 * Value marking a cell as single-line, multi-line or unset; None is the default. IsMultiLine is
 * true only for Multi, and ForceResize is a separate flag carried with the value.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    internal class MultiLineCellValue
    {
        public enum MultiLineType{
            None     = -1,
            Single   = 0,
            Multi    = 1 ,
        };

        public bool ForceResize { get; set; }

        public MultiLineType multiLine = MultiLineType.None;

        /// <summary>
        /// MultiLineType
        /// </summary>
        public MultiLineType MultiLine 
        {
            get
            {
                return multiLine;
            }
            set
            {
                multiLine = value;
            }
        }
        /// <summary>
        /// true : Let's be multi-line
        /// </summary>
        public bool IsMultiLine
        {
            get
            {
                return multiLine == MultiLineType.Multi;
            }
        }

        public MultiLineCellValue()
        {
        }
        public MultiLineCellValue(MultiLineType multiLine)
        {
            this.multiLine = multiLine;
        }

    }
}
