/*
 * Preloads components on a background STA thread. Run loads a module, sets a cache folder under
 * LocalApplicationData and the folder of the executing assembly, then runs the preload stages in
 * order, stopping at the first one that fails, and sets _result to true only if all succeed. Each
 * stage reads its list from the cache folder first and falls back to the copy beside the
 * application. It then calls Preload repeatedly, checking the cancel flag between calls. Cancel
 * and CancelWait set that flag, and SavePreloadList writes the lists back to the cache folder.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;

using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Mainframe.GXWorks3Loader
{
	internal partial class InnerPreloader : Singleton<InnerPreloader>, IDisposable
	{
		private System.Threading.Thread _thread;
		private string _tmpPath;
		private string _appPath;
		/// <summary>
		/// Starts at 0 and is set to 1 by Cancel or CancelWait; IsCancel reads it between preload
		/// steps.
		/// </summary>
		private int _cancel;
		private bool _result;

		public InnerPreloader()
		{
			_thread = null;
			_tmpPath = null;
			_appPath = null;
			_cancel = 0;
			_result = false;

			System.Threading.Thread handle;

			handle = new System.Threading.Thread(new System.Threading.ThreadStart(this.Run));
			_thread = handle;
			// The apartment state must be set before the thread starts; as a background thread it
			// does not keep the process alive.
			handle.SetApartmentState(System.Threading.ApartmentState.STA);
			_thread.IsBackground = true;
		}

		public void Start()
		{
			_thread.Start();
		}

		public void Run()
		{
			string path;

			new SyncfusionLoadModule.SyncfusionLoadModule().PreLoadSyncfusionModule();

			path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
			_tmpPath = path;
			_tmpPath += "\\MELVIRIX\\SWnDN-GPPW3\\";

			path = System.Reflection.Assembly.GetExecutingAssembly().Location;
			_appPath = path;
			// Keeps the path up to and including the last separator, so "C:\App\Loader.exe" gives
			// "C:\App\".
			_appPath = path.Substring(0, path.LastIndexOf(System.IO.Path.DirectorySeparatorChar)) + "\\";

			// The && operators short-circuit, so a stage runs only when every earlier stage
			// returned true.
			if (PreloadChildFrame()
				&& PreloadUtility()
				&& PreloadService()
				&& PreloadElement())
			{
				_result = true;
			}
		}

		public void Cancel()
		{
			if (null != _thread)
			{
				System.Threading.Interlocked.Exchange(ref _cancel, 1);
			}
		}

		public void CancelWait()
		{
			bool alive = true;

			if (null != _thread)
			{
				System.Threading.Interlocked.Exchange(ref _cancel, 1);

				// Joins only while the thread is running; clearing _thread afterwards turns later
				// Cancel and CancelWait calls into no-ops.
				if (alive == _thread.IsAlive)
				{
					_thread.Join();
				}

				_thread = null;
			}
		}

		public void SavePreloadList()
		{
			// Run may not have set the cache path yet, so it is built here the same way.
			if (null == _tmpPath)
			{
				string tmp;

				tmp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
				_tmpPath = tmp;
				_tmpPath += "\\MELVIRIX\\SWnDN-GPPW3\\";
			}

			SaveElementList();
			SaveServiceList();
			SaveChildFrameList();
		}



		[return: MarshalAs(UnmanagedType.U1)]
		public bool PreloadElement()
		{
			string name;
			string m_app;
			string m_tmp;

			name = "Element.config";

			m_tmp = _tmpPath + name;
			m_app = _appPath + "EntityComponents\\" + name;

			using (EntityProvider provider = new EntityProvider())
			{
				bool ret;

				ret = provider.PreparePreload(m_tmp);

				if (!ret)
				{
					ret = provider.PreparePreload(m_app);

					if (!ret)
					{
						return false;
					}
				}

				// Preload returns true while work remains, so a first false means there is nothing
				// to load and counts as success; after that, a cancel request ends the loop with
				// false.
				if (!provider.Preload())
				{
					return true;
				}

				do
				{
					if (IsCancel())
					{
						return false;
					}
				}
				while (provider.Preload());
			}

			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool PreloadService()
		{
			string name;
			string m_app;
			string m_tmp;

			name = "Service.config";

			m_tmp = _tmpPath + name;
			m_app = _appPath + "Service\\" + name;

			ServiceProvider provider = new ServiceProvider();

			if (!provider.PreparePreload(m_tmp)
				&& !provider.PreparePreload(m_app))
			{
				return false;
			}

			if (provider.Preload())
			{
				while (!IsCancel())
				{
					if (!provider.Preload())
					{
						return true;
					}
				}

				return false;
			}

			return true;
		}

		public void SaveElementList()
		{
			String path;
			string name;

			name = "Element.config";

			path = _tmpPath + name;

			using (EntityProvider provider = new EntityProvider())
			{
				provider.SavePreloadList(path);
			}
		}

		public void SaveServiceList()
		{
			String path;
			string name;

			name = "Service.config";

			path = _tmpPath + name;

			new ServiceProvider().SavePreloadList(path);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsCancel()
		{
			int tmp = 1;

			// Copies the current flag into tmp; a value of 1 means cancellation was requested.
			System.Threading.Interlocked.Exchange(ref tmp, _cancel);

			if (1 == tmp)
			{
				return true;
			}

			return false;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DisposeManaged();
			}
		}

		private void DisposeManaged()
		{
		}

		public sealed override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
