using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Entity.Managed.Base.SystemInfo
{
  /// <summary>
  /// TLSプラグインコマンド情報
  /// </summary>
  public class PluginCommandInfo
  {
    /// <summary>
    /// コマンドID
    /// </summary>
    public uint commandId;

    /// <summary>
    /// プラグインタイプ
    /// </summary>
    public PluginType pluginType;

    /// <summary>
    /// プラグイン名
    /// </summary>
    public string pluginName;

    /// <summary>
    /// インターフェース名
    /// </summary>
    public string interfaceName;

    /// <summary>
    /// 選択アイテムのエレメントID
    /// </summary>
    public UInt64 selectedId;
  };
}
