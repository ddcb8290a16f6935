/*
 * Lets a numeric literal record whether a leading minus sign applies.
 */
namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model
{
	/// <summary>
	/// '-'符号を持った数値リテラル
	/// </summary>
	public interface SignedLiteral
	{
		bool Negate { get; set; }
	}
}
