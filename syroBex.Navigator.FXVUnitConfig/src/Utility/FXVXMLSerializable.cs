/*
 * Extracts the inner text of each top-level occurrence of an XML tag by plain string search, with
 * no XML parsing.
 */
using System;
using System.Collections.Generic;

namespace syroBex.Navigator.FXVUnitConfig.Utility
{
    public class FXVXMLSerializable
    {
        public static List<string> SplitToListForTag(string value, string tagName)
        {
            string xmlStartTag = "<" + tagName + ">";
            string xmlEndTag = "</" + tagName + ">";

            List<string> prtLst = new List<string>();
            int prtStIdx = value.IndexOf(xmlStartTag);
            while (prtStIdx >= 0)
            {
                int prtEdIdx = value.IndexOf(xmlEndTag);
                if (prtStIdx < prtEdIdx)
                {
                    // Inner text is taken only when the start tag comes before the first end tag.
                    // Example: "<a>1</a><a>2</a>" with tag "a" gives start 0, end 4, and then "1".
                    string prtValue = value.Substring(prtStIdx + xmlStartTag.Length, prtEdIdx - prtStIdx - xmlStartTag.Length);
                    prtLst.Add(prtValue);
                }
                // The string is cut after the end tag and the search repeats on the rest, so the
                // example above then yields "2" and the result is ["1","2"].
                value = value.Substring(prtEdIdx + xmlEndTag.Length, value.Length - prtEdIdx - xmlEndTag.Length);
                prtStIdx = value.IndexOf(xmlStartTag);
            }
            return prtLst;
        }
    }
}
