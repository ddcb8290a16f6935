/*
 * Handles a configuration editor's exchanges with an outside module through events (fetching
 * object data, cancelling the active tool, assigning projects), compares object types, sets
 * project-assignment icons on bitmap nodes, and runs the paste pipeline. Each outside event
 * reports failure through an ErrorCode on its arguments, and a nonzero code becomes an
 * ExternalNotifyException. Paste reads the clipboard and builds nodes through the model's
 * PartsFactory. PasteNodeCollection then cuts links to main lines, drops main-line nodes, moves
 * the nodes into place, checks them, applies their data and appends them inside one undo/redo
 * bracket. Paste also sets configModel flags (CopyMode, ErrorCode, UpdateNodeCollection) and
 * resets them when it ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.ConfigBase.Factory;   
using syroBex.Navigator.ConfigBase.UndoRedo;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.ConfigBase.Properties;
using syroBex.Navigator.Config.Interface.Tool;

namespace syroBex.Navigator.ConfigBase
{
    /// <summary>
    /// コンフィグ編集のベースとなるUserControlクラスです。
    /// </summary>
    public abstract partial class BaseConfigControl : UserControl, IBaseUserControlDiagram, IBaseExternalNotify, IBaseMenuExternalNotify, IBaseEventExternalNotify
    {
        /// <summary>
        /// SCObjectから情報を取得し、設定をします。       
        /// </summary>
        /// <param name="nodes">対象部品</param>
        /// <param name="bUpdateObject">SCObject取得後にオブジェクトの更新を行う場合：true</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        protected void GetObjectsData(
            NodeCollection nodes,
            bool bUpdateObject
            )
        {
            // A null collection is rejected before any event fires; an empty collection still
            // raises the event, with no objects in it.
            if ( nodes == null )
            {
                throw new ArgumentNullException();
            }

            int iRet = 0;
            // The arguments carry the SCObject of every node, tagged EGET; handlers fill them in
            // and report failure through ErrorCode.
            SCObjectEventArgs args = new SCObjectEventArgs();
            args.AddObjects( GetSCObjects( nodes ), OperationType.EGET );
            OnGetObjectsEvent( args );

            iRet = args.ErrorCode;
            // Any nonzero code stops the method here, so no node is refreshed from data that may
            // be partial.
            if ( iRet != 0 )
            {
                throw new ExternalNotifyException( iRet, ErrorResource.External_GetObject_Error );
            }

            // With bUpdateObject false the caller only wants the SCObjects fetched, and the shapes
            // stay as they are.
            if ( bUpdateObject == false )
            {
                return;
            }

            // Text nodes are skipped; every other node must implement IBaseShapeIF, because the
            // cast below is not checked.
            foreach ( Node node in nodes )
            {
                if ( node is BaseText )
                {
                    continue;
                }

                ( node as IBaseShapeIF ).BizService.UpdateNodeBySCObject();
            }
        }
        /// <summary>
        /// ノードのオブジェクトタイプを比較します。
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="type">オブジェクトタイプ</param>
        /// <returns>true:ノードのオブジェクトタイプ == type false:ノードのオブジェクトタイプ != type</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数が不正な値の場合</exception>
        /// <exception cref="NotImplementedException">引数が不正な型の場合</exception>
        protected bool IsEqualObjectType(
            Node node,
            ObjectType type
            )
        {
            // Groups keep this false value once the arguments have been validated.
            bool bRet = false;

            if ( node == null )
            {
                throw new ArgumentNullException();
            }

            // Enum.IsDefined rejects values cast from integers outside the enum, such as
            // (ObjectType)999.
            if ( !Enum.IsDefined( typeof( ObjectType ), type ) )
            {
                throw new ArgumentOutOfRangeException();
            }

            IBaseShapeIF nodeIF = node as IBaseShapeIF;
            // A node without IBaseShapeIF throws instead of returning false, so callers must pass
            // only shape nodes.
            if ( nodeIF == null )
            {
                throw new NotImplementedException();
            }

            // A group has no single SCObject of its own, so a group never matches any type.
            if ( !( node is BaseGroup ) )
            {
                // Passes the work to the SCObject overload, which validates type again.
                bRet = this.IsEqualObjectType( nodeIF.BizService.PartsAttributes.SCObject, type );
            }

            return bRet;

        }
        /// <summary>
        /// スコープオブジェクトのオブジェクトタイプを比較します。
        /// </summary>
        /// <param name="scObject">比較対象のスコープオブジェクト</param>
        /// <param name="type">オブジェクトタイプ</param>
        /// <returns>true:ノードのオブジェクトタイプ == type false:ノードのオブジェクトタイプ != type</returns>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        /// <exception cref="ArgumentOutOfRangeException">引数が不正な値の場合</exception>
        public bool IsEqualObjectType(
            SCObject scObject,
            ObjectType type
            )
        {
            if ( scObject == null )
            {
                throw new ArgumentNullException();
            }

            if ( !Enum.IsDefined( typeof( ObjectType ), type ) )
            {
                throw new ArgumentOutOfRangeException();
            }

            return ( type == scObject.ObjectType );
        }
        /// <summary>
        /// コンフィグ編集描画部の描画色設定を初期化し、設定します。
        /// </summary>
        private void InitializeDiagramColor()
        {
            // Needs configModel and configDiagram, which InitializeComponent creates. It replaces
            // the designer's White background and Silver grid with the colour entries from
            // DataManager; the grid also takes its line style from its entry.
            ColorInfo colorInfo = DataManager.GetColorInfo( ColorIndex.DrawingBackGroundColor );
            configModel.BackgroundStyle.Color    = colorInfo.Color;

            colorInfo = DataManager.GetColorInfo( ColorIndex.GridColor );
            configDiagram.View.Grid.Color        = colorInfo.Color;
            configDiagram.View.Grid.DashStyle    = colorInfo.LineStyle;
        }
        /// <summary>
        /// アクティブツールをキャンセルし、選択ツールに切り替えます。
        /// </summary>
        /// <exception cref="ExternalNotifyException">外部モジュール呼出し失敗</exception>
        protected void OnCancelActiveTool()
        {
            ExternalEventArgs args = new ExternalEventArgs();
            // Handlers report failure through ErrorCode on the shared arguments, which is checked
            // just after the event returns.
            OnCancelActiveToolEvent( args );

            if ( args.ErrorCode != 0 )
            {
                throw new ExternalNotifyException( args.ErrorCode, ErrorResource.External_SetTool_Error );
            }
        }
        /// <summary>
        /// 図形をショー表示します。
        /// </summary>
        /// <param name="nodes">表示対象ノード</param>
        public void SetShowProjectAssign(NodeCollection nodes)
        {
            // With no ShowProjectAssign table nothing is changed, not even the nodes inside
            // groups.
            if ( this.ShowProjectAssign == null )
            {
                return;
            }

            foreach ( Node node in nodes )
            {
                if ( node is BaseText )
                {
                    continue;
                }

                // Groups are handled by recursing into their children, so nested groups are
                // covered too.
                if ( node is BaseGroup )
                {
                    BaseGroup group = node as BaseGroup;
                    SetShowProjectAssign( group.Nodes );
                    continue;
                }

                IBaseShapeIF bizServiceIF = node as IBaseShapeIF;
                if ( bizServiceIF == null )
                {
                    continue;
                }

                // A node whose attributes return no object is left with its current icon.
                SCObject scObject = bizServiceIF.BizService.PartsAttributes.GetObject();
                if ( scObject == null )
                {
                    continue;
                }

                string strUnitTypeName     = string.Empty;
                string strProjectName    = string.Empty;
                // Only these three unit kinds carry a project name; for any other object the name
                // stays empty, and the node gets the not-assigned icon.
                SCGOTUnit          obj       = scObject as SCGOTUnit;
                SCLCPUUnit         lcpu      = scObject as SCLCPUUnit;
                SCFXCPUUnit        fxcpu     = scObject as SCFXCPUUnit;
                if ( obj != null )
                {
                    strProjectName = obj.ProjectName;
                }
                else if ( lcpu != null )
                {
                    strProjectName = lcpu.ProjectName;
                }
                else if ( fxcpu != null )
                {
                    strProjectName = fxcpu.ProjectName;
                }

                strUnitTypeName = bizServiceIF.BizService.PartsAttributes.UnitTypeName;
                // The lookup uses the unit type name; a unit type with no entry keeps its current
                // icon and offset.
                ShowProjectAssignList projectAssign = ShowProjectAssign.GetShowProjectAssign( strUnitTypeName );
                if ( projectAssign == null )
                {
                    continue;
                }

                float width  = node.BoundingRectangle.Size.Width;
                float height = node.BoundingRectangle.Size.Height;
                // Each offset value is multiplied by 8, the grid spacing. The horizontal offset is
                // measured from the left edge and the vertical one upward from the bottom edge.
                // Example: OffSetSide 2, OffSetLength 3 and a height of 64 give the offset (16,
                // 40).
                float side   = ( float ) ( 8u * projectAssign.OffSetSide );
                float lenght = height - ( float ) ( 8u * projectAssign.OffSetLength );
                SizeF offset = new SizeF( side, lenght );

                BaseBitmap nodeImage = bizServiceIF.BizService.ShapeNode as BaseBitmap;
                if ( nodeImage == null )
                {
                    continue;
                }

                // A non-empty project name selects the assigned icon; an empty one selects the
                // not-assigned icon.
                if ( !string.IsNullOrEmpty( strProjectName ) )
                {
                    nodeImage.Projecticon = projectAssign.bmpAssignPrj;
                }
                else
                {
                    nodeImage.Projecticon = projectAssign.bmpNotAssignPrj;
                }

                nodeImage.OffSet = offset;
            }
        }
        /// <summary>
        /// プロジェクト名をクリアします。
        /// </summary>
        /// <param name="nodes">一覧</param>
        public void InitializeProjectAssign(NodeCollection nodes)
        {
            foreach ( Node node in nodes )
            {
                // Nodes without IBaseShapeIF are skipped before the group test, so a group lacking
                // that interface is not searched.
                IBaseShapeIF bizServiceIF = node as IBaseShapeIF;
                if ( bizServiceIF == null )
                {
                    continue;
                }
                if ( node is BaseGroup )
                {
                    BaseGroup group = node as BaseGroup;
                    InitializeProjectAssign( group.Nodes );
                    continue;
                }

                BaseBitmap nodeImage = bizServiceIF.BizService.ShapeNode as BaseBitmap;
                if ( nodeImage == null )
                {
                    continue;
                }
                // Clearing both the icon and the offset returns the bitmap to its plain drawing.
                nodeImage.Projecticon = null;
                nodeImage.OffSet = SizeF.Empty;
            }
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose( bool disposing )
        {
            // The container made in InitializeComponent owns the tooltip, diagram and model, so
            // disposing it releases all three.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager( typeof( Resources.BaseConfigControl_RC ) );
            this.toolTip = new System.Windows.Forms.ToolTip( this.components );
            this.configDiagram = new BaseDiagram( this.components );
            this.configModel = new BaseModel( this.components );
            ( ( System.ComponentModel.ISupportInitialize ) ( this.configDiagram ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.configModel ) ).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1000;
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 200;
            // 
            // configDiagram
            // 
            this.configDiagram.AllowDrop = true;
            this.configDiagram.Controller.PasteOffset = new System.Drawing.SizeF( 8F, 8F );
            this.configDiagram.Controller.PortHeadConnection = null;
            this.configDiagram.Controller.PortTailConnection = null;
            this.configDiagram.HScroll = true;
            this.configDiagram.LayoutManager = null;
            resources.ApplyResources( this.configDiagram, "configDiagram", Properties.Resources.Culture );
            this.configDiagram.Model = this.configModel;
            this.configDiagram.MouseWheelScrollLines = 1;
            this.configDiagram.Name = "configDiagram";
            this.configDiagram.ScrollGranularity = 0.03125F;
            this.configDiagram.ScrollVirtualBounds = ( ( System.Drawing.RectangleF ) ( resources.GetObject( "configDiagram.ScrollVirtualBounds", Properties.Resources.Culture ) ) );
            this.configDiagram.ShowRulers = false;
            this.configDiagram.SmartSizeBox = false;
            this.configDiagram.View.Grid.Color = System.Drawing.Color.Silver;
            this.configDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Line;
            this.configDiagram.View.Grid.HorizontalSpacing = 8F;
            this.configDiagram.View.Grid.VerticalSpacing = 8F;
            this.configDiagram.View.MouseTrackingEnabled = false;
            this.configDiagram.View.PasteOffsetX = 0;
            this.configDiagram.View.PasteOffsetY = 0;
            this.configDiagram.View.ScrollVirtualBounds = ( ( System.Drawing.RectangleF ) ( resources.GetObject( "configDiagram.View.ScrollVirtualBounds", Properties.Resources.Culture ) ) );
            this.configDiagram.VScroll = true;
            this.configModel.AttacCheckResults = null;
            this.configModel.BackgroundStyle.Color = System.Drawing.Color.White;
            this.configModel.BackgroundStyle.ForeColor = System.Drawing.Color.Silver;
            this.configModel.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.RectangleCenter;
            this.configModel.CanUngroup = false;
            this.configModel.CheckManager = null;
            this.configModel.CopyMode = false;
            this.configModel.DocumentScale = ( ( Syncfusion.Windows.Forms.Diagram.PageScale ) ( resources.GetObject( "configModel.DocumentScale", Properties.Resources.Culture ) ) );
            this.configModel.DocumentSize = ( ( Syncfusion.Windows.Forms.Diagram.PageSize ) ( resources.GetObject( "configModel.DocumentSize", Properties.Resources.Culture ) ) );
            this.configModel.ErrorCode = null;
            this.configModel.ErrorManager = null;
            this.configModel.HighlightNode = null;
            this.configModel.HighlightNodeUnitSide = syroBex.Navigator.DiagramCommon.SyncfusionWrap.UnitSide.UnKnown;
            this.configModel.HighLightPorts = null;
            this.configModel.IsTextMode = false;
            this.configModel.LineRoutingEnabled = true;
            this.configModel.LineStyle.DashPattern = null;
            this.configModel.LineStyle.LineColor = System.Drawing.Color.Black;
            this.configModel.LogicalSize = new System.Drawing.SizeF( 827F, 1169F );
            this.configModel.MainLinePoint = null;
            this.configModel.ModelErrorCode = 0;
            this.configModel.MoveUnitNodes = null;
            this.configModel.OptimizeLineBridging = false;
            this.configModel.PartsFactory = null;
            this.configModel.RectDisplayPC = null;
            this.configModel.ShadowStyle.Color = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 128 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ) );
            this.configModel.ShadowStyle.ForeColor = System.Drawing.Color.FromArgb( ( ( int ) ( ( byte ) ( 128 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ), ( ( int ) ( ( byte ) ( 105 ) ) ) );
            this.configModel.UserControlDiagram = null;
            // 
            // BaseConfigControl
            // 
            resources.ApplyResources( this, "$this", Properties.Resources.Culture );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.configDiagram );
            this.Name = "BaseConfigControl";
            ( ( System.ComponentModel.ISupportInitialize ) ( this.configDiagram ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize ) ( this.configModel ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion

        /// <summary>
        /// 貼付けを行います。
        /// </summary>
        protected void Paste()
        {
            // While a text box is being edited, the clipboard goes into the text and the diagram
            // gets nothing.
            if ( this.configDiagram.Controller.TextEditor.IsEditing )
            {
                ( this.configDiagram.Controller.TextEditor.EditBox as BaseTextEdit ).Paste();
                return;
            }

            // The error code is cleared so that errors from earlier work cannot reach this paste's
            // checks.
            configModel.ErrorCode = null;
            IDataObject dataObj = Clipboard.GetDataObject();
            // Returns before the try block, so the model, the cursor and the flags are left
            // untouched.
            if ( dataObj == null )
            {
                return;
            }

            try
            {
                // The wait cursor and BeginUpdate are set inside the try, so the finally block
                // undoes them even when the oversize image message returns early.
                Cursor = Cursor.Current = Cursors.WaitCursor;
                configModel.BeginUpdate();
                configModel.CopyMode = true;
                string  strKey = DataManager.GetClipBoardFormatName();              // クリップボードの表示フォーマット取得
                string  strKeyASLINK = DataManager.GetClipBoardFormatASLINK();     // ASLINKクリップボードの表示フォーマット取得

                NodeCollection  pasteNodes = null;
                PartsFactory    factory = ( PartsFactory ) configModel.PartsFactory;
                // Formats are tried in order: the program's own format, then ASLINK, then a DIB
                // image, which is read as a Bitmap.
                if ( dataObj.GetDataPresent( strKey ) )
                {                    
                    // クリップボードに 作成したイメージが存在した場合
                    pasteNodes = factory.CreatePasteNodes( dataObj, strKey );
                }
                else if ( dataObj.GetDataPresent( strKeyASLINK ) )
                {
                    // クリップボードに ASLINKのイメージが存在した場合
                    pasteNodes = factory.CreatePasteNodes( dataObj, strKeyASLINK );
                }
                else if ( dataObj.GetDataPresent( DataFormats.Dib ) )
                {
                    // 画像の貼付け可否を取得
                    Bitmap pasteImage = dataObj.GetData( DataFormats.Bitmap ) as Bitmap;
                    // An oversized image shows a message and stops, and the finally block still
                    // resets the model state.
                    if ( !SupportImage.IsSupportedImageSize( pasteImage, configModel ) )
                    {
                        DataManager.ErrorMessageManager.ShowErrorMessageBox( ( int ) ( ErrorResource.ImageSize_Over ) );
                        return;
                    }
                    
                    pasteNodes = factory.CreateNodes( pasteImage );
                }

                // ASLINK presence is tested on its own here, so nodes built from the program's own
                // format also pass through RemoveTrinity when both formats are on the clipboard.
                if ( dataObj.GetDataPresent( strKeyASLINK ) )
                {
                    // ASLINKの場合は、CPUユニットとOS部品の対を図形を含むに削除をする。
                    pasteNodes = RemoveTrinity(pasteNodes, true);                 
                }

                // A null or empty result skips the append step; icons may still be refreshed
                // below.
                if ( pasteNodes != null && pasteNodes.Count > 0 )     // 貼り付け部品が存在した場合
                {
                    PasteNodeCollection( pasteNodes );
                }

                // プロジェクト割当区分がＯＦＦの時、付加情報は変更しない
                if ( DataManager.OptionInfo.ShowProjectAssign && !DataManager.CanUnitDispay  )
                {
                    // Icons are refreshed over every node in the model, not only the pasted ones.
                    SetShowProjectAssign(configModel.Nodes);
                }
            }
            finally
            {
                // These resets run after every exit from the try, so the next paste starts with
                // CopyMode off, no error code, an empty update list and IsShortCutMenu false.
                configModel.EndUpdate();
                Cursor = Cursor.Current = Cursors.Arrow;
                configModel.UpdateNodeCollection.Clear();
                configModel.ErrorCode = null;
                configModel.CopyMode = false;
                IsShortCutMenu = false;
            }
        }
        /// <summary>
        /// 貼付け図形一覧を追加します。
        /// </summary>
        /// <param name="pasteNodes">貼付け図形一覧</param>
        protected virtual void PasteNodeCollection(NodeCollection pasteNodes)
        {
            // S_2005-10-25 リンク設定消去処理
            ClearConnectInfo( pasteNodes );
            // RemoveMainLine works on this same collection. If nothing is left, the method returns
            // before any range check or undo bracket.
            pasteNodes = RemoveMainLine( pasteNodes );
            if ( pasteNodes.Count <= 0 )
            {
                return;
            }
            // E_2005-10-25 リンク設定消去処理

            // S_2006-02-03 貼付け場所を((０，０)+オフセット)に修正
            PasteType      type   = GetPasteType();
            SizeF          offset = SizeF.Empty;
            // TestPaste checks that the nodes fit and gives the offset for the chosen paste type;
            // if they do not fit, nothing is moved.
            if ( !TestPaste( pasteNodes, type, out offset ) )
            {
                // A lone GoeUnit gets its own range message, which names the configuration
                // diagram; all other cases get the general range message.
                if ( pasteNodes.Count == 1 && IsEqualObjectType( pasteNodes.First, ObjectType.GoeUnit ) )
                {
                    string[] power =
                    new string[]
                    {
                        this.DataManager.GetConfigDiagramName()
                    };

                    DataManager.ErrorMessageManager.ShowErrorMessageBox( ( int ) ErrorResource.Check_GoeUnitRange_Error, power );
                }
                else
                {
                    DataManager.ErrorMessageManager.ShowErrorMessageBox( ( int ) ( ErrorResource.Check_Range_Error ) );
                }
                return;
            }

            // Every node moves by the same offset, so their positions relative to each other are
            // kept. Example: pin point (10, 20) with offset (16, 8) becomes (26, 28).
            foreach ( Node node in pasteNodes )
            {
                PointF point = new PointF(
                    node.PinPoint.X + offset.Width,
                    node.PinPoint.Y + offset.Height
                    );
                ((IUnitIndependent)node).SetPinPoint( point, MeasureUnits.Default );
            }
            // E_2006-02-03 貼付け場所を((０，０)+オフセット)に修正

            if ( !CanAppendUnit( pasteNodes ) )
            {
                // CanAppendUnit may leave a connection error in configModel.ErrorCode; a message
                // appears only if it did.
                if ( configModel.ErrorCode != null )
                {
                    DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError( configModel.ErrorCode );
                }

                return;
            }

            // Update No.29 / 2006-01-17 (ハイライト表示がなくならない) (Start)
            if ( !this.AddCancelMaxCheck( pasteNodes ) )
            {
                // The highlight is reset here because a cancelled check would otherwise leave the
                // highlighted units shown.
                configModel.InitHighlightUnitInfo();
                return;
            }
            // Update No.29 / 2006-01-17 (ハイライト表示がなくならない) (End)

            m_UndoRedoManager.Begin();

            // If applying the data fails, the exception is logged, not rethrown, and End still
            // closes the undo bracket opened by Begin.
            try
            {
                // 追加状態の図形一覧の属性を更新する
                ApplayObjectData( pasteNodes, false );
            }
            catch ( ExternalNotifyException e )
            {
                TraceLog.LogPrint( e );
                m_UndoRedoManager.End( FunctionType.Paste );
                return;
            }

            // When nothing is appended, the connection updates and ModifyObjects are skipped, but
            // the undo bracket is still closed.
            int num = configModel.AppendChildren( pasteNodes, false );
            if ( num != 0 )
            {
                BaseGroup group = null;
                // One list is reused for all nodes and cleared after each, so every update call
                // gets exactly one entry.
                List<object> lst = new List<object>();
                foreach ( Node node in pasteNodes )
                {
                    if ( node is BaseText )
                    {
                        continue;
                    }

                    group = node as BaseGroup;
                    if ( group != null )
                    {                        
                        // A group is passed as one entry holding its child collection, and goes to
                        // the connected-unit update.
                        lst.Add( group.Nodes );
                        this.MultiPartsBizService.UpdateSCobjectConnectedUnit( lst );
                    }
                    else
                    {
                        UnitInfo unit = ( node as IBaseShapeIF ).BizService.PartsAttributes.SpecificUnitInfo as UnitInfo;
                        // Units marked not attachable are skipped. Nodes with no UnitInfo still go
                        // to the disconnected-unit update.
                        if ( unit != null && !unit.Attachable )
                        {
                            continue;
                        }

                        lst.Add( node );
                        this.MultiPartsBizService.UpdateSCobjectDisconnectedUnit( lst );
                    }
                    lst.Clear();
                }

                ModifyObjects( pasteNodes );
            }

            m_UndoRedoManager.End( FunctionType.Paste );
        }
        /// <summary>
        /// リンク設定情報クリア処理を行います。
        /// </summary>
        /// <param name="pasteNodes">貼付け図形一覧</param>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        protected void ClearConnectInfo(NodeCollection pasteNodes)
        {
            if ( pasteNodes == null )
            {
                throw new ArgumentNullException();
            }

            foreach ( Node node in pasteNodes )
            {
                // Only connectors are handled; their SCObject is cast straight to SCNetworkCable,
                // so the cast throws for any other object type.
                if ( !( node is IBaseConnectorIF ) )
                {
                    continue;
                }
                SCNetworkCable nwInfo = ( SCNetworkCable ) ( ( IBaseShapeIF ) node ).BizService.PartsAttributes.SCObject;
                if ( nwInfo == null )
                {
                    continue;
                }
                // An ObjectID of 0 means no link. A link is cleared, and its point index set to
                // Error, when its target is not in the model or is a main line.
                if ( nwInfo.ObjectID1 != 0 )
                {
                    Node nd = SCObjNodeCollection.SearchNode( this.configModel.Nodes, nwInfo.ObjectID1 );
                    if ( nd != null )
                    {
                        if ( this.IsMainLine( nd ) )
                        {
                            nwInfo.ObjectID1 = 0;
                            nwInfo.PointIndex1 = ( short ) SCNetworkCable.Point.Error;
                        }
                    }
                    else
                    {
                        nwInfo.ObjectID1 = 0;
                        nwInfo.PointIndex1 = ( short ) SCNetworkCable.Point.Error;
                    }
                }
                // The second end follows the same rule as the first, checked on its own.
                if ( nwInfo.ObjectID2 != 0 )
                {
                    Node nd = SCObjNodeCollection.SearchNode( this.configModel.Nodes, nwInfo.ObjectID2 );
                    if ( nd != null )
                    {
                        if ( this.IsMainLine( nd ) )
                        {
                            nwInfo.ObjectID2 = 0;
                            nwInfo.PointIndex2 = ( short ) SCNetworkCable.Point.Error;
                        }
                    }
                    else
                    {
                        nwInfo.ObjectID2 = 0;
                        nwInfo.PointIndex2 = ( short ) SCNetworkCable.Point.Error;
                    }
                }
                // Port links are cleared only when they lead to main-line nodes; links to other
                // nodes are kept. The plain cast assumes every connector here is a ConnectorBase.
                ConnectorBase connector = node as ConnectorBase;
                if ( connector.HeadEndPoint.Port != null )
                {
                    Node nd = ( ( AnchoringPrimitive ) connector.HeadEndPoint.Port ).Container;
                    if ( nd != null )
                    {
                        if ( this.IsMainLine( nd ) )
                        {
                            connector.HeadEndPoint.Port = null;
                        }
                    }
                }
                if ( connector.TailEndPoint.Port != null )
                {
                    Node nd = ( ( AnchoringPrimitive ) connector.TailEndPoint.Port ).Container;
                    if ( nd != null )
                    {
                        if ( this.IsMainLine( nd ) )
                        {
                            connector.TailEndPoint.Port = null;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 本線を削除処理を行います。
        /// </summary>
        /// <exception cref="ArgumentNullException">引数がnullの場合</exception>
        protected NodeCollection RemoveMainLine( NodeCollection nodes )
        {
            if ( nodes == null )
            {
                throw new ArgumentNullException();
            }
            IBasePartsShapeIF bizServiceIF_1 = null;
            NodeCollection removeNodes = new NodeCollection();
            // Main-line nodes and their Pair nodes are first gathered into a separate list,
            // because removing them during this loop would break the enumeration.
            foreach ( Node node in nodes )
            {
                if ( this.IsMainLine( node ) )
                {
                    removeNodes.Add( node );
                    bizServiceIF_1 = node as IBasePartsShapeIF;
                    if ( bizServiceIF_1 != null )
                    {
                        if ( bizServiceIF_1.Pair != null )
                        {
                            removeNodes.Add( bizServiceIF_1.Pair );
                        }
                    }
                }
            }

            foreach ( Node node in removeNodes )
            {
                // The Contains test avoids trying to remove a node twice, or removing a Pair that
                // was never in the collection.
                if ( nodes.Contains( node ) )
                {
                    nodes.Remove( node );
                }
            }

            // Returns the same instance that was passed in, now with the main-line nodes removed.
            return nodes;
        }
        /// <summary>
        /// 貼付け方を取得します。
        /// </summary>
        /// <returns>貼付ける位置</returns>
        protected PasteType GetPasteType()
        {
            PasteType type = PasteType.Object;
            // With something selected the paste goes relative to the selection. With nothing
            // selected, it goes to Top for the keyboard and to the mouse position when the
            // shortcut-menu flag is set.
            if ( this.configDiagram.Controller.SelectionList.Count <= 0 )
            {
                // 選択されたオブジェクトがない場合には、デフォルトの貼り付け位置を取得
                if ( m_bShortCutMenu == false )
                {
                    // キーボードによる貼付け位置
                    type = PasteType.Top;
                }
                else
                {
                    // マウスによる貼付け位置
                    type = PasteType.Mouse;
                }
            }

            return type;
        }
        /// <summary>
        /// アプリケーションで設定した部品属性を反映します。
        /// </summary>
        /// <param name="nodes">対象部品一覧</param>
        protected void AssignProject(NodeCollection nodes)
        {
            if ( nodes == null )
            {
                throw new ArgumentNullException();
            }

            AssignProjectsEventArgs args = new AssignProjectsEventArgs();
            // Each entry is matched to a pasted node by NewObjectId; entries with no matching node
            // are skipped.
            foreach ( AssignProjectInfo projectInfo in this.AssignProjectList )
            {
                // One arguments object is reused, so it is cleared each time to keep earlier names
                // and codes out of it.
                args.Clear();
                Node node = SCObjNodeCollection.SearchNode( nodes, projectInfo.NewObjectId );
                if ( node != null )
                {
                    SCObject scobj = GetSCObject( node );
                    args.ObjectID = scobj.ObjectID;

                    // Up to four project names are read, at indexes 0 to 3; empty names are left
                    // out of the list.
                    for ( int i = 0 ; i < 4 ; i++ )
                    {
                        if ( !( string.Empty.Equals( projectInfo.GetProjectName( i ) ) ) )
                        {
                            args.ProjectsNameList.Add( projectInfo.GetProjectName( i ) );
                        }
                    }

                    OnAssignProjectsEvent( args );

                    // Only the unregistered-project code stops the loop; any other nonzero code is
                    // ignored and the next entry is processed.
                    if ( args.ErrorCode == ( int ) syroBex.Navigator.Config.Interface.Resources.NavigatorErrorCode.ENAVIGATOR_UNREGISTERED_PROJECT_SELECTED )
                    {
                        throw new ExternalNotifyException( args.ErrorCode, ErrorResource.External_AssignProject_Error );
                    }

                    // When the handler returns an SCObject, it replaces the one held by the node's
                    // attributes.
                    if ( args.SCObject != null )
                    {
                        ( node as IBaseShapeIF ).BizService.PartsAttributes.SCObject = args.SCObject;
                    }
                }
            }
        }
    }
}
