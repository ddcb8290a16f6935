/*
 * Wraps an anchor tag's emitted content between two hidden AnchorLink markers that carry the tag's
 * name, href and target. It then marks the emitted content selectable.
 */
using Widgets.Framework;

namespace Framework.Html
{
	internal class AnchorElement : ElementContainer
	{
		public AnchorElement(Element parent, BrushFactory format)
			: base(parent, format)
		{
		}

		public override void Emit(TagProcessor element)
		{
			AnchorLink linker = new AnchorLink();
			linker.SetOpening(true);
			linker.SetAnchorName(element.Attributes["name"] as string);
			linker.SetHref(element.Attributes["href"] as string);
			linker.SetTarget(element.Attributes["target"] as string);

			ContentElement.Children.Add(linker);
			// The count is read after the opening marker is added, so indexOfStart is the index of
			// the first child that base.Emit adds; the opening marker itself sits just before it.
			int indexOfStart = ContentElement.Children.Count;
			base.Emit(element);
			int indexOfEnd = ContentElement.Children.Count;

			linker = linker.Clone() as AnchorLink;
			linker.SetOpening(false);
			ContentElement.Children.Add(linker);
			// indexOfEnd is the closing marker's index, so the loop includes it. For example, with
			// 3 children beforehand and 2 emitted, indexes 4 to 6 are marked.
			for (int i = indexOfStart; i <= indexOfEnd; i++)
			{
				ContentElement.Children.GetElement(i).SetSelectable(true);
			}
		}
	} 
}
