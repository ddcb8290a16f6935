using System.Collections.Generic;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
	/// <summary>
	/// 局所変数を生成するFactoryクラス
	/// </summary>
	public class LabelFactory : LabelFactoryBase<Label>
    {
    }
}
