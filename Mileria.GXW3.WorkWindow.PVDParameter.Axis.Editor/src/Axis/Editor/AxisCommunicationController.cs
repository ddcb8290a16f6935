/*
 * Reads the device's instance information from a JSON file over PVD communication for the axis
 * parameter editor, then checks the instances selected on screen against it. _collectLabelInstance
 * turns on JSON support in m_cCommDeviceMng and runs _readInstanceInfo, then _validateInstance,
 * stopping at the first result that is not Succeed. _readInstanceInfo opens communication and
 * reads and parses the file for the target element type. It registers the entries for the current
 * declaration type in m_cCommDeviceMng and closes the connection. _validateInstance asks that same
 * manager to check each selected instance, shows the names that do not match in a message box and
 * sets AlreadyShowErr.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Utility.Managed.AxisParameter;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor
{
    /// <summary>
    /// 軸パラ編集でのPVD通信コントローラクラス
    /// </summary>
    class AxisCommunicationController : PVDCommunicationController
    {
        /// <summary>
        /// インスタンス情報を収集します
        /// </summary>
        /// <returns>処理コード</returns>
        protected override ReturnCode _collectLabelInstance()
        {
            ReturnCode objRet = ReturnCode.Succeed;

            // インスタンス情報検出に使用している「CCommMelDeviceMng」クラスにJSONファイルから情報
            // を取得するためのフラグを設定しておく
            m_cCommDeviceMng.SupportInstanceJson = true;

            // Reading must come first because it fills m_cCommDeviceMng, which _validateInstance
            // then queries.
            objRet = _readInstanceInfo();
            if (objRet != ReturnCode.Succeed)
            {
                return objRet;
            }

            objRet = _validateInstance();
            if (objRet != ReturnCode.Succeed)
            {
                return objRet;
            }

            // Reached only when both steps returned Succeed.
            return objRet;
        }

        /// <summary>
        /// インスタンス情報ファイルからインスタンス情報を取得します
        /// </summary>
        /// <returns>処理コード</returns>
        private ReturnCode _readInstanceInfo()
        {
            ReturnCode objRet = ReturnCode.Succeed;
            // Set only after CommOpen succeeds, so the finally block closes a connection that was
            // actually opened and skips a failed open.
            bool bIsCommDetectionOk = false;

            try
            {
                objRet = CommOpen();
                if (objRet != ReturnCode.Succeed)
                {
                    return objRet;
                }
                bIsCommDetectionOk = true;

                // 指定要素の内容解析用ファイルのパスを取得する
                string strFilePath = "";
                // The file path is chosen from the target element type; when no path is found,
                // nothing is read and CommReadJsonFailure is returned.
                if (!CommunicationDefine.GetJsonFilePath((UInt64)m_nTargetElementType, ref strFilePath))
                {
                    objRet = ReturnCode.CommReadJsonFailure;
                    return objRet;
                }

                // JSONファイルを読み取る
                byte[] abyData = null;
                objRet = ReadFileData(10, (ushort)10, strFilePath, out abyData);
                if (objRet != ReturnCode.Succeed)
                {   // PVD通信エラー発生時
                    // A failed read whose base LastErrorCode equals 0x1000001A is reported as
                    // CommReadJsonFailure; any other failure keeps the code returned by
                    // ReadFileData.
                    objRet = (0x1000001A == base.LastErrorCode) ?
                                ReturnCode.CommReadJsonFailure : objRet;
                    return objRet;
                }

                // JSONデータを読み取りオブジェクトへ変換する
                // JSON読取りのパフォーマンスを向上させるには、JSONファイルの全内容を1つのベクトルへ取得
                // する必要がある=Byte型の値毎に分割したList<byte>の状態では、パースすることが出来ないので、
                // 一旦、通信から取得した値でList<byte>を生成しなおす

                List<byte> aszJsonData = new List<byte>();
                // The received array is copied into a List<byte> because that is the form the
                // parser accepts.
                aszJsonData.AddRange(abyData);

                Dictionary<UInt16, List<InstanceJsonInfo>> aInstanceJsonInfo;
                using (CInstanceJsonParserProxy objJsonParser = new CInstanceJsonParserProxy())
                {
                    // On success the result maps each object type number to the instances of that
                    // type.
                    ParserErrorCode objParseRet = objJsonParser.ParseInstanceJsonData(aszJsonData, out aInstanceJsonInfo);
                    if (objParseRet != ParserErrorCode.PERR_OK)
                    {
                        // An invalid data file maps to CommUnSupportJson, and every other parse
                        // error maps to CommReadJsonFailure.
                        if (objParseRet == ParserErrorCode.PERR_NG_DATA_FILE_INVALID)
                        {   // コンバート対象外のオブジェクトファイルの場合
                            objRet = ReturnCode.CommUnSupportJson;
                        }
                        else
                        {   // パースエラー
                            objRet = ReturnCode.CommReadJsonFailure;
                        }
                        return objRet;
                    }

                    // 取得したデータはオブジェクトタイプ単位に分割されているので、軸パラ編集で使用するオ
                    // ブジェクトタイプの物のみを抽出し、扱いやすいデータ形式へ置き換える
                    if (!aInstanceJsonInfo.ContainsKey((UInt16)m_iDeclType))
                    {
                        // If the file has no entry for m_iDeclType, Succeed is returned with
                        // nothing registered, and validation then runs against an empty set of
                        // detected instances.
                        return objRet;
                    }
                    List<InstanceJsonInfo> aInstanceJson = aInstanceJsonInfo[(UInt16)m_iDeclType];
                    foreach (InstanceJsonInfo objInstance in aInstanceJson)
                    {
                        CommInstanceInfo objInstanceInfo = new CommInstanceInfo();
                        objInstanceInfo.Name = objInstance.szInstanceName;
                        objInstanceInfo.No = objInstance.wInstanceNo;
                        objInstanceInfo.Share = objInstance.bShare;

                        if (objInstance.HasDevice(true))
                        {
                            objInstanceInfo.SetDeviceFromJson(objInstance.ullHeadDevicePublic);
                        }
                        // When both public and private head devices are present, SetDeviceFromJson
                        // is called twice, with the private value applied after the public one.
                        if (objInstance.HasDevice(false))
                        {
                            objInstanceInfo.SetDeviceFromJson(objInstance.ullHeadDevicePrivate);
                        }

                        // インスタンス検出内部クラスへ取得した情報を登録する
                        m_cCommDeviceMng.AddInstanceInfo(objInstanceInfo);
                    }
                }
            }
            catch
            {
                // Any exception in the try block, including one from the parser, is turned into
                // CommReadJsonFailure.
                objRet = ReturnCode.CommReadJsonFailure;
            }
            finally
            {
                // This also runs on every early return inside the try block, so the connection is
                // closed on each exit path after a successful open.
                if (bIsCommDetectionOk)
                {
                    CommClose();
                }
            }

            return objRet;
        }

        /// <summary>
        /// 画面上の選択インスタンスを検証します
        /// </summary>
        /// <returns>処理コード</returns>
        private ReturnCode _validateInstance()
        {
            ReturnCode objRet = ReturnCode.Succeed;

            // 選択インスタンスの情報を取得する
            Dictionary<int, SELECTED_INSTANCE> aSelInstance = new Dictionary<int, SELECTED_INSTANCE>();
            m_iBaseEditor.GetSelectedInstance(ref aSelInstance);

            // 選択された各インスタンスを検査する
            StringBuilder strBuilder = new StringBuilder();
            bool bIsSystemErr = false;
            int nInstanceNumCount = 0;
            foreach (KeyValuePair<int, SELECTED_INSTANCE> objInstance in aSelInstance)
            {
                // Each selected instance is checked by its dictionary key and data against the
                // instances registered by _readInstanceInfo.
                objRet = m_cCommDeviceMng.ValidateInstance(m_iDeclType, objInstance.Key, objInstance.Value);
                if (ReturnCode.CommInstanceUnMatch == objRet)
                {	// インスタンスが表示画面と検出結果がマッチしない場合
                    // Only mismatches are counted. If ShowInvalidInstanceNum were 3, mismatches 1
                    // to 3 would be listed by name, the 4th would add the over-limit notice once,
                    // and the 5th and later would add nothing.
                    ++nInstanceNumCount;
                    if (CommunicationDefine.ShowInvalidInstanceNum + 1 == nInstanceNumCount)
                    {
                        strBuilder.Append("\n" + PVDStringResource.Instance.GetString(GXW3StringID.CAPT_INVALID_INSTANCE_COUNTBEOYOND));
                        continue;
                    }
                    if (CommunicationDefine.ShowInvalidInstanceNum + 1 < nInstanceNumCount)
                    {
                        continue;
                    }
                    // インスタンス名称を加工する
                    String strInstanceName = PVDStringResource.Instance.GetString(GXW3StringID.CAPT_INSTANCE_NAME);
                    strInstanceName = String.Format(strInstanceName, objInstance.Value.szInstanceName);
                    // The first name has no leading newline, so the list joins directly onto the
                    // message prefix.
                    if (1 == nInstanceNumCount)
                    {
                        strBuilder.Append(strInstanceName);
                    }
                    else
                    {
                        strBuilder.Append("\n" + strInstanceName);
                    }
                    continue;
                }
                // Any other failure ends the loop at once and counts as a system error.
                if (objRet != ReturnCode.Succeed)
                {   // システムエラーの場合
                    bIsSystemErr = true;
                    break;
                }
            }
            if (bIsSystemErr)
            {   // システムエラーの場合
                // A system error is returned without a message box, even if some mismatched names
                // were already collected.
                return objRet;
            }

            // 発生したエラー情報を表示する
            if (strBuilder.Length != 0)
            {
                // Set explicitly because objRet holds whatever the last loop check returned, which
                // may be Succeed.
                objRet = ReturnCode.CommInstanceUnMatch;
                String strMessege = PVDStringResource.Instance.GetString(GXW3StringID.CAPT_INVALID_INSTANCE_1);
                String message1 = "";
                // The second part of the message depends on the element type; for other types
                // nothing is added.
                if (ProjectInfo.Project.Types.AxisFolder == m_nTargetElementType)
                {
                    message1 = PVDStringResource.Instance.GetString(GXW3StringID.CAPT_AXIS_NAME);
                }
                else if (ProjectInfo.Project.Types.AxisGroupFolder == m_nTargetElementType)
                {
                    message1 = PVDStringResource.Instance.GetString(GXW3StringID.CAPT_INSTANCE_2);
                }
                strMessege += message1;
                strMessege += strBuilder.ToString();
                String strTitle = PVDStringResource.Instance.GetString(GXW3StringID.CAPT_INFORMATION_BOX_HEADER);
                DialogResult iRet = MessageBox.Show(strMessege, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Records in the base class state that a message has already been shown to the
                // user.
                base.AlreadyShowErr = true;
            }

            // Returns Succeed when every selected instance matched, or CommInstanceUnMatch after
            // the message has been shown.
            return objRet;
        }
    }
}
