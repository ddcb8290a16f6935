namespace Widgets.Framework
{
	using System;
    
	/// <summary>
	/// Row list owned by a Grid; also serves as the grid's child list.
	/// </summary>
	internal class RowCollection : ElementList
	{
		// constructor(s)...
		public RowCollection(Grid tbl) : base(tbl)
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

		// public property [Index]...
		public new Row this[int index]
		{
			get
			{
				return (Row)base[index];
			}
			set
			{
				base[index] = value;
			}
		}

		// Add a row at the end.
		// Return the index of the new row.
		public int Add3(Row item)
		{
			return base.Add(item);
		}
        
		public int AddNew()
		{
			// Returns the index of the appended empty row.
			return Add3(new Row());
		}
	}
}
