using System;

namespace syroBex.Navigator.Config.MSFData
{
  /// <summary>
  /// 標準Object共有情報
  /// </summary>
  public class SharedUnitInfo
  {
    /// <summary>
    /// 配置ユニットの共有情報定義
    /// </summary>
    public enum SharedUnitInfoType
    {
      /// <summary>
      /// 配置ユニットのI/Oポイント数の有無（組み込みI/O）
      /// </summary>
      IOPOINT_BUILTIN_IO = 0,
      /// <summary>
      /// 配置ユニットのI/Oポイント数の有無（リモートUIO・仮想I/O）
      /// </summary>
      IOPOINT_BUILTIN_CCLINK = 1,
      /// <summary>
      /// 5V DC消費電流情報（値＝0、未設定、設定なし、＝１、10です、＝２、100です）
      /// </summary>
      CONSUMPTION_CURRENT_NONE = 2,
      /// <summary>
      /// 5V DC消費電流情報（値＝0、未設定、設定なし、＝１、10です、＝２、100です）
      /// </summary>
      CONSUMPTION_CURRENT_L6DSPU = 3,
      /// <summary>
      /// プロファイル条件
      /// </summary>
      PROFILECONDITION = 4,
      /// <summary>
      /// アイコンファイルパス
      /// </summary>
      ICONFILEPATH = 5,
      /// <summary>
      /// グラフィックデータファイルパス
      /// </summary>
      GRAPHICFILEPATH = 6,
      /// <summary>
      /// フィーチャ情報
      /// </summary>
      FEATURE = 7,
      /// <summary>
      /// ベンダ情報
      /// </summary>
      VENDERINFO = 8,
      /// <summary>
      /// ベンダ詳細情報
      /// </summary>
      VENDERDETAIL = 9,
      /// <summary>
      /// 局種別
      /// </summary>
      STATIONTYPE = 10,
      /// <summary>
      /// Ver（CCLINK）
      /// </summary>
      CCLINKVERSION = 11,
      /// <summary>
      /// URL情報
      /// </summary>
      URLINFO = 12,
      /// <summary>
      /// データベースからの取得値
      /// </summary>
      CATEGORY1 = 13,
      /// <summary>
      /// データベースからの取得値
      /// </summary>
      CATEGORY2 = 14,
      /// <summary>
      /// データベースからの取得値
      /// </summary>
      CATEGORY3 = 15,
      /// <summary>
      /// UnitConfiguration[20].CHN[00000目の文字].MAJ にセットする値(ユニットバージョン拡張)
      /// </summary>
      UNITVERSION = 16,
      /// <summary>
      /// バーチャル連携系表示ユニットが存在しているかどうか
      /// </summary>
      DISPLAYUNIT_EXIST = 17,
      /// <summary>
      /// 製品情報ベンダCCデータ上のベンダコードの種別
      /// </summary>
      VENDORCODETYPE = 18,
      /// <summary>
      /// ベンダコード
      /// </summary>
      VENDORCODE = 19,
      /// <summary>
      /// ユニットコンフィギュレーションID
      /// </summary>
      UNITCONFIGURATIONID = 20,
      /// <summary>
      /// ユニットコンフィギュレーションコメント
      /// </summary>
      UNITCONFIGURATIONCOMMENT = 21,
      /// <summary>
      /// ユニットバージョン値
      /// </summary>
      UNITVERSIONVALUE=22,
      /// <summary>
      /// ユニットバージョン表示フラグ
      /// </summary>
      UNITVERSIONDISPLAYFLAG =23,
      /// <summary>
      /// ユニットバージョン採番方針種別
      /// </summary>
      UNITVERSIONPOLICYTYPE =24,
      /// <summary>
      /// 基本・拡張ユニット種別
      /// </summary>
      BASICEXTENTIONUNITTYPE =25,
      /// <summary>
      /// 増設ユニット種別c
      /// </summary>
      STR_UNITTYPEDISPLAY = 26,
      /// <summary>
      /// 関連オブジェクト名
      /// </summary>
      RELATEDOBJECTNAME = 27,
      CC_LINK = 28, // used by 324-327
      DISPLAY, // used by 324-327
      GENERAL, // used by 324-327
      IMAGE_FILE, // used by 324-327
      IO, // used by 324-327
      OFF_DISPLAY, // used by 324-327
      PARTS_DISPLAY_UNIT_CLOCK, // used by 324-327
      UnitConfigULID, // used by 324-327
      VENDER_ATTRIBUTE, // used by 324-327
      VENDOR_CODE, // used by 324-327
      VendorCode, // used by 324-327
      VendorID, // used by 324-327
      BASIC_IMAGE_DISPLAY = 40, // used by 324-327
      FIRMVERSION, // used by 324-327
      KeyCode, // used by 324-327
      PROFILEKIND, // used by 324-327
      UNITFORMULA, // used by 324-327
      UNIT_IMAGE_MSF, // used by 324-327
      UNIT_SPECIFIC_RELATED_OBJECT, // used by 324-327
      VENDERCODE, // used by 324-327
      VENDERCODECATEGORY, // used by 324-327
      VENDERCODETYPE, // used by 324-327
      VENDER_CODE, // used by 324-327
      VENDER_CODE_TYPE, // used by 324-327
      VendorCodeFlag, // used by 324-327
      VendorIDType, // used by 324-327
      Version, // used by 324-327
      WithoutIcon, // used by 324-327
    }

    /// <summary>
    /// 配置ユニットの共有情報種別
    /// </summary>
    private SharedUnitInfoType m_eSharedInfoType;
    /// <summary>
    /// 配置ユニットの共有情報（文字列）
    /// </summary>
    private string m_strValue;
    /// <summary>
    /// 配置ユニットの共有情報（数値）
    /// </summary>
    private uint m_dwValue;
    /// <summary>
    /// 配置ユニットの共有情報種別
    /// </summary>
    public SharedUnitInfoType SharedInfoType
    {
        // Holds one shared-info entry: the type says which attribute this is, and the value sits
        // in either the string or the numeric field depending on that type.
        get { return m_eSharedInfoType; }
        set { m_eSharedInfoType = value; }
    }
    /// <summary>
    /// 配置ユニットの共有情報（文字列）
    /// </summary>
    public string StringValue
    {
      get { return m_strValue; }
      set { m_strValue = value; }
    }
    /// <summary>
    /// 配置ユニットの共有情報（数値）
    /// </summary>
    public uint NumericValue
    {
      get { return m_dwValue; }
      set { m_dwValue = value; }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SharedUnitInfo()
    {
      // Starts the string as empty rather than null so readers can compare or concatenate without
      // a null check; the numeric value and type stay at their defaults of zero.
      m_strValue = string.Empty;
    }

    /// <summary>
    /// コピーコンストラクタ
    /// </summary>
    /// <param name="src">複製元</param>
    public SharedUnitInfo(SharedUnitInfo src)
    {
      // A null source is rejected up front so the copy never yields a half-filled instance.
      if (null == src)
      {
        throw new System.ArgumentNullException();
      }

      m_eSharedInfoType = src.m_eSharedInfoType;
      // Strings are immutable, so sharing the reference gives an independent copy in practice.
      m_strValue = src.m_strValue;
      m_dwValue = src.m_dwValue;
    }

    /// <summary>
    /// インスタンスを複製する
    /// </summary>
    /// <returns></returns>
    public virtual object Clone()
    {
      // Returns a new instance through the copy constructor, so derived classes must override this
      // to keep their own fields.
      return new SharedUnitInfo(this);
    }
  }     

}
