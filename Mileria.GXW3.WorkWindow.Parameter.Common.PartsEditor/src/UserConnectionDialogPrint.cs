/*
 * A print variant of the user connection dialog. It fills the dialog from caller-supplied lists
 * and opens it, and it prepares the dialog's flex grid so the grid's own PrintDocument can be
 * handed to a print engine. ShowUserConnectDialogforPrint loads the data. GetPrintDocument sizes
 * the grid before it returns the document, so the printed page reflects what was loaded.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class UserConnectionDialogPrint : UserConnectionDialog
    {
        #region 印刷設定

        #region コンストラクタ

        public UserConnectionDialogPrint()
        {
        }
        #endregion

        #region パブリック関数
        public PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // stDispPatternInfo is passed by ref, so the cleared flag and the appended item name
            // are seen by the caller.
            stDispPatternInfo.bGetSubPrintDocument = false;
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);

            // Grid sizing and print flags must be set before the PrintDocument is read, or the
            // output would use the on-screen layout.
            InitializeFlexGridState(ref c1FlexGrid1);

            return c1FlexGrid1.PrintParameters.PrintDocument;
        }
        protected void InitializeFlexGridState(ref C1FlexGridEx flexGrid)
        {
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPageWidth;
            flexGrid.AutoSizeCols();
            // Setting the default row height first gives rows a baseline of 18 before AutoSizeRows
            // adjusts each row to its content.
            flexGrid.Rows.DefaultSize = 18;
            flexGrid.AutoSizeRows();

            // 印刷時に矢印カーソルが表示されないようにする
            flexGrid.Select(0, 0);
            // 印刷時のフッター
            flexGrid.PrintParameters.Footer = "";
        }
        /// <summary>
        /// ユーザ接続設定ダイアログの表示(印刷)
        /// </summary>
        /// <param name="stUserConnectviewSettingDataList">ユーザ接続設定を行う要素のビュー設定構造体のリスト</param>
        /// <param name="userconnectDataList">ユーザ接続設定を行う要素のユーザ接続設定構造体のリスト</param>
        /// <param name="ConnectionSettingList">ユーザ接続設定の構造体</param>
        public void ShowUserConnectDialogforPrint(ref List<ST_PARAM_USERCONNECT_VIEW> stUserConnectviewSettingDataList, ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> userconnectDataList, ref List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingList)
        {
            // lIndex pairs each entry of userconnectDataList with the same position in
            // m_ulUserConnect and m_stUserConnectViewDataList, so both must hold at least as many
            // entries as userconnectDataList.
            int lIndex = 0;

            // The field now refers to the caller's list object, so the switching-request text
            // written below is also visible through stUserConnectviewSettingDataList.
            m_stUserConnectViewDataList = stUserConnectviewSettingDataList;

            foreach (ST_PARAM_USERCONNECT_UINTEGERLIST userConnectTemp in userconnectDataList)
            {
                m_ulUserConnect[lIndex].ulUserConnect = userConnectTemp.ulUserConnect;
                // A flag of exactly 1 selects the operator-erasable text; any other value, for
                // example 0, selects the not-erasable text.
                m_stUserConnectViewDataList[lIndex].szSwitchingRequest = StringResource.Instance.GetString(
                    (uint)1 == userConnectTemp.ulUserConnect ?
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_UserConnectionSetting_OperatorErasable
                    : Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_UserConnectionSetting_OperatorErasableNo);
                lIndex++;
            }

            UpdateCnnectionData(ConnectionSettingList);

            // The form is opened only after the view and connection data are updated, so it shows
            // the new values.
            OpenUpdateForm();
        }
        #endregion

        #endregion
    }
}
