using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed 
{
	/// <summary>
	/// 起動要求機能 発行元操作画面（ビュー）呼び出しアクション
	/// </summary>
	public interface IStartIOAction : IService, IVersionable
	{
		/// <summary>
		/// 発行元操作画面（ビュー）呼び出しアクションの発行
		/// </summary>
		void Search();
	}
}
