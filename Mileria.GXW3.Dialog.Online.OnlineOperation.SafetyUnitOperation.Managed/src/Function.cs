using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// コマンド実行処理
    /// </summary>
    internal delegate Boolean Function(CommandArgs args);
}
