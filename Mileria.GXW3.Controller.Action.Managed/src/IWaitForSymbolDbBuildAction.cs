/*
 * Declares two bool-returning waits: one on a list of element IDs with a title, one with a title,
 * message and cancel-button flag.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed {
	public interface IWaitForSymbolDbBuildAction: IService, IVersionable
	{
        bool WaitForSymbolDbBuild(List<UInt64> lstElementId, string strTitle);
		bool WaitForSymbolDbBuildEx(string strTitle, string strMessage, bool bShowCancel);
	}
}
