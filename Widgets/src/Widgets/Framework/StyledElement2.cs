/*
 * StackPanel subclass passing false to its base constructor.
 */
namespace Widgets.Framework
{
	internal class StyledElement2 : StackPanel
	{
		public StyledElement2(BrushFactory style)
			: base(style, false)
		{
		}

		public StyledElement2()
			: this(null)
		{
		}
	}
}
