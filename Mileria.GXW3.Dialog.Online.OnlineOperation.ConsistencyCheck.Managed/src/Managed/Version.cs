/*
 * Holds a version string and compares versions by their major and minor numbers. Each getter pulls
 * the runs of digits out of VersionText with a regex and takes the one at its position. A missing
 * part reads as 0, so "5.2" gives major 5, minor 2, build 0 and revision 0. The comparison
 * operators are built from == and <= and use only major and minor, so build and revision never
 * affect any comparison.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    public class Version
    {
        #region プロパティ
        public string VersionText
        {
            get;
            set;
        }
        #endregion

        #region ユーティリティ
        public Version()
        {
            // The default text makes every part read as 0.
            VersionText = "0.0.0.0";
        }

        public int GetMajorVersion()
        {
            int iMajorVersion = 0;
            if (VersionText != null)
            {
                // Any non-digit text separates the parts, so "v1-2 build 3" gives major 1, minor 2
                // and build 3.
                MatchCollection matched = Regex.Matches(VersionText, @"\d+");

                if (1 <= matched.Count)
                {
                    // A null VersionText, or text with no digits, leaves the result at 0.
                    iMajorVersion = Int32.Parse(matched[0].Value);
                }
            }
            return iMajorVersion;
        }
        public int GetMinorVersion()
        {
            int iMinorVersion = 0;
            if (VersionText != null)
            {
                MatchCollection matched = Regex.Matches(VersionText, @"\d+");

                if (2 <= matched.Count)
                {
                    iMinorVersion = Int32.Parse(matched[1].Value);
                }
            }
            return iMinorVersion;
        }
        public int GetBuildVersion()
        {
            int iBuildVersion = 0;
            if (VersionText != null)
            {
                MatchCollection matched = Regex.Matches(VersionText, @"\d+");

                if (3 <= matched.Count)
                {
                    iBuildVersion = Int32.Parse(matched[2].Value);
                }
            }
            return iBuildVersion;
        }
        public int GetRevisionVersion()
        {
            int iRevisionVersion = 0;
            if (VersionText != null)
            {
                MatchCollection matched = Regex.Matches(VersionText, @"\d+");

                if (4 <= matched.Count)
                {
                    iRevisionVersion = Int32.Parse(matched[3].Value);
                }
            }
            return iRevisionVersion;
        }
        #endregion

        #region 演算子
        public static bool operator ==(Version a, Version b)
        {
            bool ret = false;

            // Two null operands are equal; a null and a non-null operand are not.
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                ret = ReferenceEquals(a, b);
            }
            else if (a.GetMajorVersion() == b.GetMajorVersion())
            {
                if (a.GetMinorVersion() == b.GetMinorVersion())
                {
                    ret = true;
                }
            }

            return ret;
        }
        public static bool operator !=(Version a, Version b)
        {
            return !(a == b);
        }
        public static bool operator <=(Version a, Version b)
        {
            bool ret = false;

            // Major decides first, and minor is checked only when the majors match: 1.9 <= 2.0 is
            // true, and 2.0 <= 1.9 is false.
            if (a.GetMajorVersion() < b.GetMajorVersion())
            {
                ret = true;
            }
            else if (a.GetMajorVersion() == b.GetMajorVersion())
            {
                if (a.GetMinorVersion() <= b.GetMinorVersion())
                {
                    ret = true;
                }
            }

            return ret;
        }
        public static bool operator <(Version a, Version b)
        {
            bool ret = false;

            // Strictly less means less-or-equal on major and minor but not equal, so 1.2 < 1.3 is
            // true and 1.2.5 < 1.2.0 is false.
            if ((a <= b) && (a != b))
            {
                ret = true;
            }

            return ret;
        }
        public static bool operator >=(Version a, Version b)
        {
            // >= is the negation of <, and > is the negation of <=, so both follow the same
            // major-and-minor rules.
            return !(a < b);
        }
        public static bool operator >(Version a, Version b)
        {
            return !(a <= b);
        }
        #endregion
    }
}
