using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Widgets.Framework
{
	/// <summary>
	/// Text box element
	/// </summary>
	internal class TextBoxElement : ControlHostItem
	{
		/// <summary>
		/// EM_CHARFROMPOS message
		/// </summary>
		private const int EmCharFromPos = 215;

		/// <summary>
		/// EM_LINEFROMCHAR message
		/// </summary>
		private const int EmLineFromChar = 201;

		/// <summary>
		/// EM_GETLINECOUNT message
		/// </summary>
		private const int EmGetLineCount = 186;

		/// <summary>
		/// EM_GETRECT message
		/// </summary>
		private const int EmGetRect = 178;

		/// <summary>
		/// EM_SETRECT message
		/// </summary>
		private const int EmSetRect = 179;

		/// <summary>
		/// Number of lines
		/// </summary>
		private int lineCount;

		/// <summary>
		/// Sends a message to the specified window
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Sends a message with a rectangle to the specified window
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref Rectangle lParam);

		/// <summary>
		/// Initializes a new instance of the text box element
		/// </summary>
		/// <param name="parent">Parent element</param>
		/// <param name="content">Content</param>
		public TextBoxElement(Context parent, string content) : base(parent)
		{
			// The editor must exist before the settings below, since Editor() reads the hosted
			// control.
			this.HostedControl(this.CreateEditor());

			this.Editor().Visible = false;
			this.Editor().AutoSize = false;
			this.Editor().BorderStyle = BorderStyle.None;
			this.Editor().Margin = Padding.Empty;
			this.Editor().Multiline = true;
			this.Editor().AcceptsReturn = true;

			this.LoadBitmap(content);
		}

		/// <summary>
		/// Initializes a new instance of the text box element
		/// </summary>
		/// <param name="content">Content</param>
		public TextBoxElement(string content)
			: this(null, content)
		{
		}

		/// <summary>
		/// Initializes a new instance of the text box element
		/// </summary>
		/// <param name="parent">Parent element</param>
		public TextBoxElement(Context parent)
			: this(parent, string.Empty)
		{
		}

		/// <summary>
		/// Initializes a new instance of the text box element
		/// </summary>
		public TextBoxElement()
			: this(null, string.Empty)
		{
		}

		/// <summary>
		/// Gets content
		/// </summary>
		public string Text()
		{
			if (this.Editor() == null)
			{
				return string.Empty;
			}
			return this.Editor().Text;
		}

		/// <summary>
		/// Sets content
		/// </summary>
		public void LoadBitmap(string content)
		{
			if (this.Editor() != null)
			{
				this.Editor().Text = content;
			}
		}

		/// <summary>
		/// Gets the text box control used as the editing component
		/// </summary>
		public TextBox Editor()
		{
			return this.HostedControl() as TextBox;
		}

		/// <summary>
		/// Lays out the element
		/// </summary>
		public override void Paint(System.Drawing.Graphics graphics)
		{
			if (this.IsLayoutPending())
			{
				if (this.HasFixedSize())
				{
					// Determine the number of columns
					int maxLength = this.Editor().MaxLength;
					// A MaxLength of 0 or over 50 is not used as the width; the current text
					// length plus 2, at least 8, is taken instead.
					if (maxLength <= 0 || maxLength > 50)
						maxLength = Math.Max(8, this.Editor().Text.Length + 2);

					// Measure a sample text of that length
					Rectangle rectangle = Rectangle.Empty;
					// The width is measured on a string of zeros two characters longer than the
					// column count.
					rectangle.Size = this.ResolvedContext().a(this, graphics, new string('0', maxLength + 2), this.HasFixedWidth() ? -1 : rectangle.Width);
					rectangle = this.ResolvedContext().a(rectangle);

					// Set size
					this.ApplySizeValue(rectangle.Size);
				}
				this.SetLayoutDirty(false);
			}
		}

		/// <summary>
		/// Applies the style
		/// </summary>
		public override void ApplyStyle()
		{
			if (this.Editor() != null)
			{
				base.ApplyStyle();
				this.ApplyWrapping();
			}
		}

		/// <summary>
		/// Creates the editing component
		/// </summary>
		protected virtual TextBox CreateEditor()
		{
			return new TextEditor();
		}

		/// <summary>
		/// Applies alignment and word wrapping from the style
		/// </summary>
		protected virtual void ApplyWrapping()
		{
			if (this.Editor() != null)
			{
				// Perform alignment
				this.AlignText();

				// Set word wrapping
				bool wordWrap = this.ResolvedContext().r();
				this.Editor().WordWrap = wordWrap;
				// Multiline and AcceptsReturn follow word wrapping, so a non-wrapping box becomes
				// single-line.
				this.Editor().Multiline = wordWrap;
				this.Editor().AcceptsReturn = wordWrap;
			}
		}

		/// <summary>
		/// Handles text changes
		/// </summary>
		public override void OnTextChanged(EventArgs e)
		{
			// Realign when the number of lines changed
			if (lineCount > -1 && lineCount != this.LineCount())
			{
				this.AlignText();
			}
			base.OnTextChanged(e);
		}

		/// <summary>
		/// Aligns the text box content according to the text style of the element
		/// </summary>
		protected void AlignText()
		{
			// Horizontal alignment
			switch (this.ResolvedContext().ad())
			{
				case Alignment.Center:
					this.Editor().TextAlign = HorizontalAlignment.Center;
					break;
				case Alignment.Far:
					this.Editor().TextAlign = HorizontalAlignment.Right;
					break;
				default:
					this.Editor().TextAlign = HorizontalAlignment.Left;
					break;
			}

			// Vertical alignment
			Alignment textDock = this.ResolvedContext().k();
			if (textDock == Alignment.Center || textDock == Alignment.Far)
			{
				this.lineCount = this.LineCount();

				Rectangle clientRect = this.Editor().ClientRectangle;
				// Text height is lines times font height plus 2; the remaining space moves the
				// edit rectangle down fully for Far or by half for Center.
				int textHeight = this.lineCount * this.Editor().Font.Height + 2;
				int rest = Math.Max(0, clientRect.Height - textHeight);
				switch (textDock)
				{
					case Alignment.Far:
						clientRect.Offset(0, rest);
						break;
					case Alignment.Center:
						clientRect.Offset(0, rest / 2);
						break;
					default:
						lineCount = -1;
						break;
				}
				// EM_SETRECT needs a created handle, so reading Handle here forces the window to
				// be created.
				SendMessage(this.HostedControl().Handle, EmSetRect, IntPtr.Zero, ref clientRect);
			}
		}

		/// <summary>
		/// Gets the number of lines
		/// </summary>
		protected int LineCount()
		{
			return SendMessage(this.HostedControl().Handle, EmGetLineCount, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// Text box
		/// </summary>
		internal class TextEditor : TextBox
		{
			/// <summary>
			/// Determines whether the specified key is a regular input key or a special key that requires preprocessing
			/// </summary>
			protected override bool IsInputKey(Keys keyData)
			{
				// TextBox within the editor
				XView view = this.Parent as XView;
				// Special handling applies only when the box sits directly in an XView that
				// handles element focus; otherwise the base TextBox rules apply.
				if (view != null && view.HandleElementFocus)
				{
					switch (keyData)
					{
						// Tab, Shift+Tab
						case Keys.Tab:
						case Keys.Tab | Keys.Shift:
							if (!this.AcceptsTab)
							{
								return view.IsInputKey(this, keyData);
							}
							break;

						// Enter
						case Keys.Return:
							if (!AcceptsReturn)
							{
								return view.IsInputKey(this, keyData);
							}
							break;

						// Ctrl+Enter
						case Keys.Return | Keys.Control:
							// Ctrl+Enter is kept as input in a multiline box.
							if (this.Multiline)
							{
								return true;
							}
							break;

						// Esc
						case Keys.Escape:
							return view.IsInputKey(this, keyData);
					}
				}
				return base.IsInputKey(keyData);
			}

			/// <summary>
			/// Performs key down event processing
			/// </summary>
			protected override void OnKeyDown(KeyEventArgs e)
			{
				// Notify the owning element.
				TextBoxElement control = this.Tag as TextBoxElement;
				if (control != null)
				{
					control.OnKeyUp2(e);
				}

				// Behavior when inputting Tab
				if (e.KeyData == Keys.Tab || e.KeyData == (Keys.Shift | Keys.Tab))
				{
					if (!this.AcceptsTab)
					{
						// When tabs are not accepted, the key press is suppressed so no tab
						// character is inserted.
						e.SuppressKeyPress = true;
					}
				}
				base.OnKeyDown(e);
			}

			/// <summary>
			/// Performs key press event processing
			/// </summary>
			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				// Notify the owning element.
				TextBoxElement control = this.Tag as TextBoxElement;
				if (control != null)
				{
					control.OnKeyPress2(e);
				}
				base.OnKeyPress(e);
			}

			/// <summary>
			/// Performs key up event processing
			/// </summary>
			protected override void OnKeyUp(KeyEventArgs e)
			{
				// Notify the owning element.
				TextBoxElement control = this.Tag as TextBoxElement;
				if (control != null)
				{
					control.OnKeyDown2(e);
				}
				base.OnKeyUp(e);
			}
		}
	}
}
