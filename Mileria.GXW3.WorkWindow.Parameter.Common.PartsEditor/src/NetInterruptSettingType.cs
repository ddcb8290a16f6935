/*
 * uint codes 0 to 6 for the kinds of network interrupt setting. Codes 5 and 6 are the L variants
 * added after the five base kinds.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
  internal static class NetInterruptSettingType {
    public const uint CCIECtrl = 0;
    public const uint CCIEField = 1;
    public const uint Ethernet = 2;
    public const uint CCLink = 3;
    public const uint MELSECNETH = 4;

    public const uint L_CCLink = 5;
    public const uint L_CCIEField = 6;

  }
}
