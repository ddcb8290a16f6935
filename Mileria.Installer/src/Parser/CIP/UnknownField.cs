namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// Placeholder for a field with no known meaning. Its text is kept as read and never validated.
	/// </summary>
	public class UnknownField
	: FieldBase
	{
		#region Constructor/// <summary>
		/// UnknowField字段,Unknown Parse和参照
		/// </summary>
		/// <param name="number"></param>
		/// <param name="stringValue"></param>
		internal UnknownField(int number, string stringValue)
		: base(number, stringValue)
		{
		}

		#endregion

		#region internal Method

		///<summary>
		///UnknowField字段值的Parse
		///</summary>
		///<returns> result</returns>
		internal override ParseState Parse()
		{
			// Always succeeds, so unknown fields never fail the file parse.
			return ParseState.Normal;
		}
		#endregion
	}
}
