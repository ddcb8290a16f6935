/*
 * Shared lookup helpers for guidance data. PatternMatch selects one IPatternable item for a
 * pattern number. GetString picks a localized value for a language, falling back to en-US and
 * turning escaped control sequences into real characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    public class GuideItemFunctions
    {
        public enum PatternMatchDefault
        {
            NullData,       
            FirstItem,      
        }
        /// <summary>
        /// Scans every item without stopping at the first hit, so the last item in the list with a
        /// matching pattern wins, and a pattern entry of 0 matches any requested pattern. With no
        /// match the result is the first item or null, depending on mode; an empty list returns
        /// null in both modes.
        /// </summary>
        public static T PatternMatch<T>(List<T> datas, int pattern, PatternMatchDefault mode) where T : class, IPatternable
        {
            if (datas.Count <= 0)
            {
                return null;
            }

            T ret;
            switch (mode)
            {
                case PatternMatchDefault.FirstItem:
                    ret = datas[0];
                    break;
                case PatternMatchDefault.NullData:
                default:
                    ret = null;
                    break;
            }

            foreach (T t in datas)
            {
                foreach (int candidatePattern in t.Pattern)
                {
                    if (candidatePattern == pattern || candidatePattern == 0)
                    {
                        ret = t;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// An empty list or an empty lang returns an empty string even when an en-US entry exists;
        /// otherwise the last entry for each language wins.
        /// </summary>
        public static string GetString(List<GuideItemStringData> list, string lang)
        {
            if (list.Count <= 0)
            {
                return String.Empty;
            }
            if (string.IsNullOrEmpty(lang))
            {
                return String.Empty;
            }

            string value = null;
            string defaultvalue = null;
            foreach (GuideItemStringData data in list)
            {
                if ("en-US" == data.Lang)
                {
                    defaultvalue = data.Value;
                }
                if (lang == data.Lang)
                {
                    value = data.Value;
                }

            }
            if (value == null)
            {
                if (defaultvalue == null)
                {
                    return String.Empty;
                }
                else
                {
                    value = defaultvalue;
                }
            }
            // Stored text holds literal backslash escapes, so "a\nb" written as backslash and n
            // becomes a, a line break, then b.
            return value.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
        }
    }
}
