/*
 * Specializes the action block for FBD, where the serialized action element is an FbdActionIF. The
 * keys built by the base class are extended with the block's original size and position, so blocks
 * that differ only in layout get different strict and compare keys. Position must be set before
 * either builder runs.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// FBDのアクションブロック
	/// </summary>
	public class FbdActionBlockIF : ActionBlockIF
	{
		/// <summary>
		/// アクション
		/// </summary>
		[XmlElement("action")]
		public FbdActionIF _Action { get; set; }

		/// <summary>
		/// This override routes the base class's Action to the XML-mapped _Action, so the base key
		/// builders see the deserialized action.
		/// </summary>
		public override ActionIF Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				// Assigning an ActionIF that is not an FbdActionIF stores null, after which Action
				// reads back null.
				this._Action = value as FbdActionIF;
			}
		}

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			StringBuilder sb = new StringBuilder();

			// The base key comes first, for example "actionBlock,,,W".
			sb.Append(base.MakeLcsStringStrict(dic));
			sb.Append("," + this.OriginalWidth.ToString());
			sb.Append("," + this.OriginalHeight.ToString());
			// With width 100, height 40 and position (10,20), the key becomes
			// "actionBlock,,,W,100,40,10,20".
			sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());

			// This replaces the cache the base call just wrote with the longer key.
			this.LcsStringStrict = sb.ToString();

			return this.LcsStringStrict;
		}

        /// <summary>
        /// 比較に用いる文字列を作成
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(base.MakeCompareString(dic));
            sb.Append("," + this.OriginalWidth.ToString());
            sb.Append("," + this.OriginalHeight.ToString());
            sb.Append("," + this.Position.LocalX.ToString() + "," + this.Position.LocalY.ToString());

            this.CompareString = sb.ToString();

            return this.CompareString;
        }

	}
}
