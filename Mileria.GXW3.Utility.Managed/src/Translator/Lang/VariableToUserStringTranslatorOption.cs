/*
 * Holds the flags that steer VariableToUserStringTranslator, and DefaultOption builds a new
 * instance with every flag false on each access.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  public class VariableToUserStringTranslatorOption : TranslatorOption
  {
    #region フィールド

    /// <summary>字符串展现的转换  true:于需要双引号的字符串 再加多一组双引号   false:只加一组双引号
    /// </summary>
    public bool UseDoubleQuoteForStringConstant;
    /// <summary>
    /// When set, devices take the device translator's ignore-display-string path;
    /// TranslateIgnoreDisplayString sets this flag itself.
    /// </summary>
    public bool IgnoreDisplayString;
    /// <summary>
    /// When set, InstanceMember text drops a member written "S", "C" or "N" when the block is a
    /// system struct.
    /// </summary>
    public bool OmitMemberNameForSystemStruct;
    /// <summary>
    /// Only Translate reads this flag, running VariableChecker before formatting when it is set.
    /// </summary>
    public bool RunChecker;
    #endregion

    /// <summary>
    /// 缺省转换选项
    /// </summary>
    /// <example>
    /// VariableToUserStringTranslatorOption option = VariableToUserStringTranslatorOption.DefaultOption;
    /// option.IgnoreDisplayString = true;
    /// option.OmitMemberNameForSystemStruct = true;
    /// option.RunChecker = false;
    /// </example>
    public static VariableToUserStringTranslatorOption DefaultOption
    {
      // Each get creates a new object, so changing the returned option never changes later
      // defaults.
      get
      {
        VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption();
        option.UseDoubleQuoteForStringConstant = false;
        option.IgnoreDisplayString = false;
        option.OmitMemberNameForSystemStruct = false;
        option.RunChecker = false;
        return option;
      }
    }
  }
}
