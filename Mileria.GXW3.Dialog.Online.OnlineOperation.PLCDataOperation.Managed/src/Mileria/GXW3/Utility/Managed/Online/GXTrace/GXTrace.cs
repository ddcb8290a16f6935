/*
 * Writes category-tagged trace lines to a shared text file when categories are switched on in the
 * current user's registry. A static constructor reads the registry key once. It keeps the value
 * names whose DWORD value is 1 as the enabled prefixes, then creates a timestamped file headed by
 * that list. Each GXTrace<T> subclass checks its own Prefix against the list once, in its static
 * constructor, and if the prefix is absent, every Trace call does nothing. TraceIO returns a
 * disposable scope that writes an ENTER line when it is created and a LEAVE line, with the result
 * and elapsed milliseconds, when it is disposed.
 */
namespace Mileria.GXW3.Utility.Managed.Online.GXTrace {
	using System;
	using System.Collections.Generic;
	using System.Threading;
	using System.IO;
	using System.Text;
	using System.Diagnostics;
	using Microsoft.Win32;

	internal class GXTraceCommon
	{
		const string keyName = @"Software\MELVIRIX\SWnDN-GPPW3\GXTrace";
		/// <summary>
		/// Stays null when the key is missing or has no values, and null turns off every category.
		/// </summary>
		static internal HashSet<string> prefixList = null;
		static internal string traceFile = null;
		static internal readonly object traceLock = new object();
		static GXTraceCommon()
		{
			using (RegistryKey gxTraceKey = Registry.CurrentUser.OpenSubKey(keyName)) {
				if (gxTraceKey != null) {
					prefixList = getPrefixList(gxTraceKey);
					// Must come after prefixList is assigned, since createTraceFile reads that
					// field and returns null without it.
					traceFile = createTraceFile();
				}
			}
		}

		static HashSet<string> getPrefixList(RegistryKey regkey)
		{
			HashSet<string> prefList = null;
			string[] keys = regkey.GetValueNames();
			if ( keys != null && keys.Length > 0) {
				prefList = new HashSet<string>();
				foreach (string key in keys) {
					object val = regkey.GetValue(key, null);
					// Only Int32 (DWORD) values equal to 1 enable a category, so a DWORD 0 or a
					// string "1" is skipped.
					if ( (typeof(Int32) == val.GetType()) && ((Int32)val == 1)) {
						prefList.Add(key);
					}
				}
			}
			return prefList;
		}

		static string createTraceFile()
		{
			string retFile = null;
			if (prefixList != null) {
				// The seconds-resolution timestamp gives each start its own file, and append mode
				// means a start in the same second adds to the existing one.
				retFile = string.Format(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
					@"\MITSUBISHI\SWnDN-GPPW3\GXTrace\" +
					"trace(C#)_{0}.txt"
					, DateTime.Now.ToString("yyyyMMddHHmmss"));
				Directory.CreateDirectory(Path.GetDirectoryName(retFile));
				using (StreamWriter sw = new StreamWriter(retFile, true, Encoding.UTF8)) {
					sw.WriteLine("[PrefixList]");
					foreach( string pre in prefixList) {
						sw.WriteLine(pre);
					}
					sw.WriteLine("========================================");
				}
			}
			return retFile;
		}
	}

	public abstract class GXTrace<T> where T : GXTrace<T>, new() {
		protected abstract string Prefix { get; }

		// traceObjはここでの利用しかしない。他では意図しない動作にあるため。
		private static GXTrace<T> traceObj = null;
		static GXTrace()
		{
			// Runs once per closed type T, and building T to read its Prefix relies on the new()
			// constraint; traceObj stays set only when that prefix is enabled.
			if (GXTraceCommon.prefixList != null) {
				traceObj = new T();
				if ( !GXTraceCommon.prefixList.Contains(traceObj.Prefix)) {
					traceObj = null;
				}
			}
		}


		public static void Trace( Func<string> strFunc ) {
			if (traceObj != null) {
				string text = null;
				// The text is built lazily, so a disabled category never runs strFunc, and a
				// throwing strFunc is replaced by a fixed message instead of reaching the caller.
				try {
					text = strFunc();
				} catch {
					text = "トレース出力の関数に誤りがあります。";
				}
				traceObj.trace(text);
			}
		}

		public static void Trace( string text ) {
			if (traceObj != null) {
				traceObj.trace(text);
			}
		}

		internal void trace(string text)
		{
			// Each line holds the time, prefix, the thread id as eight hex digits and the text;
			// for example, thread 12 prints [0x0000000C].
			int TheadID = System.Threading.Thread.CurrentThread.ManagedThreadId;
			string traceText = string.Format("{0} [{1}][0x{2:X8}]{3}", DateTime.Now.ToString("hh:mm:ss.ff"), Prefix, TheadID, text);
			// One lock serializes writes from every category and thread, and the file is reopened
			// and closed for each line.
			lock (GXTraceCommon.traceLock)
			using (StreamWriter sw = new StreamWriter(GXTraceCommon.traceFile, true, Encoding.UTF8)) {
				using (TextWriter writer = TextWriter.Synchronized(sw)) {
					writer.WriteLine(traceText);
				}
			}
		}


		/// <summary>
		/// When the category is off, a scope that writes nothing: callers set its result
		/// (traceIO.SetResult) without a check.
		/// </summary>
		public static GXTraceIO TraceIO(Func<string> strFunc, Func<object> retFunc = null) {
			if (traceObj != null) {
				string text = null;
				try {
					text = strFunc();
				} catch {
					text = "トレースの記載に誤りがあります";
				}

				GXTraceIO<T> traceIO = new GXTraceIO<T>(traceObj, text);
				traceIO.setResult(retFunc);
				return traceIO;
			}
			// One shared scope that does nothing is returned, so callers can dispose it and set
			// results without checking whether tracing is on.
			return GXTraceIOOff.Instance;
		}

		public static bool TraceEnable {
			get {
				return (traceObj != null);
			}
		}
	}



	public abstract class GXTraceIO : IDisposable {
		protected abstract void Dispose();
		/// <summary>
		/// The explicit interface implementation routes using-block disposal to the subclass's
		/// protected Dispose.
		/// </summary>
		void IDisposable.Dispose() {
			Dispose();
		}

		/// <summary>
		/// Unlike the instance form, this accepts a null scope and ignores it.
		/// </summary>
		public static void SetResult(GXTraceIO traceIO, Func<object> retFunc) {
			if (traceIO != null) {
				traceIO.setResult(retFunc);
			}
		}

		public void SetResult(Func<object> retFunc) {
			setResult(retFunc);
		}

		internal abstract void setResult(Func<object> retFunc);
	}

	/// <summary>The scope of a trace category that is off.</summary>
	internal sealed class GXTraceIOOff : GXTraceIO {
		internal static readonly GXTraceIOOff Instance = new GXTraceIOOff();
		protected override void Dispose() { }
		internal override void setResult(Func<object> retFunc) { }
	}

	internal sealed class GXTraceIO<T> : GXTraceIO where T : GXTrace<T>, new() {
		GXTrace<T> traceObj = null;
		Func<object> retFunc = null;
		string ioText = null;
		/// <summary>
		/// It starts after the ENTER line is written and stops before retFunc runs, so neither cost
		/// is counted.
		/// </summary>
		Stopwatch sw = new Stopwatch();

		internal GXTraceIO( GXTrace<T> trace, string text) {
			traceObj = trace;
			ioText = text;
			traceObj.trace(string.Format("[ENTER]{0}", ioText));
			sw.Start();
		}

		protected override void Dispose() {
			sw.Stop();
			string retText = null;
			// retFunc runs only here, so it reports state at scope end, and no function, a null
			// result and a throwing function each produce a different marker.
			if (retFunc != null) {
				object ret = null;
				bool error = false;
				try {
					ret = retFunc();
				} catch {
					error = true;
				}

				if (error) {
					retText = "戻り値をセットする関数に誤りがあります";
				} else if (ret != null) {
					retText = ret.ToString();
				} else {
					retText = "NULL";
				}
			} else {
				retText = "NONE";
			}
			traceObj.trace(string.Format("[LEAVE]{0}  ret:{1} 処理時間：{2}[ms]", ioText, retText, sw.ElapsedMilliseconds));
		}

		internal override void setResult( Func<object> retFunc) {
			// A later call replaces the earlier function, and passing null brings back the "NONE"
			// result.
			this.retFunc = retFunc;
		}
	}

	/// <summary>
	/// Concrete category that is enabled when the registry holds a DWORD value of 1 named after its
	/// Prefix.
	/// </summary>
	sealed class TracePLCDialong : GXTrace<TracePLCDialong> {
		protected override string Prefix { get { return "オンラインダイアログ"; } }
	}
}
