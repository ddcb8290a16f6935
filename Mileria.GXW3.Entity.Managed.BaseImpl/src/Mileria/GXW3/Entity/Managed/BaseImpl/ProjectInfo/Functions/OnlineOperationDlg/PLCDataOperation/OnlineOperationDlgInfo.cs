/*
 * Holds the online operation dialog's data as a public element and gives derived classes a bool
 * converter for each direction.
 */
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using std;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/// <summary>オンライン操作ダイアログ情報保持データ要素</summary>
	public partial class OnlineOperationDlgInfo : Framework.Element, IOnlineOperationDlgInfo
	{
		#region コンストラクタ
		public OnlineOperationDlgInfo() : base(){}
		#endregion // コンストラクタ

		#region ネイティブの変換
	/// <summary>
	/// Copies the flag straight through the pointer; the U1 attribute makes the bool marshal as one
	/// byte when the method is reached through interop.
	/// </summary>
	protected unsafe void CnvToNative([MarshalAs(UnmanagedType.U1)]bool inItem, bool* outItem)
		{ ( *outItem ) = ( inItem ); }
		#endregion // ネイティブの変換

		#region マネージドの変換
	protected void CnvToManaged([MarshalAs(UnmanagedType.U1)]bool inItem, out bool outItem)
		{ outItem = ( inItem ); }
		#endregion // マネージドの変換
	}
}
