/*
 * Keeps a Grid's columns in an element list owned by that grid, with Column-typed indexing. AddNew
 * appends a fresh Column through Add2 and returns what the base Add returns.
 */
namespace Widgets.Framework
{
	internal class ColumnCollection : ElementList
	{
		// constructor(s)...
		public ColumnCollection(Grid tbl) : base(tbl)
		{
		}

		// public property Grid...
		public Grid Grid
		{
			get
			{
				return (Grid)Owner;
			}
		}
        
		// public property [Item]...
		public new Column this[int index]
		{
			get
			{
				return (Column)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		public int Add2(Column item)
		{
			return base.Add(item);
		}
        
		public int AddNew()
		{
			return Add2(new Column());
		}
	}
}
