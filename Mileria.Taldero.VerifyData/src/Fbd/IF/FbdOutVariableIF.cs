/*
 * Extends the output variable element so that its strict LCS string and its compare string include
 * where it is placed. Each method builds on the base result, appends the local X and Y position
 * with commas, then stores the joined string and returns it.
 */
using System.Xml.Serialization;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using System.Collections.Generic;
using System.Text;

namespace Mileria.Taldero.VerifyData.Fbd.IF
{
    public  class FbdOutVariableIF : OutVariableIF
    {
        /// <summary>
        /// LCSコモエントストリングを作る
        /// </summary>
        /// <param name="dic">最大サイズリストDIC</param>
        /// <returns></returns>
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.MakeLcsStringStrict(dic));
            sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());
            this.LcsStringStrict = sb.ToString();
            return this.LcsStringStrict;
        }

        /// <summary>
        /// 比較用文字列を作る
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(base.MakeCompareString(dic));
            // For example, a base string "out" at LocalX 15 and LocalY 5 becomes "out,15,5". An
            // output moved to another spot therefore no longer compares equal to its earlier copy.
            sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());
            this.CompareString = sb.ToString();
            return this.CompareString;
        }

    }
}
