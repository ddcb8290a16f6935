/*
 * Opens a modal parameter dialog for a PVD element. The dialog to show is chosen from a key made
 * of three underscore-separated parts: plugin, string ID and dialog name. The dialog receives the
 * caller's value map and a bridge whose value-fetch callback goes through GetParameterValue to a
 * delegate registered via SetFunc. On OK, GetDialogInfo reads the edited values back, and Cancel
 * counts as success with no edit.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
	public class PVDDialogController
	{
		#region Constants

		private const char m_cSplitIndex = '_';

		/// <summary>
		/// This is the minimum number of key parts; any parts after the third are ignored.
		/// </summary>
		private const int ARRAY_KEY_NUM = 3;

		private const int ARRAY_PLUGIN_INDEX = 0;

		private const int ARRAY_STRING_INDEX = 1;

		private const int ARRAY_DIALOG_INDEX = 2;

		#endregion

		#region Public methods

		/// <summary>
		/// Constructor
		/// </summary>
		public PVDDialogController()
		{
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~PVDDialogController()
		{
		}

		/// <summary>
		/// 
		/// 显示Dialog。参数将传递到Dialog中。
		/// 按OK关闭画面时，由Dialog将画面中返回的数据重新赋给参数。
		/// 
		/// </summary>
		/// <param name="iRow">Row</param>
		/// <param name="iCol">Column</param>
		/// <param name="szPluginName">插件名</param>
		/// <param name="szDialogKey">对话框键值</param>
		/// <param name="mapDlgValue">对话框的参数信息</param>
		/// <param name="ulElementID">调用对话的构成的ID</param>
		/// <returns>对话框处理结果</returns>
		public ReturnCode ShowDialog(int iRow, int iCol, string szPluginName, string szDialogKey, Dictionary<long, string> mapDlgValue, ulong ulElementID)
		{
            ReturnCode ret = ReturnCode.Succeed;

            DialogProvider provider = new DialogProvider();

            //新画面版本必传项，键值为：插件名_StringkeyID_窗口名。用于区分画面所属插件
            string[] arrayKeyTemp = szDialogKey.Split(m_cSplitIndex);
            // For example, "A_B" splits into two parts and fails, while "A_B_C_D" passes and uses
            // A, B and C.
            if (ARRAY_KEY_NUM > arrayKeyTemp.Length)
            {
                return ReturnCode.InternalError;
            }
            string szPlugin = arrayKeyTemp[ARRAY_PLUGIN_INDEX];
            string szStringID = arrayKeyTemp[ARRAY_STRING_INDEX];
            string szDialogTemp = arrayKeyTemp[ARRAY_DIALOG_INDEX];

            // The provider takes plugin, dialog name and string ID in that order, which differs
            // from the key's order. The using block disposes the dialog on every return path.
            using (Mileria.GXW3.Dialog.Share.Managed.ShareDialog.IParameterDlgBase iDialog = provider.ProvideDialogForPVD<Mileria.GXW3.Dialog.Share.Managed.ShareDialog.IParameterDlgBase>(szPlugin, szDialogTemp, szStringID))
            {
                Mileria.GXW3.Utility.Managed.PVD.ParameterDialogBridge bridge = new Mileria.GXW3.Utility.Managed.PVD.ParameterDialogBridge();
                // The dialog's value requests land in GetParameterValue, so they only yield data
                // once SetFunc has stored a delegate.
                bridge.SetFuncGetValue(new Mileria.GXW3.Utility.Managed.PVD.ParameterDialogBridge.GetValueToFunc(GetParameterValue));
                if (false == iDialog.SetDialogInfo(iRow, iCol, mapDlgValue, ulElementID, ref bridge))
                {
                    return ReturnCode.InternalError;
                }
                System.Windows.Forms.DialogResult dialogResult = iDialog.DoModal();
                if (System.Windows.Forms.DialogResult.Cancel == dialogResult)
                {
                    //Cancel按钮关闭画面，相当于没有编辑
                    return ret;
                }
                // Any result other than OK or Cancel is reported as Fail.
                if (System.Windows.Forms.DialogResult.OK != dialogResult)
                {
                    ret = ReturnCode.Fail;
                    return ret;
                }
                //将画面中返回的数据作为参数回传
                if (false == iDialog.GetDialogInfo(ref mapDlgValue))
                {
                    ret = ReturnCode.Fail;
                    return ret;
                }
            }

            return ret;
		}

		/// <summary>
		/// 设置Dialog取得值的函数
		/// </summary>
		/// <param name="FuncApi">函数委托</param>
		public void SetFunc(GetValue FuncApi)
		{
			// Once a non-null delegate is stored, later calls leave it unchanged.
			if (null == GetValueFunc)
			{
				GetValueFunc = FuncApi;
			}
		}

		public bool GetParameterValue(Dictionary<int, int> RowColMap, ref Dictionary<int, string> ValueMap)
		{
			bool ret = false;
			
			// If no delegate is stored, the method returns false and leaves ValueMap as it was.
			if (null != GetValueFunc)
			{
				ret = GetValueFunc(RowColMap, ref ValueMap);
			}
			
			return ret;
		}

		#endregion

		#region Member

		private GetValue GetValueFunc;

		public delegate bool GetValue(Dictionary<int, int> RowColMap, ref Dictionary<int, string> ValueMap);

		#endregion
	}
}
