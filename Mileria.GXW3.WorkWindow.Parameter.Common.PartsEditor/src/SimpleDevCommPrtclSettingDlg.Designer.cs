using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Protocol Editing UI Control / Action

        /// <summary>
        /// Obtain No of packet on the grid. 
        /// </summary>
        /// <param name="iPacketRow">Row index of packet</param>
        /// <param name="iProtocolCount">No of Protocol is return</param>
        /// <param name="iPacketCount">No of Packet is return</param>
        /// <param name="iByteDataCount">No of Data is return</param>
        /// <returns>Result</returns>
        private bool GetProtocolDataForPacket(int iPacketRow, ref int iProtocolCount, ref int iPacketCount, ref int iByteDataCount)
        {
            bool blRet = true;
            iProtocolCount = 0;
            iPacketCount = 1;
            int iLine = this.GetRowLines(iPacketRow, 7);   // Obtain Lines of the packet
            iByteDataCount = this.GetByteDataSize(iPacketRow, iLine);
            return blRet;
        }

        /// <summary>
        /// Obtain No of packet on the grid. 
        /// </summary>
        /// <param name="iElementRow">Row index of element</param>
        /// <param name="iProtocolCount">No of Protocol is return</param>
        /// <param name="iPacketCount">No of Packet is return</param>
        /// <param name="iByteDataCount">No of Data is return</param>
        /// <returns>Result</returns>
        private bool GetProtocolDataForElement(int iElementRow, ref int iProtocolCount, ref int iPacketCount, ref int iByteDataCount)
        {
            bool blRet = true;
            iProtocolCount = 0;
            iPacketCount = 0;
            iByteDataCount = this.GetByteDataSize(iElementRow, 1);
            return blRet;
        }

        /// <summary>
        /// Add new receive packet 
        /// </summary>
        private bool ExecuteAddReceivePacket()
        {
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return false;
            }
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            int iRow = dataGridViewProtocol.CurrentCell.RowIndex;   // Current row
            int iProtocolRow = this.GetProtocolNoRowIndex(iRow);    // Obtain Protocol No 
            int iLine = this.GetRowLines(iProtocolRow, 0);  // Obtain Lines of the protocol
            // Add packet 
            ExecuteAddReceivePacketRow((iProtocolRow + iLine), iProtocolRow);
            // Update packet No 
            this.UpdatePacketNo(iProtocolRow);
            // Set Cell Option for Packet 
            this.SetCellOptionForProtocol(iProtocolRow, false, 0);
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[7, (iProtocolRow + iLine)];

            // Re-calculate
            int iProtocolCount = 0;
            int iPacketCount = 0;
            int iByteDataCount = 0;
            if (this.GetProtocolDataForGrid(ref iProtocolCount, ref iPacketCount, ref iByteDataCount) == false)
            {
                return false;
            }

            // Reflecting the calculation result
            this.UpdateTotalPacketNum(iPacketCount);
            this.CreateTreeView();

            int nRet = 0;
            // Update Error List 
            if (false == int.TryParse(dataGridViewProtocol.Rows[iProtocolRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO].Value.ToString(), out nRet))
            {
                nRet = -1;
            }
            this.UpdateErrListAfterEdit(nRet, iProtocolRow);

            return true;
        }

        /// <summary>
        /// Add new receive packet line
        /// </summary>
        /// <param name="iRow">Add row pos num</param>
        /// <param name="iProtocolRow">Row pos of protocol No</param>
        /// <returns>Result</returns>
        private bool ExecuteAddReceivePacketRow(int iRow, int iProtocolRow)
        {
            // Obtain Protocol No and Packet No
            int iProtocolCount = 0;
            int iPacketCount = 0;
            int iByteDataCount = 0;
            GetProtocolDataForProtocol(iProtocolRow, ref iProtocolCount, ref iPacketCount, ref iByteDataCount);

            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow dr = dt.NewRow();   // create one block for addition
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NAME)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.TRIGGER)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.INTERVAL)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_TYPE)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.RECEIVE_COMPARISON_RESULT)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE)] = StringResource.Instance.GetString(GXW3StringID.ID_85028);
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_NAME)] = StringResource.Instance.GetString(GXW3StringID.ID_85131) + iPacketCount;
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO)] = "1";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE)] = StringResource.Instance.GetString(GXW3StringID.ID_85132);
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE)] = "";
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET_INSTANCE)] = new ConnectionSetting();
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE)] = new ExternalDeviceCommPacketElement();
            ExternalDeviceCommPacketType ST_Packet = new ExternalDeviceCommPacketType();
            ST_Packet.bFlg = true;
            ST_Packet.bytePacketType = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE;
            dr[((int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE)] = ST_Packet;

            dt.Rows.InsertAt(dr, iRow); // Add message
	        // Set background color
            dataGridViewProtocol.Rows[iRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE].Style.BackColor = System.Drawing.Color.Gray;

			// Update Grid environment setting (CTC-1167)
			dataGridViewProtocol.Rows[iRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME].Style.Font = 
				new System.Drawing.Font(dataGridViewProtocol.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);

            return true;
        }

        /// <summary>
        /// Add new element row 
        /// Add one row.
        /// </summary>
		/// <param name="AddRow">Order of addition line data</param>
        /// <param name="iRow">Row which add the new element </param>
        private void ExecuteAddElementRow(DataRow AddRow, int iRow)
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow dr = dt.NewRow();
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NAME] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.TRIGGER] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.INTERVAL] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_TYPE] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.RECEIVE_COMPARISON_RESULT] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET_INSTANCE] = new ConnectionSetting();	//External device communication setting
      	    dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE] = new ExternalDeviceCommPacketType();

			dt.Rows.InsertAt(dr, iRow); // Add message
			dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO] = AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO];
			dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE] = AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE];
			dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME] = AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME];
			dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE] = AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE];

            // Element Info Update 
            ExternalDeviceCommPacketElement element = (ExternalDeviceCommPacketElement)AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
			dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE] = new ExternalDeviceCommPacketElement(element);

            // Set background color
            dataGridViewProtocol.Rows[iRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE].Style.BackColor = System.Drawing.Color.Gray;
			// Update Grid environment setting (CTC-1167)
			dataGridViewProtocol.Rows[iRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME].Style.Font = 
				new System.Drawing.Font(dataGridViewProtocol.DefaultCellStyle.Font, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Create the new element data 
        /// </summary>
        /// <returns>Created new element data</returns>
        private DataRow CreateNewElementRowData()
        {
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow dr = dt.NewRow();   // create datarow for addition
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NAME] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.TRIGGER] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.INTERVAL] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_TYPE] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.RECEIVE_COMPARISON_RESULT] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_NAME] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO] = "1";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE] = "1";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE] = "";
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.COMMUNICATION_SET_INSTANCE] = new ConnectionSetting();	//External device communication setting

            // Element Info Update 
            ExternalDeviceCommPacketElement element = new ExternalDeviceCommPacketElement();
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE] = element;
            ExternalDeviceCommPacketType type = new ExternalDeviceCommPacketType();
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE] = type;
            return dr;
        }

		/// <summary>
		/// Get Protocol No, Send/Receive No, Packet No , Element No at the row.
		/// </summary>
		/// <param name="iRow">row number</param>
		/// <param name="iProtocolNo">Protocol No</param>
		/// <param name="iSendReceive">Send/Receive No</param>
		/// <param name="iPacketNo">Packet No</param>
		/// <param name="iElementNo">Element No</param>
		private bool GetAllNumber(int iRow, out int iProtocolNo, out int iSendReceive, out int iPacketNo, out int iElementNo)
		{
			DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
			iProtocolNo = -1;
			iSendReceive = -1;
			iPacketNo = -1;
			iElementNo = -1;

			// Obtain Protocol No
			int iProtocolNoRowIndex = this.GetProtocolNoRowIndex(iRow);
			if (-1 == iProtocolNoRowIndex)
			{
				return false;
			}
			if (false == int.TryParse(dt.Rows[iProtocolNoRowIndex][(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO].ToString(), out iProtocolNo))
			{
				iProtocolNo = -1;
				return false;
			}
			// Obtain Send/Receive No
			int iSendReceiveRowIndex = this.GetSendReceiveRowIndex(iRow);
			if (-1 == iSendReceiveRowIndex)
			{
				return false;
			}
			ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)dt.Rows[iSendReceiveRowIndex][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
			if (packetType.bFlg == true)
			{
				if (packetType.bytePacketType == (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND)
				{
					iSendReceive = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND;
					iPacketNo = 1;
				}
				else if (packetType.bytePacketType == (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE)
				{
					iSendReceive = (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE;
					if (false == int.TryParse(
						Regex.Replace(dt.Rows[iSendReceiveRowIndex][(int)DATA_GRID_VIEW_PROTOCOL_COL.SEND_RECEIVE].ToString(), "[^0-9]", ""), out iPacketNo))
					{
						iPacketNo = -1;
						return false;
					}
				}
			}
			else
			{
				return false;
			}
			// Obtain Element No
			if (false == int.TryParse(Regex.Replace(dt.Rows[iRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NO].ToString(), "[^0-9]", ""), out iElementNo))
			{
				iElementNo = -1;
				return false;
			}
			return true;
		}

        /// <summary>
        /// Delete protocol 
        /// </summary>
        /// <param name="ProtocolNoList">Protocol number line list</param>
        /// <param name="iMin">Minimum protocol numbre to delete</param>
        /// <param name="iMax">Maximum protocol numbre to delete</param>
        private void DeleteProtocols(List<ST_PROTOCOL_NO_ROW_NO> ProtocolNoList, int iMin, int iMax)
        {
            if (iMin > iMax)
            {
                return;
            }
            int iDelBase = 0;
            for (iDelBase = ProtocolNoList.Count() - 1; 0 <= iDelBase; iDelBase--)  // Find max protocol on the grid
            {
                if (iMax == ProtocolNoList[iDelBase].iProtocolNo)
                {
                    break;
                }
            }
            int iDelLast = 0;
            for (iDelLast = 0; ProtocolNoList.Count() > iDelLast; iDelLast++)      // Find min protocol on the grid
            {
                if (iMin == ProtocolNoList[iDelLast].iProtocolNo)
                {
                    break;
                }
            }
            if ((0 > iDelBase) || (iDelLast >= ProtocolNoList.Count()))
            {
                return;
            }
            // Level Change Event and clear Clean-up (because no error checking period is generated)
            dataGridViewProtocol.CurrentCellChanged -= new EventHandler(OnProtocolCurrentCellChanged);
            for (int idx = iDelBase; idx >= iDelLast; idx--)
            {
                this.DeleteRowsForProtocol(ProtocolNoList[idx].iRow);               // Delete one protocol
            }
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);
        }

        /// <summary>
        /// Update element for data grid view 
        /// Edit the element which edition flow is ended.
        /// </summary>
        /// <param name="iRow">Update row</param>
        /// <param name="stElementData">Element data</param>
        /// <param name="ePacketType">Packet type</param>
        private void UpdateElement(int iRow, ExternalDeviceCommPacketElement stElementData, ST_PARAM_SIM_DEV_COMM_PACKET_TYPE ePacketType)
        {
            // For the editing path 
            DataTable dt = (DataTable)dataGridViewProtocol.DataSource;
            DataRow dr = dt.Rows[iRow];

            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.FRAME_TYPE] = this.TableSearchName(stElementData.byteFrameType, stElementData.byteDataArray);

            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.ELEMENT_NAME] = stElementData.szElementName; //Element name

            Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElementTmp = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT();
            stElementTmp.szElementName = stElementData.szElementName;
            stElementTmp.byteFrameType = stElementData.byteFrameType;
            stElementTmp.byteDataArray.Clear();
            // Create copy of the element byte data
            stElementTmp.byteDataArray.AddRange( stElementData.byteDataArray );
            // Element memo 
            dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.DEVICE] = this.CreateElementString(stElementTmp, ePacketType);
        }

        /// <summary>
        /// Add element data
        /// </summary>
        private bool ExecuteAddElement()
        {
            if (dataGridViewProtocol.CurrentCell == null)
            {
                return false;
            }
            DataTable dtData = (DataTable)dataGridViewProtocol.DataSource;
            int iRow = dataGridViewProtocol.CurrentCell.RowIndex;    // Current row
            int iSendReceiveRow = GetSendReceiveRowIndex(iRow);      // Start row
            int iLine = this.GetRowLines(iSendReceiveRow, 7);   // Element number
            int iProtocolRow = this.GetProtocolNoRowIndex(iSendReceiveRow);

            //////////////////////////////////////////
            // Obtain Send/Receive Packet Type
            //////////////////////////////////////////
            byte byPacketType = 0;
            if (0 <= iSendReceiveRow)
            {
                ExternalDeviceCommPacketType packetType = (ExternalDeviceCommPacketType)dtData.Rows[iSendReceiveRow][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_TYPE_INSTANCE];
                if (packetType.bFlg == true)
                {
                    byPacketType = packetType.bytePacketType;
                }
            }
            //////////////////////////////////////////
            // Editing the added row data 
            //////////////////////////////////////////
            // Create New Element row data
            DataRow AddRow = this.CreateNewElementRowData();
            // Create new element 
            ExternalDeviceCommPacketElement element = ((ExternalDeviceCommPacketElement)AddRow[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE]);

            // Obtain Frame Type at Element and select by the dialog. 
            bool blSelected = false;  // Is frame type selected?
            byte okFrameType = element.byteFrameType;
            using (FrameTypeSelectDialog frameTypeSelectDialog = new FrameTypeSelectDialog())
            {
                frameTypeSelectDialog.SetData(element.byteFrameType, byPacketType);
                if (DialogResult.OK == frameTypeSelectDialog.ShowDialog())
                {
                    okFrameType = frameTypeSelectDialog.GetData();
                    blSelected = true;
                }
            }
            if (false == blSelected || (okFrameType == element.byteFrameType) )
            {	//If not selected or the frame type is not changed, return the selection result
				return blSelected;
            }

            // Open Element Setting Dialog 
			if (false == ShowElementSettingDlg(ref element, okFrameType, iLine +1, byPacketType))
			{
				return false;
			}
            // Execute Add One block row for addition
            this.ExecuteAddElementRow(AddRow, iSendReceiveRow + iLine);

            // Packet Line Number
            int iPacketLine = this.GetRowLines(iSendReceiveRow, 7);
            // Update Element
            this.UpdateElement(iSendReceiveRow + iLine, element, (ST_PARAM_SIM_DEV_COMM_PACKET_TYPE)byPacketType);
            // Reques Update 
            this.UpddateElementNo(iSendReceiveRow, iPacketLine);
            this.SetCellOptionForProtocol(iProtocolRow, false, 0);

            // Add Update
            dataGridViewProtocol.CurrentCell = dataGridViewProtocol[9, iSendReceiveRow + iLine];
			
            //////////////////////////////////////////
            // Re-calculate
            //////////////////////////////////////////
            int iProtocolCount = 0;
            int iPacketCount = 0;
            int iByteDataCount = 0;
            if (this.GetProtocolDataForGrid(ref iProtocolCount, ref iPacketCount, ref iByteDataCount) == false)
            {
                return false;
            }

            // Reflecting the calculation result
            this.UpdateTotalDataAreaUseRate(iByteDataCount);

            int nRet = 0;
            // Update Error List 
            if (false == int.TryParse(dataGridViewProtocol.Rows[iProtocolRow].Cells[(int)DATA_GRID_VIEW_PROTOCOL_COL.PROTOCOL_NO].Value.ToString(), out nRet))
            {
                nRet = -1;
            }
            this.UpdateErrListAfterEdit(nRet, iProtocolRow);

            return true;
        }
        #endregion Protocol Unit Operation / Action    

        #region Error List UI Control / Operation

        /// <summary>
        /// Process the moved splitter 
        /// </summary>
        private void SplitterMovedSplitContainer()
        {
            if (null == m_ControlSizeListSplitContainer4Err) { return; }

            //Size changed
            Size NewSplitPanelSize = new Size(this.SplitContainer4_Err.Panel2.Width, this.SplitContainer4_Err.Panel2.Height);
            NewSplitPanelSize -= m_ControlSizeListSplitContainer4ErrMinimumSize;

            for (int idx = 0; idx < m_ControlSizeListSplitContainer4Err.Count(); idx++)
            {
                if (true == m_ControlSizeListSplitContainer4Err[idx].bSizeFlg) //The maximum size of the adjusted control
                {
                    m_ControlSizeListSplitContainer4Err[idx].myControl.Size = new Size(m_ControlSizeListSplitContainer4Err[idx].mySize.Width + NewSplitPanelSize.Width, m_ControlSizeListSplitContainer4Err[idx].mySize.Height + NewSplitPanelSize.Height);
                }
                else //Move the control
                {
                    m_ControlSizeListSplitContainer4Err[idx].myControl.Location = new Point(m_ControlSizeListSplitContainer4Err[idx].myPoint.X + NewSplitPanelSize.Width, m_ControlSizeListSplitContainer4Err[idx].myPoint.Y + NewSplitPanelSize.Height);
                }
            }
        }
        #endregion Error List UI Control / Operation

        #region Protocol Error Function

        /// <summary>
        /// Obtain FrameType of current row
        /// </summary>
        /// <param name="dr">DataRow for obtaining Frame type</param>
        /// <returns>Current Frame Type</returns>
        private byte GetFrameType(DataRow dr)
        {
            ExternalDeviceCommPacketElement element = (ExternalDeviceCommPacketElement)dr[(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
            if (null == element)
            {
                return 0;
            }
            return element.byteFrameType;
        }

        /// <summary>
        /// Look for new collection element whether you have in packet.
        /// </summary>
        /// <param name="iPacketStartRow">Packet first row no (including the packet header)</param>
        /// <param name="iPacketEndRow">Packet last row no</param>
        /// <param name="iCurrentElementRow">The element row to skip</param>
        private bool GetPacketExistMissCheckCodeElement(int iPacketStartRow, int iPacketEndRow, int iCurrentElementRow)
        {
            DataTable dtData = (DataTable)dataGridViewProtocol.DataSource;
            for (int idx = iPacketStartRow; idx <= iPacketEndRow; idx++)
            {
                if (iCurrentElementRow == idx) { continue; }
                byte byteCurFrameType = GetFrameType(dtData.Rows[idx]);
                if ( byteCurFrameType == 0x30 ||
                     byteCurFrameType == 0x31 ||
                     byteCurFrameType == 0x34)
                {
                    return true;
                }
            }
            return false;
        }

        #region Error List
        /// <summary>
        /// It shall verify the collection range in the packet. (The range does not fit within the valid range checking Miss)
        /// </summary>
        /// <param name="ErrInfoBase">Current error position</param>
        /// <param name="iPacketStartRow">Packet start row no</param>
        /// <param name="iPacketEndRow">Packet final row no</param>
        /// <param name="ErrList">Error list</param>
        private void CheckMissCheckCodeRangeOverValidityRange(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            // Set Error Code
            ProtocolSettingErrCode ErrCode = ProtocolSettingErrCode.PacketCheck_MissCheckCodeRangeOverValidityRange;

            DataTable dtData = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement Elementdata = null;  // Element data

            List<byte> ValidFrameTypeList = new List<byte>();
            ValidFrameTypeList.Add(0x30);
            ValidFrameTypeList.Add(0x31);
            ValidFrameTypeList.Add(0x34);

            for (int idx = iPacketStartRow; idx <= iPacketEndRow; idx++)
            {
                Elementdata = (ExternalDeviceCommPacketElement)dtData.Rows[idx][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
                if (Elementdata != null && ValidFrameTypeList.Contains(Elementdata.byteFrameType))
                {
                    byte ucCalculatedRangeStart = 1;
                    byte ucCalculatedRangeEnd = 1;

                    switch (Elementdata.byteFrameType)
                    {
                        // Collection of Miss Bit inspection
                        case 0x30:
                        case 0x31:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stType30_31 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                            stType30_31.SetByteDataList(Elementdata.byteDataArray.ToArray());
                            ucCalculatedRangeStart = stType30_31.ucCalculationRangeStart;
                            ucCalculatedRangeEnd = stType30_31.ucCalculationRangeEnd;
                            break;

                        // It shall be checked before the inspection BCC collection
                        case 0x34:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 stType34 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();
                            stType34.SetByteDataList(Elementdata.byteDataArray.ToArray());
                            ucCalculatedRangeStart = stType34.ucCalculationRangeStart;
                            ucCalculatedRangeEnd = stType34.ucCalculationRangeEnd;
                            break;

                        //  It shall be checked before the inspection Sum collection
                        default: //0x32/0x33
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stType32_33 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                            stType32_33.SetByteDataList(Elementdata.byteDataArray.ToArray());
							ucCalculatedRangeStart = stType32_33.ucCalculationRangeStart;
							ucCalculatedRangeEnd = stType32_33.ucCalculationRangeEnd;
                            break;
                    }

                    int iParamEndRow = iPacketEndRow - iPacketStartRow + 1; // Element  Maximum value
                    if (ucCalculatedRangeStart > iParamEndRow)  // Verify the exception value
                    {	//Confirm only the error elements
                        break;
                    }
                    int iParamEndElementRow = idx - iPacketStartRow + 1;
                    if (ucCalculatedRangeEnd < iParamEndElementRow)
                    {	//Calculation range ends before the element: no error
                        break;
                    }
                    AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, iParamEndElementRow, ErrCode, idx, ref ErrList);
                    return; // First detection period
                }
            }
        }

        /// <summary>
        /// It shall verify the collection range in the packet. (Exceeds the calculation range is not checking Miss)
        /// </summary>
        /// <param name="ErrInfoBase">Current error position</param>
        /// <param name="iPacketStartRow">Packet start row no</param>
        /// <param name="iPacketEndRow">Packet final row no</param>
        /// <param name="ErrList">Error list</param>
        private void CheckMissCheckCodeRangeExceedElementNum(ErrInfo ErrInfoBase, int iPacketStartRow, int iPacketEndRow, ref HashSet<ErrInfo> ErrList)
        {
            // Set Error Code
            ProtocolSettingErrCode ErrCode = ProtocolSettingErrCode.PacketCheck_MissCheckCodeRangeExceedElementNum;

            DataTable dtData = (DataTable)dataGridViewProtocol.DataSource;
            ExternalDeviceCommPacketElement Elementdata = null;  // Element Data

            List<byte> ValidFrameTypeList = new List<byte>();
            ValidFrameTypeList.Add(0x30);
            ValidFrameTypeList.Add(0x31);
            ValidFrameTypeList.Add(0x34);

            for (int idx = iPacketStartRow; idx <= iPacketEndRow; idx++)
            {
                Elementdata = (ExternalDeviceCommPacketElement)dtData.Rows[idx][(int)DATA_GRID_VIEW_PROTOCOL_COL.PACKET_ELEMENT_INSTANCE];
                if (Elementdata != null && ValidFrameTypeList.Contains(Elementdata.byteFrameType))
                {
                    byte ucCalculateRangeEnd = 1;

                    switch (Elementdata.byteFrameType)
                    {
                        // 0x30 Or 0x31
                        case 0x30:
                        case 0x31:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stType30_31 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                            stType30_31.SetByteDataList(Elementdata.byteDataArray.ToArray());
                            ucCalculateRangeEnd = stType30_31.ucCalculationRangeEnd;
                            break;

                        // 0x34
                        case 0x34:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 stType34 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();
                            stType34.SetByteDataList(Elementdata.byteDataArray.ToArray());
                            ucCalculateRangeEnd = stType34.ucCalculationRangeEnd;
                            break;

                        //0x32/0x33
                        default:
                            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stType32_33 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();
                            stType32_33.SetByteDataList(Elementdata.byteDataArray.ToArray());
                            ucCalculateRangeEnd = stType32_33.ucCalculationRangeEnd;
                            break;
                    }

                    // Verification calculation range elements in the packet
                    int iDataRangeEnd = iPacketEndRow - iPacketStartRow + 1;
                    if (ucCalculateRangeEnd <= iDataRangeEnd)
                    {
                        break;
                    }
                    int iErrDataRangeEnd = idx - iPacketStartRow + 1;
                    AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, iErrDataRangeEnd, ErrCode, idx, ref ErrList);
                    return; // First detection period
                }
            }
        }

        /// <summary>
        /// The check Miss collection, to verify whether the first element in the packet.
        /// </summary>
        /// <param name="ErrInfoBase">Current error position</param>
        /// <param name="iPacketStartRow">Packet start row no</param>
        /// <param name="ErrList">Error list</param>
        private void CheckIsMissCheckCodeRangeFirstElement(ErrInfo ErrInfoBase, int iPacketStartRow, ref HashSet<ErrInfo> ErrList)
        {
            // Set Error Code
            ProtocolSettingErrCode ErrCode = ProtocolSettingErrCode.PacketCheck_MissCheckCodeIsFirstElement;
            DataTable dtData = (DataTable)dataGridViewProtocol.DataSource;
            byte byteCurFrameType = GetFrameType(dtData.Rows[iPacketStartRow]);
            if (byteCurFrameType == 0x30 ||
                byteCurFrameType == 0x31 ||
                byteCurFrameType == 0x34)
            {
                AddErrList(ErrInfoBase.iProtocolNo, ErrInfoBase.iPacketType, ErrInfoBase.iPacketNo, 1, ErrCode, iPacketStartRow, ref ErrList);
            }
        }

        #endregion Error List

        #endregion Protocol Error Function
    }
}
