/*
 * Declares the tag and function block setting folder as a public framework element with only a
 * chaining constructor.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.TagFbSetting
{
	/// <summary>タグ・ファンクションブロック設定フォルダ要素</summary>
	public class TagFbSettingFolder : Framework.Element, ITagFbSettingFolder
	{
		#region コンストラクタ
		public TagFbSettingFolder() : base() {}
		#endregion // コンストラクタ
	}
}
