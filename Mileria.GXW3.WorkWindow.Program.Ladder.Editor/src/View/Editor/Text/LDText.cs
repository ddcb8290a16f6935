/*
 * Renders an HtmlElement tree of table rows and cells as a fixed-width text picture of a ladder
 * diagram, with one band of text lines per table row. The base class passes elements to
 * AppendText, and ToStringArray walks each one depth-first. Opening tags draw into the shared
 * frame m_lstCircuit, and a closing tr moves the finished lines into m_lstTextCircuit. Every
 * character outside IsHalfSize takes two columns, the second holding DELETE_MARKER, and wiring
 * junctions stay as RULE_MARKER until GetOutputText calls ReplaceMarker, which turns them into
 * box-drawing characters and strips the delete markers before appending the IST listings. The
 * current cell index, the previous td class and the function block span all carry over between
 * calls, so elements must arrive in document order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Text
{
    /// <summary>
    /// テキストを作成するクラス
    /// </summary>
    class LDText : LDHtml
    {
        #region 定数
        private const int COL_SIZE = 14; // 欄の文字サイズ（「┌────┐│　　　　│└────┘」の長さ）
        /// <summary>
        /// Fills the second column of every two-column glyph so column arithmetic stays aligned;
        /// every copy is removed when lines are stored or written out.
        /// </summary>
        private const char DELETE_MARKER = '\u200B'; // 削除対象目印
        /// <summary>
        /// Stays in the lines until ReplaceMarker swaps it for a box-drawing character; since it is
        /// outside IsHalfSize's ranges, CopyString writes it as two columns with a DELETE_MARKER
        /// after it.
        /// </summary>
        private const char RULE_MARKER   = '\uFEFF'; // 配線目印
        /// <summary>
        /// Column widths used with CopyString: IsHalfSize characters take one column and all others
        /// take two.
        /// </summary>
        private const int HALF_WIDTH_BYTES = 1;
        private const int FULL_WIDTH_BYTES = 2;

        /// <summary>
        /// Inner text area of the VARIABLE shape "[          ]": the bracket sits at column 2 of
        /// the cell, so text starts at column 3 and has 10 columns before the closing bracket at
        /// column 13.
        /// </summary>
        private const int ARG_TEXT_WIDTH = 10;
        private const int ARG_TEXT_OFFSET = 3;

        /// <summary>
        /// Interior width of a function block frame: FUNFB_BLOCK_WIDTH minus two two-column side
        /// borders.
        /// </summary>
        private const int FUNFB_TITLE_SIZE = 24;
        private const int FUNFB_LEFT_TEXT_SIZE = 12;  // ファンクションブロック左側に書かれるテキスト幅/高さ
        private const int FUNFB_RIGHT_TEXT_SIZE = 10; // ファンクションブロック右側に書かれるテキスト幅/高さ　
        /// <summary>
        /// Equal to two cells, matching the frame strings drawn by InitializeFbFun, each made of 14
        /// two-column glyphs.
        /// </summary>
        private const int FUNFB_BLOCK_WIDTH = 28; // ファンクションブロックの描画幅
        private const int FUNFB_ROW_TITLE = 1;
        private const int FUNFB_ROW_NAVI = 2;
        /// <summary>
        /// The circuit takes one line; added to the label lines, this gives the height of names
        /// that are bottom-aligned onto the circuit line.
        /// </summary>
        private readonly int m_iRowSizeCircuit = 1;
        /// <summary>
        /// Evaluates to 3, the title separator line that InitializeFbFun draws; CreateTextNote
        /// writes a note there while the block's opening row is being drawn.
        /// </summary>
        private readonly int m_iFbRowTitleNote = FUNFB_ROW_TITLE + FUNFB_ROW_NAVI;
        /// <summary>
        /// Number of frame lines ToStringTrEnd keeps for a trFbFunTitle row: the top border, two
        /// title lines and the separator.
        /// </summary>
        private readonly int m_iRowSizeFunFbTitle = 4;

        private const int IST_ID_OFFSET = 5;

        // 回路内にコピーする文字列の描画可能最小幅/高さ
        private const int COPY_STRING_MIN_WIDTH  = 3;
        private const int COPY_STRING_MIN_HEIGHT = 1;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 接点/コイルの図形情報
        /// </summary>
        private Dictionary<string, string> m_dicShape;

        /// <summary>
        /// 描画中の回路
        /// </summary>
        private List<StringBuilder> m_lstTextCircuit = new List<StringBuilder>();

        /// <summary>
        /// 回路の枠
        /// </summary>
        private List<StringBuilder> m_lstCircuit = new List<StringBuilder>();

        /// <summary>
        /// IST文テキスト
        /// </summary>
        private StringBuilder m_stIstText = new StringBuilder();

        /// <summary>
        /// 回路に描画中の行
        /// </summary>
        private int m_iCircuitCol = 0;

        /// <summary>
        /// IST文カウント
        /// </summary>
        private int m_iIstCount = 0;

        /// <summary>
        /// ファンクション/ファンクションブロックの描画欄数
        /// <para>FBFUNブロックの縦線を描画するために保持</para>
        /// </summary>
        private int m_iFBColSpan = 0;

        /// <summary>
        /// ファンクション/ファンクションブロックの描画行数
        /// </summary>
        private int m_iFBRowSpan = 0;

        /// <summary>
        /// ファンクション/ファンクションブロックの描画が開始された描画欄
        /// <para>横並びのFBFUN同士で上記FBColSpanを上書きしてしまうため、両方あるときは別の値として保持</para>
        /// </summary>
        private int m_iFBColSpanBeginCol = -1;

        /// <summary>
        /// Inputの入力行
        /// </summary>
        private int m_iInputCnt = 0;

        /// <summary>
        /// Outputの入力行
        /// </summary>
        private int m_iOutputCnt = 0;

        /// <summary>
        /// PublicArgumentLabelの入力行
        /// </summary>
        private int m_iPublicArgumentCount = 0;
        
        /// <summary>
        /// PublicArgumentValueの入力行
        /// </summary>
        private int m_iPublicValueCount = 0;

        /// <summary>
        /// [公開引数：]を入力する欄
        /// </summary>
        private int m_iPublicArgumentColCircuit = 0;

        /// <summary>
        /// ファンクションブロックのヘッダ下線
        /// </summary>
        private bool m_bFBTitleLine = false;

        /// <summary>
        /// OUT欄のノートの横幅
        /// </summary>
        private int m_iNoteColSpan = 1;

		/// <summary>
		/// Set to 3 plus the configured contact count. A frame line is COL_SIZE * m_iCellCount
		/// columns followed by one RULE_MARKER at the right edge; for example, 8 contacts give 11
		/// cells and 154 columns.
		/// </summary>
		private int	m_iCellCount = 0;

        /// <summary>
        /// Lines per table row: the label lines, the circuit line, the comment lines and one
        /// trailing line, all derived in the constructor from the ladder options.
        /// </summary>
        private int m_iRowSize        = 0;
        private int m_iRowSizeLabel   = 0;
        private int m_iRowSizeComment = 0;

        /// <summary>
        /// Label lines always start at the top of a row band.
        /// </summary>
        private readonly int m_iRowLabel = 0;
        private int m_iRowFolded  = 0;
        private int m_iRowCircuit = 0;
        private int m_iRowComment = 0;

        /// <summary>
        /// Limits the folding mark to one per table row; reset by ToStringTrBegin.
        /// </summary>
        private bool m_isFolded = false;
        /// <summary>
        /// Indexed by ReplaceMarker's 4-bit connection mask: bit 0 is a line above, bit 1 a line
        /// below, bit 2 a line to the left and bit 3 a line to the right. For example, left plus
        /// below is 4|2 = 6, which gives '┐'. A junction with no neighbours, or only vertical ones,
        /// becomes '│'.
        /// </summary>
        private char[] m_dicReplaceConnectionPattern = new char[]
        { '│', '│', '│', '│',
          '─', '┘', '┐', '┤',
          '─', '└', '┌', '├',
          '─', '┴', '┬', '┼',};

		/// <summary>
		/// 設置により挿入された行を見えるようにするか
		/// </summary>
        private bool m_bStepView = true;

		/// <summary>
		/// 直前のTd属性
		/// </summary>
		private string m_stPrevTdClass = "";

		/// <summary>
		/// 直前の命令の引数名
		/// </summary>
		private string m_stPrevCommandArgName = "";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouName">POU名</param>
        /// <param name="outputDir">出力先ディレクトリ</param>
        /// <param name="outputName">出力ファイル名</param>
        /// <param name="gridControl">グリッドーコントロール</param>
        /// <param name="gridModel">グリッドーモデル</param>
        /// <param name="bStepView">手順を表示するか</param>
        public LDText( string pouName, string outputDir, string outputName, LDEditorGridControl gridControl, LDEditorGridModel gridModel, bool bStepView)
            : base(pouName, outputDir, outputName, gridControl, gridModel)
        {
			m_outputEncoding = Encoding.GetEncoding("utf-16");
            // Shapes keyed by td class. Each starts with RULE_MARKER at the cell's left edge and
            // fills exactly COL_SIZE columns; for LD that is marker 2 + '┤' 2 + four spaces + '├'
            // 2 + '──' 4 = 14.
            this.m_dicShape = new Dictionary<string, string>() 
            {
                { "LD",       "\uFEFF┤    ├──"},
                { "LDI",      "\uFEFF┤ ／ ├──"},
                { "LDP",      "\uFEFF┤ ↑ ├──"},
                { "LDF",      "\uFEFF┤ ↓ ├──"},
                { "LDPI",     "\uFEFF┤↑／├──"},
                { "LDFI",     "\uFEFF┤↓／├──"},
                { "MEP",      "\uFEFF─↑────"},
                { "MEF",      "\uFEFF─↓────"},
                { "EGP",      "\uFEFF─↑────"},
                { "EGF",      "\uFEFF─↓────"},
                { "INV",      "\uFEFF─／────"},
                { "COIL",     "\uFEFF─○────"},
                { "HLINE",    "\uFEFF──────"},
                { "RET",      "\uFEFF          →"},
                { "DST",      "\uFEFF          →"},
                { "VARIABLE", "\uFEFF[          ]"},
                { "END",      "\uFEFF[END       ]"},
            };

            m_bStepView = bStepView;

            m_lstCircuit.Clear();
            m_stIstText.Clear();
            m_iIstCount = 0;
            m_iFBColSpan = 0;
            m_iFBRowSpan = 0;
            m_iFBColSpanBeginCol = -1;

            // Reads the project's ladder options once, so the row layout stays fixed for the whole
            // output.
            using (var entityProvider = new Entity.Managed.EntityProvider())
            {
                var ladderOption
                    = entityProvider.FindFirstElement(Entity.Managed.Base.ProjectInfo.Option.Types.LadderOption,
                                                      "Project")
                      as Entity.Managed.Base.ProjectInfo.Option.ILadderOption;

                m_iCellCount = 3 + ladderOption.ContactCount;

                m_iRowSizeLabel   = ladderOption.LabelLine;
                m_iRowSizeComment = ladderOption.DeviceCommentRow;
                m_iRowCircuit     = m_iRowSizeLabel;
                m_iRowComment     = m_iRowCircuit + 1;
                m_iRowFolded      = m_iRowCircuit;
                m_iRowSize        = m_iRowComment + m_iRowSizeComment + 1;
            }
            this.m_lstTextCircuit = new List<StringBuilder>();

        }

        #endregion

        #region メソッド

        /// <summary>
        /// リズソース変数を解放
        /// </summary>
        protected override void ReleaseMemoryMap()
        {
            // Clears and nulls every buffer before the base release. After this, AppendText and
            // the drawing methods would dereference null fields, so rendering has to be finished
            // first.
            if (this.m_dicShape != null)
            {
                this.m_dicShape.Clear();
                this.m_dicShape = null;
            }

            this.m_dicReplaceConnectionPattern = null;

            if (this.m_lstTextCircuit != null)
            {
                this.m_lstTextCircuit.Clear();
                this.m_lstTextCircuit = null;
            }

            if (this.m_lstCircuit != null)
            {
                this.m_lstCircuit.Clear();
                this.m_lstCircuit = null;
            }

            if (this.m_stIstText != null)
            {
                this.m_stIstText.Clear();
                this.m_stIstText = null;
            }

			m_stPrevCommandArgName = "";

            base.ReleaseMemoryMap();
        }

        /// <summary>
        /// 出力パスの作成
        /// </summary>
        protected override void CreateOutputPath()
        {
            // Directory.CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(this.m_htmlOutputDir);
        }

        /// <summary>
        /// 画像を保存
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <param name="drawSize"></param>
        /// <param name="outputPath"></param>
        public override void SaveImg( ViewCell cell, int rowIndex, int colIndex, Rectangle drawSize, string outputPath)
        {
        }

        /// <summary>
        /// CSSファイルを保存する。
        /// </summary>
        public override void SaveCssFile()
        {
        }

        /// <summary>
        /// テキストを追加
        /// </summary>
        /// <param name="htmlElement">HTMLエレメント</param>
        protected override void AppendText(HtmlElement htmlElement, bool bInit = false)
        {
            // Calls with bInit are ignored; any other element is converted and its finished lines
            // are appended to m_lstTextCircuit, which accumulates the whole document.
            if (!bInit)
            {
                this.m_lstTextCircuit.AddRange(ToStringArray(htmlElement));
            }
        }

		/// <summary>
		/// 出力テキスト
		/// </summary>
        protected override StringBuilder GetOutputText()
        {
			StringBuilder text = new StringBuilder();

			// Junctions are resolved across all collected lines at once, so a vertical line in one
			// table row can connect to a junction in the next.
			ReplaceMarker( text, m_lstTextCircuit );

			// IST listings follow the diagram.
			text.Append( m_stIstText );

			return text;
        }

		/// <summary>
		/// ToStringを使って、各回路ごとのテキストを集める
		/// </summary>
		/// <param name="htmlElement"></param>
		/// <returns></returns>
        private List<StringBuilder> ToStringArray(HtmlElement htmlElement)
        {
			// Collects only the lines released by closing tr tags in this subtree; the drawing
			// itself happens on the shared m_lstCircuit.
			var tmpListCircuit = new List<StringBuilder>();

            //--------------------
            //  要素の開始タグ
            //--------------------
            if ( !string.IsNullOrEmpty( htmlElement.Name ))
            {
                // Opening work runs before the children, so the frame, the column position and
                // m_stPrevTdClass are already set when spans, images and divs draw.
                switch (htmlElement.Name)
                {
				case "tr":
					this.ToStringTrBegin();
					break;
                case "td":
                    this.ToStringTdBegin( htmlElement );
                    break;
                case "span":
                    this.ToStringSpan( htmlElement );
                    break;
                case "img":
                    this.ToStringImg( htmlElement );
                    break;
                case "div":
                    this.ToStringDiv( htmlElement );
                    break;
                default:
                    break;
                }
            }
            //--------------------
            //  子ノードのテキスト取得
            //--------------------
            if (htmlElement.ChildList != null)
            {
                foreach( var element in htmlElement.ChildList )
				{
                    tmpListCircuit.AddRange(this.ToStringArray(element));
				}
            }
            //--------------------
            //  要素の終了タグ
            //--------------------
            if ( !string.IsNullOrEmpty( htmlElement.Name ))
            {
                // Closing work runs after the children: a tr hands its finished lines to
                // tmpListCircuit and a td advances m_iCircuitCol.
                switch ( htmlElement.Name )
                {
				case "tr":
					this.ToStringTrEnd(htmlElement, tmpListCircuit);
					break;
                case "td":
                    this.ToStringTdEnd( htmlElement );
                    break;
                default:
                    break;
                }
            }

            return tmpListCircuit;
        }

		/// <summary>
		/// マーカーを置き換えつつ出力先テキストに回路を登録
		/// </summary>
		/// <param name="destText"></param>
		/// <param name="circuit"></param>
		private void ReplaceMarker( StringBuilder destText, List<StringBuilder> circuit )
		{
			// Each line is written out only after the next line has been processed, and the final
			// line after the loop. The downward test reads the next line while its markers are
			// still unreplaced, which is why RULE_MARKER also counts as a line below.
			for ( int row = 0 ; row < circuit.Count ; row ++ )
			{
				StringBuilder line = circuit[ row ];

				for ( int col = 0 ; col < line.Length ; col ++ )
				{
					// Because every glyph here is two columns wide, a junction's horizontal
					// neighbours are at col-2 and col+2, and its vertical ones are at the same
					// column on the lines above and below.
					if ( RULE_MARKER == line[ col ] )
					{
						// 配線コネクションの分岐図
						int connection = 0;
						// The line above has already been converted, so only a plain '│' there
						// counts as a connection.
						if( 0 != row && "│".Contains( circuit[ row - 1 ][ col ] ))
						{
							connection |= ( 1 << 0 );
						}
						if( ( circuit.Count - 1 != row ) && ( "│" + RULE_MARKER ).Contains( circuit[ row + 1 ][ col ] ) )
						{
							connection |= ( 1 << 1 );
						}
						// Left: a horizontal line or arrow glyph two columns back, or a closing
						// bracket directly before the junction, as at the end of an argument or
						// VARIABLE box.
						if( 2 <= col && ( ( "─→" ).Contains( line[ col - 2 ]) || ']' == line[ col - 1 ] ) )
						{
							connection |= ( 1 << 2 );
						}
						// Right: a line, another junction, an opening bracket or a contact edge
						// two columns on, or an arrow at column 12 of this cell, as drawn by the
						// RET and DST shapes.
						if( line.Length - 2 >= col && ( ( "─" + RULE_MARKER + "[┤" ).Contains( line[ col + 2 ]) || '→' == line[ col + COL_SIZE - 2 ] ) )
						{
							connection |= ( 1 << 3 );
						}

						// 配線描画
						line[ col ] = this.m_dicReplaceConnectionPattern[ connection ];
					}
				}
				
				if ( 0 != row )
				{
					// 削除対象指示文字がついているため、それを取り除いて出力
					destText.AppendLine( circuit[ row - 1 ].Replace( DELETE_MARKER.ToString(), "" ).ToString() );
				}
			}

			// With no lines at all, nothing is written.
			if( 1 <= circuit.Count )
			{
	            // 最終行を出力
	            destText.AppendLine( circuit[ circuit.Count - 1 ].Replace( DELETE_MARKER.ToString(), "" ).ToString() );
			}
		}

		/// <summary>
		/// 開始ラベル<tr>
		/// </summary>
		public void ToStringTrBegin()
		{
			// 回路枠作成
			if ( m_lstCircuit.Count == 0 )
			{
				// The frame is built only when it is empty. A function block with a rowspan leaves
				// extra lines queued for the following rows, and those are reused instead of being
				// rebuilt.
				for ( int row = 0 ; row < m_iRowSize ; row ++ )
				{
					// 列登録
					m_lstCircuit.Add( new StringBuilder( new string( ' ', COL_SIZE * m_iCellCount ) + RULE_MARKER ) );
				}
			}

			// 前処理
			this.m_stPrevTdClass = null;

			// Per-row state starts over on each tr; m_stPrevTdClass was cleared above so the first
			// td does not close an argument left from the previous row.
			this.m_iCircuitCol = 0;
			this.m_iNoteColSpan = 1;
			this.m_bFBTitleLine = false;

			m_isFolded = false;
		}

        /// <summary>
        /// 終了ラベル </tr>
        /// </summary>
        public void ToStringTrEnd(HtmlElement htmlElement, List<StringBuilder> tmpListCircuit)
        {
			// Chooses which frame lines go to the output: all m_iRowSize lines for a normal row,
			// the four title lines for trFbFunTitle, and only the circuit line for trNote.
			int begin = 0;
			int end   = this.m_iRowSize;

			if ( htmlElement.HasTagClass( "trFbFunTitle" ) )
			{
				begin += 0;
				end    = m_iRowSizeFunFbTitle;
			}
			else if ( htmlElement.HasTagClass( "trNote" ) )
			{
				begin  = this.m_iRowCircuit;
				end	   = this.m_iRowCircuit + 1;
			}

			for ( int row = 0 ; row < Math.Max( this.m_iRowSize, end ) ; row ++ )
			{
				if ( begin <= row && end > row )
				{
					// 登録
					tmpListCircuit.Add( this.m_lstCircuit[ 0 ] );
				}

				// 回路の枠から先頭行を削除
				this.m_lstCircuit.RemoveAt( 0 );
			}
        }

        /// <summary>
        /// 開始タグ <td>
        /// </summary>
        public void ToStringTdBegin( HtmlElement htmlElement )
        {
            // Function block pin counters count pins within one cell, so they restart for each td.
            this.m_iInputCnt = 0;
            this.m_iOutputCnt = 0;

            var className = htmlElement.GetAttribute( "class" );
            // Left column of this cell in the frame.
            var col = this.m_iCircuitCol * COL_SIZE;

			if ( this.m_stPrevTdClass == "ARG" || this.m_stPrevTdClass == "COMMAND" )
			{
				// 命令引数/命令なら、次の欄EL引数名の終了を描画
				// 見てるのが次以降の column なのは、 ARG番目の引数は ARG+1 番目を見て決めたいだけで、同じ column でなくて良いから
				if ( className != "ARG" )
				{
					// Example for a previous ARG cell starting at column c-14: the 12 columns from
					// c-12 are blanked, the name is written bottom-aligned in 11 columns ending at
					// c-2, and ']' lands at c-1. For COMMAND the area starts one column later and
					// the name gets 10 columns, still ending at c-2.
					int outHeight	= FUNFB_LEFT_TEXT_SIZE;
					int outOffset	= col - COL_SIZE + 2;

					if( this.m_stPrevTdClass == "COMMAND" )
					{
						outHeight	= FUNFB_LEFT_TEXT_SIZE - 1;
						outOffset	= col - COL_SIZE + 3;
					}

					// Covers the label lines plus the circuit line, so a one-line name sits on the
					// circuit line.
					int row = m_iRowLabel;
					int height = m_iRowSizeLabel + m_iRowSizeCircuit;

					// A block of outHeight*height spaces; at this width it splits into exactly
					// height blank lines, which wipe the old name first.
					string func = new string( ' ', outHeight * height );

					// 引数名の枠
					CopySplitString(
						this.m_lstCircuit,
						row,
						outOffset,
						func,
						height,
						outHeight,
						true );

					// 引数名
					CopySplitString(
						this.m_lstCircuit,
						row,
						outOffset,
						this.m_stPrevCommandArgName,
						height,
						outHeight - 1,
						true );

					this.m_lstCircuit[ this.m_iRowCircuit ][ col - 1 ] = ']';
				}
			}

			if ( className == "ARG" || className == "COMMAND" )
			{
				// A run that reaches the last cell is closed here, because no following td will
				// close it.
				if ( this.m_iCellCount == this.m_iCircuitCol + 1 )
				{
					// 引数最終回路
					this.m_lstCircuit[ this.m_iRowCircuit ][ col + COL_SIZE - 1 ] = ']';
				}
			}

			// 前処理
			this.m_stPrevCommandArgName = "";

			// 描画
            var res = "";
            // Shape classes draw their fixed 14-column picture on the circuit line; other classes
            // are handled in the switch.
            if( this.m_dicShape.TryGetValue( className, out res ) )
            {
				// 図形描画
				CopyString( this.m_lstCircuit[ this.m_iRowCircuit ], col, res, COL_SIZE );
            }
			else
			{
				switch ( className )
				{
					case "FUNCTIONBLOCK":
					case "FUNCTION":
						this.InitializeFbFun( htmlElement );
						break;

					case "COMMAND":
						// Opens an argument bracket: the junction plus '[' fills 3 columns,
						// matching the bracket position of the VARIABLE shape.
						CopyString( m_lstCircuit[ m_iRowCircuit ], col, "\uFEFF[", COPY_STRING_MIN_WIDTH );
						break;

	                case "MCNAME":
	                    // Draws a vertical line down the whole row band, with '＝' on the circuit
	                    // line.
	                    for ( int row = 0 ; row < this.m_iRowSize ; row ++ )
	                    {
							CopyString( this.m_lstCircuit[ row ], col, (( row == m_iRowCircuit ) ? "＝" : "│" ), 2 );
	                    }
	                    break;
	
	                case "NOTE":
	                case "STATEMENT":
	                case "PISTATEMENT":
	                    // ノートの横幅取得
	                    var text = htmlElement.GetAttribute( "colspan" );
						// The span is kept for CreateTextNote, which uses it to choose between a
						// whole-row note and an in-cell note.
						this.m_iNoteColSpan = string.IsNullOrEmpty( text ) ? 1 : int.Parse( text );
	                    break;
	
	                default:
	                    break;
	            }
			}

			// 前処理
            this.m_stPrevTdClass = className;
        }

		/// <summary>
		/// 終了タグ  </td>
		/// </summary>
		/// <param name="htmlElement"></param>
        public void ToStringTdEnd( HtmlElement htmlElement )
        {
            var colspan = 1;

            // On rows covered by a function block's rowspan, the HTML omits the block's cells. The
            // cell just left of the block therefore also skips the block's colspan, and one
            // covered row is counted off. Example: a block at cell 3 with colspan 2 records begin
            // column 2, and on the next row that cell advances the index from 2 to 5.
            if (0 < this.m_iFBRowSpan && this.m_iCircuitCol == this.m_iFBColSpanBeginCol)
            {
				// 命令の連打
                colspan += this.m_iFBColSpan;
                this.m_iFBRowSpan--;
            }
            else
            {
                var text = htmlElement.GetAttribute("colspan");
                if (!string.IsNullOrEmpty(text))
                {
                    colspan = int.Parse(text);
                }
            }

            this.m_iCircuitCol += colspan;
        }

		/// <summary>
		/// テキストを文字列データに描画する
		/// </summary>
		/// <param name="htmlElement"></param>
        public void ToStringSpan( HtmlElement htmlElement )
        {
            switch ( htmlElement.GetAttribute("class") )
            {
                // The step number goes in parentheses, right-aligned in the cell on the circuit
                // line, and only when step view is on.
                case "step": // 手順(子要素あり)
					if ( m_bStepView )
					{
	                    CopyStringR(
	                        this.m_lstCircuit[ this.m_iRowCircuit ],
	                        this.m_iCircuitCol * COL_SIZE,
	                        string.Format("({0})",htmlElement.Contents),
	                        COL_SIZE);
					}
                    break;

                case "device_arg":
                	{
	                    // Argument name, bottom-aligned over the label lines and the circuit line
	                    // in 12 columns, or in 11 in the last cell, where the closing bracket
	                    // takes a column. It is also kept so the next td can redraw it narrower.
	                    int outHeight = FUNFB_LEFT_TEXT_SIZE;
						if ( m_iCellCount == this.m_iCircuitCol + 1)
						{
							// 引数最終回路 - 右側の線で1byte分短くなる
							outHeight--;
						}
	
	                    // 次欄EL引数の設定
	                    this.m_stPrevCommandArgName = htmlElement.Contents;
	
						// 引数名
	                    CopySplitString(
	                        this.m_lstCircuit,
	                        this.m_iRowLabel,
	                        this.m_iCircuitCol * COL_SIZE + 2,
	                        htmlElement.Contents,
	                        this.m_iRowSizeLabel + this.m_iRowSizeCircuit,
	                        outHeight,
	                        true );
                	}
                    break;

                case "device_ptr": // ラベル文の引数名
                    // Same placement as device_arg, but always 12 columns wide and not kept for
                    // the next cell.
                    CopySplitString(
                        this.m_lstCircuit,
                        this.m_iRowLabel,
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        this.m_iRowSizeLabel + this.m_iRowSizeCircuit,
                        FUNFB_LEFT_TEXT_SIZE,
                        true );
                    break;

                case "device_mcns": // MC文/MCR文の引数名
                    // Right-aligned on the circuit line.
                    CopyStringR(
                        this.m_lstCircuit[ this.m_iRowCircuit ],
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        FUNFB_LEFT_TEXT_SIZE);
                    break;

                case "device_mcnm": // MC文/MCR文のMC/MCR
                    CopyString(
                        this.m_lstCircuit[ this.m_iRowCircuit ],
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        FUNFB_LEFT_TEXT_SIZE);
                    break;

                case "device_var":
                    // Fits inside the VARIABLE shape's brackets, in columns 3 to 12 of the cell.
                    CopyString(
                        this.m_lstCircuit[ this.m_iRowCircuit ],
                        this.m_iCircuitCol * COL_SIZE + ARG_TEXT_OFFSET,
                        htmlElement.Contents,
                        ARG_TEXT_WIDTH);
                    break;

                default: // device_contents,etc..
                    // Any other device_ class goes top-aligned into the label lines only, in 12
                    // columns starting at column 2 of the cell.
                    if ( htmlElement.GetAttribute("class").StartsWith("device_") )
                    {
                        CopySplitString(
                            this.m_lstCircuit,
                            this.m_iRowLabel,
                            this.m_iCircuitCol * COL_SIZE + 2,
                            htmlElement.Contents,
                            this.m_iRowSizeLabel,
                            FUNFB_LEFT_TEXT_SIZE,
                            false  );
                    }
                    break;
            }
        }
		
		/// <summary>
		/// テキストを文字列データに描画する(画像)
		/// </summary>
		/// <param name="htmlElement"></param>
        public void ToStringImg( HtmlElement htmlElement )
        {
            string imgSrc = htmlElement.GetAttribute("src");

            // Only the first folding image of a row puts '＋' at the far left of the circuit line.
            if (imgSrc.Contains("FOLDING") && !m_isFolded)
            {
                CopyString(
                    this.m_lstCircuit[this.m_iRowFolded],
                    0,
                    "＋",
                    HALF_WIDTH_BYTES * 2 );
                m_isFolded = true;
            }

			int col = this.m_iCircuitCol * COL_SIZE;

            // MC/MCRの縦線と赤印は省略する
            if (!imgSrc.Contains("/MC"))
            {
                // An upward connection draws '│' on every label line at the cell's left edge and a
                // junction on the circuit line; ReplaceMarker later sees the bar above it and
                // picks the matching corner or tee.
                if ( imgSrc.Contains("UP") )
                {
                    for ( int row = 0 ; row < m_iRowCircuit ; row++ )
                    {
						CopyString( m_lstCircuit[ row ], col, "│", HALF_WIDTH_BYTES * 2 );
                    }
	                CopyString( m_lstCircuit[ m_iRowCircuit ], col, RULE_MARKER.ToString(), HALF_WIDTH_BYTES * 2 );
                }
                // A downward connection draws bars from the first comment line to the bottom of
                // the band, so the circuit-line junction finds a bar directly below it.
                if ( imgSrc.Contains("DOWN") && !imgSrc.Contains("MCRROW") )
                {
                    for ( int row = m_iRowComment ; row < m_iRowSize ; row++ )
                    {
						CopyString( m_lstCircuit[ row ], col, "│", HALF_WIDTH_BYTES * 2 );
                    }
                }
            }
        }

		/// <summary>
		/// テキストを文字列データに描画する(文字列)
		/// </summary>
		/// <param name="htmlElement"></param>
        public void ToStringDiv( HtmlElement htmlElement )
        {
			int startCol = this.m_iCircuitCol * COL_SIZE;
			int height = 0;

			switch ( htmlElement.GetAttribute("class") )
            {
                case "IstSource":
					this.CreateTextIst( htmlElement);
                    break;

                case "Command":
					{
						// Command name: 10 columns from column 3, or 11 when not in the last cell,
						// bottom-aligned onto the circuit line and kept for the closing redraw by
						// the next td.
						int outWidth = ARG_TEXT_WIDTH;
						if ( m_iCellCount != this.m_iCircuitCol + 1)
						{
							// 引数最終回路以外 - 1byte分長くなる
							outWidth++;
						}
						
	                    // 次欄EL引数の設定
	                    this.m_stPrevCommandArgName = htmlElement.Contents;
	
						// 命令名
	                    CopySplitString(
	                        this.m_lstCircuit,
	                        this.m_iRowLabel,
	                        startCol + ARG_TEXT_OFFSET,
	                        htmlElement.Contents,
	                        this.m_iRowSizeLabel + this.m_iRowSizeCircuit,
	                        outWidth,
	                        true );
					}
                    break;

                case "Note":
                case "Statement":
                    CreateTextNote( htmlElement );
                    break;

                case "Operator": // 命令中央の場合は該当 - FuncA,FunB,FunC...
                    height = FUNFB_LEFT_TEXT_SIZE;

					// Here m_stPrevTdClass is this cell's own class. A RET or DST shape ends with
					// '→' in the cell's last two columns, so the operator text gets 10 columns
					// from column 2 and stops before the arrow.
					if ( m_stPrevTdClass == "RET" || m_stPrevTdClass == "DST" )
					{
						// 左に線が回路につく場合は１文字サイズを縮める
						height -= 2;
					}

                    CopyString( this.m_lstCircuit[ this.m_iRowCircuit ], startCol + 2, htmlElement.Contents, height );

                    break;

                case "comment":
                    // The parent's class decides where a comment goes.
                    string divClassName = htmlElement.Parent != null ? htmlElement.Parent.GetAttribute("class") : "";
                    switch (divClassName)
                    {
                        case "FbFunInput":
							
							// Input pin comment: placed under the pin label most recently written,
							// because m_iInputCnt * m_iRowSize selects that pin's row band.
							startCol	= this.m_iCircuitCol * COL_SIZE + 2;

                            CopySplitString(
                                this.m_lstCircuit,
                                m_iInputCnt * m_iRowSize + m_iRowComment,
                                startCol,
                                htmlElement.Contents,
                                m_iRowSizeComment,
                                FUNFB_LEFT_TEXT_SIZE);

                            break;

                        case "FbFunOutput":

							// Output pin comment: placed in the cell to the right, right-aligned
							// in 10 columns.
							startCol	= ( this.m_iCircuitCol + 1 ) * COL_SIZE + 2;

                            CopySplitString(
                                this.m_lstCircuit,
                                m_iOutputCnt * m_iRowSize + m_iRowComment,
								startCol,
                                htmlElement.Contents,
                                m_iRowSizeComment,
								FUNFB_RIGHT_TEXT_SIZE,
								false,
								true );

                            break;

                        default:

							// Plain comment: placed in this cell's comment lines.
							startCol	= this.m_iCircuitCol * COL_SIZE + 2;

							CopySplitString(
								this.m_lstCircuit,
								m_iRowComment,
								startCol,
								htmlElement.Contents,
								m_iRowSizeComment,
								FUNFB_LEFT_TEXT_SIZE);

                            break;
                    }
                    break;

                case "FbFunDummyNoteLine":
                    // Skips one pin row band for both inputs and outputs.
                    m_iInputCnt++;
                    m_iOutputCnt++;
                    break;

                case "PublicLabel":
                    // [公開引数：]
                    CreateFbVarPublicContents(htmlElement);
                    break;

                case "PublicValue":
                    CreateFbPublicValueContents(htmlElement);
                    break;

                default:
                    // Remaining divs with text belong to function block parts.
                    if( string.IsNullOrEmpty(htmlElement.Contents) == false )
                    {
                        CreateFbFunContents(htmlElement);
                    }
                    break;
            }
        }

        /// <summary>
        /// IST命令線の作成
        /// </summary>
		private void CreateTextIst(HtmlElement htmlElement)
        {
			// Numbers IST elements from 1 in document order; the number links the box in the
			// diagram to its listing.
			this.m_iIstCount++;

			// height holds the number of cells from the current one to the right edge, and offset
			// is that width in columns. Example at cell 9 of 11: 2 cells, 28 columns.
			int height	= m_iCellCount - this.m_iCircuitCol;
			int offset  = COL_SIZE * height;
			int col     = this.m_iCircuitCol * COL_SIZE;

			// The box spans the label line above the circuit line, the circuit line and the line
			// below it. Each '┌' or '─' takes two columns, so 1 + (offset/2 - 1) glyphs fill
			// offset columns. The middle line is '┤' (2 columns) plus "IST" and the number,
			// left-aligned in offset-5 characters; for example, "┤IST1" is padded to 28 columns.
			CopyString( m_lstCircuit[ this.m_iRowCircuit - 1 ], col,
				"┌" + new string( '─', offset / 2 - 1 ), offset );
			CopyString( m_lstCircuit[ this.m_iRowCircuit     ], col,
				string.Format( "┤IST{0,-" + (offset - 5 ) + "}", m_iIstCount ), offset );
			CopyString( m_lstCircuit[ this.m_iRowCircuit + 1 ], col,
				"└" + new string( '─', offset / 2 - 1 ), offset );

			// The right edge column, which otherwise holds the frame's trailing junction, becomes
			// a plain bar on these three lines.
			m_lstCircuit[ this.m_iRowCircuit - 1 ][ COL_SIZE * m_iCellCount ] = '│';
			m_lstCircuit[ this.m_iRowCircuit     ][ COL_SIZE * m_iCellCount ] = '│';
			m_lstCircuit[ this.m_iRowCircuit + 1 ][ COL_SIZE * m_iCellCount ] = '│';

            // Listing entry: a heading with the number, the element's title attribute, then a
            // blank line.
            this.m_stIstText.AppendLine(string.Format("[IST{0}]", this.m_iIstCount));
            this.m_stIstText.AppendLine(htmlElement.GetAttribute("title"));
            this.m_stIstText.AppendLine();
        }

		/// <summary>
		/// OUT/MEPOUT/MEFOUT/PSを文字列データに描画する
		/// </summary>
		private void CreateTextNote(HtmlElement htmlElement)
        {
            string noteStr = htmlElement.Contents;

            // A set m_bShuhen flag marks the note with a leading '*'.
            if (htmlElement.m_bShuhen)
            {
                noteStr = "*" + noteStr;
            }

			// 出力欄に配置されるとき
            if (m_iCellCount == this.m_iNoteColSpan)
            {
                // ノートはそのまま貼り付け        
                noteStr = noteStr.Replace("\r\n", "\n");
                // For a note spanning every cell, all line breaks become '\n', then each line is
                // indented two spaces and joined with CRLF, so one frame line prints as several
                // output lines.
                noteStr = noteStr.Replace("\r", "\n");
                noteStr = "  " + noteStr.Replace("\n", "\r\n  ");

                // Padding with delete markers keeps the replaced line at least as long as a frame
                // line, so later column writes and ReplaceMarker's look-ups into it stay in range;
                // the markers vanish on output.
                noteStr += new string( DELETE_MARKER, m_iCellCount * COL_SIZE );

                // MEP/MEF命令線に被るのを回避するため、行の頭から書く
                m_lstCircuit[ m_iRowCircuit ] = new StringBuilder( noteStr );
                return;
            }

            // コメント行モデルの改行
            if ("PISTATEMENT" == m_stPrevTdClass)
            {
                // In a PISTATEMENT cell (the current td), the note keeps what is already drawn to
                // its left on the circuit line and adds '│' plus each note line. Continuation
                // lines are indented by the columns of the cells not spanned; for example, 11
                // cells with colspan 9 give 28 spaces.
                noteStr = noteStr.Replace("\r\n", "\n");
                noteStr = noteStr.Replace("\r", "\n");
                noteStr = noteStr.Replace("\n", "\r\n");

                string[] lines = noteStr.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                noteStr = "";

                for (int lineIndex = 0; lineIndex < lines.Length; ++lineIndex)
                {
                    if (0 == lineIndex)
                    {
                        noteStr += m_lstCircuit[ this.m_iRowCircuit + lineIndex ].ToString( 0, this.m_iCircuitCol * COL_SIZE );
                    }
                    else
                    {
                        noteStr += "\r\n";
                        noteStr += new string( ' ', COL_SIZE * ( m_iCellCount - m_iNoteColSpan ) );
                    }
                    noteStr += "│" + lines[ lineIndex ];
                }

                noteStr += new string( DELETE_MARKER, COL_SIZE * m_iCellCount );

                m_lstCircuit[ this.m_iRowCircuit ] = new StringBuilder( noteStr );
                return;
            }

			// 描画行決定
			int	row = 0;
            // During the row that opened a function block (title flag set and rows still spanned),
            // the note goes on the block's title separator line instead of the circuit line.
            if (0 == this.m_iFBRowSpan || false == this.m_bFBTitleLine)
            {
                // 通常命令
                row = m_iRowCircuit;
            }
            else
            {
                // ファンクションブロック一行目
                row = m_iFbRowTitleNote;
            }

            // Starts two columns into the cell and may run across all spanned cells, less those
            // two columns; line breaks are dropped so the note fits on one line. Example: colspan
            // 2 gives 26 columns.
            int outStartCol= m_iCircuitCol * COL_SIZE + 2;
            int outWidth   = (m_iNoteColSpan * COL_SIZE) - 2;

            noteStr = noteStr.Replace("\r", "");
            noteStr = noteStr.Replace("\n", "");

            CopyString( m_lstCircuit[ row ], outStartCol, noteStr, outWidth );
        }

		/// <summary>
		/// ファンクション/ファンクションブロックの枠を作成する
		/// </summary>
		/// <param name="htmlElement"></param>
        private void InitializeFbFun(HtmlElement htmlElement)
        {
            // Records the cell left of the block; ToStringTdEnd uses it on the following rows to
            // step over the block's columns.
            this.m_iFBColSpanBeginCol = m_iCircuitCol - 1;

            var text = htmlElement.GetAttribute("colspan");
            this.m_iFBColSpan = string.IsNullOrEmpty(text) ? 1 : int.Parse(text);

            text = htmlElement.GetAttribute("rowspan");
            this.m_iFBRowSpan = string.IsNullOrEmpty(text) ? 1 : int.Parse(text);

            this.m_bFBTitleLine = true;


            int startCol = m_iCircuitCol * COL_SIZE;

            // rowspan固定1行目先端は下線無し
            m_iPublicArgumentCount = 0;
            // Public argument counters restart, and public entries are placed relative to this
            // block's cell.
            m_iPublicValueCount = 0;
			m_iPublicArgumentColCircuit = m_iCircuitCol;
            // Title area on the first four lines: the top border, two blank title lines and a
            // separator whose ends are junctions. Each string is 14 two-column glyphs, filling
            // FUNFB_BLOCK_WIDTH.
            CopyString( m_lstCircuit[ 0 ], startCol, "┌────────────┐"  , FUNFB_BLOCK_WIDTH );
            CopyString( m_lstCircuit[ 1 ], startCol, "│                        │", FUNFB_BLOCK_WIDTH );
            CopyString( m_lstCircuit[ 2 ], startCol, "│                        │", FUNFB_BLOCK_WIDTH );
            CopyString( m_lstCircuit[ 3 ], startCol, RULE_MARKER + "────────────" + RULE_MARKER, FUNFB_BLOCK_WIDTH );

            // Template for the extra lines: a blank frame line with junctions at both block edges.
            StringBuilder emptyCircuit = new StringBuilder(new string( ' ', COL_SIZE * m_iCellCount) + RULE_MARKER);
            CopyString(
                emptyCircuit,
                startCol,
                RULE_MARKER + "                        " + RULE_MARKER,
                FUNFB_BLOCK_WIDTH
                );

            for (int row = 1; row < this.m_iFBRowSpan; ++row)
            {
                for (int i = 0; i < m_iRowSize; ++i)
                {
                    this.m_lstCircuit.Add(new StringBuilder(emptyCircuit.ToString()));
                }
            }

            CopyString( m_lstCircuit[ this.m_iFBRowSpan * m_iRowSize - 1 ], startCol, RULE_MARKER + "────────────" + RULE_MARKER, FUNFB_BLOCK_WIDTH );

            // The current row is counted off here, and the rest are counted off by ToStringTdEnd
            // on later rows. While the opening row is drawn, this leaves rowspan-1, which the
            // public argument code uses to reach the block's last band.
            --this.m_iFBRowSpan;
        }

		/// <summary>
		/// Fbファンクションブロック上の文字列を出力する。
		/// </summary>
		private void CreateFbFunContents(HtmlElement htmlElement)
		{
            var res = 0;
			int startCol = this.m_iCircuitCol * COL_SIZE;

            switch( htmlElement.Parent.GetAttribute("class") )
            {
                case "FbTitleLabel":
                    // Label on the first title line, in the block's left cell.
                    CopyString(
                        this.m_lstCircuit[ 1 ],
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        FUNFB_LEFT_TEXT_SIZE);
                    break;

                case "FbTitleType":
                    startCol = ( this.m_iCircuitCol + 1 ) * COL_SIZE + 2;
                    // Type name, right-aligned in the block's right cell on the first title line.
                    CopyStringR(
                        this.m_lstCircuit[ 1 ],
                        startCol,
                        htmlElement.Contents,
                        FUNFB_RIGHT_TEXT_SIZE);
                    break;

                case "FbFunTitle":
                    CopyString(
                        this.m_lstCircuit[ 1 ],
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        FUNFB_TITLE_SIZE);
                    break;

                case "FbfunTitleName":
                    CopyString(
                        this.m_lstCircuit[ 2 ],
                        this.m_iCircuitCol * COL_SIZE + 2,
                        htmlElement.Contents,
                        FUNFB_TITLE_SIZE);
                    break;

                case "FbFunInput": // 記載開始が＝と被らないように+2
					res = ++this.m_iInputCnt;
                    res = res * m_iRowSize + m_iRowLabel;
					startCol = this.m_iCircuitCol * COL_SIZE + 2;

                    CopySplitString(
                        this.m_lstCircuit,
                        res,
                        startCol,
                        htmlElement.Contents,
                        this.m_iRowSizeLabel + this.m_iRowSizeCircuit,
                        FUNFB_LEFT_TEXT_SIZE );
            		break;
                
                case "FbFunOutput":
					// Outputs mirror inputs in the block's right cell, right-aligned in 10
					// columns.
					res = ++m_iOutputCnt;
                    res = res * m_iRowSize + m_iRowLabel;
					startCol = ( this.m_iCircuitCol + 1 ) * COL_SIZE + 2;

                    CopySplitString(
                        this.m_lstCircuit,
                        res,
                        startCol,
                        htmlElement.Contents,
                        this.m_iRowSizeLabel + this.m_iRowSizeCircuit,
                        FUNFB_RIGHT_TEXT_SIZE,
						false,
						true);
            		break;
            }
		}

 		/// <summary>
		/// [公開引数]名をFbファンクションブロック上に出力する。
		/// </summary>
		private void CreateFbVarPublicContents(HtmlElement htmlElement)
		{
			if ( String.IsNullOrEmpty( htmlElement.Contents ) )
			{
                // An empty entry still takes a line position.
                this.m_iPublicArgumentCount++;
				return;
			}

			// Starts at the first line of the band given by the remaining rowspan, which during
			// the opening row is the block's last band.
			int	row = this.m_iFBRowSpan * m_iRowSize + m_iRowLabel;
			int startCol = this.m_iPublicArgumentColCircuit * COL_SIZE + 2;

			// At most label + circuit + comment lines are used. Example with 2 label lines and 3
			// comment lines, a limit of 6: entries 0 to 5 go on lines row to row+5, the seventh
			// entry replaces the sixth with '：' to show the list continues, and later entries are
			// dropped.
			if( m_iRowSizeLabel + m_iRowSizeCircuit + m_iRowSizeComment < m_iPublicArgumentCount ) return;

			if( m_iRowSizeLabel + m_iRowSizeCircuit + m_iRowSizeComment == m_iPublicArgumentCount )
			{
				// 公開引数ラベル終了の点
                CopySplitString(
                    this.m_lstCircuit,
                    row + m_iPublicArgumentCount - 1,
                    startCol,
                    "：",
                    1,
                    FUNFB_LEFT_TEXT_SIZE,
					false,
					true );
			}
			else
			{
	            // Right-aligned in 12 columns of the block's left cell.
	            CopySplitString(
	                this.m_lstCircuit,
	                row + m_iPublicArgumentCount,
	                startCol,
	                htmlElement.Contents,
	                1,
	                FUNFB_LEFT_TEXT_SIZE,
					false,
					true );
			}

            this.m_iPublicArgumentCount++;
		}
		
 		/// <summary>
		/// [公開引数]値をFbファンクションブロック上に出力する。
		/// </summary>
		private void CreateFbPublicValueContents(HtmlElement htmlElement)
		{
			int	row = this.m_iFBRowSpan * m_iRowSize + m_iRowLabel;
			// Values go in the block's right cell, left-aligned in 10 columns, on the same lines
			// as the names.
			int startCol = ( this.m_iPublicArgumentColCircuit + 1 ) * COL_SIZE + 2;

			// Same line limit and '：' marker as the names. Empty values are only skipped for
			// drawing, after the limit checks, and still advance the counter.
			if( m_iRowSizeLabel + m_iRowSizeCircuit + m_iRowSizeComment < m_iPublicValueCount ) return;
			
			if( m_iRowSizeLabel + m_iRowSizeCircuit + m_iRowSizeComment == m_iPublicValueCount )
			{
				// 公開引数値終了の点
                CopySplitString(
                    this.m_lstCircuit,
                    row + m_iPublicValueCount - 1,
                    startCol,
                    "：",
                    1,
                    FUNFB_RIGHT_TEXT_SIZE);
			}
			else if( !String.IsNullOrEmpty( htmlElement.Contents ) )
			{
				// 公開引数値
                CopySplitString(
                    this.m_lstCircuit,
                    row + m_iPublicValueCount,
                    startCol,
                    htmlElement.Contents,
                    1,
                    FUNFB_RIGHT_TEXT_SIZE);
			}

			// インクリメントタイミング的にCreateFbVarPublicContentsと同じですが、
			// 同一になる意図がわかりづらいので別々に記述
            this.m_iPublicValueCount++;
		}

		/// <summary>
		/// 分割して文字列をコピー
		/// </summary>
		/// <param name="dstText">文字列コピー先</param>
		/// <param name="row">行</param>
		/// <param name="col">列</param>
		/// <param name="srcText">コピーしたい文字列</param>
		/// <param name="height">行数</param>
		/// <param name="width">列数</param>
		/// <param name="bBottom">下寄せ</param>
		/// <param name="bRight">右寄せ</param>
		private void CopySplitString(
			List<StringBuilder> dstText,
			int row,
			int col,
			string srcText,
			int height,
			int width,
			bool bBottom = false,
			bool bRight = false )
		{
            var splitText = new List<string>();
            // Splits the text into at most height lines of width columns.
            this.SplitString( splitText, srcText, height, width );

            // Bottom alignment pushes the block down by the unused lines; for example, two lines
            // in a height of 3 start one line lower.
            if ( bBottom )
            {
				// 下寄せの場合は開始位置をずらす
                row += ( height - splitText.Count );
            }

			// Pieces go on consecutive lines; right alignment uses CopyStringR for each line.
			if( bRight )
			{
				// 右寄せ
	            foreach( var text in splitText )
	            {
		            CopyStringR(dstText[ row++ ], col, text, width );
	            }
			}
			else
			{
				// 左寄せ
	            foreach( var text in splitText )
	            {
		            CopyString(dstText[ row++ ], col, text, width );
	            }
			}
		}
		
		/// <summary>
		/// 文字列を分割する。
		/// </summary>
		/// <param name="destText">分割した文字列格納先</param>
		/// <param name="srcText">分割対象文字列</param>
		/// <param name="height">高さ</param>
		/// <param name="width">幅</param>
		private void SplitString(List<string> destText, string srcText, int height, int width)
		{
			// byteCount is the next free column of the line being built, padCharCount the columns
			// used on it, and charCount the source characters placed so far.
			int byteCount = 0;
			int charCount = 0;
			int padCharCount = 0;

			// コンストラクタで埋めておかないと、全角を入れられない
			StringBuilder splitText = new StringBuilder(new string(' ', width));

			// isPlea marks the current character as a line break, and isBrisk marks a two-column
			// character that met a single free column and moves to the next line. Example with
			// width 12: eleven ASCII letters followed by a wide character give the first line as
			// the letters plus a space, and the wide character then opens the second line.
			bool isBrisk = false;
			bool isPlea = false;

			// とりあえず行だけ見る
			srcText = srcText.Replace("\r\n", "\n");
			// All line break styles are reduced to '\n' before splitting.
			srcText = srcText.Replace("\r", "\n");
			foreach (var c in srcText)
			{
				isPlea = ('\n' == c);
				if (isPlea)
				{
					// A line break ends the current line by treating it as full.
					byteCount = width;	// 改行させてやる
				}
				else if ( IsHalfSize(c) )
				{
					splitText[byteCount++] = c;
					charCount++;
					padCharCount++;
				}
				else if (byteCount + 1 == width)
				{
					// 文字種の強制1byteずらし
					byteCount++;

					// オフセット分を足しておく
					padCharCount++;

					// 改行に挿入を回避
					isBrisk = true;
				}
				else
				{
					// Two-column character: the glyph followed by a DELETE_MARKER, which is
					// removed again when the line is stored.
					splitText[byteCount++] = c;
					padCharCount++;
					splitText[byteCount++] = DELETE_MARKER;
					padCharCount++;
					charCount++;
				}

				if (byteCount == width) // 改行
				{
					// On the last allowed line with characters still left, the tail becomes '…'
					// and the loop stops. The cut line is then stored by the check after the loop,
					// because byteCount still equals width.
					if ( destText.Count + 1 == height && charCount < srcText.Length )
					{
						// 最終行にて、切れた文字を最終端に略式描画して終了
						CopyStringRoughly( splitText, width, padCharCount );
						break;
					}

					// 削除対象指示文字がついているため、それを取り除いて追加
					destText.Add(splitText.ToString().Replace(DELETE_MARKER.ToString(), ""));

					// 改行位置の指定
					byteCount = 0;

					// オフセット分の初期化
					padCharCount = 0;

					// A fresh line of spaces; a wide character pushed off the previous line is
					// placed at its start.
					splitText = new StringBuilder(new string(' ', width));
					if (!isPlea && isBrisk)
					{
						// 先頭から全角
						splitText[byteCount++] = c;

						// 全角ずらしマーカー
						splitText[byteCount++] = DELETE_MARKER;

						charCount++;
						isBrisk = false;
					}
				}
			}

			// Stores a partly filled last line.
			if (0 < byteCount)
			{
				destText.Add(splitText.ToString().Replace(DELETE_MARKER.ToString(), ""));
			}

			// そのままだと文字数[0]の文字列が受け渡されるため、値調整
			if (isPlea && destText.Count < height)
			{
				// Text that ends in a line break gets one blank line for the empty line after it,
				// if height allows.
				destText.Add(new string(' ', width));
			}
		}

		/// <summary>
		/// 文字列をコピー
		/// </summary>
		/// <param name="destText">文字列のコピー先</param>
		/// <param name="offset">オフセット</param>
		/// <param name="srcText">文字列のコピー元</param>
		/// <param name="sizeByte">文字のサイズ</param>
		private void CopyString(StringBuilder destText, int offset, string srcText, int sizeByte)
		{
			// currentCol counts columns written from offset, and putChar counts source characters
			// written.
			int currentCol = 0;
			int putChar = 0;

			foreach ( char srcChar in srcText )
			{
				if ( IsHalfSize(srcChar) )
				{
					// 半角文字
					destText[ offset + currentCol ++ ] = srcChar;
				}
				else
				{
					// 全角文字

					if ( sizeByte - 1 <= currentCol )
					{
						// 文章が次行にずれて、1byte右側が切れてちゃんと描画できない場合は、切る
						break;
					}

					// 前半1byte
					destText[ offset + currentCol ++ ] = srcChar;

					// 後半1byte
					destText[ offset + currentCol ++ ] = DELETE_MARKER;
				}

				putChar ++;

				// Stops as soon as sizeByte columns are filled; a wide character that would need
				// the last single column stops the copy before it.
				if ( sizeByte == currentCol )
				{
					break;
				}
			}
			
			// Leftover characters mean the text was cut, so '…' is drawn at the end of the area.
			// Example: "ABCDEFGHIJKLMN" in 12 columns writes 12 letters, then the last two columns
			// become '…' and its marker, showing "ABCDEFGHIJ…".
			if ( putChar < srcText.Length )
			{
				// 最終行にて、切れた文字を文字列末尾位置に略式描画する
				CopyStringRoughly( destText, offset + sizeByte, offset + currentCol );
			}
		}
		
		/// <summary>
		/// 末尾に寄せた文字列をコピー
		/// </summary>
		/// <param name="destText">文字列コピー先</param>
		/// <param name="offset">オフセット</param>
		/// <param name="srcText">文字列のコピー元</param>
		/// <param name="sizeByte">文字のサイズ</param>
		private void CopyStringR(StringBuilder destText, int offset, string srcText, int sizeByte)
		{
			// コピー先取得
			StringBuilder tempText = new StringBuilder(new string(' ', sizeByte));

			// Renders left-aligned into a scratch area of sizeByte spaces first.
			CopyString(tempText, 0, srcText, sizeByte);

			// オフセット数をカウント
			int outOfSet = 0;
			// Counts trailing spaces and moves them to the front; for example, "AB" in 10 columns
			// becomes 8 spaces then "AB". Spaces that end the text itself are moved as well.
			for (int i = sizeByte - 1; 0 <= i; i--)
			{
				if(' ' != tempText[i]) break;
				outOfSet ++ ;
			}

			// 描画先のを右寄せに修正
			if ( 0 < outOfSet )
			{
				// ターゲット文字を修正
				tempText.Length -= outOfSet;
				tempText.Insert(0, new string(' ', outOfSet ) );
			}

			// 描画先の無効になる文字列描画を削除/描画
			destText.Remove( offset, tempText.Length );
			// Removing and inserting the same length overwrites exactly sizeByte columns and keeps
			// the line length unchanged.
			destText.Insert( offset, tempText.ToString() );
		}

		/// <summary>
		/// 文字列の末尾をコピーする
		/// </summary>
		/// <param name="destText">文字列コピー先</param>
		/// <param name="lastIndex">文字列の末尾</param>
		/// <param name="charIndex">文字が途中で切れた位置</param>
		private void CopyStringRoughly( StringBuilder destText, int lastIndex, int charIndex )
		{
			// Draws '…' as a two-column glyph at charIndex, or in the last two columns before
			// lastIndex when two or fewer columns remain.
			int	lastPutIndex = charIndex;

			if ( lastIndex - charIndex <= FULL_WIDTH_BYTES )
			{
				// 枠まで使い切ったなら、以下の処理位置を終端に戻す
				lastPutIndex = lastIndex - FULL_WIDTH_BYTES;
			}

			// 描画位置が全角の後半に当たる場合は、一つ前にずらす
			if( DELETE_MARKER == destText[ lastPutIndex ] )
			{
				// If that column is the second half of a wide character, '…' moves back one column
				// over its first half, and the column just before lastIndex is blanked because '…'
				// and its marker now end one column earlier.
				lastPutIndex --;

				// 後半が全角になっていた場合は、前半を見えないようにする。
				destText[ lastIndex - 1 ] = ' ';
			}

			// 略用の省略文字を描画　…
			destText[ lastPutIndex ++ ] = '…';
			destText[ lastPutIndex ]    = DELETE_MARKER;
		}

		/// <summary>
		/// 半角文字列かどうか
		/// </summary>
		/// <param name="srcChar"></param>
		/// <returns></returns>
		private bool IsHalfSize(char srcChar)
		{
			// One column for printable ASCII (space to '~') and the halfwidth katakana block
			// U+FF61 to U+FF9F; everything else, including box-drawing characters, arrows and both
			// markers, counts as two columns.
			return ( (' ' <= srcChar) && ('~' >= srcChar) ) 
				|| ( (0xFF61 <= srcChar) && (0xFF9F >= srcChar) );
		}

        #endregion
    }
}
