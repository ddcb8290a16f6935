namespace Mileria.GXW3.Entity.Managed.Base
{
    /// <summary>
    /// Constants shared by the entity's users. The system monitor's profile image list (308) tells a
    /// profile's CPU series (ST_PROFILE_UNIT_INFO.iSeries) by UNIT_SERIES.
    /// </summary>
    public static class CommConst
    {
        /// <summary>CPU series of a unit profile.</summary>
        public enum UNIT_SERIES
        {
            SERIES_QCPU = 0,
            SERIES_LCPU = 1,
            SERIES_LCPU_PLC = 2,
            SERIES_FCPU = 3,
            SERIES_FX3UCCPU = 4,
        }
    }
}
