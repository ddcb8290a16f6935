/*
 * Builds and shows the electric gear dialog's modal message boxes from localized resource strings:
 * a range warning that lists one or two allowed value ranges, and a Yes/No confirmation for a
 * machine type or positioning unit selection. Both methods share one static string table, created
 * once through the singleton factory when the class is first used. A public static closing flag
 * suppresses only the range warning. The range warning formats each bound with a decimal count,
 * either passed in or measured from the value.
 */
namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
	using System;
	using System.Windows.Forms;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Standard.Managed;
	using Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor;
	
	/// <summary>
    /// メッセージボックスのメッセージ表示クラス。
	/// </summary>
	internal class ProfileDataMngMessageBox
	{
		#region フィールド
		/// <summary>ダイアログ終了中フラグ</summary>
		public static bool m_bIsClosing = false;

		/// <summary>リソース文字列コンバータオブジェクト</summary>
		private static Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

		#endregion

		#region メソッド
		/// <summary>
		/// 移動量設定で設定した値が取りうる範囲を超えて入力されていた場合の警告メッセージを表示する。
		/// </summary>
		/// <param name="dMin">入力の下限値</param>
		/// <param name="dMax">入力の上限値</param>
		/// <param name="dMin2">設定可能範囲回転数から算出する入力下限値</param>
		/// <param name="dMax2">設定可能範囲回転数から算出する入力上限値</param>
		/// <param name="wDecLen">表示小数部桁数</param>
		public static void ShowRangErrorMsg(double dMin = -1d, double dMax = 1d, double dMin2 = 1e-15, double dMax2 = 1e-15, int wDecLen = -1)
        {
            // While the shared closing flag is true, the method returns before any formatting or
            // display, so no warning box appears.
            if (m_bIsClosing)
            {
                return;
            }
			string strMinOut = string.Empty;
			string strMaxOut = string.Empty;
            ProfileInOutUnit cFormat = new ProfileInOutUnit();
				// 制御幅を取得
				int wInteNum = 0;
				int wDeciNum = 0;
                // GetNumberLength fills the integer and decimal digit counts for dMin; only the
                // decimal count is used, to pick the format when wDecLen is left at -1.
                profileDataMngNumString.GetNumberLength(dMin, ref wInteNum, ref wDeciNum);

                // A wDecLen other than -1 overrides the measured count for every bound, e.g.
                // wDecLen = 3 formats dMin and dMax both with GetFromat(3), whatever their own
                // digits.
                strMinOut = string.Format(wDecLen != -1 ? cFormat.GetFromat((UInt16)wDecLen) : cFormat.GetFromat((UInt16)wDeciNum), dMin);
                profileDataMngNumString.GetNumberLength(dMax, ref wInteNum, ref wDeciNum);
                strMaxOut = string.Format(wDecLen != -1 ? cFormat.GetFromat((UInt16)wDecLen) : cFormat.GetFromat((UInt16)wDeciNum), dMax);

			string strMsg = m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_TITLE);
			System.Text.StringBuilder sbMsg = new System.Text.StringBuilder();

			// The body is the main error, a blank line, two context lines, a blank line, two more
			// context lines, then the range lines; the context lines are added whether or not the
			// second range follows.
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR));
			sbMsg.AppendLine(string.Empty);
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT1));
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT2));
			sbMsg.AppendLine(string.Empty);
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT3));
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_RANGE_ERROR_CONTEXT4));
            sbMsg.AppendLine(string.Format("{0} ～ {1}", strMinOut, strMaxOut));
            // The second range line is added only when both dMin2 and dMax2 differ from their
            // 1e-15 default; with dMin2 = 0.5 and dMax2 left at the default, the message shows
            // just the first range.
            if (1e-15 != dMin2 && 1e-15 != dMax2)
            {
                // The same digit-count variables are overwritten on each call, so each bound is
                // formatted by its own measured decimal count.
                profileDataMngNumString.GetNumberLength(dMin2, ref wInteNum, ref wDeciNum);
                strMinOut = string.Format(wDecLen != -1 ? cFormat.GetFromat((UInt16)wDecLen) : cFormat.GetFromat((UInt16)wDeciNum), dMin2);
                profileDataMngNumString.GetNumberLength(dMax2, ref wInteNum, ref wDeciNum);
                strMaxOut = string.Format(wDecLen != -1 ? cFormat.GetFromat((UInt16)wDecLen) : cFormat.GetFromat((UInt16)wDeciNum), dMax2);
                sbMsg.AppendLine(string.Format("{0} ～ {1}", strMinOut, strMaxOut));
            }
			// The box has only an OK button, and its result is not returned to the caller.
			MessageBox.Show(sbMsg.ToString(), strMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		/// <summary>
		/// 
		/// 機械タイプ、及び、位置決め指令単位のリストにて操作不可能設定(入力止め設定)が
		/// 選択されていた場合の警告メッセージを表示する。
		/// 
		/// </summary>
		/// <param name="strMachineType">選択中の機械タイプ</param>
		/// <param name="strPosOrderUnit">選択中の位置決め指令単位</param>
		/// <returns>DialogResult型の値</returns>
		/// <remarks>
		/// 
		/// 戻り値である「はい」は、
		/// 選択されていた機械タイプ、或いは位置決め指令単位のリストを
		/// 操作不可能な状態にしたときに返される。
		/// 戻り値である「はい」を受け取ったときには、
		/// 位置決め指令単位のリストを操作可能な状態にし、
		/// 位置決め指令単位のリストの選択を機械タイプに付き従って変更させる。
		/// 
		/// 戻り値である「いいえ」は、
		/// 選択されていた機械タイプ、位置決め指令単位を
		/// 変更する前の状態に戻したときに返される。
		/// 戻り値である「いいえ」を受け取ったときには、機械タイプリスト、
		/// 位置決め指令単位リストともに変更を行わない。
		/// 
		/// </remarks>
		public static DialogResult ShowNonSelectableUnitMsg(ref string strMachineType, ref string strPosOrderUnit)
		{
			string strMsg = string.Empty;
			strMsg = m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_TITLE);
			System.Text.StringBuilder sbMsg = new System.Text.StringBuilder();
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_1));
			sbMsg.AppendLine(string.Empty);
			// The passed strings are shown as they are, after their resource labels; this method
			// does not change the ref arguments.
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_CURRENTMACHINETYPE) + strMachineType);
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_CURRENTPOSORDERUNIT) + strPosOrderUnit);
			sbMsg.AppendLine(string.Empty);
			sbMsg.AppendLine(m_resourceController.GetString(StringID.IDS_DLG_ELECTRICGEAR_MESSAGE_CHANGEMACHINETYPE_2));

			// The second button (No) is the default, so pressing Enter without choosing returns
			// DialogResult.No.
			return MessageBox.Show(sbMsg.ToString(), strMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
		}
		#endregion
	}
}
