/*
 * Extends the strict and compare keys of a generic block with the block's position, so two FBD
 * blocks that match in every other respect still differ when they are placed differently. Position
 * must be set before either method runs, because it is read without a check.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// FBDのブロック
    /// </summary>
    public class FbdBlockIF : BlockIF
    {
        /// <summary>
        /// 厳密等価に用いる文字列を作成します
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
        {
            StringBuilder sb = new StringBuilder();

            // Whatever key the base BlockIF builds comes first, and the coordinates are appended
            // after it.
            sb.Append(base.MakeLcsStringStrict(dic));
            // With a base key B and position (5,7), the result is "B,5,7".
            sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());

            // This overwrites the inherited cache with the key that includes the position.
            this.LcsStringStrict = sb.ToString();

            return this.LcsStringStrict;
        }

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.MakeCompareString(dic));
            // The compare key gets the same position suffix as the strict key.
            sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());

            this.CompareString = sb.ToString();

            return this.CompareString;
        }
    }
}
