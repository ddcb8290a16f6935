using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// Common base for every diagram element. It holds the cached comparison strings and the diff
    /// state, none of which is serialised.
    /// </summary>
    public class BaseIF
    {
        /// <summary>
        /// DiffType is used to  represent the difference of POU.
        /// </summary>
        [XmlIgnore]
        public int DiffType;

        [XmlIgnore]
        public int CompSide { get; set; }

        [XmlIgnore]
        public NetworkIF ParentNetwork;

        [XmlIgnore]
        public Category PartsCategory = Category.None;

        [XmlIgnore]
        public string LcsStringStrict;

        [XmlIgnore]
        public string LcsStringLoose;

        [XmlIgnore]
        public string CompareString;

        /// <summary>
        /// Indicate something about PCS, use for further extension.
        /// </summary>
        public enum Category
        {
            /// <summary>
            /// For Fbd element.
            /// </summary>
            Fbd,

            /// <summary>
            /// For Sfc element.
            /// </summary>
            Sfc,

            /// <summary>
            /// For "None" category.
            /// </summary>
            None
        }

        public BaseIF()
        {
            DiffType = 0;
            // CompSide starts at 2 in every element.
            CompSide = 2;
        }

        /// <summary>
        /// Default for elements that do not take part in comparison. Two such elements always
        /// compare equal.
        /// </summary>
        public virtual string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            return "";
        }

        public virtual string MakeLcsStringLoose()
        {
            return "";
        }
        
        /// <summary>
        /// Here, we just compare the logic of Block.
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public virtual string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            return "";
        }

        /// <summary>
        /// Compares the cached strings only. The Make methods must run on both sides first,
        /// otherwise null equals null and reports a match.
        /// </summary>
        public static bool LcsStrictCompareMethod(BaseIF src, BaseIF dest)
        {
            if( src.LcsStringStrict == dest.LcsStringStrict)
            {
                return true;
            }
            
            return false;
        }

        public static bool LcsLooseCompareMethod(BaseIF src, BaseIF dest)
        {
            if (src.LcsStringLoose == dest.LcsStringLoose)
            {
                return true;
            }

            return false;
        }
    }
}
