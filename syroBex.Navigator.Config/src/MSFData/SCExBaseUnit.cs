using System;


/// @file
/// @brief 拡張ベースユニットオブジェクトデータクラスのヘッダー
///

namespace syroBex.Navigator.Config.MSFData
{
    /**
    \~Japanese
    \ingroup OBJECTCONFIG
    @brief 拡張ベースユニット設定
    */
	[Serializable]
    public class SCExBaseUnit : SCBaseUnit
    {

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
        public SCExBaseUnit()
            : base(ObjectType.EEXBASEUNIT)
		{
		}

		/// \~Japanese
		/// @brief コンストラクタ\n
		/// @retval	non
		/// @param	src SCExBaseUnit		コピー元
		/// @note
		/// ファイル操作としてiQAppsOL上位プログラムから、以下のAPIがコールされます
		/// - AddObject
		/// - DelObject
		/// - CopyObject
		/// - PasteObject
		/// - MoveObject
        public SCExBaseUnit(SCExBaseUnit src)
            : base(src)
		{
		}

        /// @brief クローン作成
        /// @retval instance             SCExBaseUnitクラスのクローン
        /// @param(in)      non
        public override object Clone()
        {
            // Overridden so a clone keeps the SCExBaseUnit type instead of coming back as a plain
            // SCBaseUnit. No extra fields exist here; all state is copied by the SCBaseUnit copy
            // constructor.
            return new SCExBaseUnit(this);
        }
    }
}
