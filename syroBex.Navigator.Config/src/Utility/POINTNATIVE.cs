/*
 * Holds an X and Y integer pair as a mutable value type with public fields.
 */
namespace syroBex.Navigator.Config.Utility
{
    public struct POINTNATIVE
    {
        public int X;
        public int Y;

        public POINTNATIVE(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
