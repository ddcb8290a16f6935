namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Properties
{
    using System.Drawing;

    /// <summary>
    /// Icons of the program execute order dialogs: the language of each program and body row
    /// (drawn here, once each; a safety program's icon has a yellow ground).
    /// </summary>
    internal static class Resources
    {
        internal static Icon IconLadder { get; } = Draw("LD", Color.White);

        internal static Icon IconSafetyLadder { get; } = Draw("LD", Color.Gold);

        internal static Icon IconST { get; } = Draw("ST", Color.White);

        internal static Icon IconSafetyST { get; } = Draw("ST", Color.Gold);

        internal static Icon IconFBD { get; } = Draw("FB", Color.White);

        internal static Icon IconSafetyFBD { get; } = Draw("FB", Color.Gold);

        internal static Icon IconLdBody { get; } = Draw("LD", Color.LightCyan);

        internal static Icon IconStBody { get; } = Draw("ST", Color.LightCyan);

        internal static Icon IconSfcBody { get; } = Draw("SF", Color.LightCyan);

        internal static Icon IconFbdBody { get; } = Draw("FB", Color.LightCyan);

        internal static Icon IconNotSupported { get; } = Draw("?", Color.LightGray);

        /// <summary>The mark of the row an execute order move goes to.</summary>
        internal static Bitmap IconArrow { get; } = Draw("\u2192", Color.White).ToBitmap();

        private static Icon Draw(string text, Color ground)
        {
            using (var bitmap = new Bitmap(16, 16))
            {
                using (var g = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFamily.GenericSansSerif, 6f))
                {
                    g.Clear(ground);
                    g.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
                    var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    g.DrawString(text, font, Brushes.Black, new RectangleF(0, 0, 16, 16), format);
                }
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
