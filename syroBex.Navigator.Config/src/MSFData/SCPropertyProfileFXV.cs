/*
 * Extends the profile property record with power-supply capacity, current-consumption and
 * input/output count fields, each held in a private field behind a plain get/set property. The
 * default constructor relies on the base default constructor, which sets the inherited profile
 * condition, version policy and version display flag to their starting values. The copy
 * constructor first lets the base copy constructor copy the inherited profile fields, then copies
 * the fields declared here. Clone routes through that copy constructor, so a copy keeps this
 * derived type and all of its data.
 */
using System;

namespace syroBex.Navigator.Config.MSFData
{
    [Serializable]
    public class SCPropertyProfileFXV : SCPropertyProfile
    {
        /// <summary>
        /// Neither constructor here sets these fields, so after the default constructor the
        /// sub-series name is null and every uint below is zero; only the copy constructor fills
        /// them.
        /// </summary>
        private string m_strSubSeriesName;
        private uint m_dwPowerAndInputType;
        private uint m_dwCapacityOfDC5V;
        private uint m_dwCapacityOfDC24V;
        private uint m_dwCapacityOfDC24V2;
        private uint m_dwConsumptionCurrentOfDC5V;
        private uint m_dwConsumptionCurrentOfDC24V;
        private uint m_dwReceivingTypeOfDC24V;
        private uint m_dwNumOfInput;
        private uint m_dwNumOfOutput;
        private uint m_dwNumOfRealInput;
        private uint m_dwNumOfRealOutput;

        /// <summary>
        /// These properties store whatever value they are given, with no null, range or consistency
        /// check between the related capacity, consumption and input/output counts.
        /// </summary>
        public string SubSeriesName
        {
            get { return m_strSubSeriesName; }
            set { m_strSubSeriesName = value; }
        }

        public uint PowerAndInputType
        {
            get { return m_dwPowerAndInputType; }
            set { m_dwPowerAndInputType = value; }
        }

        public uint CapacityOfDC5V
        {
            get { return m_dwCapacityOfDC5V; }
            set { m_dwCapacityOfDC5V = value; }
        }

        public uint CapacityOfDC24V
        {
            get { return m_dwCapacityOfDC24V; }
            set { m_dwCapacityOfDC24V = value; }
        }

        public uint CapacityOfDC24V2
        {
            get { return m_dwCapacityOfDC24V2; }
            set { m_dwCapacityOfDC24V2 = value; }
        }

        public uint ConsumptionCurrentOfDC5V
        {
            get { return m_dwConsumptionCurrentOfDC5V; }
            set { m_dwConsumptionCurrentOfDC5V = value; }
        }

        public uint ConsumptionCurrentOfDC24V
        {
            get { return m_dwConsumptionCurrentOfDC24V; }
            set { m_dwConsumptionCurrentOfDC24V = value; }
        }

        public uint ReceivingTypeOfDC24V
        {
            get { return m_dwReceivingTypeOfDC24V; }
            set { m_dwReceivingTypeOfDC24V = value; }
        }

        public uint NumOfInput
        {
            get { return m_dwNumOfInput; }
            set { m_dwNumOfInput = value; }
        }

        public uint NumOfOutput
        {
            get { return m_dwNumOfOutput; }
            set { m_dwNumOfOutput = value; }
        }

        public uint NumOfRealInput
        {
            get { return m_dwNumOfRealInput; }
            set { m_dwNumOfRealInput = value; }
        }

        public uint NumOfRealOutput
        {
            get { return m_dwNumOfRealOutput; }
            set { m_dwNumOfRealOutput = value; }
        }



        /// <summary>
        /// Constructor.
        /// </summary>
        public SCPropertyProfileFXV()
            : base()
        {
        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src"></param>
        public SCPropertyProfileFXV(SCPropertyProfileFXV src)
            : base(src)
        {
            if (src == null)
            {
                throw (new ArgumentNullException());
            }

            // Every field here is a value type or an immutable string, so plain assignment gives a
            // fully independent copy with nothing shared; a field added to this class must also be
            // added here, or copies will leave it at its default.
            m_strSubSeriesName = src.m_strSubSeriesName;
            m_dwPowerAndInputType = src.m_dwPowerAndInputType;
            m_dwCapacityOfDC5V = src.m_dwCapacityOfDC5V;
            m_dwCapacityOfDC24V = src.m_dwCapacityOfDC24V;
            m_dwCapacityOfDC24V2 = src.m_dwCapacityOfDC24V2;
            m_dwConsumptionCurrentOfDC5V = src.m_dwConsumptionCurrentOfDC5V;
            m_dwConsumptionCurrentOfDC24V = src.m_dwConsumptionCurrentOfDC24V;
            m_dwReceivingTypeOfDC24V = src.m_dwReceivingTypeOfDC24V;
            m_dwNumOfInput = src.m_dwNumOfInput;
            m_dwNumOfOutput = src.m_dwNumOfOutput;
            m_dwNumOfRealInput = src.m_dwNumOfRealInput;
            m_dwNumOfRealOutput = src.m_dwNumOfRealOutput;
        }

        /// <summary>
        /// Clone.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Overriding Clone means that cloning through a base-class reference still yields an
            // SCPropertyProfileFXV with both inherited and derived fields copied, not a plain
            // SCPropertyProfile.
            return (new SCPropertyProfileFXV(this));
        }
    }
}
