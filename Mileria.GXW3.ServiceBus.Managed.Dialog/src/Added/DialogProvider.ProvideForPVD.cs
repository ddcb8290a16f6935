namespace Mileria.GXW3.ServiceBus.Managed.Dialog
{
	public partial class DialogProvider
	{
		/// <summary>
		/// Creates the dialog a PVD parameter cell opens: dialog (its interface name) of the plug-in
		/// named plugin, found as ProvideDialog finds it; stringId is the string ID of the cell's
		/// key, which the dialog receives with its data (SetDialogInfo), not needed to find it.
		/// </summary>
		public T ProvideDialogForPVD<T>(string plugin, string dialog, string stringId) where T : class
		{
			return ProvideDialog<T>(plugin, dialog);
		}
	}
}
