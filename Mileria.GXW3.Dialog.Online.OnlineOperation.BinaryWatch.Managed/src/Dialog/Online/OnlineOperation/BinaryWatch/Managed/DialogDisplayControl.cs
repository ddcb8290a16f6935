/*
 * Places a form centered over a given rectangle. If the result leaves the combined bounds of all
 * monitors, which GetTotalBound computes, it falls back to a position derived from the working
 * area of the form's screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// ダイアログの画面表示をコントロールするクラス
    /// </summary>
    public class DialogDisplayControl
    {
        /// <summary>
        /// ダイアログを決められた場所(rc)に表示する処理
        /// </summary>
        /// <param name="targetDlg">表示するダイアログのオブジェクト</param>
        /// <param name="rc">表示する位置</param>
        public void SetDialogPosition(System.Windows.Forms.Form targetDlg, System.Drawing.Rectangle rc)
        {
            int nScreenHeight = System.Windows.Forms.Screen.GetWorkingArea(targetDlg).Height;
            int nScreenWidth = System.Windows.Forms.Screen.GetWorkingArea(targetDlg).Width;

            targetDlg.StartPosition = FormStartPosition.Manual;

            // Example: rc (100,100,800,600) and a 400x300 dialog give Left 100+(800-400)/2=300 and
            // Top 100+(600-300)/2=250; a dialog larger than rc gets a negative offset and extends
            // past rc.
            targetDlg.Left = rc.Left + (rc.Width - targetDlg.Width) / 2;
            targetDlg.Top = rc.Top + (rc.Height - targetDlg.Height) / 2;

			Rectangle rcTotalBound = GetTotalBound();
            
            if ( targetDlg.Left < rcTotalBound.Left || (targetDlg.Left + targetDlg.Width) > rcTotalBound.Width || targetDlg.Top < rcTotalBound.Top || (targetDlg.Top + targetDlg.Height) > rcTotalBound.Height)
            {
                // The fallback uses half the working area's size measured from zero, not offset by
                // the working area's origin; a 1920x1040 area and a 400x300 dialog give (760,370).
                targetDlg.Left = nScreenWidth/2  - targetDlg.Width / 2;
                targetDlg.Top = nScreenHeight/2 - targetDlg.Height / 2;
            }
        }
        /// <summary>
        /// 画面サイズ取得
        /// </summary>
        /// <returns>画面サイズ</returns>
        public Rectangle GetTotalBound()
        {
            // The extremes start at zero, so the result always includes the origin even if every
            // screen lies on one side of it.
            int totalLeft = 0;
            int totalRight = 0;
            int totalTop = 0;
            int totalBottom = 0;
            int totalWidth = 0;
            int totalHeight = 0;

            // Example: screens of 1920x1080 at (0,0) and (1920,0) leave totalLeft 0, totalTop 0,
            // totalRight 3840 and totalBottom 1080, giving (0,0,3840,1080).
            foreach (Screen s in Screen.AllScreens)
            {
                int left = s.Bounds.X;
                int top = s.Bounds.Y;
                // Despite their names, width and false_height hold each screen's right and bottom
                // edge coordinates.
                int width = s.Bounds.X + s.Bounds.Width;
                int false_height = s.Bounds.Y + s.Bounds.Height;

                if (left < totalLeft)
                {
                    totalLeft = left;
                }
                if (top < totalTop)
                {
                    totalTop = top;
                }
                if (totalRight < width)
                {
                    totalRight = width;
                }
                if (totalBottom < false_height)
                {
                    totalBottom = false_height;
                }
            }

            if (totalLeft >= 0)
            {
                totalWidth = totalRight - totalLeft;
            }
            else
            {
                totalWidth = totalRight;
            }

            if (totalTop >= 0)
            {
                totalHeight = totalBottom - totalTop;
            }
            else
            {
                totalHeight = totalBottom;
            }

            return new Rectangle(totalLeft, totalTop, totalWidth, totalHeight);
        }
    }
}
