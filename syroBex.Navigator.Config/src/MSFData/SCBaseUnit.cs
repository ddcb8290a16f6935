using System;
using System.Collections.Generic;


/// @file
/// @brief ベースユニットオブジェクトデータクラスのヘッダー
///

namespace syroBex.Navigator.Config.MSFData
{
    /**
    \~Japanese
    \ingroup OBJECTCONFIG
    @brief ベースユニット設定
    */
    [Serializable]
    public class SCBaseUnit : SCUnit
    {
        /// @brief ユニットレコード2000Byteのデータ
        private List<UInt32> m_ObjectIDArrayOfUnit;

        /// 
        /// @brief ユニットレコード2000Byteのデータ取得
        /// @retval          ユニットレコード2000Byte
        /// @param (in)   non
        public List<UInt32> ObjectIDArrayOfUnit
        {
            get { return m_ObjectIDArrayOfUnit; }
            set { m_ObjectIDArrayOfUnit = value; }
        }


        /// @brief  拡張ベースの接続台数
        int m_iExSlotSize;
        /// 
        /// @brief 拡張ベースの接続台数データ取得
        /// @retval    拡張ベースの接続台数
        /// @param(in)      non
        public int ExSlotSize
        {
            get { return m_iExSlotSize; }
            set { m_iExSlotSize = value; }
        }

        /// @brief  電源拡張ベース
        int m_iPowerSlotSize;
        /// 
        /// @brief 電源拡張ベースの接続台数データ取得
        /// @retval   電源拡張ベースの接続台数
        /// @param(in)      non
        public int PowerSlotSize
        {
            get { return m_iPowerSlotSize; }
            set { m_iPowerSlotSize = value; }
        }

        /// @brief ベースユニットのスロット数
        int m_iSlotSize;
        /// 
        /// @brief ベースユニットのスロット数データ取得
        /// @retval         ベースユニットのスロット数
        /// @param(in)      non
        public int SlotSize
        {
            get { return m_iSlotSize; }
            set { m_iSlotSize = value; }
        }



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
        public SCBaseUnit()
            : base(ObjectType.EBASEUNIT)
		{
            // Both normal constructors start with an empty list, so a fresh unit never exposes a
            // null ObjectIDArrayOfUnit. Only the setter or a copy from a source holding null can
            // make it null.
            this.m_ObjectIDArrayOfUnit = new List<UInt32>();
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
        public SCBaseUnit(ObjectType objectType)
            : base(objectType)
		{
            // Same empty-list start as the default constructor, so derived types built with
            // another ObjectType also get a usable list.
            this.m_ObjectIDArrayOfUnit = new List<UInt32>();
		}

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	src SCBaseUnit		コピー元
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SCBaseUnit(SCBaseUnit src) : base(src)
		{
			// Runs after base(src), so the base constructor sees a null src first.
			if(src == null)
			{
				throw new ArgumentNullException();
			}

            // ユニットレコード2000Byteのデータ
            if (src.m_ObjectIDArrayOfUnit != null)
                this.m_ObjectIDArrayOfUnit = new List<UInt32>(src.m_ObjectIDArrayOfUnit);

            // 拡張ベースの接続台数
            this.m_iExSlotSize = src.m_iExSlotSize;

            // 電源拡張ベースの接続台数
            this.m_iPowerSlotSize = src.m_iPowerSlotSize;

            // ベースユニットのスロット数
            this.m_iSlotSize = src.m_iSlotSize;
        }


        /// @brief クローン作成
        /// @retval instance             SCBaseUnitクラスのクローン
        /// @param(in)      non
        public override object Clone()
        {
            // Copies the slot counts by value and the ID list into a new list.
            return new SCBaseUnit(this);
        }
    }
}
