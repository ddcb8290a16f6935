/*
 * Keeps an ordered list of strings for intermediate type 11. AddData appends, GetListSize reports
 * the count and GetAtData returns the string at an index, with every method returning 0.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
#endregion using

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <see cref="CGCParam_IntermediateParam_StringList" />
    public class CGCParam_IntermediateParam_StringList : CGCParam_IntermediateParam, IGCParam_IntermediateParam_StringList
    {
        /// <summary>
        /// 文字列のリスト
        /// </summary>
        private List<string> m_StringList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CGCParam_IntermediateParam_StringList()
        {
            // Passes 11 to the inherited SetIntermediateType.
            SetIntermediateType((uint)11);
            this.m_StringList = new List<string>();
        }

        /// <see cref="string" />
        public virtual uint AddData(string szString)
        {
            // Accepts duplicates, empty strings and null alike, and each one takes the next index.
            this.m_StringList.Add(szString);
            return (uint)0;
        }

        /// <summary>
        /// List 個数を取得する。
        /// </summary>
        /// <param name="lpdwListSize"></param>
        /// <returns></returns>
        public virtual uint GetListSize(ref uint lpdwListSize)
        {
            lpdwListSize = ((uint)(this.m_StringList.Count));
            return (uint)0;
        }

        /// <see cref="string" />
        public virtual uint GetAtData(uint dwIndex, ref string szString)
        {
            List<string> list = this.m_StringList;
            // An index at or above GetListSize throws ArgumentOutOfRangeException, and a null that
            // was added comes back as null.
            szString = ((string)(list[((int)(dwIndex))]));
            return (uint)0;
        }
    }
}
