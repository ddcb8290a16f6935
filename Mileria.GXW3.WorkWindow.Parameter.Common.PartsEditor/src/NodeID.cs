using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Resource;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
  /// <summary>
  /// ノードID
  /// </summary>
  internal static class NodeID {
    /// <summary>一般デバイス点数</summary>
    public const uint NID_PCDev_Device_Capa = 1002;
    /// <summary>ラベル点数</summary>
    public const uint NID_PCDev_Label_Capa = 1003;
    /// <summary>ラッチラベル点数</summary>
    public const uint NID_PCDev_LatchLabel_Capa = 1004;
    /// <summary>ファイル格納点数</summary>
    public const uint NID_PCDev_FileStore_Capa = 1006;

    /// <summary>バッテリ断線検出</summary>
    public const uint NID_Option_Battery_Setting = 2205;

    /// <summary>ラッチ有効範囲</summary>
    public const uint NID_Latch_LaArea = 2208;
    /// <summary>デバイスエリア(上位)</summary>
    public const uint NID_DevArea_HI = 2209;
    /// <summary>デバイスエリア(下位)</summary>
    public const uint NID_DevArea_LO = 2210;

    /// <summary>インデックスレジスタZ範囲</summary>
    public const uint NID_DevIndexReg_Z_Range = 2101;
    /// <summary>インデックスレジスタLZ範囲</summary>
    public const uint NID_DevIndexReg_LZ_Range = 2104;
  }
}
