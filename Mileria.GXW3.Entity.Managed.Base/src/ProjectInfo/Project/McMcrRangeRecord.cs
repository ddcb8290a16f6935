/*
 * A mutable record of one range: an integer id, start and end positions, each a tuple of Id,
 * GridPos and double, and nest and name strings. The properties only read and write their fields,
 * so nothing is checked and both tuples stay null until set.
 */
using System;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
	/// <summary>
	/// Range記録情報管理クラス
	/// </summary>
	public class McMcrRangeRecord
	{
		private int _recordId;
		private Tuple<Id, GridPos, double> _startPos;
		private Tuple<Id, GridPos, double> _endPos;
		private string _nest;   // Nest記録情報
		private string _name;   // Name記録情報
		public Tuple<Id, GridPos, double> StartPos
		{
			get { return _startPos; }
			set { _startPos = value; }
		}
		public Tuple<Id, GridPos, double> EndPos
		{
			get { return _endPos; }
			set { _endPos = value; }
		}
		public string Nest
		{
			get { return _nest; }
			set { _nest = value; }
		}
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		public int RecordId
		{
			get { return _recordId; }
			set { _recordId = value; }
		}
	}
}
