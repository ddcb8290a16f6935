/*
 * Sets up how a ladder editor view is drawn in the online-write state by filling inherited lookup
 * tables, each keyed by view cell kind. The constructor first builds one MonWriteStateColor from
 * the inherited font colour and option fields. It then fills the background table and the
 * foreground table, handing that same colour object to every renderer. Last, it calls
 * AddCellBtnRenderer for the cell button renderers and AddViewCellUserControl for the embedded
 * user controls. Failures during this setup come out as LDSystemException with an error code. The
 * remaining overrides give fixed combo box colours and pass monitor row height queries on to the
 * base implementations.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer
{
    /// <summary>
    /// オンライン書込み用のレイダーエディタの描画状態を管理するクラス
    /// </summary>
    internal class LDOnlineWriteStateRenderer : LDStateRendererBase
    {
        #region 構築・消滅

        /// <summary>
        /// オンライン書込み用のレイダーエディタの描画状態を管理するクラスのコンストラクタ
        /// </summary>
        /// <param name="fontcolor">レイダーエディタのフォントカラー</param>
        /// <param name="optionData">レイダーエディタのオプションデータ</param>
        /// <param name="ldBodyData">レイダーエディタのボディーデータ</param>
        /// <exception cref="LDSystemException">
        /// プログラミングエラー
        /// </exception>
        public LDOnlineWriteStateRenderer( LDEditorFontColor fontcolor, LDEditorOpitonData optionData, LDEditorLDBodyData ldBodyData)
            : base( fontcolor, optionData, ldBodyData )
        {
            // All of the table filling runs inside one try block, so an ArgumentException from any
            // call in the sequence reaches callers as LDSystemException rather than as a framework
            // exception. The two handlers below must keep their order: ArgumentNullException
            // derives from ArgumentException, and C# rejects a catch for a derived type placed
            // after a catch for its base type.
            try
            {
                // Only one MonWriteStateColor is created, and the same reference is passed to
                // every background and foreground renderer below, so they all share one
                // state-colour object. It is built from the inherited m_fontcolor and m_optionData
                // fields rather than from the parameters. Those fields are usable here because the
                // base constructor runs before this body.
                CellRenderer.StateColorBase disableeditBack
                    = new MonWriteStateColor( m_fontcolor, m_optionData );

                #region バック描画など
                // コマンド用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CommandCellKey
                    , new LDMonCommandBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ステートメント用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StatementCellKey
                    , new LDStatementBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ノート用
                    m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.NoteCellKey
                    , new LDStatementBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                //PI
                    m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PIStatementCellKey
                    , new LDStatementBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // アウトライン用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FoldCellKey
                    , new LDOutlineCellBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // 空白用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.BlankCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // コイル用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CoilCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LD, LDI, LDP, LDPI, LDF and LDFI keys all get the plain
                // LDCellBackRendererBase, the same background type used for blank, coil and most
                // other keys. In this table only the command, statement, note, PI statement,
                // outline, step number and icon keys get a specialised background renderer.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // Each key receives its own new renderer object even where the type repeats, so no
                // two keys share a background renderer instance. The only object they all share is
                // disableeditBack.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDICellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDP contact key follows the same pattern: a base background renderer with
                // the shared state colour. The matching foreground entry further down decides how
                // the contact itself is drawn.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDPI background is registered in the same way. Each key here is added
                // exactly once, so this table and the foreground table have at most one renderer
                // per cell kind.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPICellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDF key takes the base background renderer like the other contact keys,
                // together with the shared disableeditBack colour object.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // LDFI is the last of the six contact keys in the background table. The end gap,
                // pointer, argument, source and destination keys that follow also use the base
                // type.
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFICellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // エンドギャップ
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGPCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // エンドギャップ
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGFCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ポインタ用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PointerCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // 引数用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.ArgumentCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // セコンド用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.SrcCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // プライム用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DstCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                
                // エンド
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EndCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // FEND
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FEndCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // MEF用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEFCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // MEP用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEPCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // INV用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.INVCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // HLine用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.HLineCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // ステップ番号用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StepNoCellKey
                    , new LDStepCellBackRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // 可変用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.VariableCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // アイコン用
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IconCellKey
                    , new LDIconCellBackRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // デバイスコメント
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.McNameKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ネスト番号
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.McNestNoKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ファンクションブロック
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // ファンクション
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // 行編集不可
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DisableEditKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // インターロック空白
                m_backrendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IstCellKey
                    , new LDCellBackRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                #endregion

                #region フォア描画など
                // 横線用

                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.HLineCellKey
                    , new LDHlineViewCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );


                // Coil, the six contact keys from LD to LDFI, and the EGP and EGF keys further
                // down are all drawn in the foreground by LDMonContactCoilCellRenderer. That makes
                // nine cell kinds that share one drawing type while each keeps a separate
                // instance.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CoilCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // The LD key's foreground uses the same contact and coil renderer type as the coil
                // key just above, with a separate instance built from the same four arguments.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDI key's foreground is registered with the same renderer type and arguments
                // as LD. Only the key differs.
                m_forerendererTable.Add(
                LadderViewCellCommon.ViewCellKey.LDICellKey
                , new LDMonContactCoilCellRenderer (
                fontcolor
                , optionData
                , ldBodyData
                , disableeditBack ) );
                // The LDP key's foreground again uses the contact and coil renderer type, so pulse
                // contacts are handled by the same drawing code as plain contacts.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDPI key's foreground follows the same pattern as the other contact keys.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPICellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The LDF key's foreground follows the same pattern as the other contact keys.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // The foreground table gets no entry for FunctionBlockCellKey or FunctionCellKey,
                // although both have background renderers above. AddViewCellUserControl registers
                // user controls for those two kinds instead. Of the remaining foreground entries,
                // End and FEnd share LDEndCellRenderer, and INV, MEP and MEF share
                // LDNoArgElementCellRenderer.
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFICellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // エンド
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EndCellKey
                    , new LDEndCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // FEnd
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FEndCellKey
                    , new LDEndCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // INV
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.INVCellKey
                    , new LDNoArgElementCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // MEP
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEPCellKey
                    , new LDNoArgElementCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // MEF
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEFCellKey
                    , new LDNoArgElementCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // EGP
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGPCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // EGF
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGFCellKey
                    , new LDMonContactCoilCellRenderer (
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // 空白用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.BlankCellKey
                    , new LDCellForeRendererBase(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ポインタ用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PointerCellKey
                    , new LDPointerCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // プライム用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DstCellKey
                    , new LDDstCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // セコンド用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.SrcCellKey
                    , new LDSrcViewCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );

                // コマンド用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CommandCellKey
                    , new LDMonCommandCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // 引数用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.ArgumentCellKey
                    , new LDMonArgmentCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // ステートメント用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StatementCellKey
                    , new LDStatementCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // プラグインステートメント用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PIStatementCellKey
                    , new LDPIStatementCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ノート用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.NoteCellKey
                    , new LDNoteCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack) ) ;
                // ステップ番号用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StepNoCellKey
                    , new LDStepNoCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // 可変用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.VariableCellKey
                    , new LDMonVariableViewCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // アウトライン用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FoldCellKey
                    , new LDOutlineCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                // アイコン用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IconCellKey
                    , new LDIconCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // デバイスコメント用
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.McNameKey
                    , new LDMonMCNameCellRenderer(
                        fontcolor
                        , optionData
                        , ldBodyData
                        , disableeditBack ) );
                // ネスト番号
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.McNestNoKey
                    , new LDMonMCNestNoCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );

                // 行編集不可
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DisableEditKey
                    , new LDCellForeRendererBase(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );

                // インターロック空白
                m_forerendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IstCellKey
                    , new LDIstCellRenderer(
                    fontcolor
                    , optionData
                    , ldBodyData
                    , disableeditBack ) );
                #endregion

                #region ビュー単位で組込みが必要なセル ビューセル共通
                // Button renderers are registered only after both cell renderer tables are full.
                // The button table covers a wider set of keys, including HiddenCellKey and
                // NullCellKey, which have neither a background nor a foreground renderer in this
                // class. The helper catches its own ArgumentException and rethrows it as
                // LDSystemException with PROGRAMMING_ERROR.
                AddCellBtnRenderer(optionData);
                #endregion

                #region 組替え ビューセル共通
                // The user controls are added last, after every renderer table is filled. This
                // helper turns every failure of its own into LDSystemException before it returns.
                AddViewCellUserControl();
                #endregion
            }
            catch ( ArgumentNullException )
            {
                // An ArgumentNullException raised anywhere in the constructor sequence is reported
                // with the OUT_OF_MEMORY_ERROR code, not with PROGRAMMING_ERROR.
                throw new LDSystemException(
                    LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch ( ArgumentException )
            {
                // Any other ArgumentException is reported as PROGRAMMING_ERROR. Exceptions that
                // are not ArgumentException or derived from it do not match either handler and
                // pass through unchanged.
                throw new LDSystemException(
                    LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// Fills m_cellBtnRendererTable. Fifteen keys get LDComboBtnRenderer: the six contact keys,
        /// MEP, MEF, INV, EGP, EGF, Blank, HLine, Coil and End. FoldCellKey gets
        /// LDOutlineBtnRenderer, and the other eighteen keys get LDCellBtnRendererBase. Button
        /// renderers are built from the option data alone, without the font colour, body data or
        /// shared state colour that the cell renderers take.
        /// </summary>
        private void
            AddCellBtnRenderer( LDEditorOpitonData option )
        {
            // Only ArgumentException and its subtypes are caught here. So an ArgumentNullException
            // inside this helper becomes PROGRAMMING_ERROR, whereas the same exception raised
            // directly in the constructor's try becomes OUT_OF_MEMORY_ERROR.
            try
            {
                // コンボボタン
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDCellKey
                    , new LDComboBtnRenderer( option ) );

                // Each combo key gets its own LDComboBtnRenderer instance, just as each key gets
                // its own cell renderer, even though all of them are built from the same option
                // object.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDICellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDPICellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.LDFICellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEPCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.MEFCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.INVCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGPCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EGFCellKey
                    , new LDComboBtnRenderer( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.BlankCellKey
                    , new LDComboBtnRenderer( option ) );

                // 水平線
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.HLineCellKey
                    , new LDComboBtnRenderer( option ) );

                // Coil cells get a combo button, as contacts do. This matches their shared contact
                // and coil foreground renderer.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CoilCellKey
                    , new LDComboBtnRenderer( option ) );

                // EndCellKey gets a combo button, but FEndCellKey further down gets only the base
                // button renderer, although both share LDEndCellRenderer in the foreground table.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.EndCellKey
                    , new LDComboBtnRenderer( option ) );

                // The outline key is the only one that gets LDOutlineBtnRenderer, matching its
                // dedicated outline renderers in both the background and foreground tables.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FoldCellKey
                    , new LDOutlineBtnRenderer( option ) );

                // ArgumentCell
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.ArgumentCellKey
                    , new LDCellBtnRendererBase( option ) );

                // CommandCell
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.CommandCellKey
                    , new LDCellBtnRendererBase( option ) );

                // The destination, function block and function keys all get the base button
                // renderer. Function block and function cells therefore have a button entry even
                // though they have no foreground renderer.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DstCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.FEndCellKey
                    , new LDCellBtnRendererBase( option ) );

                // HiddenCellKey appears only in the button table. Its cells have a button renderer
                // here but no background, foreground or user-control entry.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.HiddenCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IstCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.NoteCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PIStatementCellKey
                   , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.IconCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.PointerCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StepNoCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.SrcCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.VariableCellKey
                    , new LDCellBtnRendererBase( option ) );

                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.StatementCellKey
                    , new LDCellBtnRendererBase( option ) );

                // NullCellKey, like HiddenCellKey, is registered only in the button table and gets
                // the base button renderer.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.NullCellKey
                    , new LDCellBtnRendererBase( option ) );

                // DisableEditKey completes the button table. It also has plain base renderers in
                // both the background and foreground tables.
                m_cellBtnRendererTable.Add(
                    LadderViewCellCommon.ViewCellKey.DisableEditKey
                    , new LDCellBtnRendererBase( option ) );

            }
            catch ( ArgumentException )
            {
                // A failure in any of these Add calls is rethrown as PROGRAMMING_ERROR, which ends
                // the constructor before the user controls are registered.
                throw new LDSystemException(
                    LDSystemException.ErrorCode.PROGRAMMING_ERROR );
            }
        }
        /// <summary>
        /// Registers the embedded user controls for function block cells and function cells, the
        /// two kinds that have no foreground renderer. Unlike the renderers, these controls are
        /// constructed with no arguments, so they get no font colour, options, body data or state
        /// colour from here.
        /// </summary>
        private void AddViewCellUserControl()
        {
            // Unlike the other helper, this try block catches every exception type, so every
            // failure inside it leaves this method as LDSystemException.
            try
            {
                // ファンクションブロックセル
                m_userControlTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey
                    , new LDMonFunctionBlockViewCellUserControl());
                // ファンクションセル
                m_userControlTable.Add(
                    LadderViewCellCommon.ViewCellKey.FunctionCellKey
                    , new LDMonFunctionViewCellUserControl());
            }
            catch ( OutOfMemoryException  )
            {
                // OutOfMemoryException is mapped to OUT_OF_MEMORY_ERROR. This catch has to come
                // before the general catch below, or it would never be reached.
                throw new LDSystemException(
                    LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
            catch
            {
                // The general catch turns every other exception into PROGRAMMING_ERROR. That
                // includes an ArgumentException from Add and any exception thrown while a user
                // control is being constructed.
                throw new LDSystemException(
                    LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion

        #region 継承メソッド
        /// <summary>
        /// コンボボックスの背景色を返す
        /// </summary>
        /// <returns>コンボボックスの背景色</returns>
        override internal Color GetComboBoxBackColor()
        {
            // Uses the three-argument FromArgb overload, which gives an opaque colour with alpha
            // 255. The components are red 145, green 178 and blue 232, and the same value is
            // returned on every call.
            return Color.FromArgb( 145, 178, 232 );
        }

        /// <summary>
        /// コンボボックスの文字列表示の色を返す
        /// </summary>
        /// <returns>コンボボックスの文字列表示の色</returns>
        override internal Color GetComboBoxTextColor()
        {
            // The combo box text colour for this state is fixed to Color.Black and does not depend
            // on the font colour or option data passed to the constructor.
            return Color.Black;
        }

        /// <summary>
        /// Monitor row height in this state applies no change of its own.
        /// </summary>
        override internal int GetMonitorCellRowHeight( LadderViewModel ladderViewModel, int colCount, int[] colWidthList, int gridRowIndex )
        {
            // All four arguments are passed unchanged and in the same order to
            // GetMonitorCellRowHeightImpl, and its result is returned as is.
            return GetMonitorCellRowHeightImpl( ladderViewModel, colCount, colWidthList, gridRowIndex );
        }

        /// <summary>
        /// POU cell row height for monitoring likewise applies no adjustment specific to this
        /// state.
        /// </summary>
        override internal float GetMonitorPouCellRowHeight( LadderViewModel ladderViewModel, int rowIndex, ViewCell viewCell, int currentRow, int maxRow, float lineHeight, Monitoring monitoring, bool bIsPIStatement )
        {
            // All eight arguments, including the Monitoring object and the bIsPIStatement flag,
            // are passed in the same order to GetMonitorPouCellRowHeightImpl, and its float result
            // is returned directly.
            return GetMonitorPouCellRowHeightImpl( ladderViewModel, rowIndex, viewCell,
                currentRow, maxRow, lineHeight, monitoring, bIsPIStatement );
        }
        #endregion
    }
}
