/*
 * Runs the built hook executable under mono as a child process, passing the arguments a
 * revision-property change hook receives, and checks its exit code and standard error. Only
 * changing svn:log with action M is accepted.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tools.Tests
{
	public class HookTests
	{
		private static (int code, string err) RunHook(params string[] args)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mileria.Svn.Managed.Hook.exe");
			var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
			{
				UseShellExecute = false,
				RedirectStandardError = true,
			};
			using (Process p = Process.Start(psi))
			{
				// Standard error is read to the end before WaitForExit, so a child that fills the
				// pipe can't block while the test waits on it.
				string err = p.StandardError.ReadToEnd();
				p.WaitForExit();
				return (p.ExitCode, err);
			}
		}

		[Fact]
		public void OnlyAModifiedLogMessageIsAccepted()
		{
			Assert.Equal(0, RunHook("/repo", "12", "user", "svn:log", "M").code);

			var author = RunHook("/repo", "12", "user", "svn:author", "M");
			Assert.Equal(1, author.code);
			Assert.Contains("other than svn:log is prohibited", author.err);

			Assert.Equal(1, RunHook("/repo", "12", "user", "svn:log", "D").code);
			Assert.Equal(1, RunHook("/repo", "12", "svn:log", "M").code);
		}
	}
}
