/*
 * Holds the outcome of one failed logical or connection check as a mutable record: the check kind,
 * a numeric code and message, the network type, the source and destination objects by type and ID,
 * a bound and total pair, message parts, and QnX and FXV profiles for each end. Each property is a
 * plain wrapper over a private field with no validation, so it returns whatever a caller last
 * assigned. The constructor gives every field a neutral default, so a fresh instance can be read
 * without null checks until a caller assigns null through a setter.
 */
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// 論理チェック、接続チェックエラーの格納クラスです。
    /// </summary>
    public class LogicalCheckErrorData
    {
        /// <summary>
        /// Connection is the value the constructor gives by default.
        /// </summary>
        public enum LogicalCheckType
        {
            /// <summary>
            /// ObjectCountOver is the first member, so its value is 0, which is also
            /// default(LogicalCheckType); the constructor replaces that default.
            /// </summary>
            ObjectCountOver,            //接続点数が超えた
            Connection,                 //ネットワーク接続数が超えた
            Attach,                     //装着情報数が超えた,
            /// <summary>
            /// Allocation is fixed at 3, the same value it would get from its position, so the
            /// members after it take 4 through 7; adding a member above it would give two names the
            /// value 3.
            /// </summary>
            Allocation = 3, // used by 324-327
            CHECK_CONNECT, // used by 324-327
            CheckListCreate, // used by 324-327
            ConectionResult, // used by 324-327
            LCK_Logical, // used by 324-327
        }

        //エラーメッセージ種別
        private LogicalCheckType m_checkType;
        /// <summary>
        /// The setter stores any value, including integers that match no declared member, because
        /// C# does not range-check enums.
        /// </summary>
        public LogicalCheckType CheckType
        {
            get { return m_checkType; }
            set { m_checkType = value; }
        }

        //エラーコード
        private uint m_uiErrorCode;
        /// <summary>
        /// The type is unsigned, so a negative code cannot be stored, and 0 is the constructor's
        /// default.
        /// </summary>
        public uint ErrorCode
        {
            get { return m_uiErrorCode; }
            set { m_uiErrorCode = value; }
        }

        //エラー文字列
        private string m_stErrorMessage;
        /// <summary>
        /// The setter accepts null, which would replace the empty-string default set by the
        /// constructor.
        /// </summary>
        public string ErrorMessage
        {
            get { return m_stErrorMessage; }
            set { m_stErrorMessage = value; }
        }

        private NetworkType m_networkType;
        public NetworkType NetworkType
        {
            get { return m_networkType; }
            set { m_networkType = value; }
        }

        //ターゲットオブジェクト
        private List<ObjectType> m_targetObjectType;
        /// <summary>
        /// The getter returns the live list, so a caller that adds to it changes this object's
        /// state; the setter replaces the whole reference and may store null.
        /// </summary>
        public List<ObjectType> TargetObjectType
        {
            get { return m_targetObjectType; }
            set { m_targetObjectType = value; }
        }

        //元ユニット
        private ObjectType m_sourceObjectType;
        /// <summary>
        /// The type and ID of each end are separate properties, so a caller must set both to
        /// describe one object, and nothing keeps the two consistent.
        /// </summary>
        public ObjectType SourceObjectType
        {
            get { return m_sourceObjectType; }
            set { m_sourceObjectType = value; }
        }

        //元ユニット
        private uint m_sourceObjectID;
        public uint SourceObjectID
        {
            get { return m_sourceObjectID; }
            set { m_sourceObjectID = value; }
        }

        //接続ユニット
        private ObjectType m_destinationObjectType;
        public ObjectType DestinationObjectType
        {
            get { return m_destinationObjectType; }
            set { m_destinationObjectType = value; }
        }

        //接続ユニット
        private uint m_destinationObjectID;
        public uint DestinationObjectID
        {
            get { return m_destinationObjectID; }
            set { m_destinationObjectID = value; }
        }

        //上限値
        private int m_iUpperBoundValue;
        /// <summary>
        /// No code links UpperBoundValue to SetTotalValue; for example, a bound of 8 and a total of
        /// 10 are stored as given without any comparison.
        /// </summary>
        public int UpperBoundValue
        {
            get { return m_iUpperBoundValue; }
            set { m_iUpperBoundValue = value; }
        }

        //設定合計
        private int m_iSetTotalValue;
        public int SetTotalValue
        {
            get { return m_iSetTotalValue; }
            set { m_iSetTotalValue = value; }
        }

        //エラーメッセージを構成する要素
        private List<string> m_strMessageElements;
        /// <summary>
        /// This list is shared by reference in the same way as TargetObjectType, so strings a
        /// caller adds go into this object's list.
        /// </summary>
        public List<string> MessageElements
        {
            get { return m_strMessageElements; }
            set { m_strMessageElements = value; }
        }

        //プラグイン対象がQnXの場合(ErrorMessageとCodeに上書きする)
        private ProfileQnXConfigUnitInfo m_sourceProfileQnX;
        /// <summary>
        /// This class never copies profile fields into ErrorMessage or ErrorCode; it only holds the
        /// four profile objects.
        /// </summary>
        public ProfileQnXConfigUnitInfo SourceProfileQnX
        {
            get { return m_sourceProfileQnX; }
            set { m_sourceProfileQnX = value; }
        }

        //プラグイン対象がQnXの場合(ErrorMessageとCodeに上書きする)
        private ProfileQnXConfigUnitInfo m_destinationProfileQnX;
        public ProfileQnXConfigUnitInfo DestinationProfileQnX
        {
            get { return m_destinationProfileQnX; }
            set { m_destinationProfileQnX = value; }
        }

        //プラグイン対象がFXVの場合(ErrorMessageとCodeに上書きする)
        private ProfileFXVConfigUnitInfo m_sourceProfileFXV;
        public ProfileFXVConfigUnitInfo SourceProfileFXV
        {
            get { return m_sourceProfileFXV; }
            set { m_sourceProfileFXV = value; }
        }

        //プラグイン対象がFXVの場合(ErrorMessageとCodeに上書きする)
        private ProfileFXVConfigUnitInfo m_destinationProfileFXV;
        public ProfileFXVConfigUnitInfo DestinationProfileFXV
        {
            get { return m_destinationProfileFXV; }
            set { m_destinationProfileFXV = value; }
        }

        /// <summary>
        /// Every list and profile is created here, so none starts as null. Zero IDs, zero bound and
        /// total, and EOBJECT types mean "not set".
        /// </summary>
        public LogicalCheckErrorData()
        {
            m_checkType = LogicalCheckType.Connection;
            m_uiErrorCode = 0;
            m_stErrorMessage = string.Empty;
            m_networkType = NetworkType.ENONETWORKTYPE;
            m_targetObjectType = new List<ObjectType>();
            m_sourceObjectType = ObjectType.EOBJECT;
            m_sourceObjectID = 0;
            m_destinationObjectType = ObjectType.EOBJECT;
            m_destinationObjectID = 0;
            m_iUpperBoundValue = 0;
            m_iSetTotalValue = 0;
            m_strMessageElements = new List<string>();
            // Source and destination get separate instances, so a change to one profile does not
            // affect the other unless a setter makes them share a reference.
            m_sourceProfileQnX = new ProfileQnXConfigUnitInfo();
            m_destinationProfileQnX = new ProfileQnXConfigUnitInfo();
            m_sourceProfileFXV = new ProfileFXVConfigUnitInfo();
            m_destinationProfileFXV = new ProfileFXVConfigUnitInfo();
        }
    }

}
