/*
 * A Windows Forms dialog that edits one statement or note string and picks its storage kind
 * (embedded Ittai or peripheral Shuhen) with two radio buttons. Each of the three constructors
 * sets the dialog kind and builds a StatementNoteInDlgCheck, then calls the shared init, which
 * creates the controls and loads the starting text. TextChanged and CheckedChanged keep the
 * section-view checkbox, the section title prefix and the character-count label in step with each
 * other. The OK handler runs a chain of checks, adjusts the section counters and sets
 * DialogResult.OK. The caller then reads the result properties.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 文注釈編集画面
    /// </summary>
    internal partial class StatementNoteInDlgView : CircuitEditBase
    {

        #region メンバ変数定義

        /// <summary>
        /// Extra characters allowed in the text box beyond the counted limit, to leave room for a
        /// leading * and line breaks. For example, a limit of 500 gives MaxLength 600. The note
        /// constructor sets this to 0 before the shared init reads it.
        /// </summary>
        private int m_StringBuffer = 100;

        /// <summary>
        /// オペレーションモード：Pro
        /// </summary>
        private const int FunctionModeProfessional = 640;

        /// <summary>
        /// オペレーションモード：オフライン
        /// </summary>
        private const int FunctionModeOffline = 384;

        /// <summary>
        /// 韓国語キーボードレイアウトID
        /// </summary>
        private const int KoreanKeyboardLayoutId = 1042;

        #endregion

        #region ダイアログ種別

        /// <summary>
        /// The dialog kind chosen by the constructor. It decides the title, which OK-time checks
        /// run, whether TextChanged drives the section checkbox, and which over-limit message is
        /// shown.
        /// </summary>
        private enum InDialogType
        {
            GyoukanStatementInDlg = 0,
            PIStatementInDlg,
            NoteInDlg,
        }

        /// <summary>
        /// Readonly, so only the field initializer and the constructors can set it. Each
        /// constructor assigns it before the shared init, because handlers fired during that init
        /// read it.
        /// </summary>
        private readonly InDialogType m_DialogType = InDialogType.GyoukanStatementInDlg;

        #endregion

        /// <summary>
        /// Written only by the InDialogStatementNoteDataType getter, which returns it. It keeps its
        /// last value when neither radio button is checked.
        /// </summary>
        private CommentStorageType m_StatementNoteDataType;

        /// <summary>
        /// The plain character limit. It is shown in the label while section view is off and is
        /// formatted into every OverStringCounts message.
        /// </summary>
        private int m_MaxStringCount;

        /// <summary>
        /// The limit shown in the label while the section-view box is checked.
        /// </summary>
        private int m_MaxSectionStringCount;

        /// <summary>
        /// The section-view state when the dialog opened. On OK it is compared with the checkbox to
        /// decide whether the section counters go up or down.
        /// </summary>
        private readonly bool m_SectionViewFlag;

        /// <summary>
        /// The POU section count. On a successful OK it goes up or down by one and is then exposed
        /// through SectionStatementCountInPou.
        /// </summary>
        private ulong m_SectionStatementCountInPou;

        /// <summary>
        /// The project-wide counterpart of m_SectionStatementCountInPou, adjusted in the same step.
        /// </summary>
        private ulong m_SectionStatementCountInProject;

        /// <summary>
        /// Runs every string and count check. Its SectionViewFlag is switched by the checkbox
        /// handler, and it keeps the reserve words found by the last reserve check.
        /// </summary>
        StatementNoteInDlgCheck m_StatementNoteInDlgCheck;

        /// <summary>
        /// The label suffix formatted with the current limit. The label text is always the text
        /// length followed by this suffix, for example "12" plus the suffix.
        /// </summary>
        private string m_LabelBaseStringOfTextBoxStringCount;

        /// <summary>
        /// Used only to format the over-limit message. Only the first constructor sets it, so it
        /// stays 0 for the other two dialog kinds.
        /// </summary>
        private readonly ulong m_MaxSectionStatementCountInPou;

        private readonly ulong m_MaxSectionStatementCountInProject;

        /// <summary>
        /// The text as it was when opened. OK compares against it to skip section checks on
        /// unchanged text and to decide whether CheckMaxSectionStatement runs.
        /// </summary>
        private string m_oldStatmentString;

        /// <summary>
        /// Created by the field initializer, so the string table is ready before any constructor
        /// body runs.
        /// </summary>
        protected internal StringTable m_StatementNoteInDlgResouceManager = Singleton<ResourceControllerFactory>.Instance.Create();

        #region 画面共通メソッド


        /// <summary>
        /// 文注釈編集作成メソッド
        /// </summary>
        /// <param name="param">プログラムパラメータ</param>
        /// <param name="statementNoteDataType">文注釈情報</param>
        /// <param name="statementNoteString">文注釈検査文字列</param>
        /// <param name="maxStringCount">最大文字数</param>
        /// <param name="maxSectionStringCount">セクション用最大文字数</param>
        /// <param name="sectionViewFlag">セクションビューフラグ</param>
        /// <param name="sectionStatementList">セクション文注釈登録リスト</param>
        /// <param name="maxSectionStatementCountInPou">POU内最大セクション文登録数</param>
        /// <param name="sectionStatementCountInPou">POU内セクション文注釈登録数</param>
        /// <param name="maxSectionStatementCountInProject">プロジェクト内最大セクション文登録数</param>
        /// <param name="sectionStatementCountInProject">プロジェクト内セクション文注釈登録数</param>
        public StatementNoteInDlgView(
            FollowCellDialogParam param,
            CommentStorageType statementNoteDataType,
            string statementNoteString,
            int maxStringCount,
            int maxSectionStringCount,
            bool sectionViewFlag,
            List<string> sectionStatementList,
            ulong  maxSectionStatementCountInPou,
            ulong  sectionStatementCountInPou,
            ulong  maxSectionStatementCountInProject,
            ulong  sectionStatementCountInProject)
            : base(param)
        {
            // 表示メッセージを取得
            this.StatementNoteInDlgResourceManagerInit();

            // Only the inter-line statement kind gives the checker the section limits, the
            // existing section list and the current counts.
            m_StatementNoteInDlgCheck =
                new StatementNoteInDlgCheck(
                    m_StatementNoteInDlgResouceManager,
                    sectionViewFlag,
                    maxStringCount,
                    maxSectionStringCount,
                    sectionStatementList,
                    maxSectionStatementCountInPou,
                    sectionStatementCountInPou,
                    maxSectionStatementCountInProject,
                    sectionStatementCountInProject);

            // Stored before the shared init. Assigning the text there fires TextChanged, which can
            // check the section box, and CheckedChanged then formats the label with this limit.
            m_MaxSectionStringCount = maxSectionStringCount;
            
            // ダイアログの種類を、行間文の文注釈として、保存しておく
            m_DialogType = InDialogType.GyoukanStatementInDlg;

            // This must follow the dialog kind and checker assignments, because the text
            // assignment inside it fires TextChanged, which uses both.
            StatementNoteInDlgViewCommonInit(statementNoteDataType, statementNoteString, maxStringCount);

            // Kept separately from the checkbox so that OK can tell whether the user turned
            // section view on or off.
            m_SectionViewFlag = sectionViewFlag;

            m_MaxSectionStatementCountInPou = maxSectionStatementCountInPou;

            m_SectionStatementCountInPou = sectionStatementCountInPou;

            m_MaxSectionStatementCountInProject = maxSectionStatementCountInProject;

            m_SectionStatementCountInProject = sectionStatementCountInProject;

            // ダイアログの名称を「行間文の文注釈」として設定する
            this.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_Statement);

            // Runs after the shared init. If the value differs, CheckedChanged fires: it switches
            // the label to the matching limit and adds or removes the section title at the start
            // of the text.
            CheckBoxSectionView.Checked = sectionViewFlag;

			//多言語化対応
            FontSizeAdjustment.ChangeFontInControl(this,  m_StatementNoteInDlgResouceManager.GetFontName() );
        }

        /// <summary>
        /// パイロットIDの文注釈編集作成メソッド
        /// </summary>
        /// <param name="param">プログラムパラメータ</param>
        /// <param name="statementNoteDataType">文注釈情報</param>
        /// <param name="statementNoteString">文注釈検査文字列</param>
        /// <param name="maxStringCount">最大文字数</param>
        /// <param name="deviceLabelName">デバイスラベル名</param>
        public StatementNoteInDlgView(
            FollowCellDialogParam param,
            CommentStorageType statementNoteDataType,
            string statementNoteString,
            int maxStringCount,
            string deviceLabelName)

            : base(param)
        {
            // 表示メッセージを取得
            this.StatementNoteInDlgResourceManagerInit();

            // ダイアログの種類を、パイロットＩＤの文注釈として、保存しておく
            m_DialogType = InDialogType.PIStatementInDlg;

            // The pilot ID kind checks only the character count, with no section data.
            m_StatementNoteInDlgCheck =
                new StatementNoteInDlgCheck(
                    m_StatementNoteInDlgResouceManager,
                    maxStringCount);

            // No section limit is stored for this kind, and its checkbox is hidden below.
            StatementNoteInDlgViewCommonInit(statementNoteDataType, statementNoteString, maxStringCount);

            // ダイアログの名称を「パイロットＩＤの文注釈」として設定する
            this.Text = string.Format(m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_PIStatement),
                                        deviceLabelName);

            // セクションビューフラグを使用しない為、セクションビューフラグは非表示に設定する

            CheckBoxSectionView.Visible = false;
			//多言語化対応
            FontSizeAdjustment.ChangeFontInControl(this,  m_StatementNoteInDlgResouceManager.GetFontName() );		
        }

        /// <summary>
        /// 注釈編集作成メソッド
        /// </summary>
        /// <param name="param">プログラムパラメータ</param>
        /// <param name="statementNoteDataType">文注釈情報</param>
        /// <param name="statementNoteString">文注釈検査文字列</param>
        /// <param name="maxStringCount">最大文字数</param>
        public StatementNoteInDlgView(
            FollowCellDialogParam param,
            CommentStorageType statementNoteDataType,
            string statementNoteString,
            int maxStringCount)
            : base(param)
        {
            // 表示メッセージを取得
            this.StatementNoteInDlgResourceManagerInit();

            // ダイアログの種類を、注釈の文注釈として、保存しておく
            m_DialogType = InDialogType.NoteInDlg;

            // The note kind also gives the checker only the character count.
            m_StatementNoteInDlgCheck =
                new StatementNoteInDlgCheck(
                    m_StatementNoteInDlgResouceManager,
                    maxStringCount);

            // 注釈の文注釈の場合は*とCR/LFの文字数計算を行わない為
            // 文注釈検査文字列に*とCR/LFの文字数を使用しない
            m_StringBuffer = 0;

            // m_StringBuffer is already 0 here, so the text box MaxLength equals maxStringCount
            // exactly.
            StatementNoteInDlgViewCommonInit(statementNoteDataType, statementNoteString, maxStringCount);

            // ダイアログの名称を「注釈文の文注釈」として設定する
            this.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_CommentStatement);

            // セクションビューフラグを使用しない為、セクションビューフラグは非表示に設定する
            CheckBoxSectionView.Visible = false;
			
			//多言語化対応
            FontSizeAdjustment.ChangeFontInControl(this,  m_StatementNoteInDlgResouceManager.GetFontName() );
        }

        /// <summary>
        /// 文注釈編集を初期化のメソッド
        /// </summary>
        private void StatementNoteInDlgResourceManagerInit()
        {
        }

        /// <summary>
        /// 文注釈編集を初期化のメソッド
        /// </summary>
        /// <param name="statementNoteDataType">文注釈情報</param>
        /// <param name="statementNoteString">文注釈検査文字列</param>
        /// <param name="maxStringCount">最大文字数</param>
        private void StatementNoteInDlgViewCommonInit(
                CommentStorageType statementNoteDataType, 
                string statementNoteString,
                int maxStringCount)
        {
            // デザイナ用
            this.InitializeComponent();

            //データタイプを指定する
            if (statementNoteDataType == CommentStorageType.Ittai)
            {
                // Only Ittai selects embedded storage.
                RadioButtonIttai.Checked = true;
            }
            else
            {
                // Any storage type other than Ittai selects the peripheral radio button.
                RadioButtonSyuuhen.Checked = true;
            }

            // 文注釈エディットテキストに最大文字数をバッファ分加算した文字数を設定
            // 文の仕様ので* + 改行コードを含める
            m_MaxStringCount = maxStringCount;
            // The text box may hold up to the buffer's extra characters beyond the counted limit.
            // Going over the counted limit is caught later by CheckStringCount and the red label.
            TextBoxStatementNote.MaxLength = maxStringCount + m_StringBuffer;

            // ダイアログサイズを最小サイズで設定する
            MinimumSize = Size;

            // 文注釈編集画面に表示されるメッセージを表示する
            string baseString = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_LimitCharacterString);
            // The suffix is formatted with the plain limit. CheckedChanged later swaps in the
            // section limit when the box is checked.
            m_LabelBaseStringOfTextBoxStringCount = String.Format(baseString, maxStringCount.ToString());
            // TextLength is still 0 here. The text assignment below fires TextChanged, which
            // refreshes this label and its color.
            LabelStringLength.Text = TextBoxStatementNote.TextLength + m_LabelBaseStringOfTextBoxStringCount;
            
            // These captions come from the string table, which replaces the designer's fixed
            // texts.
            RadioButtonIttai.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_Ittai);
            RadioButtonSyuuhen.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_Syuuhen);
            ButtonCancel.Text= m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_Control_Cancel);
            CheckBoxSectionView.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_TreeView_SectionComment);

            // This fires TextChanged. For the inter-line kind, a text that starts with the section
            // title (after an optional *) checks the section box.
            TextBoxStatementNote.Text = statementNoteString;
            // This is the baseline that OK compares against to detect edits.
            m_oldStatmentString = statementNoteString;

            ButtonOK.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_Control_OK);
            
            // 配置位置を設定する
            if (m_param is FollowCellDialogParam)
            {
                // The cast is guarded by the type test. It passes the program and cell rectangles
                // to SetLocation.
                SetLocation(((FollowCellDialogParam)m_param).LadderProgramRectangle, ((FollowCellDialogParam)m_param).LadderCellRectangle);
            }

            // オペレーションモードがPro　オフラインモードの場合 セクションビューを無効にする
            int mode = this.m_param.PlatformAdapter.GetFunctionMode();
            // In either of these two function modes the section box is cleared and disabled.
            // Clearing it fires CheckedChanged, which removes any section title from the text.
            if (FunctionModeProfessional == mode ||
                FunctionModeOffline == mode)
            {
                CheckBoxSectionView.Checked = false;
                CheckBoxSectionView.Enabled = false;
            }

        }


        #endregion

        #region コントロールメソッド

        /// <summary>
        /// ＯＫボタンＯｎ　Ｃｌｉｃｋ処理メソッド
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {

            // チェック結果
            StatementNoteInDlgCheck.StatementNoteInDlgCheckResult checkResult =
                StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;

            //ダイアログに入力された文字列もしくは文データ、キャンセルボタンのクリック状態を返す 
            try
            {
                // The reserve-string check runs only for the inter-line and pilot ID kinds. The
                // note kind goes straight to the count check.
                if ( m_DialogType == InDialogType.GyoukanStatementInDlg || InDialogType.PIStatementInDlg == m_DialogType)
                {

					// 予約語文字チェック
                    checkResult =
                        m_StatementNoteInDlgCheck.OrderReserveStringChecktoFrontEnd(TextBoxStatementNote.Text);

                    // Section checks run only for the inter-line kind with the box checked and
                    // after the reserve check passed. They are skipped when the text, minus a
                    // leading * if present, equals the opening text.
                    if (checkResult == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success &&
                        m_DialogType == InDialogType.GyoukanStatementInDlg && CheckBoxSectionView.Checked)
                    {
                        // セクションビューが選択されてる場合
                        if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                        {
                            // 先頭が*で始まる
                            if (!TextBoxStatementNote.Text.Substring(1).Equals(m_oldStatmentString))
                            {
                                // 変更がある場合
                                checkResult = SectionStatementStringCheck();
                            }
                        }
                        else
                        {
                            // 変更がある場合
                            if (!TextBoxStatementNote.Text.Equals(m_oldStatmentString))
                            {
                                // Without a leading *, the whole text is compared with the opening
                                // text.
                                checkResult = SectionStatementStringCheck();
                            }
                        }
                    }
                }


            
                // The count check skips one leading * when the checker treats it as a prefix. For
                // example, "*ABC" is counted as "ABC".
                if (checkResult == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
                {
                    // 先頭が*で始まる場合、*を引いた文字列を文注釈出力文字列に設定
                    //文注釈出力文字列
                    if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                    {
                        checkResult =
                        m_StatementNoteInDlgCheck.CheckStringCount(TextBoxStatementNote.Text.Substring(1));
                    }
                    else
                    {
                        checkResult =
                        m_StatementNoteInDlgCheck.CheckStringCount(TextBoxStatementNote.Text);
                    }
                    
                }


                // Only the inter-line kind checks for a leading ";". Reading
                // InDialogStatementNoteDataType here also updates m_StatementNoteDataType.
                if (m_DialogType == InDialogType.GyoukanStatementInDlg &&
                    checkResult == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
                {
                    // 行間文注釈の場合先頭に「;」チェックを行う
                    checkResult =
                        m_StatementNoteInDlgCheck.CheckStatementIttaiStartWithSemicolon(TextBoxStatementNote.Text, InDialogStatementNoteDataType);                
                }

                // These platform checks run whatever checkResult holds. If one throws, its error
                // is shown and the handler returns, so DialogResult is not set and the local error
                // box is not shown.
                try
                {
                    // The maximum-section check is skipped when the opening text already began
                    // with the section title.
                    if (!m_oldStatmentString.StartsWith(EditorCommon.Section_Statement_Title))
                    {
                        // All three checks get the text with any leading * removed, as returned by
                        // InDialogStatementNoteString.
                        m_param.PlatformAdapter.CheckMaxSectionStatement(InDialogStatementNoteString, m_param.PouID);
                    }
                    // The SFC zoom check takes only the string.
                    m_param.PlatformAdapter.CheckSectionStatementInSFCZoom(InDialogStatementNoteString);

                    // This check also takes the block ID.
                    m_param.PlatformAdapter.CheckSectionStatementInLimitedShow(InDialogStatementNoteString, m_param.PouID, m_param.BlockID);
                }
                catch (LDApplicationException ex)
                {
                    LDEditorErrorMessage.ShowErrorMessage(ex);
                    return;
                }

                // The counters change only after every check has passed, so a rejected OK leaves
                // them untouched.
                if (checkResult == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
                {

                    //セクション数カウントアップ
                    if (m_DialogType == InDialogType.GyoukanStatementInDlg)
                    {
                        //「セクションビューに表示する」が元々OFFで、ONにチェックされていた場合
                        if (!m_SectionViewFlag && CheckBoxSectionView.Checked)
                        {
                            // Section view was off at open and is on now, so both counts go up by
                            // one.
                            m_SectionStatementCountInPou++;
                            m_SectionStatementCountInProject++;
                        }

                        //「セクションビューに表示する」が元々ONで、OFFにチェックされていた場合
                        if (m_SectionViewFlag && !CheckBoxSectionView.Checked)
                        {
                            // Section view was on at open and is off now, so both counts go down
                            // by one. Unchanged states leave the counts as they are.
                            m_SectionStatementCountInPou--;
                            m_SectionStatementCountInProject--;
                        }
                    }

                    // For a dialog shown with ShowDialog, setting this closes it. The caller then
                    // reads the public properties.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    //文注釈文字列検査エラーメッセージを表示する
                    StatementNoteInDlgErrorMeassageBox(checkResult);
                }

            }
            catch (OutOfMemoryException)
            {
                //メモリが確保できない場合
                checkResult = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.MemorySecurementError;
                // Running out of memory anywhere in the checks shows its own message instead of
                // the check result.
                StatementNoteInDlgErrorMeassageBox(checkResult);
            }
        }


        /// <summary>
        /// セクション文注釈を検査する
        /// </summary>
        /// <returns>チェック結果</returns>
        private StatementNoteInDlgCheck.StatementNoteInDlgCheckResult SectionStatementStringCheck()
        {
            // The checks run in a fixed order: project count, POU count, non-blank text, no line
            // break, then no duplicate. Each runs only if the one before succeeded, so the first
            // failure is returned.
            StatementNoteInDlgCheck.StatementNoteInDlgCheckResult result = StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success;
            
            // プロジェクト最大セクション文登録数のチェック
            result = m_StatementNoteInDlgCheck.CheckSectionStatementCountsWithinMaxSectionStatementCountInProject(CheckBoxSectionView.Checked);

			if (result == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
            {
                // POU最大セクション文登録数のチェック
                result = m_StatementNoteInDlgCheck.CheckSectionStatementCountsWithinMaxSectionStatementCountInPou(CheckBoxSectionView.Checked);
            }

            if (result == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
            {
			    // 空白以外の文字が含まれているかのチェック
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                {
                    // The non-blank check skips a leading * that the checker treats as a prefix.
                    result = m_StatementNoteInDlgCheck.CheckContainWithoutSpaceCharactors(TextBoxStatementNote.Text.Substring(1));
                }
                else
                {
                    result = m_StatementNoteInDlgCheck.CheckContainWithoutSpaceCharactors(TextBoxStatementNote.Text);
                }	
            }
			
			if (result == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
            {
                // 文注釈に改行コードが含まれていた場合
                result = m_StatementNoteInDlgCheck.CheckSectionStatementKaigyoContainsErrorCharactor(TextBoxStatementNote.Text);
            }

            if (result == StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
            {
                // 既存のセクション文注釈文字列と一致した場合
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                {
                    // The duplicate check compares the text without its leading *, as in the count
                    // check.
                    result = m_StatementNoteInDlgCheck.CheckSameSectionStatement(TextBoxStatementNote.Text.Substring(1));
                }
                else
                {
                    result = m_StatementNoteInDlgCheck.CheckSameSectionStatement(TextBoxStatementNote.Text);
                }
            }

            // Returns Success only when all five checks passed.
            return result;
        }


        /// <summary>
        /// 文注釈文字列検査のメッセージボックスを表示するメソッド
        /// </summary>
        /// <param name="checkResult">チェック結果</param>
        private void StatementNoteInDlgErrorMeassageBox(StatementNoteInDlgCheck.StatementNoteInDlgCheckResult checkResult)
        {
            // A result that matches no case below leaves this empty, and an empty message box is
            // still shown.
            string message = "";

            switch (checkResult)
            {
             case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.StatementStringContainsReserveString:
             // 文注釈文字列に予約語文字が含まれていた場合
                message = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_OrderReserveString);
                // Lists each reserve word that the checker found in the text on its own line,
                // under the heading.
                foreach (string reservewString in m_StatementNoteInDlgCheck.ReserveStringListInTextBox)
                {
                    message += Environment.NewLine + reservewString;
                }
               
                break;

             case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.MemorySecurementError:
                 // メモリが確保できない場合
                 message =
                     m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_MemorySecurementError);
                 break;

            // The limit placed in the message is the stored project maximum.
            case  StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInProject  :
                // プロジェクト最大セクション文登録数を超えている場合
                    message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_IncludedMaxSectionStatementCountInProject), m_MaxSectionStatementCountInProject);
                break;

            // The POU message uses the stored POU maximum.
            case  StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStatementInPOU  :
                // POU最大セクション文登録数を超えている場合
                    message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_IncludedMaxSectionStatementCountInPou), m_MaxSectionStatementCountInPou);
                break;

             case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementStringIsAllSpaceString:
                // セクション文注釈文字列が空白のみの場合
                message =
                     m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_AllSpaceString);
                break;

             case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SectionStatementKaigyoContainsErrorCharacter:
             // セクション文注釈文字列に改行コードが含まれていた場合
                message =
                    m_StatementNoteInDlgResouceManager.GetString(
                        GXW3StringID.GTid_NoteDlg_SectionStatementContainsKaigyo);
                break;
             
			 // The duplicate message shows the full text box contents, including any leading *.
			 case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.SameSectionStatement:
               // セクション文注釈文字列が重複する場合
                message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_SameEoStatement), TextBoxStatementNote.Text);

                break;




                // The wording depends on the dialog kind; see StringCountsOverErrorMassage.
                case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverStringCounts:
                    // 文注釈文字列で文の行数または文字数区切り個数が最大文字数を超えている場合
                    message = StringCountsOverErrorMassage();
                    break;


                case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.OverSectionStringCounts:
                    // セクション文注釈文字列文字数不正
                    message = m_StatementNoteInDlgResouceManager.GetString(
                         GXW3StringID.GTid_NoteDlg_OverSectionStatementCounts);
                    break;


                case StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.StatementIttaiStartWithSemicolon:
                    // 文注釈文字列の先頭文字が「;」の場合
                    message = m_StatementNoteInDlgResouceManager.GetString(
                        GXW3StringID.GTid_NoteDlg_StatementIttaiStartWithSemicolon);
                    break;
            }



            // Every result uses the same caption, a single OK button and the asterisk icon.
            MessageBox.Show(message,
                                m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_Form_Message),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


         /// <summary>
        /// 文字列数違反のメッセージ取得
        /// </summary>
        /// <returns>メッセージ</returns>
        String StringCountsOverErrorMassage()
        {

            String message = "";

            // Each dialog kind picks its own resource text, and all of them are formatted with
            // m_MaxStringCount, not the section limit.
            switch (m_DialogType) 
            {
                case InDialogType.GyoukanStatementInDlg:
                    message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                     GXW3StringID.GTid_NoteDlg_OverStatementCountsIn500),
                     m_MaxStringCount);
                    break;

                case InDialogType.PIStatementInDlg:
                    message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                     GXW3StringID.GTid_NoteDlg_OverStatementPIcharCountsIn100),
                     m_MaxStringCount);
                    break;

                case InDialogType.NoteInDlg:
                    message = string.Format(m_StatementNoteInDlgResouceManager.GetString(
                     GXW3StringID.GTid_NoteDlg_OverStatementCounts),
                     m_MaxStringCount);
                    break;
            }

            return message;
        }

        /// <summary>
        /// キャンセルボタンをOnClickされた際の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel and makes it the form's
            // CancelButton.
            DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// セクションビューのチェックボックスの状態の変更処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CheckBoxSectionView_CheckedChanged(object sender, EventArgs e)
        {
            // セクションビューの現データが選択された場合に文注釈文字数を変更する
            if (CheckBoxSectionView.Checked)
            {
                // 文注釈編集画面に表示されるメッセージを表示する
                string baseString = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_LimitCharacterString);
                // When checked, the label shows the section limit and the checker switches to
                // section rules.
                m_LabelBaseStringOfTextBoxStringCount = String.Format(baseString, m_MaxSectionStringCount.ToString());
                LabelStringLength.Text = TextBoxStatementNote.TextLength + m_LabelBaseStringOfTextBoxStringCount;
                m_StatementNoteInDlgCheck.SectionViewFlag = true;

	            //「*」の付加／削除処理を、本ダイアログで実施する
                // 文注釈の先頭が「*」の場合は、先頭文字の後ろにセクション文字を挿入する
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                {
                    // After a leading *, the title goes in at index 1 unless it is already there.
                    // For example, "*ABC" becomes "*" + title + "ABC".
                    if (!m_StatementNoteInDlgCheck.CheckInitialOfString(TextBoxStatementNote.Text.Substring(1)))
                    {
                        // Setting Text fires TextChanged, which finds the title and sets Checked
                        // to true. It is already true, so the handlers do not loop.
                        TextBoxStatementNote.Text = TextBoxStatementNote.Text.Insert(1,
                                                            m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_SectionTitle));
                    }
                }
                else // 文注釈の先頭以外は検査を行わない
                {
                    // 先頭にセクション文字を追加する
                    if (!m_StatementNoteInDlgCheck.CheckInitialOfString(TextBoxStatementNote.Text))
                    {
                        // Without a *, the title is inserted at the very start.
                        SetTitleInitialLineStatementString();
                    }
                }
            }
            // セクションビューの現データが選択解除された場合
            else
            {
                // 文注釈編集画面に表示されるメッセージを表示する
                string baseString = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_LimitCharacterString);
                // When unchecked, the label and checker go back to the plain limit.
                m_LabelBaseStringOfTextBoxStringCount = String.Format(baseString, m_MaxStringCount.ToString());
                LabelStringLength.Text = TextBoxStatementNote.TextLength + m_LabelBaseStringOfTextBoxStringCount;
                m_StatementNoteInDlgCheck.SectionViewFlag = false;

				//「*」の付加／削除処理を、本ダイアログで実施する
                // 文注釈の先頭が「*＋セクション文字」の場合は、セクション文字を除く
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                {
                    // 既に先頭に*＋セクション文字が入っている場合
                    if (m_StatementNoteInDlgCheck.CheckInitialOfString(TextBoxStatementNote.Text.Substring(1)))
                    {
                        // Removes as many characters after the * as the title has, leaving the *
                        // in place.
                        TextBoxStatementNote.Text = TextBoxStatementNote.Text.Remove(1, m_StatementNoteInDlgResouceManager.GetString(
                             GXW3StringID.GTid_NoteDlg_SectionTitle).Length);
                    }
                }
                else // 文注釈の先頭以外は検査を行わない
                {
                    // 既に先頭にセクション文字が入っている場合
                    if (m_StatementNoteInDlgCheck.CheckInitialOfString(TextBoxStatementNote.Text))
                    {
                        // Without a *, the title is removed from index 0. The TextChanged this
                        // fires sets Checked to false, which it already is.
                        DeleteTitleInitialLineStatementString();
                    }
                }
            }
        }


        /// <summary>
        /// テキストボックスの入力文字変更処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void TextBoxStatementNote_TextChanged(object sender, EventArgs e)
        {
            // 行間文の文注釈以外は処理を行わない（文字列にセクション文字が含まれているかによって、セクションビューが自動的に変更される）
            if (m_DialogType == InDialogType.GyoukanStatementInDlg)
            {
                // 検査対象の文字列
                string checkStatement = TextBoxStatementNote.Text;

                // 先頭が*で始まる
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(checkStatement, RadioButtonIttai.Checked))
                {
                    // 先頭の*を除く
                    checkStatement = TextBoxStatementNote.Text.Substring(1);
                }
                
                // A title at the start, after an optional *, checks the box. Otherwise the box is
                // cleared. Each change fires CheckedChanged, which finds the title already in the
                // matching state.
                if (m_StatementNoteInDlgCheck.CheckInitialOfString(checkStatement))
                {
                    // オペレーションモードがPro　オフラインモード以外の場合のみ セクションビューをチェックする
                    int mode = this.m_param.PlatformAdapter.GetFunctionMode();
                    // In the two disabled function modes a title in the text does not check the
                    // box. Text without a title still clears it.
                    if (FunctionModeProfessional != mode &&
                        FunctionModeOffline != mode)
                    {
                        // セクションビューをチェックする
                        CheckBoxSectionView.Checked = true;
                    }
                }
                else
                {
                    // セクションビューをクリアする
                    CheckBoxSectionView.Checked = false;
                }
            }

            //文注釈エディットテキストの文字数を画面ラベルに反映する
            LabelStringLength.Text = TextBoxStatementNote.TextLength + m_LabelBaseStringOfTextBoxStringCount;

            //文字数が最大文字数を超えている場合、文字の色をRedに、超えていない場合、文字の色を黒色に設定する
            SetCountStringColor();
        }


        /// <summary>
        /// テキストボックスでキーボードのキーを押した際の処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">KeyEventArgs</param>
        private void TextBoxStatementNote_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+Shift+A or Ctrl+Alt+A does not select
            // all.
            if (e.KeyCode == Keys.A && Keys.Control == e.Modifiers)
            {
                // 「CTRL+A」が押されている場合
                TextBoxStatementNote.SelectAll();
            }
        }

        /// <summary>
        /// テキストボックスにフォーカスが入った場合のイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Eventargs</param>
        private void TextBoxStatementNote_Enter(object sender, EventArgs e)
        {
            // 自動IMEが有効な場合
            if (m_param.PlatformAdapter.CommonOptionAccessor.AutoIME)
            {
                // With the auto-IME option on, a keyboard layout matching the Korean ID gets
                // Hangul mode and any other layout gets IME on. Leave switches the IME off again.
                if (InputLanguage.CurrentInputLanguage.Culture.KeyboardLayoutId == KoreanKeyboardLayoutId)
                {
                    // 入力状態を「ハングル」にする
                    TextBoxStatementNote.ImeMode = ImeMode.Hangul;
                }
                else
                {
                    // 入力状態を「IMEオン」にする
                    TextBoxStatementNote.ImeMode = ImeMode.On;
                }
            }
        }

        /// <summary>
        /// テキストボックスにフォーカスが抜けた場合のイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Eventargs</param>
        private void TextBoxStatementNote_Leave(object sender, EventArgs e)
        {
            // 自動IMEが有効な場合
            if (m_param.PlatformAdapter.CommonOptionAccessor.AutoIME)
            {
                // 入力状態を「IMEオフ」にする
                TextBoxStatementNote.ImeMode = ImeMode.Off;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 文注釈エディットテキストに行間文タイトル文字列を挿入するメソッド
        /// </summary>
        private void SetTitleInitialLineStatementString()
        {
            // 文注釈エディットの先頭に行間文タイトル文字列を挿入する
            TextBoxStatementNote.Text = TextBoxStatementNote.Text.Insert(0,
                m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_SectionTitle));
        }

        /// <summary>
        /// 文注釈エディットテキストから行間文タイトル文字列を削除するメソッド
        /// </summary>
        private void DeleteTitleInitialLineStatementString()
        {
            // 文注釈エディットテキストから先頭の行間文タイトル文字列を削除する
            TextBoxStatementNote.Text = TextBoxStatementNote.Text.Remove(0,
                m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.GTid_NoteDlg_SectionTitle).Length);
        }


        /// <summary>
        /// 文字数が最大文字数を超えている場合、文字の色をRedに、超えていない場合、文字の色を黒色に設定する
        /// </summary>
        private void SetCountStringColor()
        {
            // 文注釈文字数検査が成功した場合
            if (m_StatementNoteInDlgCheck.CheckStringCount(TextBoxStatementNote.Text) ==
                StatementNoteInDlgCheck.StatementNoteInDlgCheckResult.Success)
            {
                // 文字数が最大文字数を超えていないのであれば、文字の色を黒色に設定
                LabelStringLength.ForeColor = Color.Black;
            }
            else
            {
                // 文字数が最大文字数を超えいる場合、 文字の色をRedにする
                LabelStringLength.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 文注釈文字列プロパティ
        /// </summary>
        public String InDialogStatementNoteString
        {
            // Drops one leading * when CheckInitialOfAster accepts it for the current radio state.
            // For example, "*ABC" is returned as "ABC".
            get
            {
                // 先頭が*で始まる
                if (m_StatementNoteInDlgCheck.CheckInitialOfAster(TextBoxStatementNote.Text, RadioButtonIttai.Checked))
                {
                    // 先頭の*を除く
                    return TextBoxStatementNote.Text.Substring(1);
                }
                else
                {
                    return TextBoxStatementNote.Text;
                }
            }
        }

        /// <summary>
        /// 文注釈編集のデータタイププロパティ
        /// </summary>
        public CommentStorageType InDialogStatementNoteDataType
        {
            // Recomputed on every read from the radio buttons and the text, and cached in
            // m_StatementNoteDataType.
            get
            {
                 // 一体が選択されている場合
                if (RadioButtonIttai.Checked)
                {
                    // This tests for a literal leading * and does not call CheckInitialOfAster.
                    // With embedded storage, a leading * gives peripheral (Shuhen) storage and no *
                    // gives embedded (Ittai) storage.
                    if (TextBoxStatementNote.Text.StartsWith("*"))
                    {
                        m_StatementNoteDataType = CommentStorageType.Shuhen;
                    }
                    else
                    {
                         // 一体の場合
                        m_StatementNoteDataType = CommentStorageType.Ittai;
                    }
                }

                // 周辺が選択されている場合
                if (RadioButtonSyuuhen.Checked)
                {
                    // 周辺の場合
                    m_StatementNoteDataType = CommentStorageType.Shuhen;
                }
                // Peripheral always yields Shuhen. The result is also kept in
                // m_StatementNoteDataType.
                return m_StatementNoteDataType;
            }
        }


        /// <summary>
        /// セクションビューフラグ
        /// </summary>
        public bool InDialogSectionstatementViewFlag
        {
            // Returns the live checkbox state, so it reflects the last change the user or the
            // handlers made.
            get
            {
                return CheckBoxSectionView.Checked;
            }
        }


        /// <summary>
        /// POU内セクション文登録数
        /// </summary>
        public UInt64 SectionStatementCountInPou
        {
            // Reflects the adjustment made by a successful OK. Otherwise it still holds the value
            // passed in.
            get
            {
                return m_SectionStatementCountInPou;
            }
        }


        /// <summary>
        /// プロジェクト内セクション文登録数
        /// </summary>
        public UInt64 SectionStatementCountInProject
        {
            // Same rule as the POU count, for the project-wide count.
            get
            {
                return m_SectionStatementCountInProject;
            }
        }


        /// <summary>
        /// 文注釈エディットテキストのラジオ項目一体/周辺が変更された場合の処理
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Eventargs</param>
        private void RadioButton_chnge(object sender, EventArgs e)
        {
            // Storage type affects whether CheckInitialOfAster accepts a leading *. Re-running the
            // text logic therefore updates the section checkbox, the label and its color after the
            // radio choice changes.
            TextBoxStatementNote_TextChanged(sender, e);
        }

        #endregion

    }
}
