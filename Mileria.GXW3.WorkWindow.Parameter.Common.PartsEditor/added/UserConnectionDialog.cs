// Missing from this assembly's files: the user connection dialog the user connection editor
// (UserConnectionContorller) opens on its settings and prints from (UserConnectionDialogPrint).
// One row a registration slot (the window information's dwRegistMaxCount): the slot's switching
// request, editable (1: the operator may erase the connection, else not), and the connection the
// slot stands for, read-only, each value named from the window information's combo lists.
// OK writes the switching requests back to the lists it was given, Cancel leaves them as they were.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class UserConnectionDialog : Form
    {
        private static readonly string[] s_Columns =
        {
            "No.", "SwitchingRequest", "CommunicateStep", "ProtocolType", "FixedBuffSendReceive", "ConfirmExist", "Comment",
        };

        protected C1FlexGridEx c1FlexGrid1 = new C1FlexGridEx();
        /// <summary>The switching request of each slot, as the dialog shows it.</summary>
        protected List<ST_PARAM_USERCONNECT_UINTEGERLIST> m_ulUserConnect = new List<ST_PARAM_USERCONNECT_UINTEGERLIST>();
        /// <summary>The texts of each slot's row.</summary>
        protected List<ST_PARAM_USERCONNECT_VIEW> m_stUserConnectViewDataList = new List<ST_PARAM_USERCONNECT_VIEW>();
        private ST_PARAM_WNDINFO_USERCONNECT m_stWndInfo;
        private readonly Button OK = new Button();
        private readonly Button Cancel = new Button();

        public UserConnectionDialog()
        {
            c1FlexGrid1.Name = "c1FlexGrid1";
            c1FlexGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            c1FlexGrid1.Location = new Point(12, 12);
            c1FlexGrid1.Size = new Size(676, 328);
            c1FlexGrid1.Cols.Count = s_Columns.Length;
            c1FlexGrid1.Cols.Fixed = 1;
            c1FlexGrid1.Rows.Count = 1;
            c1FlexGrid1.Rows.Fixed = 1;
            for (int col = 0; col < s_Columns.Length; col++)
            {
                c1FlexGrid1[0, col] = s_Columns[col];
                c1FlexGrid1.Cols[col].AllowEditing = col == UserConnectionDialogColNo.SwitchingRequest;
            }
            c1FlexGrid1.Cols[UserConnectionDialogColNo.SwitchingRequest].ComboList = SwitchingText(SwitchingRequest.No_Issue) + "|" + SwitchingText(SwitchingRequest.Issue);

            OK.Anchor = Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OK.Location = new Point(522, 350);
            Cancel.Location = new Point(613, 350);
            OK.Size = Cancel.Size = new Size(75, 23);
            OK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_BUTTON_CANCEL);
            OK.DialogResult = DialogResult.OK;
            Cancel.DialogResult = DialogResult.Cancel;

            Text = "UserConnectionSetting";
            ClientSize = new Size(700, 385);
            Controls.AddRange(new Control[] { c1FlexGrid1, OK, Cancel });
            AcceptButton = OK;
            CancelButton = Cancel;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>One row for each registration slot of the window information.</summary>
        public void InitializeControl(ST_PARAM_WNDINFO_USERCONNECT stWndInfo)
        {
            m_stWndInfo = stWndInfo;
            m_ulUserConnect.Clear();
            m_stUserConnectViewDataList.Clear();
            for (uint slot = 0; slot < stWndInfo.dwRegistMaxCount; slot++)
            {
                m_ulUserConnect.Add(new ST_PARAM_USERCONNECT_UINTEGERLIST());
                m_stUserConnectViewDataList.Add(new ST_PARAM_USERCONNECT_VIEW { szSwitchingRequest = SwitchingText(SwitchingRequest.No_Issue) });
            }
            c1FlexGrid1.Rows.Count = 1 + m_ulUserConnect.Count;
        }

        /// <summary>
        /// Shows the slots' switching requests (an empty list: all 0) with the connections; OK
        /// writes the chosen ones to both lists, the texts as the editor keeps them.
        /// </summary>
        public DialogResult ShowUserConnectDialog(ref List<ST_PARAM_USERCONNECT_VIEW> stUserConnectviewSettingDataList, ref List<ST_PARAM_USERCONNECT_UINTEGERLIST> userconnectDataList, ref List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingList)
        {
            for (int slot = 0; slot < m_ulUserConnect.Count; slot++)
            {
                m_ulUserConnect[slot].ulUserConnect = slot < userconnectDataList.Count ? userconnectDataList[slot].ulUserConnect : 0;
                m_stUserConnectViewDataList[slot].szSwitchingRequest = SwitchingText(m_ulUserConnect[slot].ulUserConnect);
            }
            UpdateCnnectionData(ConnectionSettingList);
            OpenUpdateForm();

            DialogResult result = ShowDialog();
            if (result != DialogResult.OK)
            {
                return result;
            }
            for (int slot = 0; slot < m_ulUserConnect.Count; slot++)
            {
                uint value = c1FlexGrid1.GetDataDisplay(slot + 1, UserConnectionDialogColNo.SwitchingRequest) == SwitchingText(SwitchingRequest.Issue)
                    ? SwitchingRequest.Issue : SwitchingRequest.No_Issue;
                if (userconnectDataList.Count <= slot)
                {
                    userconnectDataList.Add(new ST_PARAM_USERCONNECT_UINTEGERLIST());
                }
                userconnectDataList[slot].ulUserConnect = value;
                if (slot < stUserConnectviewSettingDataList.Count)
                {
                    stUserConnectviewSettingDataList[slot].szSwitchingRequest = StringResource.Instance.GetString(
                        value == SwitchingRequest.Issue ? GXW3StringID.ID_82209 : GXW3StringID.ID_82208);
                }
            }
            return result;
        }

        /// <summary>The connection columns of each slot's row: the connection at the slot's position, none past the list's end.</summary>
        protected void UpdateCnnectionData(List<ST_PARAM_CONNECTION_SETTING> ConnectionSettingList)
        {
            for (int slot = 0; slot < m_stUserConnectViewDataList.Count; slot++)
            {
                ST_PARAM_USERCONNECT_VIEW view = m_stUserConnectViewDataList[slot];
                ST_PARAM_CONNECTION_SETTING connection = slot < ConnectionSettingList.Count ? ConnectionSettingList[slot] : null;
                view.szCommunicateStep = connection == null ? "" : ItemName(m_stWndInfo.stCommunicateStep, connection.wCommunicateStep);
                view.szProtocolType = connection == null ? "" : ItemName(m_stWndInfo.stProtocolType, connection.wProtocolType);
                view.szFixedBuffSendReceive = connection == null ? "" : ItemName(m_stWndInfo.stFixedBuffSendReceive, connection.wFixedBuffSendReceive);
                view.szConfirmExist = connection == null ? "" : ItemName(m_stWndInfo.stConfirmExist, connection.wConfirmExist);
                view.szComment = connection == null ? "" : connection.szComment;
            }
        }

        /// <summary>Writes the slots' texts to the grid.</summary>
        protected void OpenUpdateForm()
        {
            for (int slot = 0; slot < m_stUserConnectViewDataList.Count; slot++)
            {
                ST_PARAM_USERCONNECT_VIEW view = m_stUserConnectViewDataList[slot];
                int row = slot + 1;
                c1FlexGrid1[row, UserConnectionDialogColNo.NoCol] = (slot + 1).ToString(CultureInfo.InvariantCulture);
                c1FlexGrid1[row, UserConnectionDialogColNo.SwitchingRequest] = view.szSwitchingRequest;
                c1FlexGrid1[row, UserConnectionDialogColNo.CommunicateStep] = view.szCommunicateStep;
                c1FlexGrid1[row, UserConnectionDialogColNo.ProtocolType] = view.szProtocolType;
                c1FlexGrid1[row, UserConnectionDialogColNo.FixedBuffSendReceive] = view.szFixedBuffSendReceive;
                c1FlexGrid1[row, UserConnectionDialogColNo.ConfirmExist] = view.szConfirmExist;
                c1FlexGrid1[row, UserConnectionDialogColNo.Comment] = view.szComment;
            }
            c1FlexGrid1.AutoSizeCols();
        }

        private static string SwitchingText(uint value)
        {
            return StringResource.Instance.GetString(value == SwitchingRequest.Issue
                ? GXW3StringID.ID_UserConnectionSetting_OperatorErasable
                : GXW3StringID.ID_UserConnectionSetting_OperatorErasableNo);
        }

        /// <summary>The name the combo list gives the value; the number where it names none.</summary>
        private static string ItemName(List<ST_PARAM_WNDINFO_COMBO> items, uint value)
        {
            int index = items == null ? -1 : items.FindIndex(item => item.dwItemID == value);
            return index < 0 ? value.ToString(CultureInfo.InvariantCulture) : items[index].szItemName;
        }
    }
}
