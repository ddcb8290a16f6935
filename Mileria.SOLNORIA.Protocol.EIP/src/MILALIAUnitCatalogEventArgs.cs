using System;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// This is the EventArgs class for the MILALIAUnitCatalog user control.
    /// </summary>
    public class MILALIAUnitCatalogEventArgs : EventArgs
    {
        /// <summary>
        /// This is set only by the constructor and is exposed read-only.
        /// </summary>
        private MILALIAUnitCatalogData m_cUnitData = null;

        /// <summary>Unit data</summary>
        /// <remarks>
        /// This holds the event data.
        /// That will be unit data</remarks>
        public MILALIAUnitCatalogData cUnitData {
            get { return m_cUnitData; }
        }

        /// <summary>
        /// Constructor of MILALIAUnitCatalogEventArgs class.
        /// </summary>
        /// <param name="cUnitData">Unit data object</param>
        public MILALIAUnitCatalogEventArgs(MILALIAUnitCatalogData cUnitData)
        {
            this.m_cUnitData = cUnitData;
        }

    }
}
