/*
 * Runs a caller-supplied function that sets up communication as the single item of a phase, and
 * turns a false return into Abort. The phase passes itself to that function as the IDispatcher.
 * This lets the function run code on the progress form's UI thread, receiving the form as the
 * owner window, without being handed the Phase.
 */
using System;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Engine
{
	internal class EstablishCommunicationPhase : Phase, EstablishCommunicationPhase.IDispatcher
	{
		/// <summary>
		/// UIオブジェクトにアクセス出来るようにするためのインターフェース
		/// </summary>
		/// <remarks>
		/// Phaseを渡すことはセキュリティ上許されないため
		/// </remarks>
		public interface IDispatcher
		{
			/// <summary>
			/// UIスレッド上で何らかの処理をする場合に使用する。
			/// </summary>
			void Invoke(Action<System.Windows.Forms.IWin32Window> invokeOnUIThreadAction);
			T Invoke<T>(Func<System.Windows.Forms.IWin32Window, T> invokeOnUIThreadAction);
		}

		private readonly Func<IDispatcher, bool> establishCommunication;
		private readonly System.Windows.Forms.Form progressForm;

		public EstablishCommunicationPhase(ProgressSetting setting, System.Windows.Forms.Form progressForm, Func<IDispatcher, bool> establishCommunication)
			: base(setting)
		{
			this.establishCommunication = establishCommunication;
			this.progressForm = progressForm;
			this.AddItem(this.ExecuteEstablishCommunication);
		}
		public void Invoke(Action<System.Windows.Forms.IWin32Window> invokeOnUIThreadAction)
		{
			// Control.Invoke blocks the calling worker thread until the action has run on the
			// form's thread; the form itself is passed as the IWin32Window argument.
			this.progressForm.Invoke(invokeOnUIThreadAction, this.progressForm);
		}
		public T Invoke<T>(Func<System.Windows.Forms.IWin32Window, T> invokeOnUIThreadAction)
		{
			// Invoke returns the delegate's result boxed as object, which is cast back to T here.
			return (T)this.progressForm.Invoke(invokeOnUIThreadAction, this.progressForm);
		}
		private Procedure.Result ExecuteEstablishCommunication()
		{
			if (!this.establishCommunication(this))
			{
				return Procedure.Result.Abort;
			}
			return Procedure.Result.Complete;
		}
	}
}
