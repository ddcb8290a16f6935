/*
 * Watch registration data: a kind code, 1 for label and 2 for device, element ids, a name and a
 * display type, plus a log entry that pairs one registration with a 64-bit value.
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{


  /// <summary>
  /// Watch/BinWatch登録データ種類
  /// </summary>
  public class WATCH_DATA_KIND
  {
    // Label
    public static int LABEL = 1;

    // Device
    public static int DEVICE = 2;
  }

    //登録データ情報構造体
  public class ST_WATCH_REGIST_INFO
  {
    //データ登録種別
    public int DataKind;

    //登録データElementID
    public UInt64 ElementID;

    //データ名
    public string DataName;

    //FB/FUNブロック構造体要素番号
    public UInt64 BodyElementID;
	
	 public int iDispDataType;

    /// <summary>
    /// DataKind starts at 0, which is neither LABEL nor DEVICE, so a new record has no kind until
    /// one is assigned.
    /// </summary>
    public ST_WATCH_REGIST_INFO()
    {
      DataKind = 0;
      ElementID = 0;
      DataName = "";
      BodyElementID = 0;
      iDispDataType = 0;
    }
  }

  public class MODIFYVALUELOG
  {
    public ST_WATCH_REGIST_INFO info;
    public UInt64 value;
  }

}
