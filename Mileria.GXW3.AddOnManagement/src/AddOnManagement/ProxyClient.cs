/*
 * Runs the child side of the proxy. Run reads the pairing key, the server's process id and an
 * optional crypt flag from the arguments, opens both channels and announces Created. It then swaps
 * keys if asked and dispatches each received message by its first element until Close arrives or a
 * receive fails. Subclasses add handlers in InitializeDispatcher.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.AddOnManagement
{
	public class ProxyClient : ProxyChannel
	{
		protected Dictionary<string, MessageHandler> Dispatcher { get; private set; }
		private bool m_disposed = false;
		private bool m_running = false;

		public ProxyClient()
		{
			// These names mirror ProxyServer's, so each side receives on the name the other sends
			// to.
			this.m_recv.Name = "client";
			this.m_send.Name = "server";
		}

		protected override void Dispose(bool disposing)
		{
			if (false == m_disposed)
			{
				if (true == disposing)
				{
					Dispatcher.Clear();
				}

				m_disposed = true;
				base.Dispose(disposing);
			}
		}

		protected virtual void InitializeDispatcher()
		{
		}

		/// <summary>
		/// For example, args "&lt;guid&gt; 1234 1" give the key, server process id 1234 and crypt
		/// on. Fewer than two args or a non-numeric id returns silently.
		/// </summary>
		public void Run(string[] args)
		{
			if (2 > args.Length) { return; }
			this.m_pairingKey = args[0];
			if (false == int.TryParse(args[1], out this.m_sendProcessId)) { return; }

			bool crypt = (3 <= args.Length && "1" == args[2]);

			Dispatcher = new Dictionary<string, MessageHandler>();
			Dispatcher.Add(ProxyMessage.Close, OnClose);
			// Runs after Close is added, so a subclass must not add Close again; Dictionary.Add
			// throws on a duplicate key.
			InitializeDispatcher();

			if (false == CreateMyMMF())
			{
				return;
			}

			if (false == CreateYourMMF())
			{
				return;
			}

			if (false == PostMessage(false, ProxyMessage.Created))
			{
				return;
			}

			if (true == crypt)
			{
				byte[] publicKey;
				// The client receives the server's key first and then sends its own, the same
				// order that CreateClient posts and receives.
				if (false == RecieveMessage(out publicKey)) { return; }
				m_cryptProvider.Initialize(publicKey);

				if (false == PostMessage(m_cryptProvider.PublicKey))
				{
					return;
				}
				m_crypt = true;
			}

			m_running = true;
			while (m_running)
			{
				string[] message;
				// 暗号化する指定だったら、暗号化された文字列で送受信する
				if (false == RecieveMessage(m_crypt, out message)) { break; }
				DispatchMessage(message);
			}
		}

		protected void DispatchMessage(string[] msg)
		{
			// Empty messages and unknown commands are dropped, and the loop keeps running.
			if (0 == msg.Length) { return; }
			MessageHandler handler;
			if (false == Dispatcher.TryGetValue(msg[0], out handler)) { return; }

			handler(msg);
		}

		protected void OnClose(string[] args)
		{
			m_running = false;
		}
	}
}
