using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

// The suite's main program runs the preloader.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Mileria.GXW3.Mainframe")]

namespace Mileria.GXW3.Mainframe.GXWorks3Loader
{
	/// <summary>
	/// The rest of the preloader: the child-frame list (ChildFrame.config, one "module interface"
	/// a line, each a screen of the dialog plug-in DialogPlugin\&lt;module&gt;Plugin.Proxy.dll) and
	/// the utility assemblies the program references.
	/// </summary>
	internal partial class InnerPreloader
	{
		private readonly List<string> _childFrames = new List<string>();

		/// <summary>The child frames loaded so far, as their list names them.</summary>
		public string[] ChildFrames
		{
			get { lock (_childFrames) { return _childFrames.ToArray(); } }
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool PreloadChildFrame()
		{
			string name = "ChildFrame.config";
			string path = _tmpPath + name;

			// The saved list wins over the installed one, as for the other lists.
			if (!File.Exists(path))
			{
				path = _appPath + "ChildFrame\\" + name;
				if (!File.Exists(path))
				{
					return false;
				}
			}

			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length < 2)
				{
					continue;
				}
				if (IsCancel())
				{
					return false;
				}
				string plugin = _appPath + "DialogPlugin\\" + parts[0] + "Plugin.Proxy.dll";
				if (File.Exists(plugin))
				{
					Assembly.LoadFrom(plugin);
					lock (_childFrames) { _childFrames.Add(parts[0] + " " + parts[1]); }
				}
			}
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool PreloadUtility()
		{
			foreach (AssemblyName name in (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetReferencedAssemblies())
			{
				if (IsCancel())
				{
					return false;
				}
				Assembly.Load(name);
			}
			return true;
		}

		public void SaveChildFrameList()
		{
			string path = _tmpPath + "ChildFrame.config";
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, ChildFrames);
		}
	}
}
