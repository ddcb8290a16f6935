/*
 * Tells whether a function block type name is the PAUSE process-control block by asking the
 * parts-selection controller. It returns the fixed label name for that block and an empty string
 * otherwise.
 */
using System.Windows;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.HardwareInfo.Managed.BoardInfo.CpuModuleInfo;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using System.Windows.Threading;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using System.Windows.Controls;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Setting.FunctionBlock;
using Mileria.GXW3.Controller.ReferenceData.Managed.Reference;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TrackTrace;
using System.Windows.Markup;
using System.Windows.Interop;

namespace Mileria.GXW3.Utility.Managed.Program
{
    /// <summary>
    /// PAUSEのFBのヘルパ
    /// </summary>
    public static class PauseFBHelper
    {
        /// <summary>
        /// タイプ名を渡してPAUSEのFBであればそのラベル名を返す。PAUSEのFBでなかったり、判定に失敗したら空文字を返す。
        /// </summary>
        /// <param name="typeName">タイプ名</param>
        /// <returns>PAUSEのラベル名。</returns>
        public static string GetFbPauseLabelFast(string typeName)
        {
            // A null or empty type name returns empty without reaching the service.
            if (string.IsNullOrEmpty(typeName))
            {
                return string.Empty;
            }

            var serviceProvider = new ServiceProvider();
            Mileria.GXW3.Controller.PartsSelection.Managed.IPartsSelectionController controller = null;
            serviceProvider.ProvideService(out controller);
            bool isPause = false;

            // Both a Success result and isPause true are needed; a failed call and a non-PAUSE
            // block both fall through to the empty string, so callers cannot tell the two apart.
            if (Mileria.GXW3.Controller.PartsSelection.Managed.ResultCode.Success == controller.IsProcessControlFB(typeName, out isPause))
            {
                if (isPause)
                {
                    return "_PAUSE";
                }
            }

            // PAUSEでなかったり、失敗した場合は空文字
            return string.Empty;
        }
    }

}
