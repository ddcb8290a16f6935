// The positions of the texts in the profile data list's item tables (the list's data adapter
// indexes its method table with them); no part declared them.
namespace Mileria.GXW3.WorkWindow.ProfileData.Common
{
    public class stItemTbl
    {
        /// <summary>Entries of the setting method table.</summary>
        public enum ID
        {
            ID_0_METHODITEM_LINEAR,
            ID_1_METHODITEM_SPLINE,
            ID_2_METHODITEM_NDAI,
            ID_3_METHODITEM_NONE,
            ID_4_METHODITEM_C1INTERPOLATION,
        }
    }
}
