using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// ネットワーク構成の参照配列
	/// </summary>
	public struct ST_NETCCOMPOSITION_EDIT_VALUE
	{
        /// <summary>
        /// ネットワーク構成の参照配列
        /// </summary>
		public List<string> szEditValue;
	}
}
