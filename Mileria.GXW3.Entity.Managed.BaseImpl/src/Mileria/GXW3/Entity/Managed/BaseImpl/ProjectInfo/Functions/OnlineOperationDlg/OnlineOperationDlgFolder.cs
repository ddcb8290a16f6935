/*
 * Declares the online operation dialog folder as an assembly-internal framework element whose only
 * member is a constructor chaining to Element's.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg
{
    /// <summary> オンライン操作ダイアログフォルダ </summary>
	internal class OnlineOperationDlgFolder : Framework.Element, IOnlineOperationDlgFolder
	{
		#region コンストラクタ
		public OnlineOperationDlgFolder() : base() {}
		#endregion // コンストラクタ
	}
}
