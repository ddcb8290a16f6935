// The bridge's menu call into the native main frame (not in the first commit): the host main
// window lists the commands it can run by menu ID in MenuItems; an ID it does not list is not run.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControlBridge
{
    public partial class MainframeBridge
    {
        /// <summary>The main window's commands by menu ID.</summary>
        public static readonly Dictionary<uint, Action> MenuItems = new Dictionary<uint, Action>();

        /// <summary>Runs the main window's command of that menu ID; false when it has none.</summary>
        public static bool ExecuteMenuItem(uint dwMenuID)
        {
            Action command;
            if (!MenuItems.TryGetValue(dwMenuID, out command))
            {
                return false;
            }
            command();
            return true;
        }
    }
}
