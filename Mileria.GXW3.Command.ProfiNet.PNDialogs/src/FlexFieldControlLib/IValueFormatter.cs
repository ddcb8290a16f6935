/*
 * Declares what a value formatter must provide: measuring one character, filtering keys, limiting
 * field length and value, and converting between field text and integers.
 */
using System.Windows.Forms;
using System.Drawing;

namespace FlexFieldControlLib {
	internal interface IValueFormatter {
		System.Drawing.Size GetCharacterSize(System.Drawing.Graphics g, System.Drawing.Font font, System.Windows.Forms.CharacterCasing casing);
		bool IsValidKey(System.Windows.Forms.KeyEventArgs e);
		int MaxFieldLength { get; }
		int MaxValue(int fieldLength);
		string RegexString { get; }
		int Value(string text);
		string ValueText(int value, System.Windows.Forms.CharacterCasing casing);
	}
}
