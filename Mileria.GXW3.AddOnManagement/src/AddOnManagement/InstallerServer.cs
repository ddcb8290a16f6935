/*
 * Sends copy, delete and move requests to the client process as messages and passes m_crypt, so
 * they use the encryption set up in CreateClient.
 */
namespace Mileria.GXW3.AddOnManagement
{
	public class InstallerServer : ProxyServer
	{
		public bool CopyFiles(string src, string dst, bool overwrite)
		{
			return SendMessage(m_crypt, ProxyMessage.Copy, src, dst, overwrite);
		}

		public bool DeleteFiles(string path)
		{
			return SendMessage(m_crypt, ProxyMessage.Delete, path);
		}

		public bool MoveFile(string src, string dst, bool overwrite)
		{
			return SendMessage(m_crypt, ProxyMessage.Move, src, dst, overwrite);
		}
	}
}
