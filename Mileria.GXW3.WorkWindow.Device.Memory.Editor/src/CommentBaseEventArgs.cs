using System;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// コメントイベント基底クラス
	/// </summary>
	public class CommentBaseEventArgs : EventArgs
	{
		/// <summary>
		/// 処理結果
		/// </summary>
		public bool Result { get; set; }

		/// <summary>
		/// 呼出元
		/// </summary>
		public object RootSender { get; private set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommentBaseEventArgs()
		{
			// Result starts false until a handler reports success.
			Result = false;
			RootSender = null;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="rootSender">呼出し元</param>
		public CommentBaseEventArgs(object rootSender)
		{
			Result = false;
			RootSender = rootSender;
		}
	}
}
