// Stand-in for the LALR parser engine library (com.calitha.goldparser): a place in the input text.
namespace com.calitha.goldparser
{
    /// <summary>Zero-based position, line and column of a token in the input.</summary>
    public class Location
    {
        public Location(int position, int lineNr, int columnNr)
        {
            Position = position;
            LineNr = lineNr;
            ColumnNr = columnNr;
        }

        public int Position { get; private set; }

        public int LineNr { get; private set; }

        public int ColumnNr { get; private set; }

        public override string ToString()
        {
            return "(" + LineNr + "," + ColumnNr + ")";
        }
    }
}
