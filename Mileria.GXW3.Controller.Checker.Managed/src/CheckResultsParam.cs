using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Checker.Managed
{
	/// <summary>
	/// checkerエラーチェック情報
	/// </summary>
	public struct ST_PARAM_CHECKRESULT
	{
		/// <summary>
		/// Negative, zero and positive codes are all stored as given; nothing in this struct checks
		/// the range.
		/// </summary>
		public int iErrorCode;					//エラーコード(CHECKER_ERROR_PARAM)
		public uint dwChkNodeID;				//チェックノードID
		public uint dwValueIndex;				//値Index
		public uint dwSubInfo;
		public uint dwSubInfo2;
		public uint dwSubInfo3;
		public string szErrMessage;				//エラーメッセージ
		public bool bWarning;					//警告かどうか(警告:true エラー:false)
		public uint dwRoundValue;				//丸められた値

		//値の初期化
		public void Clear()
		{
			// Leaves an empty string in szErrMessage rather than null, so callers may read it
			// without a null test.
			iErrorCode = 0;
			dwChkNodeID = 0;
			dwValueIndex = 0;
			dwSubInfo = 0;
			dwSubInfo2 = 0;
			dwSubInfo3 = 0;
			szErrMessage = "";
			bWarning = false;
			dwRoundValue = 0;
		}
	}

	/// <summary>
	/// パラメータチェック結果データ
	/// </summary>
	public struct ST_RESULT_DATA
	{
		/// <summary>
		/// Row and column are 64-bit here, while ST_CHECK_DATA_MANAGE uses UInt64 for the same
		/// fields, so values pass between the two without narrowing.
		/// </summary>
		public ulong dwRowNo;					//行数
		public ulong dwColNo;					//列数
		public string szErrorMessage;			//エラーメッセージ
		public bool bError;						//エラーかどうか
		public ulong dwTreeViewElementId;		//ツリービューの要素ID

		//値の初期化
		public void Init()
		{
			// Reset to zero and an empty message; bError false marks the record as carrying no
			// error.
			dwRowNo = 0;
			dwColNo = 0;
			szErrorMessage = "";
			bError = false;
			dwTreeViewElementId = 0;
		}
	}

	/// <summary>
	/// Ordered list of parameter check results, read back with a cursor through GetResultInfo
	/// rather than by index.
	/// </summary>
	public class CheckResultsParam
	{
		/// <summary>
		/// Start value for the GetResultInfo cursor; the first call must pass it to read the first
		/// entry.
		/// </summary>
		public const int FirstDataPos = 0;
		/// <summary>
		/// Value GetResultInfo writes to the cursor once the list is exhausted, empty or the
		/// position is out of range.
		/// </summary>
		public const int NotExgist = -1;

		private List<ST_PARAM_CHECKRESULT> m_stCheckResultList;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CheckResultsParam()
		{
			//リストを初期化する
			m_stCheckResultList = new List<ST_PARAM_CHECKRESULT>();
		}

		/// <summary>
		/// エラーチェック情報をクリアする
		/// </summary>
		public void Clear()
		{
			//リストを初期化する
			m_stCheckResultList.Clear();
		}

		/// <summary>
		/// エラーデータが存在するかチェック
		/// </summary>
		/// <returns>trueのときデータあり、falseのときデータなし</returns>
		public bool IsExgistResult()
		{
			// True once any result has been added; warnings count too, since bWarning is not
			// looked at here.
			if (0 < m_stCheckResultList.Count)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// エラーデータを追加する
		/// </summary>
		/// <param name="stCheckResult">エラーデータ</param>
		public void AddResultInfo(ST_PARAM_CHECKRESULT stCheckResult)
		{
			//エラーデータをリストに追加する
			m_stCheckResultList.Add(stCheckResult);
		}

		/// <summary>
		/// エラーデータを取得する
		/// </summary>
		/// <param name="iGetPos">取得位置(前回取得取得した位置の次の位置の値を取得するのでサブルーチンからの戻り値として使用可)
		/// 　　　　　　　　　　　　<list type="bullet">
		/// 　　　　　　　　　　　　<item>初回はCheckResults.FirstDataPosを指定する</item>
		/// 　　　　　　　　　　　　<item>これ以降は前回呼び出し時のiGetPosを指定する</item>
		/// 　　　　　　　　　　　　</list></param>
		/// <param name="stCheckResult">エラーデータ</param>
		public void GetResultInfo(ref int iGetPos, ref ST_PARAM_CHECKRESULT stCheckResult)
		{
			//リストの個数が0のとき、或いは、取得位置がエラーデータの個数を超えているとき、或いは
			//取得位置が負のとき
			if ((0 >= m_stCheckResultList.Count) 
			 || (iGetPos >= m_stCheckResultList.Count) 
			 || (0 > iGetPos))
			{
				//負を設定
				iGetPos = -1;
				//終了する
				return;
			}
			else
			{
				//エラーデータを代入する
				stCheckResult = m_stCheckResultList[iGetPos];
				//取得位置をインクリメントして次に取得する位置に補正する
				iGetPos = iGetPos + 1;
			}
		}
	}
}
