/*
 * Registers a function block instance label through a dialog built on the undefined-label setup
 * dialog: the user edits the instance name and the data type stays read-only. The constructor
 * wires up the name box and disables the data type selection button when the hardware info service
 * reports that the project's PC type does not allow FB arrays. On load, an empty name is filled
 * with a default built from the data type, and the resulting name is kept so Cancel can restore
 * it. On OK, the name goes through a keyword check and a length check, and then it is looked up
 * among existing labels. A match that is the same label with the same type closes the dialog with
 * that row's ID, after adding any unit FB, library or process parts. A name with no match goes
 * through data type conversion and the base OK handling.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Dialog.Label.DataTypeSelection;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.PartsSelection.Managed;

namespace Mileria.GXW3.Dialog.Label.UnDefineLabel
{
    public partial class RegisterInstance : UnDefinedLabelSetDlg
    {
	/// <summary>
	/// Name captured at the end of loading; Cancel writes it back into the name box before the base
	/// cancel handling runs. It stays null if loading exits early.
	/// </summary>
	private string m_initialLabelName = null;

        /// <summary>
        /// FBインスタンス文字列禁止文字
        /// </summary>
        private const string prohibitionChars = "+-!#()`";

        /// <summary>
        /// FBインスタンス文字列置き換え文字
        /// </summary>
        private const char replaceNewChar = '_';

        /// <summary>
        /// ファンクションブロックインスタンスを生成するダイアログを生成する
        /// </summary>
        /// <param name="pouID">一時定義の宣言が存在するPOU位置情報のID番号</param>
        /// <param name="labelName">宣言済みグラフィック内で一時定義ラベル名だった文字列</param>
        /// <param name="labelTypeName">一時定義ラベルのデータタイプ</param>
        public RegisterInstance(ulong pouID, string labelTypeName, string labelName=null, AddPartsTypeEnum addPartsType = AddPartsTypeEnum.Normal, string libraryPath="")
            : base(pouID, labelName == null ? string.Empty : labelName, DataType.VarType_Fb, 0)
        {
            //一時定義名テキストボックス,データタイプテキストボックスのReadOnly属性を変更
            m_UnDefinedLabelNameTextBox.ReadOnly = false;//一時定義名テキストボックス
            // TabStop lets keyboard navigation reach the now-editable name box; the type box stays
            // read-only because the type comes from labelTypeName.
            m_UnDefinedLabelNameTextBox.TabStop = true;//一時定義名テキストボックス
            m_DataTypeTextBox.ReadOnly = true;//データタイプテキストボックス
            
            // The load and OK handlers reuse this provider to find the "Project" root again.
            m_EntityProvidor = new EntityProvider();
            IRoot root = m_EntityProvidor.FindRoot("Project");
            // The service provider and hardware info service are created only when both the root
            // and a project are found; otherwise the selection button stays enabled.
            if (null != root)
            {
                IProject project = ((IElement)root).FindFirstDescendant(Types.Project) as IProject;
                if (null != project)
                {
                    // サービスバスからサービスを取得する
                    m_ServiceProvidor = new ServiceProvider();
                    m_ServiceProvidor.ProvideService<HardwareInfo.Managed.IHWInfoProvider>(out m_HardwareInfoService);
                    // When the project's PC type does not allow FB arrays, the user cannot open
                    // the data type selection dialog.
                    if (false == m_HardwareInfoService.IsFbArrayAllowed(project.PCType))
                    {
                        m_ShowDataTypeSelectionDlgButton.Enabled = false;
                    }
                }
            }
            
            // The OK handler compares existing labels' data types against this text.
            m_DataTypeTextBox.Text = labelTypeName;

            // MaxLength limits only typed input; text assigned in code, such as the default name
            // set on load, can be longer, so the OK handler checks the length again.
            m_UnDefinedLabelNameTextBox.MaxLength = 256;
            // Keeps the OK button enabled only while the name is non-empty.
            m_UnDefinedLabelNameTextBox.TextChanged += new EventHandler(UnDefinedLabelNameTextBox_TextChanged);
            
            // Kept for the part-adding branches that the OK handler takes after it reuses an
            // existing label.
            m_addPartsType = addPartsType;
            m_libraryPath = libraryPath;
        }

        /// <summary>
        /// 一時定義名テキストボックスのTextChnagedイベントハンドラです。
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void UnDefinedLabelNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // 文字入力があればOKボタンを有効化し、空ならば無効化する
            m_OKButton.Enabled = !string.IsNullOrEmpty(m_UnDefinedLabelNameTextBox.Text);
        }

        /// <summary>
        /// Runs the base load, then reads the multi-comment visible number and sets a default
        /// instance name when none was passed in. An out-of-memory failure shows an error and
        /// disposes the dialog.
        /// </summary>
        protected override void UnDefinedLabelSetDlg_Load(object sender, EventArgs e)
        {
            try
            {
                base.UnDefinedLabelSetDlg_Load(sender, e);
                //共通コメント始点位置情報を取得する
                IMultiCommentSetting multicommentSetting = ((IElement)m_EntityProvidor.FindRoot("Project")).FindFirstDescendant(Types.MultiCommentSetting) as IMultiCommentSetting;
                // A missing multi-comment setting is treated as a system data error, and the
                // return leaves the name and m_initialLabelName unset.
                if (null == multicommentSetting)
                {
                    //取得できなかった場合、エラーメッセージを表示してウィンドウを閉じる
                    ShowErrorMassageBox(CheckResult.SystemDataGetError);
                    Dispose();
                    return;
                }

                m_MultiCommentID = (ulong)multicommentSetting.GetVisibleNo();

                // 参照データコントローラを取得
                ILabelReferenceDataController labelReferenceDataController = null;
                m_ServiceProvidor.ProvideService<ILabelReferenceDataController>(out labelReferenceDataController);

                // The constructor turns a null labelName into string.Empty, so this branch runs
                // when no name was given. For example, a type "A-B(1)" becomes "A_B_1_", and the
                // controller's result for the first label data ID becomes the name.
                if (string.IsNullOrEmpty(m_UnDefinedLabelNameTextBox.Text))
                {
                    //一時定義入力画面より表示されたとき
                    string fbInstanceNameString = ReplaceFBInstanceName(m_DataTypeTextBox.Text);
                    //PouID を指定してFBインスタンス名規定値を取得
                    m_UnDefinedLabelNameTextBox.Text = labelReferenceDataController.GetFBInstanceName(m_LabelDataIDList[0], fbInstanceNameString);
                }

                // Captured after the default is filled in, so Cancel restores the default or the
                // name that was passed in.
                m_initialLabelName = m_UnDefinedLabelNameTextBox.Text;
                this.m_UnDefinedLabelNameTextBox.Focus();
            }
            catch (OutOfMemoryException)
            {
                //エラーメッセージを表示します
                ShowErrorMassageBox(CheckResult.OutOfMemoryError);

                //ウィンドウを閉じます
				Dispose();
            }
        }

        /// <summary>
        /// OKボタンのClickイベントハンドラです。
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        protected override void OKButton_Click(object sender, EventArgs e)
        {
            // The combo selection chooses the label being edited, while the name lookup below
            // always uses the first entry's ID.
            m_LabelDataID = m_LabelDataIDList[m_LabelDataSelectionComboBox.SelectedIndex];
            ulong visibleNoID = this.m_LabelDataIDList[0];

            ServiceProvider serviceProvider = new ServiceProvider();
            ICheckerController checkerControler;
            // サービスバスからChekerControllerを取得する
            serviceProvider.ProvideService<ICheckerController>(out checkerControler);

            // FBインスタンス名に対してキーワードチェックを行う
            string rootName = "Project";
            IProject project = ((IElement)m_EntityProvidor.FindRoot(rootName)).FindFirstDescendant(Types.Project) as IProject;
            CheckResults checkResults;
            // The check results are evaluated only after the length check below passes.
            checkerControler.KeywordCheck(project.PCType, 65535, 2, Types.LocalLabel, m_UnDefinedLabelNameTextBox.Text, out checkResults);

            //文字数制限チェックを行う
            if (m_UnDefinedLabelNameTextBox.MaxLength < m_UnDefinedLabelNameTextBox.Text.Length)
            {
                // An over-long name shows a message and returns focus to the name box without
                // registering anything.
                MessageBox.Show(this.m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.IDS_OMIT_INSTANCE_NAME), "ELVIVIA GX Works3",
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_UnDefinedLabelNameTextBox.Focus();
                return;
            }

            // チェック結果を評価する
            if (0 != checkResults.GetSize())
            {
                // Each result's resource ID is turned into a message, and the messages are joined
                // in one box; two results give "msg1\nmsg2\n".
                string combineErrorMessage = string.Empty;
                for (int size = 0; size < checkResults.GetSize(); size++)
                {
                    string checkErrorMessage = null;
                    checkerControler.GetErrorMessage(checkResults.GetResourceId(size), out checkErrorMessage);
                    combineErrorMessage += checkErrorMessage + "\n";
                }

                // エラーメッセージを表示する
                MessageBox.Show(combineErrorMessage, this.m_UnDefinedLabelSetDlgResourceManager.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //  エラーが発生している場合は何もせず終了
                m_UnDefinedLabelNameTextBox.Focus();
                return;
            }

            

            ILabelReferenceDataController refController = null;
            serviceProvider.ProvideService<ILabelReferenceDataController>(out refController);
            List<IRowData> rowDataList = new List<IRowData>();
            IRowData row = null;
            bool failedCheckResult = false;
            // Looks up an existing label with this name. The row stays null when there is none, so
            // the list stays empty and the loop body is skipped, which leads to data type
            // conversion and the base OK handling.
            refController.SeeLabelInfoByLabelName(visibleNoID, m_UnDefinedLabelNameTextBox.Text, ref row, "Project");
            if (null != row)
            {
                rowDataList.Add(row);
            }

            foreach (IRowData rowData in rowDataList)
            {
                // True when the existing name belongs to a different label than the one selected.
                failedCheckResult = ( rowData.LabelID != m_LabelDataID );
                
                // ベース参照グリッドに定義ラベルを登録する場合で
                // 定義名と同じLabelの宣言があった場合メッセージを表示しない
                bool isLocalIsLabel = m_EntityProvidor.FindElement(m_LabelDataID) is ILocalLabel;
                bool isLocalLabel = rowData.LabelType == (ulong)LABEL_TYPE.LOCAL;
                // When the selected element is a local label and the found label is of LOCAL type,
                // the base OK handling runs at once without the duplicate message, even if the IDs
                // differ.
                if (isLocalIsLabel && isLocalLabel)
                {
                    base.OKButton_Click(sender, e);
                    return;
                }

                //チェック結果がtrueを既に返していた場合はこれ以上の処理は不要
                if (failedCheckResult)
                {
                    // A different label already uses this name, so the duplicate message after the
                    // loop is shown.
                    break;
                }

                //表示しているラベルデータIDが指しているラベルデータの列IDリスト
                List<COLUMNID_LIST> columnList = new List<COLUMNID_LIST>();
                columnList.Add(COLUMNID_LIST.COLUMNID_DATATYPE);

                // ローカルラベルのデータタイプを取得する
                List<IColumnData> tmpColumnDataList = new List<IColumnData>();
                // The data type column carries both a string value and a numeric value.
                rowData.GetColumnDataByColumnID(columnList, tmpColumnDataList);
                string dataType = tmpColumnDataList[0].ColumnStringValue;
                int enumid = tmpColumnDataList[0].ColumnLongValue;
                // ローカルラベルのデータタイプは文字列保存したが、FB選択時はFB独自の列挙値を保存する
                // データタイプ情報の再取得を行い、比較できるように文字列取得を行う
                if (string.IsNullOrEmpty(dataType)
                    && DataType.VarType_Fb != (DataType)enumid)
                {
                    try
                    {
                        using (DataTypeConverter converter = new DataTypeConverter())
                        {
                            dataType = converter.ConvertIdToName((ulong)enumid);

                            if (dataType != m_DataTypeTextBox.Text)
                            {
                                dataType = converter.ConvertNameToName(dataType);
                            }
                        }
                    }
                    catch (Gxw3Exception)
                    {
                        // A conversion failure shows the general error message and leaves the
                        // dialog open.
                        MessageBox.Show(this.m_UnDefinedLabelSetDlgResourceManager.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION), this.m_UnDefinedLabelSetDlgResourceManager.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // The same label with a different data type is treated like a name conflict and
                // gets the same message.
                if (m_DataTypeTextBox.Text != dataType)
                {
                    failedCheckResult = true;
                    break;
                }
				// Same label, same type: the existing label is reused, so the IEC type name is
				// converted first. A failed conversion leaves the box text unchanged.
				using ( IDataTypeConverter converter = new DataTypeConverter() )
                {
                    try
                    {
                        m_DataTypeTextBox.Text = converter.ConvertIECNameToName(m_DataTypeTextBox.Text);
                    }
                    catch (System.Exception)
                    {
                    }

                    // A unit FB is added only when the controller contains parts for the type, and
                    // a library part only when LibraryPath is non-empty. A failed library or
                    // parts-selection add closes the dialog with Cancel and records no label ID.
                    if (this.AddPartsType == AddPartsTypeEnum.UndefinedUnitFBLabel)
                    {
                        IUnitFBController unitFBCtrl = null;
                        serviceProvider.ProvideService<IUnitFBController>(out unitFBCtrl);
                        if (unitFBCtrl.ContainsUnitFBParts(m_DataTypeTextBox.Text))
                        {
                            ulong partsID;
                            unitFBCtrl.AddUnitFB(m_DataTypeTextBox.Text, out partsID);
                        }
                    }
                    else if (AddPartsType == AddPartsTypeEnum.UndefinedLibrary)
                    {
                        if (string.Empty != LibraryPath)
                        {
                            ILibraryController libraryCtrl = null;
                            serviceProvider.ProvideService<ILibraryController>(out libraryCtrl);
                            if (false == libraryCtrl.AddPartsFromLibrary(LibraryPath, m_DataTypeTextBox.Text, m_POUID))
                            {
                                Close();
                                DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    }
                    else if (AddPartsType == AddPartsTypeEnum.UndefinedPartsSelection)
                    {
                        IPartsSelectionController partsSelectionControl = null;
                        serviceProvider.ProvideService<IPartsSelectionController>(out partsSelectionControl);
                        if (false == partsSelectionControl.AddProcessParts(m_DataTypeTextBox.Text))
                        {
                            Close();
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                    }
                }

                //FBインスタンス名を作成したときのデータIDを取得・保持
                m_RegisterdNewLabelID = rowData.RowID;
                // Closes with OK and the existing row's ID recorded, without going through the
                // base OK handling.
                DialogResult = DialogResult.OK;
                Close();
                return;    //処理を抜けて終了。このウインドウのDispose処理は親ウインドウの処理後に行われる。
            }

            // Reached only after a break, meaning the name is taken by another label or the types
            // differ.
            if (failedCheckResult)
            {
                //エラーメッセージを表示する
                MessageBox.Show(this.m_UnDefinedLabelSetDlgResourceManager.GetString(GXW3StringID.IDS_INSTANCE_INPUTED_MESSAGE)
                                   , this.m_UnDefinedLabelSetDlgResourceManager.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME)
                                   , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_UnDefinedLabelNameTextBox.Focus();
                return;
            }

            // データタイプが認識できない場合は以後の処理を行わない
            // ベースクラスのOKButton_Click呼出時にエラーが発生する
            // checkedListBox用処理
            if (!DoConvertDataType())
            {
                // The dialog stays open with focus on the name so the user can correct it.
                this.m_UnDefinedLabelNameTextBox.Focus();
                return;
            }

            // A name with no existing label is registered through the base handling.
            base.OKButton_Click(sender, e);
        }

        protected override void CancelButton_Click(object sender, EventArgs e)
        {
            // Restores the name captured at load so the base cancel handling sees the original
            // value, not the edited one.
            m_UnDefinedLabelNameTextBox.Text = m_initialLabelName;
            base.CancelButton_Click(sender, e);
        }

        /// <summary>
        /// FBインスタンスの文字列として使用できない文字列を変換する
        /// </summary>
        /// <param name="fbDefName">FB定義名</param>
        /// <returns>変換した後の文字列</returns>
        public string ReplaceFBInstanceName(string fbDefName)
        {
            // Each prohibited character is replaced in every position where it occurs. Because all
            // of them map to the same character, the order does not matter; "A-B(1)" becomes
            // "A_B_1_".
            string fbInstanceName = fbDefName;
            for (int i = 0; i < prohibitionChars.Length; ++i)
            {
                fbInstanceName = fbInstanceName.Replace(prohibitionChars[i], replaceNewChar);
            }
            return fbInstanceName;
        }

        /// <summary>
        /// FBインスタンス選択ダイアログ作成
        /// </summary>
        /// <param name="pouID"></param>
        /// <param name="dataTypeString"></param>
        /// <returns></returns>
        protected override DataTypeSelectionDlg GenerateDataTypeSelectionDlg(ulong pouID, string dataTypeString)
        {
            // Supplies the FB instance variant of the selection dialog, passing the POU ID and the
            // current type string through unchanged.
            return new FbInstanceDataTypeSelectionDlg(pouID, dataTypeString);
        }
    }
}
