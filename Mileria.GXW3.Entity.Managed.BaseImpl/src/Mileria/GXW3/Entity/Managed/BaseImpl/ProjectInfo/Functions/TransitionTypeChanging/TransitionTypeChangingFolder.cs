/*
 * Declares the transition type changing folder as an internal framework element whose only member
 * is a constructor chaining to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TransitionTypeChanging;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.TransitionTypeChanging
{
	/// <summary>遷移形式変更フォルダ要素</summary>
	internal class TransitionTypeChangingFolder : Framework.Element, ITransitionTypeChangingFolder
	{
		#region コンストラクタ
		public TransitionTypeChangingFolder() : base() {}
		#endregion // コンストラクタ
	}
}
