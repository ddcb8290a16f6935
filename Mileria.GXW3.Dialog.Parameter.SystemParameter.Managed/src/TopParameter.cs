/*
 * Declares two uint-backed enumerations that number tab positions from zero; the second lacks a
 * multi-CPU member, so members with the same name hold different values in each.
 */
using System.Windows.Forms;


using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// Values follow declaration order: Tab_IOAssignment is 0, Tab_MultiCpu 1, Tab_Synchro 2.
    /// </summary>
    public enum TabNum : uint
    {
        Tab_IOAssignment = 0,
        Tab_MultiCpu,
        Tab_Synchro,

    };

    /// <summary>
    /// Here Tab_Synchro is 1, not 2, so casting a TabNum value to TabNumRH can yield a different
    /// member.
    /// </summary>
    public enum TabNumRH : uint
    {
        Tab_IOAssignment = 0,
        Tab_Synchro,

    };
}
