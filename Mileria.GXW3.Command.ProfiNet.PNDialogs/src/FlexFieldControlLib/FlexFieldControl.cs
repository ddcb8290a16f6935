/*
 * Builds a row of TextBoxes with separator Labels between them, and OnLayout lays them out side by
 * side. Key presses are filtered per field to digits or hex digits; typing the separator or
 * filling a field moves focus to the next one, and leaving a field caps its value. Text reads all
 * the fields, and setting it writes them back by splitting on the separator. Every field edit
 * raises the control's own TextChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FlexFieldControlLib {
	/// <summary>
	/// An edit box made of fixed-length numeric fields with a separator text between them (an IPv4
	/// address's four decimal fields, a MAC address's six hexadecimal fields). Text joins the
	/// fields with the separator; setting Text splits it back into the fields.
	/// </summary>
	public class FlexFieldControl : UserControl {
		private readonly List<TextBox> _fields = new List<TextBox>();
		private readonly List<Label> _separators = new List<Label>();
		private readonly string _separator;
		private readonly int _maxFieldLength;
		private readonly int _maxValue;
		private readonly ValueFormat _format;
		private bool _allowInternalTab;
		private bool _autoHeight = true;
		private bool _readOnly;

		protected FlexFieldControl(int fieldCount, string separator, int maxFieldLength, int maxValue, ValueFormat format) {
			_separator = separator;
			_maxFieldLength = maxFieldLength;
			_maxValue = maxValue;
			_format = format;
			BackColor = SystemColors.Window;
			// n fields get n - 1 separators, one added before every field but the first, so
			// _separators[i - 1] sits to the left of field i; only field 0 starts as a tab stop.
			for (int i = 0; i < fieldCount; i++) {
				if (i > 0) {
					Label sep = new Label { Text = separator, AutoSize = true, BackColor = Color.Transparent, TabStop = false };
					_separators.Add(sep);
					Controls.Add(sep);
				}
				TextBox field = new TextBox { BorderStyle = BorderStyle.None, MaxLength = maxFieldLength, TextAlign = HorizontalAlignment.Center, TabStop = i == 0 };
				field.KeyPress += OnFieldKeyPress;
				field.TextChanged += OnFieldTextChanged;
				field.Leave += OnFieldLeave;
				_fields.Add(field);
				Controls.Add(field);
			}
		}

		public bool AllowInternalTab {
			get { return _allowInternalTab; }
			set {
				_allowInternalTab = value;
				// Field 0 stays a tab stop either way, so turning this off still lets Tab reach
				// the control.
				for (int i = 1; i < _fields.Count; i++)
					_fields[i].TabStop = value;
			}
		}

		public bool AutoHeight {
			get { return _autoHeight; }
			set { _autoHeight = value; PerformLayout(); }
		}

		public bool ReadOnly {
			get { return _readOnly; }
			set {
				_readOnly = value;
				foreach (TextBox box in _fields)
					box.ReadOnly = value;
			}
		}

		public override string Text {
			get {
				string[] texts = new string[_fields.Count];
				for (int i = 0; i < _fields.Count; i++)
					texts[i] = _fields[i].Text;
				return string.Join(_separator, texts);
			}
			set {
				// Missing parts leave fields empty and extra parts are dropped: with four fields
				// and "." as separator, "10.0.1" fills three fields and blanks the fourth, and
				// null clears all of them.
				string[] parts = (value ?? string.Empty).Split(new[] { _separator }, StringSplitOptions.None);
				for (int i = 0; i < _fields.Count; i++)
					_fields[i].Text = i < parts.Length ? parts[i].Trim() : string.Empty;
			}
		}

		private void OnFieldKeyPress(object sender, KeyPressEventArgs e) {
			// Control characters such as Backspace pass through unfiltered.
			if (char.IsControl(e.KeyChar))
				return;
			TextBox field = (TextBox)sender;
			// Any character of the separator string counts, and an empty field keeps focus so that
			// a separator cannot skip it.
			if (_separator.IndexOf(e.KeyChar) >= 0) {
				// The separator key moves on to the next field.
				e.Handled = true;
				int next = _fields.IndexOf(field) + 1;
				if (next < _fields.Count && field.TextLength > 0)
					_fields[next].Focus();
				return;
			}
			bool valid = _format == ValueFormat.Hexadecimal ? Uri.IsHexDigit(e.KeyChar) : char.IsDigit(e.KeyChar);
			if (!valid)
				e.Handled = true;
		}

		private void OnFieldTextChanged(object sender, EventArgs e) {
			TextBox field = (TextBox)sender;
			// Focus moves on only when the field is full and the caret is at its end, so editing
			// earlier text in a full field does not jump away.
			if (field.Focused && field.TextLength == _maxFieldLength && field.SelectionStart == _maxFieldLength) {
				int next = _fields.IndexOf(field) + 1;
				if (next < _fields.Count)
					_fields[next].Focus();
			}
			OnTextChanged(EventArgs.Empty);
		}

		private void OnFieldLeave(object sender, EventArgs e) {
			// A field's value past the largest the field takes is cut to that largest value.
			TextBox field = (TextBox)sender;
			NumberStyles style = _format == ValueFormat.Hexadecimal ? NumberStyles.HexNumber : NumberStyles.Integer;
			int value;
			// With _maxValue 255, a decimal "300" becomes "255" and a hex field gets "FF"; empty
			// or unparsable text is left as it is.
			if (field.TextLength > 0 && int.TryParse(field.Text, style, CultureInfo.InvariantCulture, out value) && value > _maxValue)
				field.Text = _format == ValueFormat.Hexadecimal ? _maxValue.ToString("X") : _maxValue.ToString(CultureInfo.InvariantCulture);
		}

		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			if (_fields.Count == 0)
				return;
			int fieldHeight = _fields[0].PreferredHeight;
			// The border size is Height minus ClientSize.Height, so unless the control is docked
			// it resizes to one field's preferred height plus its border.
			if (_autoHeight && Height != fieldHeight + (Height - ClientSize.Height) && Dock == DockStyle.None)
				Height = fieldHeight + (Height - ClientSize.Height);
			int sepWidth = TextRenderer.MeasureText(_separator, Font).Width;
			// Separators take their measured width and the fields share the rest: a width of 200
			// with separators 6 wide and 4 fields gives (200 - 18) / 4 = 45 each, and Math.Max
			// keeps each field at least 1 wide.
			int fieldWidth = Math.Max(1, (ClientSize.Width - sepWidth * _separators.Count) / _fields.Count);
			int x = 0;
			for (int i = 0; i < _fields.Count; i++) {
				if (i > 0) {
					Label sep = _separators[i - 1];
					sep.SetBounds(x, 0, sepWidth, ClientSize.Height);
					x += sepWidth;
				}
				_fields[i].SetBounds(x, (ClientSize.Height - fieldHeight) / 2, fieldWidth, fieldHeight);
				x += fieldWidth;
			}
		}
	}
}
