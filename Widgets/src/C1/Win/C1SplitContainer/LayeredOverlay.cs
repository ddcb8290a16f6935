/*
 * A hidden, non-selectable control that fills itself with one color. Its translucency comes from a
 * native layered-window call made once its handle exists, using the opacity converted to a 0–255
 * alpha.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace C1.Win.C1SplitContainer
{
	internal class LayeredOverlay : Control
	{
		private Color color;

		private byte alpha;

		public LayeredOverlay(Color color, double opacity)
		{
			this.color = color;
			// For example, opacity 0.5 gives Math.Round(127.5) = 128, because halves round to
			// even; opacity is expected to lie between 0 and 1.
			this.alpha = (byte)System.Math.Round(opacity * 255.0);
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.Opaque, true);
			Visible = false;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Fills the whole client area with the solid color; the Opaque and
			// AllPaintingInWmPaint styles keep the background from being painted separately.
			e.Graphics.Clear(color);
		}

		protected override CreateParams CreateParams
		{
			[SecurityPermission(SecurityAction.LinkDemand)]
			get
			{
				CreateParams result = base.CreateParams;
				// These style fields are replaced outright, not combined with the base values.
				result.Style = -2147483648;
				result.ExStyle = 134742024;
				result.ClassStyle = 2048;
				return result;
			}
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			NativeMethods.SetLayeredWindowAttributes(Handle, 0, this.alpha, 2);
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// Message 20 is answered with result 1 and never reaches the base handler; every other
			// message does.
			if (m.Msg != 20)
			{
				base.WndProc(ref m);
				return;
			}
			m.Result = new System.IntPtr(1);
		}
	}
}
