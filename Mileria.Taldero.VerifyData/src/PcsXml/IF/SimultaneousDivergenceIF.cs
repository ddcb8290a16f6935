/*
 * Represents an SFC simultaneous divergence. Its strict, loose and compare keys are all empty
 * strings, so any two simultaneous divergences match on them whatever their connections or added
 * data. Each builder caches the empty result on the instance. Both constructors set the SFC
 * category.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 同時分岐
	/// </summary>
	public class SimultaneousDivergenceIF : DivergenceIF
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimultaneousDivergenceIF()
			: base()
		{
			// DivergenceIF leaves the category unset, so it is assigned here, including on the
			// parameterless path XmlSerializer uses.
			this.PartsCategory = Category.Sfc;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="localId"></param>
		public SimultaneousDivergenceIF(int localId)
			: this()
		{
			// Chaining to this() sets the category before the id is assigned.
			this.LocalId = localId;
		}

		/// <summary>
		/// 厳密等価に用いる文字列を作成します
		/// </summary>
		/// <param name="dic"></param>
		/// <returns></returns>
		public override string MakeLcsStringStrict(Dictionary<int, SizeIF> dic)
		{
			string strNameWithArg = "";

			// The empty key is cached in LcsStringStrict.
			this.LcsStringStrict = strNameWithArg;
           
            return strNameWithArg;
		}

        public override string MakeLcsStringLoose()
        {
            string strNameWithArg = "";

            // The loose key is empty and is cached the same way.
            this.LcsStringLoose = strNameWithArg;

            return strNameWithArg;
        }

        /// <summary>
        /// 比較に用いる文字列を作成します。
        /// </summary>
        /// <param name="dic">オブジェクト辞書</param>
        /// <returns>比較に用いる文字列</returns>
        public override string MakeCompareString(Dictionary<int, SizeIF> dic)
        {
            string strNameWithArg = "";

            // The compare key is empty and is cached in CompareString.
            this.CompareString = strNameWithArg;

            return strNameWithArg;
        }
	}
}
