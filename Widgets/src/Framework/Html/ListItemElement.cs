/*
 * Li element that refuses tr, td and nested li tags as direct children.
 */
namespace Framework.Html
{
	/// <summary>
	/// List item (li) element.
	/// </summary>
	internal class ListItemElement:Element
	{
		override public bool IsAllowedChild(string tag)
		{
			if(tag=="tr" || tag=="td")return false;
			return tag!=this.TagName;
		}
		public override string TagName
		{
			get
			{
				return "li";
			}
		}
	}
}
