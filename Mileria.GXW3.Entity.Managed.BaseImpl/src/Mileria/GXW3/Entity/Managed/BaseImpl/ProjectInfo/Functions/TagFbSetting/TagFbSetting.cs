/*
 * Turns native tag and function block grid property records into managed models for a project data
 * element.
 */
using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.TagFbSetting
{
	/// <summary>タグ・ファンクションブロック設定要素</summary>
	public partial class TagFbSetting : ProjectData, ITagFbSetting
	{
		#region コンストラクタ
		public TagFbSetting() : base() {}
		#endregion // コンストラクタ

        /// <summary>
        /// Ignores the native record and returns a default row model, so no row field is carried
        /// over.
        /// </summary>
        private unsafe TagFbGridRowPropertyModel CnvToManaged(Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridRowPropertyInfo* tagFbGridRowPropertyInfo)
        {
            return new TagFbGridRowPropertyModel();
        }

        private unsafe TagFbGridColPropertyModel CnvToManaged(Native.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridColPropertyInfo* tagFbGridColPropertyInfo)
        {
            // The value at offset 4 and the length at offset 8 are passed to the column model's
            // constructor in that order.
            int strLen = *(int*)((byte*)tagFbGridColPropertyInfo + 8);
            
            TagFbGridColPropertyModel retInfo;
            retInfo = new TagFbGridColPropertyModel(*(int*)((byte*)tagFbGridColPropertyInfo + 4),strLen);

            // Keeps this instance reachable until the native reads above are done, so it cannot be
            // collected or finalized during them.
            GC.KeepAlive(this);
            return retInfo;
        }
    }
}
