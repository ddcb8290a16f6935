// Members of this part's classes that the first commit uses and does not hold.
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    internal partial class CamGraphControl
    {
        /// <summary>Graph display bits: the editors add the checked kinds together.</summary>
        public enum eGraphDispType
        {
            STROKE_DISP = 1,
            VELOCITY_DISP = 2,
            ACCEL_DISP = 4,
            JERK_DISP = 8,
        }
    }

    public partial class CamSplineInterpolationEditor
    {
        /// <summary>Jump target kind beside OFFSET_TRGT_CTRL's: the control's enter handling runs.</summary>
        private const int DO_ENTER_FUNCTION = 2;
    }
}
