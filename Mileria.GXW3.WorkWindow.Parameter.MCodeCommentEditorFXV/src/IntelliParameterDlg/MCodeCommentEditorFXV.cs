/*
 * Implements a WinForms editor for up to 50 MCode/comment pairs shown in a C1FlexGrid, plus a
 * singleton that supplies localized strings and fonts. The caller builds the form, calls
 * Initialize with a dictionary keyed either by positional names (IN1..IN7) or by label names, and
 * later reads GetOutputData. Initialize runs AnalysisInputData to fill the fields, copies the
 * lists into grid rows 1..50, sets button states from the read-only and setting flags, and takes a
 * first output snapshot through SetOutputDic. Grid events limit typing and check each committed
 * cell. OK and Set rebuild the output from the grid, Set also stores the chosen row's MCode, and
 * Cancel closes without rebuilding, so the output keeps the Initialize snapshot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.MCodeCommentEditorFXV;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// Describes property Dialog
	/// </summary>
	public class MCodeCommentEditorFXV : System.Windows.Forms.Form, ISpecialToolDialog
	{
		/// <summary>
		/// Input data
		/// </summary>
		private List<string> m_szInputDataList;
		/// <summary>
		/// Output Dictionary
		/// </summary>
		private Dictionary<string, List<string>> m_szOutputDic;
		
		/// <summary>
		/// Top座標
		/// </summary>
		private string m_szTopXY;
		/// <summary>
		/// 従属要素名
		/// </summary>
		private string m_szUnitName;
		/// <summary>
		/// MCode
		/// </summary>
		private List<string> m_szMCode;
		/// <summary>
		/// MCode_Comment
		/// </summary>
		private List<string> m_szMCodeComment;

		/// <summary>
		/// 選択行No.
		/// </summary>
		private int m_iSelectNumber;
		/// <summary>
		/// ビューSelectDataタイトル文字列
		/// </summary>
		private string m_szTitle;
		/// <summary>
		/// ReadOnlyモードフラグ
		/// </summary>
		private bool m_bReadOnly;
		/// <summary>
		/// ダイアログReturnDataをラベルで返すフラグ
		/// </summary>
		private bool m_bReturnLabel;
		/// <summary>
		/// 変更対象のパラメータ番号
		/// </summary>
		private int m_iChangeTarget;
		/// <summary>
		/// 設定ボタン有効フラグ
		/// </summary>
		private bool m_bSettingFlg;
		/// <summary>
		/// 現在設定されているMCodeのリスト
		/// </summary>
		private List<string> m_szSelectMCodeData;

		// KEY名(Input)
		/// <summary>
		/// 入力Key1
		/// </summary>
		private string[] InputKey1 = {"IN1","IN2","IN3","IN4","IN5","IN6","IN7"};	//xx 0からswi=1の順に並んでいること
        /// <summary>
        /// Index i in both arrays names the same input item, and lookups try InputKey1[i] before
        /// InputKey2[i]. Only the key found at index 0 decides whether output keys come from this
        /// array. For example, input holding "P_TOPXY" makes SetOutputDic write "MCode" and
        /// "MCodeComment", while input holding "IN1" makes it write "IN3" and "IN4".
        /// </summary>
        private string[] InputKey2 = { "P_TOPXY", "UnitName", "MCode", "MCodeComment", "SelectData", "SelectMCode", "P_SECTION_NUM" };  //xx 0からtermColumn=6 or 1からmax_rowの順に並んでいること
		/// <summary>
		/// MCodeのリスト要素数
		/// </summary>
		private const int iMaxDataCount	= 50;
		/// <summary>
		/// GridのRow数
		/// </summary>
		private const int iMaxRowCount	= 51;
		/// <summary>
		/// GridのCol数
		/// </summary>
		private const int iMaxColCount	= 3;
		/// <summary>
		/// MCode 最小値
		/// </summary>
		private const int iMinMCode		= 1;
		/// <summary>
		/// MCode 最大値
		/// </summary>
		private const int iMaxMCode		= 65535;

		/// <summary>
		/// Five digits can still hold values up to 99999, above iMaxMCode, so mainGrid_ValidateEdit
		/// still has to range-check the number.
		/// </summary>
		private const int iMCodeMaxLength			= 5;					//数値入力の場合はMaxLengthの指定が必要なのでちゃんと決める(GXW3.5.0)
		private const int iMcodeCommentMaxLength	= 32;					//入力文字数制限はgridで制約を設けるので(余計にいれたものはカットされちゃうが)大きめでよし(GXW3.5.0)


		/// <summary>
		/// The switch statements in mainGrid_SetupEditor, mainGrid_KeyPressEdit and
		/// mainGrid_ValidateEdit test the literals 1 and 2. They match iColMCode and
		/// iColMCodeComment only while those constants keep these values.
		/// </summary>
		private const int	iColNo			= 0;							//xx 列orderを変更した場合は、ここを直す
		private const int	iColMCode		= 1;
		private const int	iColMCodeComment= 2;

		private const int	iRetcode_Setting	= 0;
		private const int	iRetcode_OK			= 1;
		private const int	iRetcode_Cancel		= 2;

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// OKButton
		/// </summary>
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// CancelButton
		/// </summary>
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// SetButton
		/// </summary>
		private System.Windows.Forms.Button setButton;
		/// <summary>
		/// DelButton
		/// </summary>
		private System.Windows.Forms.Button delButton;
		/// <summary>
		/// ButtonPanel
		/// </summary>
		private System.Windows.Forms.Panel buttonPanel;
		/// <summary>
		/// MainGrid
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid mainGrid;
		#endregion
 
		/// <summary>
		/// MCodeCommentEditorFXVクラスのコンストラクタ
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////
		public MCodeCommentEditorFXV()
		{
			// This runs before InitializeComponent so that the controls created there pick up the
			// font chosen for the current culture.
			StringResource.Instance.ChangeFontInControl( this );

			InitializeComponent();
			IntelliTextRenderCtrl.ChgTextRender(this.Controls);
			// InitializeComponent sets the grid to iMaxDataCount rows. InitializeMainGrid must run
			// after it, because it resets the count to iMaxRowCount and fills the headers and
			// styles.
			InitializeMainGrid();

			m_szInputDataList		= new List<string>();
			m_szOutputDic			= new Dictionary<string,List<string>>();
			m_szMCode				= new List<string>();
			m_szMCodeComment		= new List<string>();

			// Stays -1 until setButton_Click stores the zero-based data index of the chosen row.
			m_iSelectNumber			= -1;
			// Holds the designer caption only until Initialize replaces it with the localized
			// title.
			m_szTitle				= Text;
			m_bReadOnly				= false;
			m_bReturnLabel			= false;
			// With 0 the SelectData test in AnalysisInputData cannot pass, so the Set button stays
			// off unless a valid P_SECTION_NUM/IN7 entry is supplied.
			m_iChangeTarget			= 0;
			m_bSettingFlg			= false;
			m_szSelectMCodeData		= new List<string>();

			// CancelButtonに[ESC]を割り当てます
			this.CancelButton		= cancelButton;	
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// MainGridの初期化
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////
		private void InitializeMainGrid()
		{
			mainGrid.AllowResizing						= C1.Win.C1FlexGrid.AllowResizingEnum.None	;	// サイズ変更不可
			// Row 0 is the header, so data item ii lives in grid row ii+1 throughout the class.
			mainGrid.Rows.Count							= iMaxRowCount								;	// インデックス行+50行
			mainGrid.Cols.Count							= iMaxColCount								;	// 3列(行\MCode(キー)\Comment)
																									// xx iMaxColCountを変更したら、ここを直す

			// グリッド幅の設定
			mainGrid.Cols[iColNo].Width						= 40	;
			mainGrid.Cols[iColMCode].Width					= 80	;
			mainGrid.Cols[iColMCodeComment].Width			= 400	;

			// ヘッダ
			this.mainGrid[0,iColNo]							= StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_NO		);
			this.mainGrid[0,iColMCode]						= StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_MCODE	);
			this.mainGrid[0,iColMCodeComment]				= StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_COMMENT);


			// Writes the row numbers 1..50 into the number column so each data row shows its
			// position.
			for( int ii = 1 ; ii < mainGrid.Rows.Count; ii++ )
			{
				mainGrid[ii,0]			= ii;
			}

			// スタイルを登録
			mainGrid.Styles.Add				( "CenterAlign"			);
			mainGrid.Styles["CenterAlign"].TextAlign		= C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

			mainGrid.Styles.Add				( "LeftAlign"			);
			mainGrid.Styles["LeftAlign"].TextAlign			= C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;


			// セルのスタイルを変更
			mainGrid.SetCellStyle			( 0, iColNo				, "CenterAlign"	);
			mainGrid.SetCellStyle			( 0, iColMCode			, "CenterAlign"	);
			mainGrid.SetCellStyle			( 0, iColMCodeComment	, "CenterAlign"	);

			// Rows 1..50 get their own styles because the header styles set just above only cover
			// row 0.
			for( int ii = 1 ; ii < iMaxRowCount; ii++ )
			{
				mainGrid.SetCellStyle		( ii, iColNo			, "CenterAlign"	);	// インデックスのスタイルを変更
				mainGrid.SetCellStyle		( ii, iColMCode			, "LeftAlign"	);
				mainGrid.SetCellStyle		( ii, iColMCodeComment	, "LeftAlign"	);
			}
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="szInputDataDic">Keyを補足して渡せばどの順番でも可</param>
		//////////////////////////////////////////////////////////////////////////////
		public bool Initialize( Dictionary<string, List<string>> szInputDataDic )
		{
			// The title is read from the string table here rather than in the constructor, so the
			// caption reflects the table at the time Initialize is called.
			m_szTitle			= StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_TITLE);
			//入力データ分解
			AnalysisInputData( szInputDataDic );

			//Title設定
			string szTopXY		= m_szTopXY;
			// The caption is built as title, space, top coordinate, colon, unit name. For example
			// "T", "X1" and "U" give "T X1:U".
			this.Text			= m_szTitle + " " + szTopXY + ":" + m_szUnitName;

			// グリッドへ反映
			for( int ii = 0 ; ii < iMaxDataCount; ii++ ){
				// These loops index positions 0..49 directly. Both lists have that many entries
				// only when AnalysisInputData found the MCode and comment keys and padded them.
				this.mainGrid[ii+1,iColMCode]			= m_szMCode[ii];
			}
			for( int ii = 0 ; ii < iMaxDataCount; ii++ ){
				this.mainGrid[ii+1,iColMCodeComment]	= m_szMCodeComment[ii];
			}

			// WorkHyoujiActiveModeの判定
			if( m_bSettingFlg == false ){
				// m_bSettingFlg comes from the SelectData check in AnalysisInputData.
				this.setButton.Enabled	= false;
			}
			else{
				this.setButton.Enabled	= true;
			}

			// ReadOnlyの場合
			if( m_bReadOnly == true ){
				// The read-only branch runs after the setting branch, so it turns the Set button
				// off even when m_bSettingFlg is true.
				this.mainGrid.AllowEditing	= false;
				this.okButton.Enabled		= false;
				this.delButton.Enabled		= false;
				this.setButton.Enabled		= false;
			}
			else{
				this.mainGrid.AllowEditing	= true;
				this.okButton.Enabled		= true;
				this.delButton.Enabled		= true;
			}
			//ボタン名称の設定
			this.setButton.Text			= StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_SETTING);
			this.delButton.Text			= StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE );
			this.okButton.Text			= StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_OK     );
			this.cancelButton.Text		= StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_CANCEL );
			//output用dicに格納
			SetOutputDic();
			return true;
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 入力関係の分解
		/// </summary>
		/// <param name="szInputDataDic">入力データ</param>
		//////////////////////////////////////////////////////////////////////////////
		public bool AnalysisInputData( Dictionary<string, List<string>> szInputDataDic )
		{
			bool bRet		= true;
			List<string> szInputList;				//代入用のリスト
			string szKey			= "";
			
			//Key判定及びダイアログReturnDataをラベルで返すフラグ格納
			if( szInputDataDic.ContainsKey(InputKey1[0] ) ){
				szKey			= InputKey1[0];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[0] ) ){
				szKey			= InputKey2[0];
				m_bReturnLabel	= true;
			}
			if( !string.IsNullOrEmpty( szKey ) ){
				//Top座標取得
				szInputList		= szInputDataDic[szKey];
				// An empty list leaves m_szTopXY unchanged.
				if( 0 < szInputList.Count )
				{
					m_szTopXY	= szInputList[0];
				}
			}

			//Key判定
			szKey					= "";
			if( szInputDataDic.ContainsKey(InputKey1[1] ) ){
				szKey				= InputKey1[1];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[1] ) ){
				szKey				= InputKey2[1];
			}
			if( !string.IsNullOrEmpty( szKey ) ){
				//従属要素名取得
				szInputList			= szInputDataDic[szKey];
				if( 0 < szInputList.Count )
				{
					m_szUnitName	= szInputList[0];
				}
			}

			//Key判定
			szKey					= "";
			if( szInputDataDic.ContainsKey(InputKey1[2] ) ){
				szKey				= InputKey1[2];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[2] ) ){
				szKey				= InputKey2[2];
			}
			if( !string.IsNullOrEmpty( szKey ) ){
				//MCode取得
				szInputList			= szInputDataDic[szKey];
				// The list is always rebuilt to exactly iMaxDataCount entries. For example, 3
				// input values give those 3 followed by 47 empty strings, and 60 input values keep
				// only the first 50.
				m_szMCode			= new List<string>();
				for( int ii = 0; ii < iMaxDataCount; ii++ ){
			      if( ii < szInputList.Count ){
				      m_szMCode.Add( szInputList[ii] );
			      }
			      else{
				      m_szMCode.Add( "" );
			      }
				}
			}
			//Key判定
			szKey					= "";
			if( szInputDataDic.ContainsKey(InputKey1[3] ) ){
				szKey				= InputKey1[3];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[3] ) ){
				szKey				= InputKey2[3];
			}
			if( !string.IsNullOrEmpty( szKey ) ){
				//MCode_Comment取得
				szInputList			= szInputDataDic[szKey];
				m_szMCodeComment	= new List<string>();
				for( int ii = 0; ii < iMaxDataCount; ii++ ){
			      if( ii < szInputList.Count ){
				      m_szMCodeComment.Add( szInputList[ii] );
			      }
			      else{
				      m_szMCodeComment.Add( "" );
			      }
				}
			}

			//Key判定
			szKey					= "";
			// The section number is read before SelectData (index 4) because the SelectData check
			// below uses m_iChangeTarget.
			if( szInputDataDic.ContainsKey(InputKey1[6] ) ){
				szKey				= InputKey1[6];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[6] ) ){
				szKey				= InputKey2[6];
			}
			//Key存在判定
			if( !string.IsNullOrEmpty( szKey ) ){
				//SECTION_NUM取得
				szInputList			= szInputDataDic[szKey];
				// A missing first value or one that is not an integer leaves -1. Without the
				// reset, a failed TryParse would leave 0 in the out variable.
				m_iChangeTarget		= -1;
				if( 0 < szInputList.Count ){
					if( !int.TryParse( szInputList[0], out m_iChangeTarget ) ){
						m_iChangeTarget	= -1;
					}
				}
			}
			//Key判定
			szKey					= "";
			if( szInputDataDic.ContainsKey(InputKey1[4] ) ){
				szKey				= InputKey1[4];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[4] ) ){
				szKey				= InputKey2[4];
			}
			//Key存在判定
			if( !string.IsNullOrEmpty( szKey ) ){
				//選択Data行没取得
				szInputList			= szInputDataDic[szKey];
				// The flag is turned on only when the selected entry parses to 1..18, 81..83 or
				// 129..131. For example, target 3 with SelectData "0","0","82" reads "82" and
				// enables Set, while "19" leaves it off.
				m_bSettingFlg		= false;
				// The section number is 1-based: target 3 reads index 2, and this test needs at
				// least three entries for it.
				if( szInputList.Count >= m_iChangeTarget && m_iChangeTarget > 0 ){
					int dSelectDATA	= 0;
					if( int.TryParse( szInputList[m_iChangeTarget-1], out dSelectDATA ) ){
						if( ( 1 <= dSelectDATA && dSelectDATA <= 18 )						||
							( 81 <= dSelectDATA && dSelectDATA <= 83 )						||
							(129 <= dSelectDATA && dSelectDATA <= 131) ){
							m_bSettingFlg		= true;
						}
					}
				}
			}

			//Key判定
			szKey					= "";
			if( szInputDataDic.ContainsKey(InputKey1[5] ) ){
				szKey				= InputKey1[5];
			}
			else if( szInputDataDic.ContainsKey(InputKey2[5] ) ){
				szKey				= InputKey2[5];
			}
			//Key存在判定
			if( !string.IsNullOrEmpty( szKey ) ){
				//現在編集中のMCode情報を行没取得
				m_szSelectMCodeData	= szInputDataDic[szKey];
			}
			return bRet;
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// OutputDataの取得
		/// </summary>
		/// <returns></returns>
		//////////////////////////////////////////////////////////////////////////////
		public Dictionary<string, List<string>> GetOutputData()
		{
			return m_szOutputDic;
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// ダイアログからの表示データの取得
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////
		private void SetOutputDic()
		{
			// Clearing first lets Initialize, OK and Set each call this method without
			// Dictionary.Add hitting an existing key.
			m_szOutputDic.Clear();
			// すべて入力する
			List<string> lstMCode				= new	List<string>();
			List<string>	lstMCode_Comment		= new	List<string>();
			// グリッドから取得
			for( int ii = 0; ii < iMaxDataCount; ii++ ){
				// Each grid row adds one entry to both lists, either its values or two empty
				// strings. Row positions therefore line up with list indexes, and an empty MCode
				// also drops that row's comment.
				if( !string.IsNullOrEmpty( this.mainGrid[ii+1,iColMCode].ToString() ) ){
					lstMCode.Add( this.mainGrid[ii+1,iColMCode].ToString() );
					lstMCode_Comment.Add( this.mainGrid[ii+1,iColMCodeComment].ToString() );
				}
				else{
					// Grid処理省略
					lstMCode.Add( "" );
					lstMCode_Comment.Add( "" );
				}
			}

			// ２つ目以降の要素は処理省略
			for( int ii = lstMCode.Count; ii < iMaxDataCount; ii++ ){
				// Grid処理省略
				lstMCode.Add( "" );
				lstMCode_Comment.Add( "" );
			}

			// output用dicに格納

			string szKey	= InputKey1[2];
			// The output keys follow the input style, which AnalysisInputData detected from the
			// first key.
			if( m_bReturnLabel ){
				szKey		= InputKey2[2];
			}

			m_szOutputDic.Add( szKey, lstMCode );


			szKey			= InputKey1[3];
			if( m_bReturnLabel ){
				szKey		= InputKey2[3];
			}

			m_szOutputDic.Add( szKey, lstMCode_Comment );
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// OutputDataに設定MCodeを格納する
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////
		private void SetSettingMCodeDic()
		{
			// key取得
			string szKey	= InputKey1[5];
			if( m_bReturnLabel ){
				szKey		= InputKey2[5];
			}

			// Takes the MCode from the grid's current row, so an empty cell stores an empty
			// string.
			string szMCode	= this.mainGrid[this.mainGrid.Row,iColMCode].ToString();

			// The section number is 1-based, so target 2 overwrites index 1. The write happens
			// only when the list has at least that many entries.
			if( m_iChangeTarget <= m_szSelectMCodeData.Count ){
				m_szSelectMCodeData[m_iChangeTarget-1]		= szMCode;
			}

			// output用dicに格納
			m_szOutputDic.Add( szKey, m_szSelectMCodeData );

		}

		//////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////////
		// FlexGrid
		//////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////////

		#region FlexGrid
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 編集開始時にに長さ制限の設定
		/// </summary>
		/// <param name="sender">イベント発生source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void mainGrid_SetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// TextBoxでなければ処理無し
			if( !(mainGrid.Editor is TextBox) ){
				// Only a TextBox editor has MaxLength, so other editor types are left unchanged.
				return;
			}
			TextBox textBox		= (TextBox) mainGrid.Editor;

			// 各列に合わせて長さ制限を設定
			switch(e.Col){
			// Case 1 is the MCode column and case 2 the comment column. Other columns keep the
			// editor's existing limit.
			case 1:
				textBox.MaxLength	= iMCodeMaxLength;
				break;
			case 2:
				textBox.MaxLength	= iMcodeCommentMaxLength;
				break;
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// キー入力時にAltRtnの入力を無効
		/// </summary>
		/// <param name="sender">イベント発生source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void mainGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
		{
			// 行なし不可
			if( Keys.Return == e.KeyCode && e.Alt ){
				// Marking the key handled keeps Alt+Enter from reaching the editor, so no line
				// break can be entered in a cell.
				e.Handled	= true;
				return;
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// グリッドセル編集中の数値入力
		/// </summary>
		/// <param name="sender">イベント発生source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void mainGrid_KeyPressEdit(object sender, C1.Win.C1FlexGrid.KeyPressEditEventArgs e)
		{
			// Del,BS,CRは入力OK
			if( ('.' == e.KeyChar) ||
				(8 == e.KeyChar) ||
				('\r' == e.KeyChar) )
			{
				// 入力可能
				return;
			}
			// 編集中の列
			int iColIndex	= e.Col;
			// The early return above lets '.', backspace and Enter through in every column. In the
			// MCode column a typed "12.5" therefore reaches ValidateEdit, fails int.TryParse and
			// is rejected as out of range.
			switch ( iColIndex )
			{
				// MCode(編集不可列は入力不可)
			  case 1:
				// 数値(0~9)のみ入力可能。
				if( ('0' > e.KeyChar) ||
					('9' < e.KeyChar) )
				{
					e.Handled	= true;
				}
				break;
			}
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// グリッドセルの値が確定した際のイベント
		/// </summary>
		/// <param name="sender">イベント発生source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void mainGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
			// foucus外れによるイベント発生対策
			if( false == this.Visible ){
				return;
			}
			// 現在行取得
			int iRow		= mainGrid.RowSel;
			int nowMCode;

			// 編集中の列
			int iColIndex		= e.Col;
			switch( iColIndex )
			{
			  // MCode(数値)
			  case 1:
			    // During validation the new value is still only in the editor, so it is read from
			    // Editor.Text rather than from the cell.
			    string readMCode	= mainGrid.Editor.Text;

			    if( !string.IsNullOrEmpty( readMCode ) )
			    {
			      if( !int.TryParse( readMCode, out nowMCode ) )
			      {
			        // A value that is not an integer is mapped to int.MaxValue so that the range
			        // check below rejects it.
			        nowMCode			= int.MaxValue;
			      }

					// 上下限を判定
			      if( iMinMCode > nowMCode || iMaxMCode < nowMCode )
			      {
			        // Out of range means below 1 or above 65535. For example "0" and "70000" both
			        // show this message, the editor text is cleared and the edit is cancelled.
			        MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_MCODE_OVERFLOW), 
			                        StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
			                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			        mainGrid.Editor.Text	= "";
			        e.Cancel	= true;
			      }

						// 重複判定
			      for( int ii = 0 ; ii < iMaxDataCount; ii++ )
			      {
			        // Row ii+1 is the grid row of data item ii, so this compares the new code with
			        // every other filled row.
			        if( ii + 1 != iRow ){
			          string tempMCode		= mainGrid[ii+1,iColMCode].ToString();
			          if( !string.IsNullOrEmpty( tempMCode ) ){
			            int tempInt;
			            if( !int.TryParse( tempMCode, out tempInt ) ){
			              tempInt				= int.MaxValue;
			            }
			            // Values are compared as integers, so "007" and "7" count as duplicates.
			            if( nowMCode == tempInt ){
			              MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_MCODE_OVERLAP), 
			                              StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
			                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			              // On a duplicate the editor is emptied and the handler returns without
			              // cancelling, so the edit ends with the cleared text.
			              mainGrid.Editor.Text	= "";
			              return;
			            }
			          }
			        }
			      }
			    }
			    break;
			  // MCode_Comment(指定なし)
			  case 2:
			    // The MCode is read from the committed cell of the same row, because only the
			    // comment is being edited here.
			    string szMCode			= mainGrid[iRow,iColMCode].ToString();
			    string szMCodeComment	= mainGrid.Editor.Text;

			    // A comment is allowed only in a row that already has an MCode. Otherwise the text
			    // is cleared and a message is shown.
			    if( string.IsNullOrEmpty( szMCode ) && !string.IsNullOrEmpty( szMCodeComment ) )
			    {
			      MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE_NO_MCODE), 
			                      StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
			                      MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			      mainGrid.Editor.Text	= "";
			    }
			    break;
			}
		}
		#endregion
		//////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////////
		// ButtonEvent
		//////////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////////

		#region ButtonEvent
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 「setbutton」をクリックした時のイベント
		/// </summary>
		/// <param name="sender">イベント発生Source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void setButton_Click(object sender, System.EventArgs e)
		{
			//現在行を取得
			int iRowNumber	= mainGrid.RowSel;
			// RowSel is the row at the selection cursor. Its MCode must be non-empty before Set
			// proceeds.
			string szMCode	= mainGrid[iRowNumber,iColMCode].ToString();
			string szMC		= mainGrid[iRowNumber,iColMCodeComment].ToString();

			// mcodeが無い場合はエラー表示して終了
			if( string.IsNullOrEmpty( szMCode ) ){
				// Error表示後、処理強制終了
				MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_MCODE_NULL), 
				                StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
				                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// SetOutputDic must come first because it clears the dictionary that
			// SetSettingMCodeDic then adds to.
			SetOutputDic();
			SetSettingMCodeDic();
			// Converts the grid row to a zero-based data index, so row 1 becomes 0.
			m_iSelectNumber		= iRowNumber-1;
			// Closing ends the dialog with the output already built, unlike Cancel.
			this.Close();
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 「delButton」をクリックした時のイベント
		/// </summary>
		/// <param name="sender">イベント発生Source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void delButton_Click(object sender, System.EventArgs e)
		{
			int iRowNumber					= mainGrid.RowSel;
			string szMCode					= mainGrid[iRowNumber,iColMCode].ToString();
			string szMC						= mainGrid[iRowNumber,iColMCodeComment].ToString();

			// Selection tells a single-row deletion apart from a multi-row one by comparing its
			// first and last rows.
			C1.Win.C1FlexGrid.CellRange rng	= mainGrid.Selection;

			// 単行選択の場合
			if( rng.r1 == rng.r2){
				// mcode空白チェック
				if( string.IsNullOrEmpty( szMCode ) ){
					MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE_NO_MCODE), 
					                StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
					                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				// delete確認メッセージ表示
				string szMsg					= string.Format( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE_MSG), szMCode, szMC );
				DialogResult ret				= MessageBox.Show( szMsg , StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
				                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
				// YESの場合、該当行を削除
				if( DialogResult.Yes == ret ){
					// Deleting only clears grid cells. The output dictionary changes only on a
					// later OK or Set.
					mainGrid[iRowNumber,iColMCode]			= "";
					mainGrid[iRowNumber,iColMCodeComment]	= "";
				}
			}else{
				//範囲削除チェック
				bool	bReadExist	= false;
				for( int iRow = rng.r1; iRow <= rng.r2; iRow++ ){
					// The range is deleted if at least one row in it has an MCode. Empty rows in
					// the range are cleared along with the filled ones.
					if(!string.IsNullOrEmpty( (string)mainGrid.GetData(iRow, iColMCode) ) ){
						bReadExist	= true;
					}
				}
				if( !bReadExist ){
					// mcode空白チェック
					MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE_NO_MCODE), 
					                StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
					                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				//範囲delete確認メッセージ表示
				DialogResult ret				= MessageBox.Show( StringResource.Instance.GetString(GXW3StringID.uiSTRID_COM_MCODECOMMENTEDITOR_DELETE_RANGE_MSG), 
				                                                  StringResource.Instance.GetString(GXW3StringID.uiSTRID_BOX_MCODECOMMENTEDITOR_CHECK),
				                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Warning );
				// YESの場合、該当行を削除
				if( DialogResult.Yes == ret ){
					// Every row from r1 through r2 is cleared after one confirmation.
					for( int iRow = rng.r1; iRow <= rng.r2; iRow++ ){
						mainGrid[iRow,iColMCode]			= "";
						mainGrid[iRow,iColMCodeComment]		= "";
					}
				}
			}
		}

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 「OKボタン」をクリックした時のイベント
		/// </summary>
		/// <param name="sender">イベント発生Source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Rebuilds the output from the grid so it includes edits and deletions made after
			// Initialize.
			SetOutputDic();
			//Form破棄
			this.Close();
		}
		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 「Cancelボタン」をクリックした時のイベント
		/// </summary>
		/// <param name="sender">イベント発生Source</param>
		/// <param name="e">イベント引数</param>
		//////////////////////////////////////////////////////////////////////////////
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			//Form破棄
			this.Close();
		}
		#endregion

		//////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// 終了処理
		/// </summary>
		//////////////////////////////////////////////////////////////////////////////
		public void Terminate()
		{
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is the designer container. It is disposed only when called from Dispose()
			// rather than from a finalizer.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナのダイアログ表示用のコンストラクタでは、定数フォームSetting InitializeComponentで言語依存しているプロパティを色々変更しているため、フォントを
		/// 切替えるにはコンストラクタが呼ばれるタイミングで正しい言語リソースを読み込んでInitializeComponentメソッドが呼ばれる前にフォントを変更しておく必要が
		/// あります。
		/// デザイナで上記の設定を追加すると、InitializeComponentメソッドの前に呼ばれてましては正しいフォント設定や言語リソースをデザイナ上に表示できない為、
		/// 別のメソッドに分離しました。
		/// </summary>
		private void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.setButton		= new System.Windows.Forms.Button();
			this.delButton		= new System.Windows.Forms.Button();
			this.buttonPanel	= new System.Windows.Forms.Panel();
			this.mainGrid		= new C1.Win.C1FlexGrid.C1FlexGrid();
			this.SuspendLayout();
			// 
			// ShowInTaskbar
			// 
			ShowInTaskbar			= false;
			// 
			// setButton
			// 
			this.setButton.Location					= new System.Drawing.Point( 3, 3);
			this.setButton.Name						= "button3";
			this.setButton.Size						= new System.Drawing.Size(85, 23);
			this.setButton.TabIndex					= 1;
			this.setButton.Text						= "button3";
			this.setButton.UseVisualStyleBackColor	= true;
			this.setButton.Click	+= new System.EventHandler(this.setButton_Click);
			// 
			// delButton
			// 
			this.delButton.Location					= new System.Drawing.Point( 3, 31);
			this.delButton.Name						= "button4";
			this.delButton.Size						= new System.Drawing.Size(85, 23);
			this.delButton.TabIndex					= 2;
			this.delButton.Text						= "button4";
			this.delButton.UseVisualStyleBackColor	= true;
			this.delButton.Click	+= new System.EventHandler(this.delButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location					= new System.Drawing.Point( 3, 113);
			this.okButton.Name						= "button1";
			this.okButton.Size						= new System.Drawing.Size(85, 23);
			this.okButton.TabIndex					= 3;
			this.okButton.Text						= "button1";
			this.okButton.UseVisualStyleBackColor	= true;
			this.okButton.Click	+= new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location				= new System.Drawing.Point( 3, 141);
			this.cancelButton.Name					= "button2";
			this.cancelButton.Size					= new System.Drawing.Size(85, 23);
			this.cancelButton.TabIndex				= 4;
			this.cancelButton.Text					= "button2";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click	+= new System.EventHandler(this.cancelButton_Click);
			// 
			// buttonPanel
			// 
			this.buttonPanel.Controls.Add   (this.okButton		);
			this.buttonPanel.Controls.Add   (this.cancelButton	);
			this.buttonPanel.Controls.Add   (this.delButton		);
			this.buttonPanel.Controls.Add   (this.setButton		);
			this.buttonPanel.Dock					= System.Windows.Forms.DockStyle.Right;
			this.buttonPanel.Location				= new System.Drawing.Point( 553, 10);
			this.buttonPanel.Name					= "panel1";
			this.buttonPanel.Size					= new System.Drawing.Size(91, 166);
			this.buttonPanel.TabIndex				= 5;
			// 
			// mainGrid
			// 
			this.mainGrid.AllowDragging				= C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.mainGrid.AllowSorting				= C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.mainGrid.AutoGenerateColumns		= false;
			this.mainGrid.ColumnInfo				= "1,1,0,0,0,90,Columns:";
			this.mainGrid.Dock						= System.Windows.Forms.DockStyle.Fill;
			this.mainGrid.Location					= new System.Drawing.Point( 10, 10);
			this.mainGrid.Margin					= new System.Windows.Forms.Padding( 10);
			this.mainGrid.Name						= "ParameterGrid";
			this.mainGrid.Rows.Count				= iMaxDataCount;
			this.mainGrid.Rows.DefaultSize			= 18;
			this.mainGrid.Size						= new System.Drawing.Size(543, 166);
			this.mainGrid.TabIndex					= 0;
			this.mainGrid.ExtendLastCol				= true;
			this.mainGrid.KeyPressEdit	+= new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.mainGrid_KeyPressEdit);
			this.mainGrid.ValidateEdit	+= new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.mainGrid_ValidateEdit);
			this.mainGrid.KeyDownEdit	+= new C1.Win.C1FlexGrid.KeyEditEventHandler(this.mainGrid_KeyDownEdit);
			this.mainGrid.SetupEditor	+= new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_SetupEditor);
			// 
			// MCodeCommentEditDialogFXV
			// 
			this.AutoScaleMode				= System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize					= new System.Drawing.Size(652, 222);
			this.Controls.Add   (this.mainGrid			);
			this.Controls.Add   (this.buttonPanel		);
			this.MaximizeBox				= false;
			this.MinimizeBox				= false;
			this.Name						= "MCodeCommentEditDialogFXV";
			this.Padding					= new System.Windows.Forms.Padding(10);
			this.ShowIcon					= false;
			this.Text						= "MCodeCommentEditDialogFXV";
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// TweakDialog表示選言StringTableManager
	/// StringTableのリソースは、共通エラー表示プログラムに任して、本体にもたせない。
	/// </summary>
	public class StringResource
	{
		/// <summary>
		/// StringTable管理クラス
		/// </summary>
		private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_StringTable;
		/// <summary>
		/// StringTable管理クラスインスタンス
		/// </summary>
		private static StringResource m_OwnInstance = new StringResource();
		/// <summary>
		/// StringTable管理クラスインスタンス取得
		/// </summary>
		public static StringResource Instance
		{
			// Returns the single instance created by the static field initializer, the same object
			// GetInstance returns.
			get
			{
				return m_OwnInstance;
			}
		}
		/// <summary>
		/// StringTable管理クラスのコンストラクタ
		/// </summary>
		private StringResource()
		{
			// The string table is created once, when the static field m_OwnInstance is
			// initialized, and every later lookup goes through it.
			m_StringTable = StringTable.CreateStringTable<StringResource>(this);
		}
		/// <summary>
		/// StringTable管理クラスインスタンス取得
		/// </summary>
		/// <returns>インスタンス</returns>
		public static StringResource GetInstance()
		{
			// 処理無し。statickコンストラクタ起動用
			_ = m_OwnInstance;
			// Reading the static field makes sure the static initialization has run before the
			// instance is returned.
			return m_OwnInstance;
		}
		/// <summary>
		/// StringTableから文字列を取得する
		/// </summary>
		/// <param name="StringID">取得したい文字列のID</param>
		/// <returns>StringID</returns>
		public string GetString(GXW3StringID StringID)
		{
			// IDs are looked up in the table created in the constructor, so every string follows
			// that table's culture.
			return m_StringTable.GetString(StringID);
		}
		/// <summary>
		/// StringTableから文字コードを取得する
		/// </summary>
		/// <returns>文字コード</returns>
		public int GetCodePage()
		{
			// Builds a CultureInfo from the table's culture name and returns that culture's ANSI
			// code page.
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(m_StringTable.GetCulture());
			return cultureInfo.TextInfo.ANSICodePage;
		}
		/// <summary>
		/// 指定コントロール上の文字列を変更する
		/// </summary>
		/// <param name="topControl">ドキュメントウィンドウ</param>
		public void ChangeFontInControl(Control topControl)
		{
			// The font name is set first. The culture check below then only changes the size,
			// keeping the font's name, style, character set and vertical flag.
			FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());

			//韓国語対応 restore GXW2-486
			if("ko-KR" == m_StringTable.GetCulture() || "zh-TW" == m_StringTable.GetCulture())
			{
				// For the ko-KR and zh-TW cultures the top control's font is forced to 8 points,
				// while other cultures keep their existing size.
				int fontSize = 8;
				topControl.Font = new System.Drawing.Font(topControl.Font.Name,
																								  (float)fontSize,
																								  topControl.Font.Style,
																								  System.Drawing.GraphicsUnit.Point, 
																								  ((System.Byte)(topControl.Font.GdiCharSet)),
																								  topControl.Font.GdiVerticalFont);
			}
		}
	}
}
