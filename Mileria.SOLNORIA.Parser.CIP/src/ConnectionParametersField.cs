/*
 * Decodes one 32-bit connection-parameters word into named flags and small numbers, reading the
 * Value held by the DWORDField base. Four bits say whether fixed and variable sizes are supported
 * in each direction, two 3-bit fields give the real-time format per direction, and two groups of
 * single bits give connection type and priority per direction. Connection type and priority are
 * exposed through helper objects built once in the constructor. Each helper keeps a link to this
 * field and tests its own direction's masks against the parent's Value at every read, so results
 * follow the Value as it stands when a property is read.
 */
namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// <see cref="T:Mileria.SOLNORIA.Parser.CIP.ConnectionParametersField"/>クラス定義。
    /// </summary>
    public class ConnectionParametersField : DWORDField
    {
        /// <summary>
        /// Bits 0 to 3 are single flags: OT fixed, OT variable, TO fixed, TO variable. They are
        /// independent, so both sizes can be reported as supported for the same direction at once.
        /// </summary>
        private static readonly uint OT_FIXED_SIZE_MASK                    = 0x00000001;
        private static readonly uint OT_VARIABLE_SIZE_MASK                 = 0x00000002;
        private static readonly uint TO_FIXED_SIZE_MASK                    = 0x00000004;
        private static readonly uint TO_VARIABLE_SIZE_MASK                 = 0x00000008;
        /// <summary>
        /// The real-time format is a 3-bit number rather than a flag: bits 8 to 10 for OT and bits
        /// 12 to 14 for TO. Each is shifted down by its BIT_POS so the result lies in 0 to 7, the
        /// range covered by the RealtimeFormat constants.
        /// </summary>
        private static readonly uint OT_REALTIME_FORMAT_MASK               = 0x00000700;
        private static readonly int  OT_REALTIME_FORMAT_BIT_POS            = 8;
        private static readonly uint TO_REALTIME_FORMAT_MASK               = 0x00007000;
        private static readonly int  TO_REALTIME_FORMAT_BIT_POS            = 12;
        /// <summary>
        /// Connection type bits sit at 16 to 18 for OT and 20 to 22 for TO, one bit each for null,
        /// multicast and point-to-point; the OT and TO groups use the same layout four bits apart.
        /// </summary>
        private static readonly uint OT_CONNECTION_TYPE_NULL_MASK          = 0x00010000;
        private static readonly uint OT_CONNECTION_TYPE_MULTICAST_MASK     = 0x00020000;
        private static readonly uint OT_CONNECTION_TYPE_POINT2POINT_MASK   = 0x00040000;
        private static readonly uint TO_CONNECTION_TYPE_NULL_MASK          = 0x00100000;
        private static readonly uint TO_CONNECTION_TYPE_MULTICAST_MASK     = 0x00200000;
        private static readonly uint TO_CONNECTION_TYPE_POINT2POINT_MASK   = 0x00400000;
        /// <summary>
        /// Priority uses the top byte: bits 24 to 27 for OT and bits 28 to 31 for TO, one bit each
        /// for low, high, scheduled and urgent.
        /// </summary>
        private static readonly uint OT_PRIORITY_LOW_MASK                  = 0x01000000;
        private static readonly uint OT_PRIORITY_HIGH_MASK                 = 0x02000000;
        private static readonly uint OT_PRIORITY_SCHEDULED_MASK            = 0x04000000;
        private static readonly uint OT_PRIORITY_URGENT_MASK               = 0x08000000;
        private static readonly uint TO_PRIORITY_LOW_MASK                  = 0x10000000;
        private static readonly uint TO_PRIORITY_HIGH_MASK                 = 0x20000000;
        private static readonly uint TO_PRIORITY_SCHEDULED_MASK            = 0x40000000;
        private static readonly uint TO_PRIORITY_URGENT_MASK               = 0x80000000;

        /// <summary>
        /// RealtimeFormat
        /// </summary>
        public static class RealtimeFormat
        {
            /// <summary>
            /// MODELESS
            /// </summary>
            public static readonly byte MODELESS           = 0x0;

            /// <summary>
            /// ZERO_DATA_FORMAT
            /// </summary>
            public static readonly byte ZERO_DATA_FORMAT   = 0x1;

            /// <summary>
            /// RESERVED2
            /// </summary>
            public static readonly byte RESERVED2          = 0x2;

            /// <summary>
            /// HEARTBEAT
            /// </summary>
            public static readonly byte HEARTBEAT          = 0x3;

            /// <summary>
            /// BIT32_HEADER
            /// </summary>
            public static readonly byte BIT32_HEADER       = 0x4;

            /// <summary>
            /// SAFETY
            /// </summary>
            public static readonly byte SAFETY             = 0x5;

            /// <summary>
            /// RESERVED6
            /// </summary>
            public static readonly byte RESERVED6          = 0x6;

            /// <summary>
            /// RESERVED7
            /// </summary>
            public static readonly byte RESERVED7          = 0x7;
        }

        /// <summary>
        /// These helpers are created once in the constructor and never replaced; they hold no bits
        /// of their own, only a link back to this field.
        /// </summary>
        private ConnectionTypeValue m_OTConnectionType;
        private ConnectionTypeValue m_TOConnectionType;
        private PriorityValue       m_OTPriority;
        private PriorityValue       m_TOPriority;

        /// <summary>
        /// fixed size is supported
        /// </summary>
        public bool OTFixedSizeIsSupported
        {
            // A flag reads as supported when its bit is set in Value. For example, Value
            // 0x02443405 has bits 0 and 2 set, so OT fixed and TO fixed are true and both
            // variable-size flags are false.
            get
            { return ((OT_FIXED_SIZE_MASK & Value) != 0); }
        }

        /// <summary>
        /// variable size is supported
        /// </summary>
        public bool OTVariableSizeIsSupported
        {
            get
            { return ((OT_VARIABLE_SIZE_MASK & Value) != 0); }
        }

        /// <summary>
        /// fixed size is supported
        /// </summary>
        public bool TOFixedSizeIsSupported
        {
            get
            { return ((TO_FIXED_SIZE_MASK & Value) != 0); }
        }

        /// <summary>
        /// variable size is supported
        /// </summary>
        public bool TOVariableSizeIsSupported
        {
            get
            { return ((TO_VARIABLE_SIZE_MASK & Value) != 0); }
        }

        /// <summary>
        /// OT Realtime Header Format
        /// </summary>
        public byte OTRealtimeFormat
        {
            // Masks and then shifts so the result is the bare 3-bit code, comparable with the
            // RealtimeFormat constants. With Value 0x02443405, 0x3405 & 0x700 is 0x400, and
            // shifting right by 8 gives 4, which equals RealtimeFormat.BIT32_HEADER.
            get
            { return (byte)((OT_REALTIME_FORMAT_MASK & Value) >> OT_REALTIME_FORMAT_BIT_POS); }
        }

        /// <summary>
        /// TO Realtime Header Format
        /// </summary>
        public byte TORealtimeFormat
        {
            // Same extraction for the TO side: with Value 0x02443405, 0x3405 & 0x7000 is 0x3000,
            // and shifting right by 12 gives 3, which equals RealtimeFormat.HEARTBEAT.
            get
            { return (byte)((TO_REALTIME_FORMAT_MASK & Value) >> TO_REALTIME_FORMAT_BIT_POS); }
        }

        /// <summary>
        /// OT connection type
        /// </summary>
        public ConnectionTypeValue OTConnectionType
        {
            // Returns the shared helper object, not a snapshot; its flags read the parent's Value
            // at the moment they are queried.
            get { return m_OTConnectionType; }
        }

        /// <summary>
        /// TO connection type
        /// </summary>
        public ConnectionTypeValue TOConnectionType
        {
            get { return m_TOConnectionType; }
        }

        /// <summary>
        /// OT priority
        /// </summary>
        public PriorityValue OTPriority
        {
            // With Value 0x02443405 only bit 25 is set in the top byte, so
            // OTPriority.HighIsSupported is true and every TOPriority flag is false.
            get { return m_OTPriority; }
        }

        /// <summary>
        /// TO priority
        /// </summary>
        public PriorityValue TOPriority
        {
            get { return m_TOPriority; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="number"><see cref="T:Mileria.SOLNORIA.Parser.CIP.FieldBase"/> object number.</param>
        /// <param name="stringValue">値（文字列）</param>
        internal ConnectionParametersField(int number, string stringValue)
            : base(number, stringValue)
        {
            // The helpers must exist before any connection-type or priority property is read,
            // because those properties return these fields directly. Each helper is handed this
            // instance so it can read Value later.
            this.m_OTConnectionType = new OTConnectionTypeValue(this);
            this.m_TOConnectionType = new TOConnectionTypeValue(this);
            this.m_OTPriority       = new OTPriorityValue(this);
            this.m_TOPriority       = new TOPriorityValue(this);
        }

        /// <summary>
        /// connection type
        /// </summary>
        public abstract class ConnectionTypeValue
        {
            /// <summary>
            /// Parent whose Value is tested; it is set once by the constructor. Subclasses only
            /// supply the three masks, so the same three getters serve both directions.
            /// </summary>
            private ConnectionParametersField m_cParent;

            /// <summary>
            /// NULL
            /// </summary>
            public bool NullIsSupported
            {
                // Tests the subclass's mask against the parent's Value at each read. With Value
                // 0x02443405, the OT and TO point-to-point bits (0x00040000 and 0x00400000) are
                // both set, so Point2PointIsSupported is true on both helpers while the null and
                // multicast flags are false.
                get
                { return ((NULL_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// Multicast
            /// </summary>
            public bool MulticastIsSupported
            {
                get
                { return ((MULTICAST_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// Point-to-point
            /// </summary>
            public bool Point2PointIsSupported
            {
                get
                { return ((POINT2POINT_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="cParent">Instance of ConnectionParametersField class</param>
            protected ConnectionTypeValue(ConnectionParametersField cParent)
            {
                this.m_cParent = cParent;
            }

            /// <summary>
            /// NULL MASK
            /// </summary>
            protected abstract uint NULL_MASK { get; }

            /// <summary>
            /// MULTICAST MASK
            /// </summary>
            protected abstract uint MULTICAST_MASK { get; }

            /// <summary>
            /// POINT2POINT MASK
            /// </summary>
            protected abstract uint POINT2POINT_MASK { get; }
        }

        /// <summary>
        /// OT connection type
        /// </summary>
        private class OTConnectionTypeValue : ConnectionTypeValue
        {
            /// <summary>
            /// Supplies the OT connection-type masks, bits 16 to 18; the class is private, so
            /// callers only see it as ConnectionTypeValue.
            /// </summary>
            internal OTConnectionTypeValue(ConnectionParametersField cParent)
                : base(cParent)
            {
            }

            /// <summary>
            /// NULL MASK
            /// </summary>
            protected override uint NULL_MASK
            {
                get
                { return OT_CONNECTION_TYPE_NULL_MASK; }
            }

            /// <summary>
            /// MULTICAST MASK
            /// </summary>
            protected override uint MULTICAST_MASK
            {
                get
                { return OT_CONNECTION_TYPE_MULTICAST_MASK; }
            }

            /// <summary>
            /// POINT2POINT MASK
            /// </summary>
            protected override uint POINT2POINT_MASK
            {
                get
                { return OT_CONNECTION_TYPE_POINT2POINT_MASK; }
            }
        }

        /// <summary>
        /// TO connection type
        /// </summary>
        private class TOConnectionTypeValue : ConnectionTypeValue
        {
            /// <summary>
            /// Supplies the TO connection-type masks, bits 20 to 22.
            /// </summary>
            internal TOConnectionTypeValue(ConnectionParametersField cParent)
                : base(cParent)
            {
            }

            /// <summary>
            /// NULL MASK
            /// </summary>
            protected override uint NULL_MASK
            {
                get
                { return TO_CONNECTION_TYPE_NULL_MASK; }
            }

            /// <summary>
            /// MULTICAST MASK
            /// </summary>
            protected override uint MULTICAST_MASK
            {
                get
                { return TO_CONNECTION_TYPE_MULTICAST_MASK; }
            }

            /// <summary>
            /// POINT2POINT MASK
            /// </summary>
            protected override uint POINT2POINT_MASK
            {
                get
                { return TO_CONNECTION_TYPE_POINT2POINT_MASK; }
            }
        }

        /// <summary>
        /// priority
        /// </summary>
        public abstract class PriorityValue
        {
            /// <summary>
            /// Same pattern as ConnectionTypeValue but with four masks. More than one priority bit
            /// may be set, and each getter reports its own bit independently.
            /// </summary>
            private ConnectionParametersField m_cParent;

            /// <summary>
            /// Low Priority
            /// </summary>
            public bool LowIsSupported
            {
                // Each getter ANDs the subclass mask with the parent's current Value, so nothing
                // is cached between reads.
                get
                { return ((LOW_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// High Priority
            /// </summary>
            public bool HighIsSupported
            {
                get
                { return ((HIGH_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// Scheduled Priority
            /// </summary>
            public bool ScheduledIsSupported
            {
                get
                { return ((SCHEDULED_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// urgent Priority
            /// </summary>
            public bool UrgentIsSupported
            {
                get
                { return ((URGENT_MASK & this.m_cParent.Value) != 0); }
            }

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="cParent">Instance of ConnectionParametersField class</param>
            protected PriorityValue(ConnectionParametersField cParent)
            {
                this.m_cParent = cParent;
            }

            /// <summary>
            /// LOW MASK
            /// </summary>
            protected abstract uint LOW_MASK { get; }

            /// <summary>
            /// HIGH MASK
            /// </summary>
            protected abstract uint HIGH_MASK { get; }

            /// <summary>
            /// SCHEDULED MASK
            /// </summary>
            protected abstract uint SCHEDULED_MASK { get; }

            /// <summary>
            /// URGENT MASK
            /// </summary>
            protected abstract uint URGENT_MASK { get; }
        }

        /// <summary>
        /// OT priority
        /// </summary>
        private class OTPriorityValue : PriorityValue
        {
            /// <summary>
            /// Supplies the OT priority masks, bits 24 to 27.
            /// </summary>
            internal OTPriorityValue(ConnectionParametersField cParent)
                : base(cParent)
            {
            }

            /// <summary>
            /// LOW MASK
            /// </summary>
            protected override uint LOW_MASK
            {
                get
                { return OT_PRIORITY_LOW_MASK; }
            }

            /// <summary>
            /// HIGH MASK
            /// </summary>
            protected override uint HIGH_MASK
            {
                get
                { return OT_PRIORITY_HIGH_MASK; }
            }

            /// <summary>
            /// SCHEDULED MASK
            /// </summary>
            protected override uint SCHEDULED_MASK
            {
                get
                { return OT_PRIORITY_SCHEDULED_MASK; }
            }

            /// <summary>
            /// URGENT MASK
            /// </summary>
            protected override uint URGENT_MASK
            {
                get
                { return OT_PRIORITY_URGENT_MASK; }
            }
        }

        /// <summary>
        /// TO priority
        /// </summary>
        private class TOPriorityValue : PriorityValue
        {
            /// <summary>
            /// Supplies the TO priority masks, bits 28 to 31, the highest bits of the word.
            /// </summary>
            internal TOPriorityValue(ConnectionParametersField cParent)
                : base(cParent)
            {
            }

            /// <summary>
            /// LOW MASK
            /// </summary>
            protected override uint LOW_MASK
            {
                get
                { return TO_PRIORITY_LOW_MASK; }
            }

            /// <summary>
            /// HIGH MASK
            /// </summary>
            protected override uint HIGH_MASK
            {
                get
                { return TO_PRIORITY_HIGH_MASK; }
            }

            /// <summary>
            /// SCHEDULED MASK
            /// </summary>
            protected override uint SCHEDULED_MASK
            {
                get
                { return TO_PRIORITY_SCHEDULED_MASK; }
            }

            /// <summary>
            /// URGENT MASK
            /// </summary>
            protected override uint URGENT_MASK
            {
                get
                { return TO_PRIORITY_URGENT_MASK; }
            }
        }
    }
}
