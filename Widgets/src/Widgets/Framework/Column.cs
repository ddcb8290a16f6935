/*
 * A grid column: a ValueCell with nothing added but a constructor.
 */
namespace Widgets.Framework
{
	internal class Column : ValueCell
	{
		public Column()
		{
		}
	}
}
