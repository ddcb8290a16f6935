/*
 * Declares the memory dump folder as a public framework element whose only member is a constructor
 * chaining to Element's.
 */
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.MemoryDump
{
    /// <summary>メモリダンプフォルダ要素</summary>
	public class MemoryDumpFolder : Framework.Element, IMemoryDumpFolder
	{
		#region コンストラクタ
		public MemoryDumpFolder() : base() {}
		#endregion // コンストラクタ
	}
}
