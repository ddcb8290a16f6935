/*
 * Holds one assignment record as plain mutable data: label and row identifiers with their related
 * and parent counterparts, two address strings, an offset with a bit flag and bit position,
 * base-register values, tab-separated initial-value text, instance identifiers and a manual-set
 * flag. Every property reads and writes only its own backing field, with no validation,
 * conversion, cross-field check or change notification, so a value that is set comes back
 * unchanged. Fields never assigned keep the type defaults of zero, false or null. The properties
 * are virtual, so a subclass can add behavior to any single accessor without touching the others.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
  /// <summary>
  /// DeviceAssignクラス
  /// </summary>
  public class DeviceAssign : IDeviceAssign
  {
    ///<summary>ラベルID</summary>
    private UInt64 _labelID;
    ///<summary>行レコードID</summary>
    private Int32 _rowID;
    ///<summary>関連ラベルID</summary>
    private UInt64 _relatedLabelID;
    ///<summary>関連行レコードID</summary>
    private Int32 _relatedRowID;
    ///<summary>デバイスアドレス</summary>
    private String _melsecDevice;
    ///<summary>番地値</summary>
    private String _iecAddress;
    ///<summary>オフセット</summary>
    private Int32 _offset;
    ///<summary>ビット指定フラグ</summary>
    private Boolean _useBit;
    ///<summary>ベースレジスタワード内ビット位置</summary>
    private Int32 _baseRegisterBitposition;
    ///<summary>ベースレジスタワード内位置</summary>
    private Int32 _baseRegister;
    ///<summary>ベースレジスタ番号位置</summary>
    private Int64 _baseRegisterNo;
    ///<summary>ベースレジスタオフセット値</summary>
    private Int64 _baseRegisterOffset;
    ///<summary>初期値（タブ区切りテキスト）</summary>
    private String _initialValue;
    ///<summary>インスタンスID</summary>
    private Int64 _instanceID;
    ///<summary>別名のインスタンスID</summary>
    private Int64 _aliasInstanceID;
    ///<summary>手動設定フラグ</summary>
    private Boolean _manualSetFlag;
    ///<summary>親ラベルID</summary>
    private UInt64 _parentLabelID;
    ///<summary>親行レコードID</summary>
    private Int32 _parentRowID;
    ///<summary>親インスタンスID</summary>
    private Int64 _parentInstanceID;

    /// <summary>
    /// ラベルID
    /// </summary>
    public virtual UInt64 LabelID
    {
      // Zero is both the initial value and a storable one, so a LabelID of zero cannot be told
      // apart from one that was never assigned.
      get
      {
        return _labelID;
      }
      set
      {
        _labelID = value;
      }
    }

    /// <summary>
    /// 行レコードID
    /// </summary>
    public virtual Int32 RowID
    {
      // RowID is stored apart from LabelID, and setting one leaves the other as it was.
      get
      {
        return _rowID;
      }
      set
      {
        _rowID = value;
      }
    }

    /// <summary>
    /// 関連ラベルID
    /// </summary>
    public virtual UInt64 RelatedLabelID
    {
      // The related and parent identifier pairs follow the same pattern as LabelID and RowID: an
      // unsigned 64-bit label and a signed 32-bit row, each stored on its own.
      get
      {
        return _relatedLabelID;
      }
      set
      {
        _relatedLabelID = value;
      }
    }

    /// <summary>
    /// 関連行レコードID
    /// </summary>
    public virtual Int32 RelatedRowID
    {
      get
      {
        return _relatedRowID;
      }
      set
      {
        _relatedRowID = value;
      }
    }

    /// <summary>
    /// デバイスアドレス
    /// </summary>
    public virtual String MELSECDevice
    {
      // Null is both the default and an accepted value, and the string is kept as given, with no
      // trimming or format check.
      get
      {
        return _melsecDevice;
      }
      set
      {
        _melsecDevice = value;
      }
    }

    /// <summary>
    /// 番地値
    /// </summary>
    public virtual String IECAddress
    {
      get
      {
        return _iecAddress;
      }
      set
      {
        _iecAddress = value;
      }
    }

    /// <summary>
    /// オフセット
    /// </summary>
    public virtual Int32 Offset
    {
      get
      {
        // Any Int32 is kept, negative values included, and no range is enforced against the
        // address strings.
        return _offset;
      }
      set
      {
        _offset = value;
      }
    }

    /// <summary>
    /// ビット指定フラグ
    /// </summary>
    public virtual Boolean UseBit
    {
      get
      {
        // UseBit and BaseRegisterBitposition are stored independently, so a bit position stays set
        // even while UseBit is false.
        return _useBit;
      }
      set
      {
        _useBit = value;
      }
    }

    /// <summary>
    /// ベースレジスタワード内ビット位置
    /// </summary>
    public virtual Int32 BaseRegisterBitposition
    {
      get
      {
        return _baseRegisterBitposition;
      }
      set
      {
        _baseRegisterBitposition = value;
      }
    }

    /// <summary>
    /// ベースレジスタワード内位置
    /// </summary>
    public virtual Int32 BaseRegister
    {
      get
      {
        return _baseRegister;
      }
      set
      {
        _baseRegister = value;
      }
    }

    /// <summary>
    /// ベースレジスタ番号位置
    /// </summary>
    public virtual Int64 BaseRegisterNo
    {
      get
      {
        // BaseRegisterNo and BaseRegisterOffset are Int64 while BaseRegister is Int32, so C#
        // arithmetic that mixes them is promoted to Int64.
        return _baseRegisterNo;
      }
      set
      {
        _baseRegisterNo = value;
      }
    }

    /// <summary>
    /// ベースレジスタオフセット値
    /// </summary>
    public virtual Int64 BaseRegisterOffset
    {
      get
      {
        return _baseRegisterOffset;
      }
      set
      {
        _baseRegisterOffset = value;
      }
    }

    /// <summary>
    /// 初期値（タブ区切りテキスト）
    /// </summary>
    public virtual String InitialValue
    {
      get
      {
        // The tab-separated text is held as a single string and is neither split nor checked here,
        // so any parsing is left to whoever reads it.
        return _initialValue;
      }
      set
      {
        _initialValue = value;
      }
    }

    /// <summary>
    /// インスタンスID
    /// </summary>
    public virtual Int64 InstanceID
    {
      get
      {
        return _instanceID;
      }
      set
      {
        _instanceID = value;
      }
    }

    /// <summary>
    /// 別名のインスタンスID
    /// </summary>
    public virtual Int64 AliasInstanceID
    {
      get
      {
        return _aliasInstanceID;
      }
      set
      {
        _aliasInstanceID = value;
      }
    }

    /// <summary>
    /// 手動設定フラグ
    /// </summary>
    public virtual Boolean ManualSetFlag
    {
      get
      {
        // The flag is only stored, and nothing in this class reads it or acts on it when it is
        // true.
        return _manualSetFlag;
      }
      set
      {
        _manualSetFlag = value;
      }
    }

    /// <summary>
    /// 親ラベルID
    /// </summary>
    public virtual UInt64 ParentLabelID
    {
      get
      {
        return _parentLabelID;
      }
      set
      {
        _parentLabelID = value;
      }
    }

    /// <summary>
    /// 親行レコードID
    /// </summary>
    public virtual Int32 ParentRowID
    {
      get
      {
        return _parentRowID;
      }
      set
      {
        _parentRowID = value;
      }
    }

    /// <summary>
    /// 親インスタンスID
    /// </summary>
    public virtual Int64 ParentInstanceID
    {
      get
      {
        return _parentInstanceID;
      }
      set
      {
        _parentInstanceID = value;
      }
    }
  }
}
