using System;

using static Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiCommonFXV;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// シミュレーションの描画に必要な情報であるパラメータデータ・位置データを
	/// 管理するクラスのインスタンスを作成するクラスの基底クラスです。
	/// 各機種ごとのパラメータデータ．位置データから、描画に必要なパラメータ、位置データを
	/// 呼び出し元の要求するフォームのみ作成し、返します。
	/// </summary>
	public class SimuCtrlBaseFXV
	{
		/// <summary>
		/// シミュレーション
		/// </summary>
		public enum SIMU_KIND
		{
			/// <summary> 軌跡シミュレーション </summary>
			SIMU_KISEKI = 0,

			/// <summary> 走行グラフ </summary>
			SIMU_HAKEI = 1,

			/// <summary> シミュレーション不可能 </summary>
			CAN_NOT_SIMU = 2
		};

		/// <summary> 次の位置Noがない場合 </summary>
		public const int NEXT_NO_IS_NOTHING = 0;

		/// <summary>
		/// Zero and 0xFFFFFFFF are both treated as the end pattern, so either one stops the chain
		/// of positioning steps.
		/// </summary>
		private bool IsEndPattern( uint iPattern )
		{
			return ( ( ( 0 == iPattern ) || ( 0xFFFFFFFF == iPattern ) ) ? true : false );
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimuCtrlBaseFXV()
		{
		}

		/// <summary>
		/// 次に進める位置Noを算出する
		/// </summary>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="iPosiDataNo">位置データ番号</param>
		/// <returns>次の位置データ番号</returns>
		public int IncrementPosiDataNo( uint iPattern, int iPosiDataNo )
		{
			// NEXT_NO_IS_NOTHING (0) is returned when the step ends the chain. Callers read 0 as
			// "no next step", so 0 is never a valid position number here.
			int iRet = NEXT_NO_IS_NOTHING;
			if ( IsEndPattern( iPattern ) )
			{
				// 終了
				return iRet;
			}
			// Position numbers wrap at 600. For example, 599 gives 600, while 600 or anything
			// above gives 1, so the chain restarts from the first step.
			if ( 600 <= iPosiDataNo )
			{
				iRet = 1;
			}
			else
			{
				iRet = iPosiDataNo + 1;
			}
			return iRet;
		}

		/// <summary>
		/// double型の値を小数第一位を四捨五入で抜き出す
		/// </summary>
		/// <param name="dValue">四捨五入する値</param>
		/// <returns>四捨五入した値</returns>
		public double ConvertToDouble( double dValue )
		{
			// Adding 0.5 and then dropping the fraction rounds half up for non-negative input. For
			// example, 2.4 becomes 2.9 and yields 2, and 2.5 becomes 3.0 and yields 3.
			dValue += 0.5;

			string sValue = "";
			sValue = string.Format( Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0:f}", dValue );

			// The fraction is cut at the first period. The separator that appears comes from the
			// format info passed above, not from the current culture.
			int iPeriod = sValue.IndexOf( "." );
			if ( -1 != iPeriod )
			{
				sValue = sValue.Substring( 0, iPeriod );
			}

			double dRet = 0;
			// If parsing fails, TryParse sets dRet to 0, so the method returns 0 instead of
			// throwing.
			double.TryParse( sValue
				, System.Globalization.NumberStyles.AllowLeadingWhite
				| System.Globalization.NumberStyles.AllowTrailingWhite
				| System.Globalization.NumberStyles.AllowLeadingSign
				| System.Globalization.NumberStyles.AllowDecimalPoint
				| System.Globalization.NumberStyles.AllowThousands
				| System.Globalization.NumberStyles.AllowExponent
				, Standard.Managed.Globalization.NumberFormat.DefaultInfo, out dRet );
			return dRet;
		}

		/// <summary>
		/// 走行グラフ作成クラスを生成する場合に呼び出し元がオーバーライドするメソッドです。
		/// このメソッドが呼び出された場合は、走行グラフのシミュレーションを表すオブジェクト、
		/// または描画に必要なパラメータを取得して、返却します。
		/// </summary>
		/// <param name="lpUnitData">派生クラス</param>
		/// <param name="iAxis">軸</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="wDwell">ドウェル時間</param>
		/// <param name="wMCode">M-Code</param>
		/// <param name="bFirstData">1番目の位置決め情報ならTrue、そうでなければFalse</param>
		/// <param name="dCurrentSpeed">開始時の速度</param>
		/// <param name="dLastCommandSpeed">開始時の有効値の速度</param>
		/// <param name="iCurrentAddress">開始時の累積位置</param>
		/// <param name="dStartX">開始時のx座標</param>
		/// <param name="iNextPosiNo">次の位置Noを返す</param>
		/// <param name="iNextAddress">次の位置Noへ進んだときの累積位置を返す</param>
		/// <param name="dNextX">次の位置Noへ進んだときのx座標を返す</param>
		/// <returns>Painter</returns>
		public virtual SimuPainterBaseFXV GetHakeiPainter(
			PosiUnitDataFXV lpUnitData,
			SRCH_AXIS_NO iAxis,
			int iPosiNo,
			uint iPattern,
			ushort wDwell,
			ushort wMCode,
			bool bFirstData,
			ref double dCurrentSpeed,
			ref double dLastCommandSpeed,
			long iCurrentAddress,
			double dStartX,
			ref int iNextPosiNo,
			ref long iNextAddress,
			ref double dNextX )
		{
			// The default returns null. A derived class must override this for a running graph to
			// be drawn.
			return null;
		}

		/// <summary>
		/// 軌跡作成クラスを生成する場合に呼び出し元がオーバーライドするメソッドです。
		/// このメソッドが呼び出された場合は、軌跡のシミュレーションを表すオブジェクト、
		/// または描画に必要なパラメータを取得して、返却します。
		/// </summary>
		/// <param name="lpUnitData">派生クラス</param>
		/// <param name="dStartX">始点座標</param>
		/// <param name="dStartY">始点座標</param>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="wDwell">ドウェル時間</param>
		/// <param name="wMCode">M-Code</param>
		/// <param name="wBaseAxis">BASE軸No</param>
		/// <param name="wBaseAiteAxis">BASE軸の補間軸No</param>
		/// <param name="wAiteAxis">補間軸No</param>
		/// <param name="iNextPosiNo">次の位置Noを返す</param>
		/// <param name="dNextX">次の位置Noへ進んだときの座標x座標を返す</param>
		/// <param name="dNextY">次の位置Noへ進んだときの座標y座標を返す</param>
		/// <returns>Painter</returns>
		public virtual SimuPainterBaseFXV GetKisekiPainter(
			PosiUnitDataFXV lpUnitData,
			double dStartX,
			double dStartY,
			uint iPattern,
			int iPosiNo,
			ushort wDwell,
			ushort wMCode,
			int wBaseAxis,
			int wBaseAiteAxis,
			int wAiteAxis,
			ref int iNextPosiNo,
			ref double dNextX,
			ref double dNextY )
		{
			// The default returns null. Only an overriding class supplies a trajectory painter.
			return null;
		}

		/// <summary>
		/// 走行グラフ作成クラスを生成する場合に呼び出し元がオーバーライドするメソッドです。
		/// このメソッドが呼び出された場合は、走行グラフのシミュレーションを表すオブジェクト、
		/// または描画に必要なパラメータを抽出して、返却します。
		/// 単発運転のため、次の位置Noはありません。
		/// </summary>
		/// <param name="lpUnitData">派生クラス</param>
		/// <param name="iAxis">表示軸</param>
		/// <param name="dSpeed">速度</param>
		/// <param name="dDistance">移動量</param>
		/// <param name="dAcc">加速時間</param>
		/// <param name="dDec">減速時間</param>
		/// <param name="dLimitSpeed">速度制限値</param>
		/// <returns>Painter</returns>
		public virtual SimuPainterBaseFXV GetSpeedHakeiPainter(
			PosiUnitDataFXV lpUnitData,
			SRCH_AXIS_NO iAxis,
			double dSpeed,
			double dDistance,
			double dAcc,
			double dDec,
			double dLimitSpeed)
		{
			// The default returns null. A single run has no next step, so there are no chaining
			// outputs here.
			return null;
		}

		/// <summary>
		/// 円弧軌跡作成クラスを生成する場合に呼び出し元がオーバーライドするメソッドです。
		/// このメソッドが呼び出された場合は、円弧軌跡のシミュレーションを表すオブジェクト、
		/// または描画に必要なパラメータを取得して、返却します。
		/// </summary>
		/// <param name="iCtrl">コントロールデータ</param>
		/// <param name="dStartX">始点縦座標</param>
		/// <param name="dStartY">始点横座標</param>
		/// <param name="dwAddress">移動量</param>
		/// <param name="dwAiteAddress">補間移動量</param>
		/// <param name="dwArcAddress">中間点までの移動量</param>
		/// <param name="dwArcAiteAddress">中間点までの補間移動量</param>
		/// <returns>SimuPainterBase</returns>
		public virtual SimuPainterBaseFXV GetArcKisekiPainter(
			uint iCtrl,
			double dStartX,
			double dStartY,
			int dwAddress,
			int dwAiteAddress,
			int dwArcAddress,
			int dwArcAiteAddress )
		{
			// The default returns null for arc trajectories.
			return null;
		}

		/// <summary>
		/// 渡された位置データを基に、どのシミュレーションを作成するかを返却するメソッドです。
		/// 返却する値は３種類です。
		/// </summary>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="wDwell">ドウェル時間</param>
		/// <param name="wMCode">M-Code</param>
		/// <returns>軌跡シミュレーションを作成する場合にSimuKind.SIMU_KISEKI、走行グラフを作成する場合にSimuKind.SIMU_HAKEI、シミュレーションできない場合にSimuKind.CAN_NOT_SIMU</returns>
		public virtual SIMU_KIND GetSimuKind( uint iPattern, ref int iPosiNo, ushort wDwell, ushort wMCode )
		{
			// The default reports that nothing can be simulated. iPosiNo is passed by reference,
			// so an override may replace it with another position number.
			return SIMU_KIND.CAN_NOT_SIMU;
		}

		/// <summary>
		/// インスタンスを削除する時に呼ばれるメソッド
		/// 必ずオーバライドして、シングルトンで作成したインスタンスを
		/// 削除してください。
		/// </summary>
		public virtual void DeleteInstance()
		{
		}
	}

}
