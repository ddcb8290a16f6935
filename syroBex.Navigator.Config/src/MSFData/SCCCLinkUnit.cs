using System;


/// @file
/// @brief CC-LinkIeFieldユニットオブジェクトデータクラスのヘッダー
///

namespace syroBex.Navigator.Config.MSFData
{
    /**
    \~Japanese
    \ingroup OBJECTCONFIG
    @brief CC-Link用ユニット設定
    */
    [Serializable]
    public class SCCCLinkUnit : SCObject
    {
        /// CC-Link CPU
        public enum Type
        {
            /// CCLINK_MASTER             =0x00000001
            CCLINK_MASTER = 0x00000001,
            /// CCLINK_DUPLICATEMASTER    =0x00000002
            CCLINK_DUPLICATEMASTER = 0x00000002,
            /// CCLINK_LOCAL              =0x00000003
            CCLINK_LOCAL = 0x00000003,
            /// CCLINK_STANDBYMASTER      =0x00000004
            CCLINK_STANDBYMASTER = 0x00000004,
            /// CCLINK_REMOTEIO           =0x00000011
            CCLINK_REMOTEIO = 0x00000011,
            /// CCLINK_REMOTEDEVICE       =0x00000012
            CCLINK_REMOTEDEVICE = 0x00000012,
            /// CCLINK_INTELLIGENTDEVICE  =0x00000013
            CCLINK_INTELLIGENTDEVICE = 0x00000013
        }

        /// @brief CC-LinKマスタユニットの種類
        private Type m_StationType;				

        /// @brief	オブジェクトID
        private uint m_uiObjectReferenceID;

        /// @brief ユニット情報設定ID  
        private ObjectID m_lUnitConfigID;			
        private bool m_bDisposed = false;

        /// @brief CC-Linkマスタユニットの種類
        /// @retval          non
        /// @param (in)   Type
        /// @note .
        public Type StationType
        {
            get { return m_StationType; }
            set { m_StationType = value; }
        }

		/// @brief オブジェクトID設定(ユニット用)取得
		/// @retval          オブジェクトID(ユニット用)
		/// @param(in)      non
		/// @note .
        public UInt32 ObjectReferenceID
        {
            get { return m_uiObjectReferenceID; }
            set { m_uiObjectReferenceID = value; }
        }

        /// @brief ユニット情報設定ID取得
        /// @retval          ユニット情報設定IｄID
        /// @param (in)   non
        /// @note .
        public ObjectID UnitConfigID
        {
            get { return m_lUnitConfigID; }
            set { m_lUnitConfigID = value; }
        }

        /// 
        /// @brief CC-Link共有設定ユニット差分データ取得
        /// @retval          SCCCLinkUnitInfo
        /// @param(in)       non
        /// @note .
        public SCCCLinkUnitInfo CCLinkUnitInfo
        {
            get { return m_CCLinkUnitInfo; }
            set { m_CCLinkUnitInfo = value; }
        }

        /// @brief CC-Link共有設定ユニット差分データ
        private SCCCLinkUnitInfo m_CCLinkUnitInfo = new SCCCLinkUnitInfo();

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	non
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SCCCLinkUnit() : base(ObjectType.ECCLINKUNIT)
		{
		}

		/// \~japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	objectType ObjectType								オブジェクトタイプ
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
		public SCCCLinkUnit(ObjectType objectType) : base(objectType)
		{
		}

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	src SCCCLinkUnit		コピー元
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SCCCLinkUnit(SCCCLinkUnit src) : base(src)
		{
			// This check runs only after the base copy constructor has already received src. Any
			// handling of null inside the base therefore happens first.
			if(src == null)
			{
				throw new ArgumentNullException();
			}
			this.m_StationType = src.m_StationType;
			this.m_uiObjectReferenceID = src.m_uiObjectReferenceID;
			// Clone is called without a null check, so the source must have UnitConfigID set. None
			// of the constructors here assign it, so copying a unit whose ID was never set throws
			// NullReferenceException.
			this.m_lUnitConfigID = (ObjectID)src.m_lUnitConfigID.Clone();
            // The unit info is cloned, not shared, so disposing or editing the copy leaves the
            // source untouched. A null source value stays null rather than becoming a fresh empty
            // instance.
            this.m_CCLinkUnitInfo = (src.m_CCLinkUnitInfo != null) ? (SCCCLinkUnitInfo)src.m_CCLinkUnitInfo.Clone() : null;
		}

        /// @brief クローン作成
        /// @retval instance             SCCCLinkUnitクラスのクローン
        /// @param(in)      non
        public override object Clone()
        {
            // Goes through the copy constructor so the UnitConfigID and unit info are deep copies.
            // The same UnitConfigID precondition applies.
            return new SCCCLinkUnit(this);
        }

        /// @brief 解放処理
        /// @retval          non
        /// @param (in)   booliean
        /// @note .
        protected override void Dispose(bool bDisposing)
        {

            // Makes repeated Dispose calls a no-op. Without it the unit info and the base would be
            // released twice.
            if (!m_bDisposed)
            {
                // Other objects are touched only on an explicit Dispose, not from a finalizer
                // path, where they may already be gone.
                if (bDisposing)
                {
                    // Dispose managed state (managed objects) inside this if clause.
                    if (m_CCLinkUnitInfo != null)
                    {
                        m_CCLinkUnitInfo.Dispose();
                        // Cleared so the CCLinkUnitInfo property returns null after disposal
                        // instead of a released instance.
                        m_CCLinkUnitInfo = null;
                    }
                }

                // The base is released exactly once, whether or not bDisposing is set, and before
                // the flag is raised.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
    }
}
