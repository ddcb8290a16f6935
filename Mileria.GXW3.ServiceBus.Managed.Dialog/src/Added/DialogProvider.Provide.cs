using System;
using System.IO;
using System.Reflection;

namespace Mileria.GXW3.ServiceBus.Managed.Dialog
{
	public partial class DialogProvider
	{
		/// <summary>
		/// Creates the dialog a plug-in offers for T: the plug-in named by module is the assembly
		/// "&lt;module&gt;Plugin.Proxy.dll" in the DialogPlugin folder beside the program, and the
		/// dialog is its class named after the interface (without the leading 'I') with "Proxy"
		/// appended, which implements T. Null when the plug-in or the class is not there.
		/// </summary>
		public T ProvideDialog<T>(string module, string @interface) where T : class
		{
			string dir = Path.GetDirectoryName(typeof(DialogProvider).Assembly.Location);
			string path = dir + szDialogWorkpath + module + szPluginModuleName;
			if (!File.Exists(path))
			{
				return null;
			}

			string name = (@interface.StartsWith("I") ? @interface.Substring(1) : @interface) + szProxy;
			foreach (Type type in Assembly.LoadFrom(path).GetTypes())
			{
				if (type.Name == name && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
				{
					return (T)Activator.CreateInstance(type);
				}
			}
			return null;
		}
	}

	/// <summary>
	/// Marks a dialog plug-in's proxy class, the class DialogProvider creates.
	/// </summary>
	public interface IDialogProviderProxy : IDisposable
	{
	}
}
