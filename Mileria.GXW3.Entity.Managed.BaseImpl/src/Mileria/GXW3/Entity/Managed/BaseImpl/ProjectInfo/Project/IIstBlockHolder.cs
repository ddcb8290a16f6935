using Mileria.GXW3.Utility.Managed.Storage.Base;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project {
	/// <summary>
	/// macro unit IstDB holder
	/// </summary>
	public interface IIstBlockHolder {
		/// <summary>
		/// get IstDB file name
		/// </summary>
		string GetIstDBFileName();

		/// <summary>
		/// get block storage to save
		/// </summary>
		DbBlockStorage GetBlockStorage();
	}
}
