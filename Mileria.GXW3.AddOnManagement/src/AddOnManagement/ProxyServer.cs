/*
 * Starts the client executable with a new pairing key, this process's id and an optional " 1"
 * crypt flag. It then waits for an unencrypted Created, swaps public keys if asked, and kills the
 * process if any step fails. CloseClient sends Close and waits ClosingTime before killing the
 * process.
 */
using System;
using System.Diagnostics;

namespace Mileria.GXW3.AddOnManagement
{
	public class ProxyServer : ProxyChannel
	{
		/// <summary>
		/// 4 seconds, or 4000 ms.
		/// </summary>
		readonly int ClosingTime = (int)TimeSpan.FromSeconds(4).TotalMilliseconds;
		private bool m_disposed = false;
		private Process m_process = null;

		public ProxyServer()
		{
			this.m_recv.Name = "server";
			this.m_send.Name = "client";
		}

		protected override void Dispose(bool disposing)
		{
			if (false == m_disposed)
			{
				if (true == disposing)
				{
					m_send.Dispose();
					KillProcess();
					m_recv.Dispose();
				}
				m_disposed = true;
				base.Dispose(disposing);
			}
		}

		public bool CreateClient(string fileName, bool runas, bool crypt)
		{
			// Only one client per instance; this returns false until CloseClient or KillProcess
			// clears m_process.
			if (null != m_process) { return false; }

			Guid key = Guid.NewGuid();
			m_pairingKey = key.ToString();

			string args = m_pairingKey + " " + Process.GetCurrentProcess().Id.ToString();
			if (true == crypt)
			{
				args += " 1";
			}

			// The server's own channel must exist before launch, because the client's Run posts
			// Created right after opening its channels.
			if (false == CreateMyMMF())
			{
				return false;
			}

			try
			{
				// UseShellExecute must be true for the "runas" verb to take effect.
				ProcessStartInfo psi = new ProcessStartInfo{
					UseShellExecute = true,
					FileName = fileName,
					Arguments = args,
					WindowStyle = ProcessWindowStyle.Hidden
				};

				if (true == runas)
				{
					psi.Verb = "runas";
				}

				m_process = Process.Start(psi);
				m_sendProcessId = m_process.Id;
				m_sendProcessName = m_process.ProcessName;
			}
			catch
			{
				m_recv.Dispose();
				return false;
			}

			bool done = false;
			string[] msg;
			if ((true == RecieveMessage(false, out msg)) &&
				(0 != msg.Length) &&
				(ProxyMessage.Created == msg[0]))
			{
				if (true == crypt)
				{
					byte[] publicKey;
					if ((true == PostMessage(m_cryptProvider.PublicKey)) &&
						(true == RecieveMessage(out publicKey)))
					{
						m_cryptProvider.Initialize(publicKey);
						// m_crypt becomes true only after a full key exchange, so an incomplete
						// handshake leaves messages unencrypted.
						m_crypt = crypt;
						done = true;
					}
				}
				else
				{
					done = true;
				}
			}

			if (false == done)
			{
				KillProcess();
			}
			return done;
		}

		public void CloseClient()
		{
			if(null == m_process) { return; }
			PostMessage(m_crypt, ProxyMessage.Close);
			// The send channel is released right after Close is posted, before waiting for the
			// process to exit.
			m_send.Dispose();
			try
			{
				if (false == m_process.WaitForExit(ClosingTime))
				{
					KillProcess();
				}
			}
			catch
			{
			}
			// Cleared so that CreateClient can start a client again.
			m_process = null;
		}

		private void KillProcess()
		{
			if (null == m_process) { return; }
			try
			{
				m_process.Kill();
			}
			catch
			{
			}
			m_process = null;
		}
	}
}
