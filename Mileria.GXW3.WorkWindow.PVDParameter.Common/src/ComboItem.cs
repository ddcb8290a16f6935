/*
 * Maps a numeric type code to a background color and wraps a filter record so a combo box can list
 * it by folder name.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public static class BackColorDictionary
    {
        private static System.Collections.Generic.Dictionary<ushort, System.Drawing.Color> m_ColorDict =
    new Dictionary<ushort, System.Drawing.Color>(){
                        {(ushort)0, ColorDefine.BackColor_Control},
						};

        /// <summary>
        /// Falls back to the entry for key 0 whenever the code is missing. Only key 0 is filled, so
        /// GetColor(5) misses and returns BackColor_Control, the same as GetColor(0).
        /// </summary>
        public static System.Drawing.Color GetColor(ushort usType)
        {
            System.Drawing.Color clrReturn = System.Drawing.Color.White;
            if (m_ColorDict.TryGetValue(usType,out clrReturn) == true)
            {
                return clrReturn;
            }
            else
            {
                return m_ColorDict[0];
            }
        }
    }

    public class CComboItem
    {
        public ST_FILTERINFO stFilter { get; set; }

        public CComboItem(ST_FILTERINFO Filter)
        {
            stFilter = Filter;
        }

        /// <summary>
        /// Shows the filter's folder name as the item text, since a combo box without a display
        /// member uses ToString.
        /// </summary>
        public override string ToString()
        {
            return stFilter.szFolderName;
        }
    }
}
