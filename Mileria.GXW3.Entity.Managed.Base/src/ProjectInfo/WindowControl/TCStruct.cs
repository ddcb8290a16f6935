/*
 * Static int codes kept in structs that carry no instance data: device kinds 0 to 3 and memory
 * comment setting kinds 0 to 2.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl
{
  #region  デバイスコメント

  // デバイス情報格納用列挙型
  public struct TCDeviceKind
  {
    public static int TCS = 0;
    public static int TCC = 1;
    public static int TCN = 2;
    public static int Setting = 3;
  };

  // メモリコメント画面設定種類
  public struct TCSettingKind
  {
    public static int None = 0;
    public static int Const = 1;
    public static int Variable = 2;
  };
  #endregion

}
