/*
 * Wraps a diagram bitmap node that keeps two images, one for text mode and one for figure mode,
 * and swaps the displayed Image between them as the mode changes. A label collection, created on
 * first use, travels with the node. It is drawn before the base content, widens the refresh area,
 * and is re-pointed at this node after cloning, loading and reference updates. The copy
 * constructor copies the business service, labels, images and flags, but skips the service and
 * images in light-clone mode. The same state is saved and restored under named entries, and
 * optional high-quality rendering wraps the base interior drawing in a saved graphics state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// 基底クラス（Bitmap）
	/// </summary>
	[Serializable()]
	public class BaseBitmapImage : BitmapNode, IBaseShapeIF
	{
        #region ENTRY定義

        /// <summary>
        /// Each name keys one value in both GetObjectData and the serialization constructor, so
        /// both must use the same string. Renaming one leaves data saved under the old name
        /// unreadable, because SerializationInfo lookups throw when a name is absent.
        /// </summary>
        private const string ENTRY_BIZSERVICE = "BizService";
        private const string ENTRY_LABELS = "labels";
        private const string ENTRY_INFODISPLAYTEXT = "InfoDisplayText";
        private const string ENTRY_TEXTMODEIMAGE = "TextModeImage";
        private const string ENTRY_FIGUREMODEIMAGE = "FigureModeImage";
        private const string ENTRY_ISTEXTMODE = "IsTextMode";
        private const string ENTRY_CANCLONE = "CanClone";
        private const string ENTRY_SHOWPARAM = "ShowParam";
        private const string ENTRY_SHOWATTACHERRORCOLOR = "ShowAttachErrorColor";
        private const string ENTRY_ISSNAPTOGRIDFORMOVE = "IsSnapToGridForMove";
        private const string ENTRY_NEEDCHECKOBJECTCOUNTOVER = "NeedCheckObjectCountOver";
        private const string ENTRY_CANDISPLAYHIGHLIGHT = "CanDisplayHighlight";
        private const string ENTRY_CANAUTOCONNECT = "CanAutoConnect";
        private const string ENTRY_ASPECTRATIO = "AspectRatio";
        private const string ENTRY_MINIMUMSIZE = "MinimumSize";
        //追加（2007.08.10）
        private const string ENTRY_RENDERHIGHQUALITY = "RenderHighQuality";

        #endregion

        #region フィールド

        /// <summary>
        /// Initialised to empty, so assigning an empty string before any other value counts as no
        /// change and is not pushed to the labels.
        /// </summary>
        private string m_InfoDisplayText = string.Empty;
        /// <summary>
        /// Each node owns its own service instance; whenever it is cloned or loaded, its ShapeNode
        /// is set back to the node that holds it.
        /// </summary>
        private IBaseSinglePartsBizService m_BizService;
		private bool m_CanClone;
        private bool m_ShowParam;
		private bool m_ShowAttachErrorColor;
		private bool m_IsSnapToGridForMove;
		private bool m_NeedCheckObjectCountOver;
        private bool m_CanDisplayHighlight;
        //20071130 追加
        private bool m_CanAutoConnect;
		private AspectRatioType m_AspectRatio;
		private SizeF m_MinimumSize;
		
        /// <summary>
        /// Created on the first read of Labels; code that must not create it, such as
        /// AccumulateRefreshRect, tests this field instead of the property.
        /// </summary>
        private BaseLabelCollection m_labels;
        private Image m_TextModeImage;
        private Image m_FigureModeImage;
        /// <summary>
        /// Three-state display mode; while it is UnKnown, whichever non-null image is assigned
        /// first, text or figure, becomes the shown Image and fixes the mode.
        /// </summary>
        private UnitDisplayMode m_IsTextMode;
        /// <summary>
        /// The source's value decides whether the copy constructor clones the business service, the
        /// two images and the display mode.
        /// </summary>
        private bool m_bLightCloneMode;
        //追加（2007.08.09）
        private bool m_IsRenderHighQuality;

        #endregion

        #region プロパティ

        public bool CanClone
        {
            set { m_CanClone = value; }
            get { return m_CanClone; }
        }

        public bool ShowParam
        {
            set { m_ShowParam = value; }
            get { return m_ShowParam; }
        }

        public bool ShowAttachErrorColor
        {
            set { m_ShowAttachErrorColor = value; }
            get { return m_ShowAttachErrorColor; }
        }

        public bool IsSnapToGridForMove
        {
            set { m_IsSnapToGridForMove = value; }
            get { return m_IsSnapToGridForMove; }
        }

        public bool NeedCheckObjectCountOver
        {
            set { m_NeedCheckObjectCountOver = value; }
            get { return m_NeedCheckObjectCountOver; }
        }

        public bool CanDisplayHighlight
        {
            set { m_CanDisplayHighlight = value; }
            get { return m_CanDisplayHighlight; }
        }

        //追加：20071130
        public bool CanAutoConnect
        {
            set { m_CanAutoConnect = value; }
            get { return m_CanAutoConnect; }
        }
		
		// 画像の比率
		public AspectRatioType AspectRatio
		{
			set {m_AspectRatio = value;}
			get {return m_AspectRatio;}
		}
		
		// 最小サイズの制限(Default:MinimumSize = 0,0)
		public SizeF MinimumSize
		{
			set {m_MinimumSize = value;}
			get {return m_MinimumSize;}
		}

        /// <summary>
        /// ユーザー入力文字
        /// </summary>
        public string InfoDisplayText {
            // Pushes the text to the labels before storing it, and only when it differs, so
            // assigning the same value again leaves the collection untouched; reading Labels here
            // creates the collection if needed.
            set { if (m_InfoDisplayText != value) { Labels.SetInfoDisplayText(value); m_InfoDisplayText = value; } }
            get { return m_InfoDisplayText; }
        }

        /// <summary>
        /// テキストモード(簡略図)の画像
        /// </summary>
        public Image TextModeImage
        {
            // The image is always stored, but it becomes the shown Image only when it is non-null
            // and the mode is UnKnown or already text mode. Example: with the mode UnKnown,
            // assigning a figure image shows it and sets figure mode; a text image assigned
            // afterwards is only stored until IsTextMode is set to true.
            set
            {
                m_TextModeImage = value;
                if ( ( value != null ) &&
                    ( m_IsTextMode == UnitDisplayMode.UnKnown || m_IsTextMode == UnitDisplayMode.TextMode ) )
                {
                    Image = value;
                    m_IsTextMode = UnitDisplayMode.TextMode;
                }
            }
            get { return m_TextModeImage; }
        }
        /// <summary>
        /// フィギュアモード(通常の図形)の画像
        /// </summary>
        public Image FigureModeImage
        {
            // Counterpart of TextModeImage: shows the figure image and fixes figure mode only when
            // the mode is UnKnown or already figure mode.
            set
            {
                m_FigureModeImage = value;
                if ( ( value != null ) &&
                    ( m_IsTextMode == UnitDisplayMode.UnKnown || m_IsTextMode == UnitDisplayMode.FigureMode ) )
                {
                    Image = value;
                    m_IsTextMode = UnitDisplayMode.FigureMode;
                }
    		}
            get { return m_FigureModeImage; }
        }
        /// <summary>
        /// モード切り替え
        /// </summary>
        public virtual bool IsTextMode
        {
            // Acts only when the target mode or the shown image differs from the current one; the
            // image test compares references through Object. If the image for the requested mode
            // is null, nothing changes and the old mode is kept. Otherwise the Image is swapped,
            // the labels get the new mode, and then the mode is stored.
            set
            {
                Image new_image = null;
                if ( value )
                {
                    new_image = this.TextModeImage;
                }
                else
                {
                    new_image = this.FigureModeImage;
                }
                UnitDisplayMode new_mode = UnitDisplayMode.UnKnown;
                if ( value )
                {
                    new_mode = UnitDisplayMode.TextMode;
                }
                else
                {
                    new_mode = UnitDisplayMode.FigureMode;
                }
                if ( m_IsTextMode != new_mode || (Object)this.Image != (Object)new_image )
                {
                    if ( value )
                    {
                        if ( TextModeImage != null )
                        {
                            Image = TextModeImage;
                            Labels.SetDisplayInfo( value );
                            m_IsTextMode = new_mode;
                        }
                    }
                    else
                    {
                        if ( FigureModeImage != null )
                        {
                            Image = FigureModeImage;
                            Labels.SetDisplayInfo( value );
                            m_IsTextMode = new_mode;
                        }
                    }
                }
            }
            get
            {
                // Both UnKnown and figure mode read as false.
                bool rc = false;
                if ( m_IsTextMode == UnitDisplayMode.TextMode )
                {
                    rc = true;
                }
                return rc;
            }
        }

        /// <summary>
        /// Builds the collection bound to this node on first access and passes this node to
        /// UpdateServiceReferences, so the getter never returns null.
        /// </summary>
        public BaseLabelCollection Labels
        {
            get {
                if ( m_labels == null )
                {
                    m_labels = new BaseLabelCollection( this );
                    m_labels.UpdateServiceReferences( this );
                }
                return m_labels;
            }
        }

        public IBaseSinglePartsBizService BizService
        {
            set { m_BizService = value; }
            get { return m_BizService; }
        }
        public bool LightCloneMode
        {
            set { m_bLightCloneMode = value; }
            get { return m_bLightCloneMode; }
        }
        //追加（2007.08.09）
        public bool IsRenderHighQuality
        {
            set { m_IsRenderHighQuality = value; }
            get { return m_IsRenderHighQuality; }
        }
        #endregion

        #region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="srcbitmap">Bitmap:入力</param>
		public BaseBitmapImage(Bitmap srcbitmap) : base(srcbitmap)
		{


		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="rcBounds">配置矩形(Bitmapの見署矩形)</param>
		public BaseBitmapImage(RectangleF rcBounds) : this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
		{

		}

		/// <summary>
		/// Copies the source field by field after the base copy. In normal mode the source must
		/// hold a business service, which is cloned through ICloneable and re-pointed at this node.
		/// In light-clone mode the service, the two images and the display mode are not taken from
		/// the source.
		/// </summary>
		public BaseBitmapImage(BaseBitmapImage src) : base(src)
		{
			if(src == null)
				throw new ArgumentNullException();
			// 軽量化対応（クローンを使わない）
			if ( !src.LightCloneMode )
			{
				if(src.m_BizService == null) 
					throw new ArgumentNullException();
				
				ICloneable val = src.m_BizService as ICloneable;
				this.m_BizService =  val.Clone() as IBaseSinglePartsBizService;
				this.m_BizService.ShapeNode = this;
			}
			
			// Reading src.Labels creates the source's collection if it is absent. Labels are
			// cloned and re-parented only when the source has at least one; otherwise m_labels
			// stays null and is built on first use.
			if( (src.Labels).Count > 0)
			{
				BaseLabelCollection labels = new BaseLabelCollection(this);

				BaseLabel mBaseLabel;

				foreach(BaseLabel temp in src.Labels)
				{
					mBaseLabel = (BaseLabel)temp.Clone();
					mBaseLabel.Container = this;
					labels.Add(mBaseLabel);
				}
				m_labels = labels;
			}
            // 文字
            m_InfoDisplayText = src.m_InfoDisplayText;
            // 軽量化対応（クローンを使わない）
            if ( !src.LightCloneMode )
            {
                // テキストモードの画像
                if (src.m_TextModeImage != null)
                {
                    // Cloning the images gives the copy its own Image instances, so disposing the
                    // source's images does not affect it.
                    m_TextModeImage = ((ICloneable)src.m_TextModeImage).Clone() as Image;
                }
                // フィギュアモードの画像
                if (src.m_FigureModeImage != null)
                {
                    m_FigureModeImage = ((ICloneable)src.m_FigureModeImage).Clone() as Image;
                }
                m_IsTextMode = src.m_IsTextMode;
            }
            m_CanClone = src.m_CanClone;
            m_ShowParam = src.m_ShowParam;
            m_ShowAttachErrorColor = src.m_ShowAttachErrorColor;
			m_IsSnapToGridForMove = src.m_IsSnapToGridForMove;
			m_NeedCheckObjectCountOver = src.m_NeedCheckObjectCountOver;
            m_CanDisplayHighlight = src.m_CanDisplayHighlight;
            m_CanAutoConnect = src.m_CanAutoConnect;	//追加：20071130
			
			m_AspectRatio = src.m_AspectRatio;
			m_MinimumSize = src.m_MinimumSize;
            // 2007.08.09 高速綺麗描画クローンに追加
            m_IsRenderHighQuality = src.m_IsRenderHighQuality;
			
		}

		/// <summary>
		/// セーブの際の呼出用コンストラクタ
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected BaseBitmapImage(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
            // Loading requires a non-null service under the BizService entry, since ShapeNode is
            // set on it straight away.
            m_BizService = (IBaseSinglePartsBizService)info.GetValue(ENTRY_BIZSERVICE, typeof(IBaseSinglePartsBizService));
			m_BizService.ShapeNode = this;
			
            // A non-empty loaded collection and each of its labels are re-pointed at this node. A
            // missing collection is replaced by a new empty one bound to this node.
            BaseLabelCollection labels = info.GetValue(ENTRY_LABELS, typeof(BaseLabelCollection)) as BaseLabelCollection;
            if ( labels != null && labels.Count > 0 )
            {
    			foreach(BaseLabel pos in labels)
				{
					pos.Container = this;
				}
				labels.Container = this;
            }
            else if ( labels == null )
            {
                labels = new BaseLabelCollection(this);
            }
            m_labels = labels;

            m_InfoDisplayText = info.GetString(ENTRY_INFODISPLAYTEXT);
            m_TextModeImage = (Image)info.GetValue(ENTRY_TEXTMODEIMAGE, typeof(Image));
            m_FigureModeImage = (Image)info.GetValue(ENTRY_FIGUREMODEIMAGE, typeof(Image));
            // The mode is restored directly rather than through IsTextMode, so the displayed Image
            // is not re-selected here.
            m_IsTextMode = (UnitDisplayMode)info.GetValue(ENTRY_ISTEXTMODE, typeof(UnitDisplayMode));
            m_CanClone = info.GetBoolean(ENTRY_CANCLONE);
            m_ShowParam = info.GetBoolean(ENTRY_SHOWPARAM);
            m_ShowAttachErrorColor = info.GetBoolean(ENTRY_SHOWATTACHERRORCOLOR);
            m_IsSnapToGridForMove = info.GetBoolean(ENTRY_ISSNAPTOGRIDFORMOVE);
            m_NeedCheckObjectCountOver = info.GetBoolean(ENTRY_NEEDCHECKOBJECTCOUNTOVER);
            m_CanDisplayHighlight = info.GetBoolean(ENTRY_CANDISPLAYHIGHLIGHT);
            m_CanAutoConnect = info.GetBoolean(ENTRY_CANAUTOCONNECT);		//追加：20071130
			
			//追加：20080521
			m_AspectRatio = (AspectRatioType)info.GetValue(ENTRY_ASPECTRATIO, typeof(AspectRatioType));
			m_MinimumSize = (SizeF)info.GetValue(ENTRY_MINIMUMSIZE, typeof(SizeF));
            m_IsRenderHighQuality = (bool)info.GetBoolean(ENTRY_RENDERHIGHQUALITY);
        }
        #endregion

        #region Clone
        /// <summary>
        /// 複製
        /// </summary>
        /// <returns></returns>
        public override object Clone()
		{
			// Delegates to the copy constructor, so LightCloneMode on this node decides how much
			// is copied.
			return new BaseBitmapImage(this);
		}
        #endregion

        #region オーバーライド(保存用/状態更新)
		
		/// <summary>
		/// データの保存
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes the base data first, then every entry the serialization constructor reads.
			// m_labels is written from the field, so a collection never created is saved as null
			// and rebuilt empty on load.
			base.GetObjectData(info, context);
            info.AddValue(ENTRY_BIZSERVICE, m_BizService);
            info.AddValue(ENTRY_LABELS, m_labels);

            info.AddValue(ENTRY_INFODISPLAYTEXT, m_InfoDisplayText);
            info.AddValue(ENTRY_TEXTMODEIMAGE, m_TextModeImage);
            info.AddValue(ENTRY_FIGUREMODEIMAGE, m_FigureModeImage);
            info.AddValue(ENTRY_ISTEXTMODE, m_IsTextMode);
            info.AddValue(ENTRY_CANCLONE, m_CanClone);
            info.AddValue(ENTRY_SHOWPARAM, m_ShowParam);
            info.AddValue(ENTRY_SHOWATTACHERRORCOLOR, m_ShowAttachErrorColor);
            info.AddValue(ENTRY_ISSNAPTOGRIDFORMOVE, m_IsSnapToGridForMove);
            info.AddValue(ENTRY_NEEDCHECKOBJECTCOUNTOVER, m_NeedCheckObjectCountOver);
            info.AddValue(ENTRY_CANDISPLAYHIGHLIGHT, m_CanDisplayHighlight);
            info.AddValue(ENTRY_CANAUTOCONNECT, m_CanAutoConnect);						//追加：20071130
			
			//追加：20080521
			info.AddValue(ENTRY_ASPECTRATIO, m_AspectRatio);
			info.AddValue(ENTRY_MINIMUMSIZE, m_MinimumSize);
			
            info.AddValue(ENTRY_RENDERHIGHQUALITY, (bool)m_IsRenderHighQuality);
        }

		/// <summary>
		/// After the base update, the provider is passed to the collection and then to each label,
		/// and each label's Container is reset to this node; reading Labels here creates the
		/// collection if absent.
		/// </summary>
		protected override void UpdateReferences(IServiceReferenceProvider provider)
		{
			base.UpdateReferences(provider);

			(Labels).UpdateServiceReferences(provider);

			foreach (BaseLabel Label in Labels)
			{
                Label.UpdateServiceReferences(provider);
				Label.Container = this;
			}
		}
		
        /// <summary>
        /// 描画（自前の部分の描画）
        /// </summary>
        /// <param name="gfx"></param>
        protected override void RenderContiguousData(Graphics gfx)
        {
            //仕様変更（W2088) Start
            foreach (BaseLabel Label in Labels)
            {
                // Labels are drawn before the base content, so anything the base draws in the same
                // area paints over them.
                Label.Draw( gfx );
            }
            base.RenderContiguousData(gfx);
            //仕様変更（W2088) End
        }

		/// <summary>
		/// Grows the refresh rectangle by one box per label, centred on the label's position. A
		/// label with fixed bounds adds one unit to each dimension: FixBound 40×10 at (100, 50)
		/// gives a 41×11 box at (79.5, 44.5). Other labels use their own Size.
		/// </summary>
		protected override void AccumulateRefreshRect(ref RectangleF rcRefresh)
		{
			base.AccumulateRefreshRect(ref rcRefresh);
			// ラベルハンドル
			if ( m_labels != null )
			{
				foreach(BaseLabel labels in Labels)
				{
					RectangleF rcLabel = RectangleF.Empty;

					if ( labels.Hasbounds )
					{
						// テキストの枠を固定している場合、テキストが見切れることがあるので、多めに確保
						rcLabel.Size = new SizeF(labels.FixBound.Width + 1, labels.FixBound.Height + 1);
					}
					else
					{
						rcLabel.Size = labels.Size;
					}
					PointF ptPos = labels.GetPosition();
					rcLabel.Location = new PointF( ptPos.X - rcLabel.Width/2,
						ptPos.Y - rcLabel.Height/2);;

					rcRefresh = RectangleF.Union(rcRefresh, rcLabel);
				}
			}
		}
        /// <summary>
        /// 描画（基本部分）
        /// </summary>
        /// <param name="gfx"></param>
        protected override void DrawInterior(Graphics gfx)
        {
            // Saving and restoring the state keeps the pixel offset and interpolation settings
            // from leaking into later drawing on the same Graphics. NearestNeighbor copies source
            // pixels without blending, so a scaled bitmap keeps hard edges.
            if ( IsRenderHighQuality )
            {
                // 一旦、GraphicsState保存して、品質を最高にして描画して、元に戻す。
                GraphicsState graphicsState = gfx.Save();
                gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
                gfx.InterpolationMode = InterpolationMode.NearestNeighbor;

                base.DrawInterior(gfx);

                gfx.Restore(graphicsState);
            }
            else
            {
                base.DrawInterior(gfx);
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ラベルに表示する内容を格納
        /// </summary>
        public virtual void SetDisplayInfo( Padding margin, Orientation orient, Color textColor )
        {
            // Rejects an empty colour and any negative margin side before forwarding to the
            // labels. For example, a margin with Left = -1 throws ArgumentOutOfRangeException,
            // while all zeros passes.
            if ( textColor.IsEmpty )
            {
                throw new ArgumentOutOfRangeException();
            }
            else
            if ( margin.Top < 0 ||
                margin.Left < 0 ||
                margin.Right < 0 ||
                margin.Bottom < 0 )
            {
                throw new ArgumentOutOfRangeException();
            }
            this.Labels.SetDisplayInfo( margin, orient, textColor );
        }
        #endregion
    }
}
