/*
 * Gives memory dumps their own element type, which inherits all DeviceMemory behavior and adds
 * only a constructor that chains to it.
 */
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.MemoryDump;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.MemoryDump
{
    /// <summary>メモリダンプ要素</summary>
	public partial class MemoryDump : DeviceMemory, IMemoryDump
	{
		#region コンストラクタ
		public MemoryDump() : base() {}
		#endregion // コンストラクタ
	}
}
