using Mileria.GXW3.Domain.Managed.Lang.St;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.St
{
  /// <summary>
  /// ST位置信息转换时所用的选项
  /// </summary>
  public class StTranslatorOption : CommonTranslatorOption
  {
  }
}
