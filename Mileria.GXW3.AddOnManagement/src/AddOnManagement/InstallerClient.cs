/*
 * Runs file copy, delete and move requests that arrive as string arrays, and answers each one with
 * a Done message carrying whether it worked.
 */
namespace Mileria.GXW3.AddOnManagement
{
	public class InstallerClient : ProxyClient
	{
		protected override void InitializeDispatcher()
		{
			Dispatcher.Add(ProxyMessage.Copy, OnCopy);
			Dispatcher.Add(ProxyMessage.Delete, OnDelete);
			Dispatcher.Add(ProxyMessage.Move, OnMove);
		}

		protected void OnCopy(string[] args)
		{
			bool done = false;
			bool ow;
			// The length check comes first, so args[1] to args[3] are read only when the count
			// matches; a wrong count, a wrong command word or an unparsable overwrite flag all
			// leave done false, and Done is still posted.
			if ((ProxyMessageArgCount.Copy == args.Length) &&
				(ProxyMessage.Copy == args[0]) &&
				true == bool.TryParse(args[3], out ow))
			{
				done = FileUtility.CopyFiles(args[1], args[2], ow);
			}

			PostMessage(m_crypt, ProxyMessage.Done, done);
		}

		protected void OnDelete(string[] args)
		{
			bool done = false;
			if ((ProxyMessageArgCount.Delete == args.Length) &&
				(ProxyMessage.Delete == args[0]))
			{
				done = FileUtility.DeleteFiles(args[1]);
			}

			PostMessage(m_crypt, ProxyMessage.Done, done);
		}

		protected void OnMove(string[] args)
		{
			bool done = false;
			bool ow;
			if ((ProxyMessageArgCount.Move == args.Length) &&
				(ProxyMessage.Move == args[0]) &&
				true == bool.TryParse(args[3], out ow))
			{
				done = FileUtility.MoveFile(args[1], args[2], ow);
			}

			PostMessage(m_crypt, ProxyMessage.Done, done);
		}
	}
}
