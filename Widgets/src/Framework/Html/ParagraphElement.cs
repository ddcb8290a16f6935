/*
 * P element that reports its tag name as p and refuses every tag as a child.
 */
namespace Framework.Html
{
	/// <summary>
	/// Paragraph (p) element.
	/// </summary>
	internal class ParagraphElement:Element
	{
		#region Members of Box
		#region Override methods for layout algorithm
		public override bool IsAllowedChild(string tag)
		{
			return false;
		}
		public override string TagName
		{
			get
			{
				return "p";
			}
		}
		#endregion
		#endregion
	}
}
