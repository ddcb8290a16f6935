/*
 * Declares a versioned service with three system label calls; only the project save takes an
 * argument, a bool flag.
 */
using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
	/// <summary>
    /// ファンクションISystemLabelActionの定義です。
    /// </summary>
    /// <remarks>
    /// ファンクション定義をしています。
	/// </remarks>
	public interface ISystemLabelAction: IService, IVersionable
	{
		void ReflectSystemLabel();
		void ConvertCompletion();
		void SaveProjectTrgSystemLabel(bool bSyncro);
    }
}
