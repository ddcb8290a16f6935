/*
 * Provides the standard dispose pattern for the partial class, with an empty overridable
 * Dispose(bool) hook, and holds static strings for a plugin module, work folder and proxy name.
 */
using System;

namespace Mileria.GXW3.ServiceBus.Managed.Dialog
{
	public partial class DialogProvider : IDisposable
	{
		//destruct/////////////////////////////////////////////////////////////////////////////////

		protected virtual void Dispose(bool disposing)
		{
		}

		// public function
		public void Dispose()
		{
			// Passing true marks this as an explicit call rather than finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		//define/////////////////////////////////////////////////////////////////////////

		private static string szPluginModuleName = "Plugin.Proxy.dll";
		/// <summary>
		/// The escaped backslashes make the value \DialogPlugin\, with a separator on both sides.
		/// </summary>
		private static string szDialogWorkpath = "\\DialogPlugin\\";
		private static string szProxy = "Proxy";
	}
}
