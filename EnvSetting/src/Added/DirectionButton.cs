// The move up/down buttons of the environment setting dialog: a button that draws an arrow
// pointing in its Direction, in DirectionColor.
using System.Drawing;
using System.Windows.Forms;

namespace EnvSetting
{
    public class DirectionButton : Button
    {
        public enum DirectionType
        {
            Up,
            Down,
        }

        private DirectionType _direction;
        private Color _directionColor = SystemColors.ControlText;

        public DirectionType Direction
        {
            get { return _direction; }
            // Both setters invalidate so the arrow is repainted at once; without that the old
            // arrow or colour would stay until the next paint.
            set { _direction = value; Invalidate(); }
        }

        public Color DirectionColor
        {
            get { return _directionColor; }
            set { _directionColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // h is a quarter of the shorter side, and the arrow is 2h wide and about h tall around
            // the centre; for an 80x24 button cx=40, cy=12, h=6, so the up arrow is (34,15),
            // (46,15), (40,8).
            int cx = Width / 2, cy = Height / 2, h = System.Math.Min(Width, Height) / 4;
            Point[] arrow = _direction == DirectionType.Up
                ? new[] { new Point(cx - h, cy + h / 2), new Point(cx + h, cy + h / 2), new Point(cx, cy - h / 2 - 1) }
                : new[] { new Point(cx - h, cy - h / 2), new Point(cx + h, cy - h / 2), new Point(cx, cy + h / 2 + 1) };
            // A disabled button draws its arrow in GrayText in place of DirectionColor, over the
            // face that base.OnPaint has already drawn.
            using (SolidBrush brush = new SolidBrush(Enabled ? _directionColor : SystemColors.GrayText))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
        }
    }
}
