/*
 * Groups the settings for one cam curve (its ID, an enabled flag, a format string and a min/max
 * pair), which the constructor sets all together.
 */
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// As a struct, each assignment copies all five fields, so changing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct CAM_LST_SAMPLE_CONTROL
    {
        public CamCurveID curve_id;
        public bool is_enable;
        public string format;
        public double min;
        public double max;

        /// <summary>
        /// Stores every argument as given, without checking that min is at most max.
        /// </summary>
        public CAM_LST_SAMPLE_CONTROL(CamCurveID curve_id, bool is_enable, string format, double min, double max)
        {
            this.curve_id = curve_id;
            this.is_enable = is_enable;
            this.format = format;
            this.min = min;
            this.max = max;
        }
    }
}
