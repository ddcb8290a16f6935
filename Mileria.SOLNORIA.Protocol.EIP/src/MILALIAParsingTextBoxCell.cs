namespace Mileria.SOLNORIA.Protocol.EIP
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Text cell whose committed edit goes through the grid's CellParsing event under Mono too:
    /// Mono's DataGridView commits with the cell's ParseFormattedValue only and never raises it.
    /// The value the handlers set (ParsingApplied) is the one the cell keeps, as on Windows.
    /// </summary>
    public class MILALIAParsingTextBoxCell : DataGridViewTextBoxCell
    {
        private static readonly MethodInfo OnCellParsing = Type.GetType("Mono.Runtime") == null ? null
            : typeof(DataGridView).GetMethod("OnCellParsing", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(DataGridViewCellParsingEventArgs) }, null);

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            if (OnCellParsing == null)
            {
                return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
            DataGridViewCellParsingEventArgs e = new DataGridViewCellParsingEventArgs(this.RowIndex, this.ColumnIndex, formattedValue, this.ValueType, cellStyle);
            OnCellParsing.Invoke(this.DataGridView, new object[] { e });
            return e.ParsingApplied ? e.Value : base.ParseFormattedValue(e.Value, e.InheritedCellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
