/*
 * Reads connection parameter flags out of the 32-bit value that the inherited DWORD parsing stores
 * in Value. Every getter masks Value at the moment it is read, so results follow whatever Parse
 * last stored and nothing decoded is cached. Connection type and priority are exposed through
 * small view objects. Each view keeps a reference to this field and gets its masks from an OT or a
 * TO subclass, so the same flag logic serves both directions. The constructor builds those four
 * views once, and each one points back at this instance.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Connection over the network
    /// </summary>
    public class ConnectionParametersField : DWORDField
    {
        /// <summary>
        /// Bits 0 to 3 flag fixed and variable sizes, first for OT and then for TO. For example, a
        /// Value of 0x5 sets OT fixed and TO fixed but neither variable flag.
        /// </summary>
        private static readonly uint OT_FIXED_SIZE_MASK = 0x0001;
        private static readonly uint OT_VARIABLE_SIZE_MASK = 0x0002;
        private static readonly uint TO_FIXED_SIZE_MASK = 0x0004;
        private static readonly uint TO_VARIABLE_SIZE_MASK = 0x0008;

        /// <summary>
        /// Each realtime format is a 3-bit field, with OT in bits 8 to 10 and TO in bits 12 to 14,
        /// so these getters never read bits 11 and 15.
        /// </summary>
        private static readonly uint OT_REALTIME_FORMAT_MASK = 0x0700;
        private static readonly int OT_REALTIME_FORMAT_BIT_POS = 8;
        private static readonly uint TO_REALTIME_FORMAT_MASK = 0x7000;
        private static readonly int TO_REALTIME_FORMAT_BIT_POS = 12;

        /// <summary>
        /// Connection type uses bits 16 to 18 for OT and bits 20 to 22 for TO. A Value of
        /// 0x00420000 reports OT multicast and TO point-to-point.
        /// </summary>
        private static readonly uint OT_CONNECTION_TYPE_NULL_MASK = 0x00010000;
        private static readonly uint OT_CONNECTION_TYPE_MULTICAST_MASK = 0x00020000;
        private static readonly uint OT_CONNECTION_TYPE_POINT2POINT_MASK = 0x00040000;
        private static readonly uint TO_CONNECTION_TYPE_NULL_MASK = 0x00100000;
        private static readonly uint TO_CONNECTION_TYPE_MULTICAST_MASK = 0x00200000;
        private static readonly uint TO_CONNECTION_TYPE_POINT2POINT_MASK = 0x00400000;

        /// <summary>
        /// Priority takes the top byte, with OT in bits 24 to 27 and TO in bits 28 to 31. A Value
        /// of 0x21000000 reports OT low and TO high.
        /// </summary>
        private static readonly uint OT_PRIORITY_LOW_MASK = 0x01000000;
        private static readonly uint OT_PRIORITY_HIGH_MASK = 0x02000000;
        private static readonly uint OT_PRIORITY_SCHEDULED_MASK = 0x04000000;
        private static readonly uint OT_PRIORITY_URGENT_MASK = 0x08000000;
        private static readonly uint TO_PRIORITY_LOW_MASK = 0x10000000;
        private static readonly uint TO_PRIORITY_HIGH_MASK = 0x20000000;
        private static readonly uint TO_PRIORITY_SCHEDULED_MASK = 0x40000000;
        private static readonly uint TO_PRIORITY_URGENT_MASK = 0x80000000;

        /// <summary>
        /// Defines for Realtime Format
        /// </summary>
        public static class RealtimeFormat
        {
            /// <summary>
            /// The eight codes cover every value a 3-bit field can hold, so OTRealtimeFormat and
            /// TORealtimeFormat always return one of them.
            /// </summary>
            public static readonly byte MODELESS = 0;
            public static readonly byte ZERO_DATA_FORMAT = 1;
            public static readonly byte RESERVED2 = 2;
            public static readonly byte HEARTBEAT = 3;
            public static readonly byte BIT32_HEADER = 4;
            public static readonly byte SAFETY = 5;
            public static readonly byte RESERVED6 = 6;
            public static readonly byte RESERVED7 = 7;
        }

        public bool OTFixedSizeIsSupported
        {
            get { return ((OT_FIXED_SIZE_MASK & this.Value) != 0); }
        }
        public bool OTVariableSizeIsSupported
        {
            get { return ((OT_VARIABLE_SIZE_MASK & this.Value) != 0); }
        }
        public bool TOFixedSizeIsSupported
        {
            get { return ((TO_FIXED_SIZE_MASK & this.Value) != 0); }
        }
        public bool TOVariableSizeIsSupported
        {
            get { return ((TO_VARIABLE_SIZE_MASK & this.Value) != 0); }
        }

        /// <summary>
        /// Masks the OT format bits and shifts them down by 8, so a Value of 0x0300 gives 3, the
        /// HEARTBEAT code.
        /// </summary>
        public byte OTRealtimeFormat
        {
            get { return (byte)((OT_REALTIME_FORMAT_MASK & this.Value) >> OT_REALTIME_FORMAT_BIT_POS); }
        }
        /// <summary>
        /// Works like the OT getter but shifts by 12, so a Value of 0x4000 gives 4, the
        /// BIT32_HEADER code.
        /// </summary>
        public byte TORealtimeFormat
        {
            get { return (byte)((TO_REALTIME_FORMAT_MASK & this.Value) >> TO_REALTIME_FORMAT_BIT_POS); }
        }

        /// <summary>
        /// Connection type
        /// </summary>
        public abstract class ConnectionTypeValue
        {
            /// <summary>
            /// Back-reference to the owning field. Flags are read through it on each access, so a
            /// view always reflects the parent's current Value.
            /// </summary>
            private ConnectionParametersField m_cParent;

            /// <summary>
            /// Each subclass supplies the single-bit mask for its direction, and the flag getters
            /// below only AND it with the parent's Value.
            /// </summary>
            protected abstract uint NULL_MASK { get; }
            protected abstract uint MULTICAST_MASK { get; }
            protected abstract uint POINT2POINT_MASK { get; }

            public bool NullIsSupported
            {
                get { return ((NULL_MASK & m_cParent.Value) != 0); }
            }
            public bool MulticastIsSupported
            {
                get { return ((MULTICAST_MASK & m_cParent.Value) != 0); }
            }
            public bool Point2PointIsSupported
            {
                get { return ((POINT2POINT_MASK & m_cParent.Value) != 0); }
            }

            /// <summary>
            /// Protected, so only the OT and TO subclasses can build a view. cParent is stored
            /// without a null check, so a null parent would throw on the first flag read.
            /// </summary>
            protected ConnectionTypeValue(ConnectionParametersField cParent)
            {
                m_cParent = cParent;
            }
        }

        /// <summary>
        /// OT Connection type
        /// </summary>
        private class OTConnectionTypeValue : ConnectionTypeValue
        {
            /// <summary>
            /// Returns the OT bits 16 to 18, so this view answers only for the OT half of the
            /// connection type bits.
            /// </summary>
            protected override uint NULL_MASK
            {
                get { return OT_CONNECTION_TYPE_NULL_MASK; }
            }
            protected override uint MULTICAST_MASK
            {
                get { return OT_CONNECTION_TYPE_MULTICAST_MASK; }
            }
            protected override uint POINT2POINT_MASK
            {
                get { return OT_CONNECTION_TYPE_POINT2POINT_MASK; }
            }

            internal OTConnectionTypeValue(ConnectionParametersField cParent)
                : base(cParent)
            { }
        }

        /// <summary>
        /// TO Connection type
        /// </summary>
        private class TOConnectionTypeValue : ConnectionTypeValue
        {
            /// <summary>
            /// Same shape as the OT view, but pointing at bits 20 to 22.
            /// </summary>
            protected override uint NULL_MASK
            {
                get { return TO_CONNECTION_TYPE_NULL_MASK; }
            }
            protected override uint MULTICAST_MASK
            {
                get { return TO_CONNECTION_TYPE_MULTICAST_MASK; }
            }
            protected override uint POINT2POINT_MASK
            {
                get { return TO_CONNECTION_TYPE_POINT2POINT_MASK; }
            }

            internal TOConnectionTypeValue(ConnectionParametersField cParent)
                : base(cParent)
            { }
        }

        /// <summary>
        /// The returned views are created once in the constructor, so callers get the same instance
        /// on every read.
        /// </summary>
        public ConnectionTypeValue OTConnectionType
        {
            get { return m_OTConnectionType; }
        }
        public ConnectionTypeValue TOConnectionType
        {
            get { return m_TOConnectionType; }
        }

        /// <summary>
        /// Priority
        /// </summary>
        public abstract class PriorityValue
        {
            /// <summary>
            /// Held for the same reason as in ConnectionTypeValue: each priority flag is computed
            /// from the parent's Value on demand.
            /// </summary>
            private ConnectionParametersField m_cParent;

            /// <summary>
            /// There are four mask slots, one per priority level. A Value can set several levels at
            /// once, and each getter checks only its own bit.
            /// </summary>
            protected abstract uint LOW_MASK { get; }
            protected abstract uint HIGH_MASK { get; }
            protected abstract uint SCHEDULED_MASK { get; }
            protected abstract uint URGENT_MASK { get; }

            public bool LowIsSupported
            {
                get { return ((LOW_MASK & m_cParent.Value) != 0); }
            }
            public bool HighIsSupported
            {
                get { return ((HIGH_MASK & m_cParent.Value) != 0); }
            }
            public bool ScheduledIsSupported
            {
                get { return ((SCHEDULED_MASK & m_cParent.Value) != 0); }
            }
            public bool UrgentIsSupported
            {
                get { return ((URGENT_MASK & m_cParent.Value) != 0); }
            }

            protected PriorityValue(ConnectionParametersField cParent)
            {
                m_cParent = cParent;
            }
        }

        /// <summary>
        /// Priority
        /// </summary>
        private class OTPriorityValue : PriorityValue
        {
            /// <summary>
            /// OT priority occupies bits 24 to 27.
            /// </summary>
            protected override uint LOW_MASK
            {
                get { return OT_PRIORITY_LOW_MASK; }
            }
            protected override uint HIGH_MASK
            {
                get { return OT_PRIORITY_HIGH_MASK; }
            }
            protected override uint SCHEDULED_MASK
            {
                get { return OT_PRIORITY_SCHEDULED_MASK; }
            }
            protected override uint URGENT_MASK
            {
                get { return OT_PRIORITY_URGENT_MASK; }
            }

            internal OTPriorityValue(ConnectionParametersField cParent)
                : base(cParent)
            { }
        }

        /// <summary>
        /// Priority
        /// </summary>
        private class TOPriorityValue : PriorityValue
        {
            /// <summary>
            /// TO priority occupies bits 28 to 31. URGENT is the top bit, 0x80000000, which only
            /// fits because every mask is uint.
            /// </summary>
            protected override uint LOW_MASK
            {
                get { return TO_PRIORITY_LOW_MASK; }
            }
            protected override uint HIGH_MASK
            {
                get { return TO_PRIORITY_HIGH_MASK; }
            }
            protected override uint SCHEDULED_MASK
            {
                get { return TO_PRIORITY_SCHEDULED_MASK; }
            }
            protected override uint URGENT_MASK
            {
                get { return TO_PRIORITY_URGENT_MASK; }
            }

            internal TOPriorityValue(ConnectionParametersField cParent)
                : base(cParent)
            { }
        }

        /// <summary>
        /// Assigned only in the constructor and never replaced, so references handed out by
        /// OTConnectionType and TOConnectionType stay valid for the field's whole life.
        /// </summary>
        private ConnectionTypeValue m_OTConnectionType;
        private ConnectionTypeValue m_TOConnectionType;

        public PriorityValue OTPriority
        {
            get { return m_OTPriority; }
        }
        public PriorityValue TOPriority
        {
            get { return m_TOPriority; }
        }

        private PriorityValue m_OTPriority;
        private PriorityValue m_TOPriority;

        /// <summary>
        /// The views only hold this reference, so they can be built before Parse runs, and their
        /// flags read Value as it is at each call.
        /// </summary>
        internal ConnectionParametersField(int number, string stringValue)
            : base(number, stringValue)
        {
            m_OTConnectionType = new OTConnectionTypeValue(this);
            m_TOConnectionType = new TOConnectionTypeValue(this);

            m_OTPriority = new OTPriorityValue(this);
            m_TOPriority = new TOPriorityValue(this);
        }
    }
}
