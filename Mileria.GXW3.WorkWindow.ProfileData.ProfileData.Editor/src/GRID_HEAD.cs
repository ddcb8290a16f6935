/*
 * Holds one grid column header, its caption text and its width, set together by the constructor.
 */
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public struct GRID_HEAD
    {
        public int Width;
        public string Caption;
        public GRID_HEAD(string Caption, int Width)
        {
            this.Width = Width;
            this.Caption = Caption;

        }
    }

}
