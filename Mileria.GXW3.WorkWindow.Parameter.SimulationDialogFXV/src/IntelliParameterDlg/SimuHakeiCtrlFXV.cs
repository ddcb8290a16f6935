/*
 * Builds the speed-against-time profile (travel graph) of one positioning step on one axis, and of
 * a single stand-alone move. GetHakeiPainter reads this point's speed, control, address and
 * acceleration/deceleration data from PosiUnitDataFXV, asks SimuSorterFXV what kind the next point
 * is, and then chooses among several trapezoid, single-ramp and peak-or-valley shapes. Speeds and
 * distances are converted into internal units for the math, and speeds are converted back to
 * parameter units when they are written into the SimuHakeiPainterFXV corner points. The caller
 * passes end speed, last commanded speed, cumulative address and x coordinate through ref
 * parameters from one call into the next, so the calls must follow position order. The trajectory
 * and arc requests throw, and GetInstance shares one static instance until DeleteInstance clears
 * it.
 */
using System;

using static Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.PosiCommonFXV;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	/// <summary>
	/// 走行グラフのシミュレーションデータを作成するクラスのインスタンスを
	/// 管理するクラスです。各機種ごとのパラメータデータ．位置データから、
	/// 描画に必要なパラメータ、位置データを取得し、返します。
	/// </summary>
	public class SimuHakeiCtrlFXV : SimuCtrlBaseFXV
	{
		/// <summary>
		/// ホルダクラス用の軸タイプのコントロールデータのチェック関数
		/// </summary>
		/// <param name="iCtrl">コントロールデータ</param>
		/// <returns>軸の指定タイプがABS</returns>
		private bool IsABSCtrl( int iCtrl )
		{
			// Only the value 1 counts as absolute; GetHakeiPainter handles every other control
			// value as incremental.
			return ( 1 == iCtrl ) ? true : false;
		}

		/// <summary>
		/// 自身のクラスのインスタンス
		/// </summary>
		private static SimuHakeiCtrlFXV SimuHakeiCtrlInstance;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SimuHakeiCtrlFXV()
		{
		}

		/// <summary>
		/// 走行グラフのシミュレーションを表すオブジェクト、または描画に必要なパラメータを算出し返却する。
		/// </summary>
		/// <param name="lpUnitData">パラメータデータ．位置データを保持するクラス</param>
		/// <param name="iAxis">軸No</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="wDwell">DWELL</param>
		/// <param name="wMCode">MCode</param>
		/// <param name="bFirstData">1番目の位置決め情報ならTrue、そうでなければFalse</param>
		/// <param name="dCurrentSpeed">開始時の速度</param>
		/// <param name="dLastCommandSpeed">開始時の有効値の速度</param>
		/// <param name="iCurrentAddress">開始時の累積位置</param>
		/// <param name="dStartX">開始座標</param>
		/// <param name="iNextPosiNo">次の位置No</param>
		/// <param name="iNextAddress">次の位置Noへ進んだときの累積位置を返す</param>
		/// <param name="dNextX">次の位置Noへ進んだときのx座標を返す</param>
		/// <returns>走行グラフのシミュレーションを表すオブジェクト</returns>
		public override SimuPainterBaseFXV GetHakeiPainter(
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
			/*
			走行グラフを作成するためには
			自位置の情報と、次に進む位置の情報が両方必要。
			最初に次に進むべき位置の情報を取得して、送る。
			*/
			int iPosiSpeed = lpUnitData.GetPosiSpeedData( iAxis, iPosiNo );

			// A stored speed of -1 is later replaced by the previous commanded speed, so it is
			// rejected on the first point. A zero speed is rejected on any point. Both throws
			// happen before the try block, so they reach the caller.
			if ( bFirstData && ( -1 == iPosiSpeed ) )
			{
				throw new SimuSortExceptionFXV( SimuSortExceptionFXV.ERROR_NO.FIRST_SPEED_CURRENT, iPosiNo );
			}
			else if ( 0 == iPosiSpeed )
			{
				throw new SimuSortExceptionFXV( SimuSortExceptionFXV.ERROR_NO.SPEED_ZERO, iPosiNo );
			}
			// Yields 0 when the end pattern is 0 or 0xFFFFFFFF; otherwise the next number, with
			// 600 wrapping to 1. Later checks on 0 mean "this is the last point".
			iNextPosiNo = this.IncrementPosiDataNo( iPattern, iPosiNo );
			SimuHakeiPainterFXV hakeiPainter = null;

			// The catch below swallows every exception and returns the painter as filled so far.
			// Any ref outputs written before the failure keep the values they had at that moment.
			try
			{
				hakeiPainter = new SimuHakeiPainterFXV();
				uint iCtrl = 0;
				SimuSorterFXV cSimuSorter = new SimuSorterFXV( lpUnitData );
				SIMU_KIND iNextSimuKind = SIMU_KIND.CAN_NOT_SIMU;
				int candNext = -1;
				int candSpd = -1;
				uint nextCtrl = 0;		// 次ノードのコントロールデータ
				int iAddress = 0;		// 自ノードのアドレスデータ
				long nextAddress = 0;	// 次ノードのアドレスデータ
				double accPart = 0;		// 加速区間の移動量
				double decPart = 0;		// 減速区間の移動量
				double rectilinear = 0;	// 移動量
				double acc = 0;			// 加速時間
				double dec = 0;			// 減速時間
				double rectilinearAcc = 0;	// 速度変更時の加速時間
				double rectilinearDec = 0;	// 速度変更時の減速時間
				double rectilinearTime = 0;	// 定速区間の時間
				double accX = 0;		// 定速区間終了時の速度
				double decX = 0;		// 定速区間開始時の速度
				double rectilinearX = 0;// 定速区間の移動量
				double accY = 0;		// 加速区間の時間
				double decY = 0;		// 減速区間の時間
				// lastY is this point's plateau speed. It stays in raw parameter units until the
				// conversion on 383.
				double lastY = (double)iPosiSpeed;
				double limitSpeed = -1;
				uint iRoundOffMethod = 0;	// 速度補間方法
				bool bNextOrient = false;
				bool bCurrentOrient = false;
				bool bFirstSpeedChange = true;
				bool bSecondSpeedChange = true;
				double lastY2 = 0;
				double lastY3 = 0;
				// -1 reuses the absolute previous commanded speed. Any other value becomes the new
				// commanded speed for the points that follow.
				if ( -1 == iPosiSpeed )
				{
					// 速度変更指定
					lastY = Math.Abs( dLastCommandSpeed );
				}
				else
				{
					dLastCommandSpeed = lastY;
				}
				// From here on all speeds are in internal units. ChangeReverseSpeedUnit turns them
				// back only when the painter corners are set.
				lastY = ChangeSpeedUnit( iAxis, lpUnitData, lastY );
				dCurrentSpeed = ChangeSpeedUnit( iAxis, lpUnitData, dCurrentSpeed );

				iCtrl = lpUnitData.GetPosiCtrlData( iAxis, iPosiNo );
				iAddress = lpUnitData.GetPosiAddrData( iAxis, iPosiNo );

				// Example with current address 5000 and point address 2000: ABS gives distance
				// 2000-5000 = -3000 raw units and next address 2000. Incremental gives distance
				// 2000 and next address 7000.
				if ( IsABSCtrl( (int)iCtrl ) )
				{
					rectilinear = ChangeAddressUnit( iAxis, lpUnitData, (iAddress - iCurrentAddress ) );
					iNextAddress = iAddress;
				}
				else
				{
					rectilinear = ChangeAddressUnit( iAxis, lpUnitData, iAddress );
					iNextAddress = iCurrentAddress + iAddress;
				}
				// The sign of the distance gives the direction of travel. A zero distance counts
				// as forward.
				if ( rectilinear >= 0 )
				{
					bCurrentOrient = true;
				}
				else
				{
					bCurrentOrient = false;
				}
				// acc and dec are this point's parameter times. rectilinearAcc and rectilinearDec
				// start as copies and are replaced by the next point's times only in the
				// ramp-to-next-speed branch (523).
				acc = lpUnitData.GetAccTime( iAxis, iPosiNo );
				rectilinearAcc = acc;
				dec = lpUnitData.GetDecTime( iAxis, iPosiNo );
				rectilinearDec = dec;
				// The limit speed is the divisor in CalcRealAccDecTime, so every real ramp time is
				// the parameter time scaled by speed change / limit.
				limitSpeed = ChangeSpeedUnit( iAxis, lpUnitData, lpUnitData.GetParaSpeedLimitData( iAxis ) );

				// 速度変更モード
				iRoundOffMethod = lpUnitData.GetParaSpeedChgModeData( iAxis );

				// Looks ahead only when a next point exists. The sorter fills candNext, and all
				// later reads of next-point data use candNext rather than iNextPosiNo.
				if ( 0 != iNextPosiNo )
				{
					try
					{
						iNextSimuKind = cSimuSorter.GetSimuKind( iNextPosiNo, iAxis, ref candNext );
					}
					catch ( SimuSortExceptionFXV )
					{
						// エラーが起こった時は、走行グラフシミュレーションは行わない
						iNextSimuKind = SIMU_KIND.CAN_NOT_SIMU;
					}
					// 次のものが判定できない場合は、次のノードは参照しない
					if ( SIMU_KIND.SIMU_HAKEI == iNextSimuKind )
					{
						// A next point whose speed is -1 is handled as if it were not a travel
						// graph, which for pattern 3 makes this point stop at zero.
						candSpd = lpUnitData.GetPosiSpeedData( iAxis, candNext );
						if ( -1 == candSpd )
						{
							iNextSimuKind = SIMU_KIND.CAN_NOT_SIMU;
						}
					}
				}
				// First ramp, from |current speed| to lastY: rising uses acc, falling uses dec.
				// accPart is the trapezoid area, i.e. distance. Example: current 0, lastY 10, acc
				// 100, limit 20 gives accY 100*10/20 = 50 and accPart (0+10)*50/2 = 250.
				if ( lastY >= Math.Abs( dCurrentSpeed ) )
				{
					accY = CalcRealAccDecTime( acc, lastY - Math.Abs( dCurrentSpeed ), limitSpeed );
					// 変数accPartにセット adjust.(台形に調整)
					accPart = ( Math.Abs( dCurrentSpeed ) + lastY ) * accY / 2;
					bFirstSpeedChange = true;
				}
				else
				{
					accY = CalcRealAccDecTime( dec, Math.Abs( dCurrentSpeed ) - lastY, limitSpeed );
					// 変数accPartにセット adjust.(台形に調整)
					accPart = ( Math.Abs( dCurrentSpeed ) + lastY ) * accY / 2;
					bFirstSpeedChange = false;
				}
				// The point stops at zero when there is no next point, when the pattern is 1, or
				// when the pattern is 3 and the next point is not a travel graph. In that case the
				// second ramp is a full deceleration from lastY, and its area is a triangle.
				if ( ( 0 == iNextPosiNo )
					|| ( 1 == iPattern )
					|| ( ( 3 == iPattern )
						&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
				{
					// 減速時間を決めます
					decY = CalcRealAccDecTime( dec, lastY, limitSpeed );

					// 減速区間
					decPart = lastY * decY / 2;
					bSecondSpeedChange = false;
					lastY2 = 0;
				}
				else
				{
					// The next move's direction comes from different data by type. ABS compares
					// the next target with this point's end address. Incremental uses the sign of
					// the next address.
					nextCtrl = lpUnitData.GetPosiCtrlData( iAxis, candNext );
					nextAddress = lpUnitData.GetPosiAddrData( iAxis, candNext );
					// アドレスの符号チェック
					if ( IsABSCtrl( (int)nextCtrl ) )
					{
						if ( ( nextAddress - iNextAddress ) >= 0 )
						{
							bNextOrient = true;
						}
						else
						{
							bNextOrient = false;
						}
					}
					else
					{
						//負の値（逆戻りして来た）
						if ( 0 > nextAddress )
						{
							bNextOrient = false;
						}
						else
						{
							bNextOrient = true;
						}
					}

					// If the next move runs the opposite way, this point must fall to zero speed
					// even though a next point follows.
					if ( bNextOrient != bCurrentOrient )
					{
						// 減速時間を決めます
						decY = CalcRealAccDecTime( dec, lastY, limitSpeed );

						// 減速区間
						decPart = lastY * decY / 2;
						bSecondSpeedChange = false;
						lastY2 = 0;
					}
					else
					{
						// Mode 0 keeps the plateau speed to the end with no second ramp. Mode 1
						// and any other value ramp toward the next point's speed using the next
						// point's times. A next speed of -1 falls back to the mode 0 behaviour.
						switch ( iRoundOffMethod )
						{
							case 0:	// 0：カットコーナ
								decY = 0;
								decPart = 0;
								lastY2 = lastY;
								break;
							case 1:	// 1：角度比
							default:
								int nextSpeed = lpUnitData.GetPosiSpeedData( iAxis, candNext );
								if ( -1 == nextSpeed )
								{
									decY = 0;
									decPart = 0;
									lastY2 = lastY;
								}
								else
								{
									rectilinearAcc = lpUnitData.GetAccTime( iAxis, candNext );
									rectilinearDec = lpUnitData.GetDecTime( iAxis, candNext );
									lastY3 = (double)nextSpeed;
									lastY3 = ChangeSpeedUnit( iAxis, lpUnitData, lastY3 );
									lastY2 = lastY3;
									// bSecondSpeedChange records whether the second ramp rises
									// (true) or falls (false). The shape chosen below depends on
									// it.
									if ( lastY3 >= lastY )
									{
										decY = CalcRealAccDecTime( rectilinearAcc, lastY3 - lastY, limitSpeed );
										// 速度変更区間の移動量
										decPart = ( lastY + lastY3 ) * decY / 2;
										bSecondSpeedChange = true;
									}
									else
									{
										decY = CalcRealAccDecTime( rectilinearDec, lastY - lastY3, limitSpeed );
										// 速度変更区間の移動量
										decPart = ( lastY + lastY3 ) * decY / 2;
										bSecondSpeedChange = false;
									}
								}
								break;
						}
					} // nextCtrl
				} // next

				// If both ramps fit inside the distance, the result is a plain trapezoid with a
				// plateau at lastY. Example: distance 1000, accPart 250, decPart 250 leaves 500,
				// which at lastY 10 takes 50.
				if ( Math.Abs( accPart ) + Math.Abs( decPart ) <= Math.Abs( rectilinear ) )
				{	// テーブルの移動量
					// 定速区間
					rectilinearX = Math.Abs( rectilinear ) - Math.Abs( accPart ) - Math.Abs( decPart );
					rectilinearTime = rectilinearX / lastY;
					decX = lastY;
					accX = lastY;
				}
				else if ( 0 == decPart )
				{
					// Beyond this point the ramps do not fit. In this case there is no second
					// ramp, so a single ramp from the current speed is solved from the distance. A
					// rising ramp puts its time in decY and its end speed in lastY2. A falling
					// ramp puts its time in rectilinearTime, reaching speed cut.
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					if ( bFirstSpeedChange )
					{
						decY = CalcAccTimeOnlyS1orS3( rectilinearAcc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
						lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / rectilinearAcc );
					}
					else
					{
						double cut = 0;
						// CalcDecTimeOnlyS1orS3 returns the falling time and writes the speed
						// reached into cut. That ramp is drawn as the top segment from |current|
						// to cut.
						rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
						accX = cut;
						decY = 0;
						// The drawn end speed drops to 0 only when this point stops (same test as
						// 451). Otherwise the profile hands cut on to the next point.
						if ( ( 0 == iNextPosiNo )
							|| ( 1 == iPattern )
							|| ( ( 3 == iPattern )
								&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
						{
							lastY2 = 0;
						}
						else
						{
							lastY2 = accX;
						}
					}
				}
				else if ( 0 == accPart )
				{
					// Here the first ramp has zero area, which happens when the current speed
					// already equals lastY. The single ramp that is solved from the distance
					// follows the direction of the second ramp.
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					if ( bSecondSpeedChange )
					{
						decY = CalcAccTimeOnlyS1orS3( rectilinearAcc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
						lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / rectilinearAcc );
					}
					else
					{
						double cut = 0;
						rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
						accX = cut;
						decY = 0;
						if ( ( 0 == iNextPosiNo )
							|| ( 1 == iPattern )
							|| ( ( 3 == iPattern )
								&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
						{
							lastY2 = 0;
						}
						else
						{
							lastY2 = accX;
						}
					}
				}
				else if ( ( bFirstSpeedChange ) && ( bSecondSpeedChange ) )
				{
					// Both ramps rise and together they are too long, so one rising ramp with
					// rectilinearAcc is solved from the distance.
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					decY = CalcAccTimeOnlyS1orS3( rectilinearAcc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
					lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / rectilinearAcc );
				}
				else if ( ( false == bFirstSpeedChange ) && ( false == bSecondSpeedChange ) )
				{
					// Both ramps fall and together they are too long, so one falling ramp with
					// rectilinearDec is solved from the distance.
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					double cut = 0;
					rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
					accX = cut;
					decY = 0;
					if ( ( 0 == iNextPosiNo )
						|| ( 1 == iPattern )
						|| ( ( 3 == iPattern )
							&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
					{
						lastY2 = 0;
					}
					else
					{
						lastY2 = accX;
					}
				}
				else if ( ( bFirstSpeedChange ) && ( false == bSecondSpeedChange ) )
				{
					// The speed rises then falls. If the rise alone overshoots the distance and
					// the end speed is not zero, a single ramp heads toward the next speed lastY3.
					// Otherwise the peak is solved: the ref outputs map to decY (fall time), accY
					// (rise time) and decX (peak speed), and a failed solve falls back to a single
					// falling ramp.
					if ( ( Math.Abs( accPart ) > Math.Abs( rectilinear ) ) && ( 0 != lastY2 ) )
					{
						accY = 0;
						rectilinearTime = 0;
						decX = Math.Abs( dCurrentSpeed );
						accX = Math.Abs( dCurrentSpeed );
						if ( Math.Abs( dCurrentSpeed ) < lastY3 )
						{
							decY = CalcAccTimeOnlyS1orS3( acc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
							lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / acc );
						}
						else
						{
							double cut = 0;
							rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
							accX = cut;
							decY = 0;
							if ( ( 0 == iNextPosiNo )
								|| ( 1 == iPattern )
								|| ( ( 3 == iPattern )
									&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
							{
								lastY2 = 0;
							}
							else
							{
								lastY2 = accX;
							}
						}
					}
					else if ( ! CalcSpeedAcc2DecAtS1AndS3( acc
															, rectilinearDec
															, limitSpeed
															, Math.Abs( dCurrentSpeed )
															, lastY3
															, Math.Abs( rectilinear )
															, ref decY
															, ref accY
															, ref decX ) )
					{
						accY = 0;
						rectilinearTime = 0;
						decX = Math.Abs( dCurrentSpeed );
						accX = Math.Abs( dCurrentSpeed );
						double cut = 0;
						rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
						accX = cut;
						decY = 0;
						if ( ( 0 == iNextPosiNo )
							|| ( 1 == iPattern )
							|| ( ( 3 == iPattern )
								&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
						{
							lastY2 = 0;
						}
						else
						{
							lastY2 = accX;
						}
					}
					else if ( ( ( Math.Abs( accPart ) > Math.Abs( rectilinear ) ) && ( decX == lastY3 ) ) && ( 0 == decX ) )
					{
						// Reached only when the peak equals the next speed and both are zero, so
						// no falling segment is drawn.
						rectilinearTime = 0;
						accX = decX;
						lastY2 = lastY3;
						decY = 0;
					}
					else
					{
						// The solved peak becomes the plateau corners with zero plateau length.
						// The profile then ends at the next point's speed.
						rectilinearTime = 0;
						accX = decX;
						lastY2 = lastY3;
					}
				}
				else if ( ( Math.Abs( accPart ) > Math.Abs( rectilinear ) ) )
				{
					// The remaining shape falls then rises. If the fall alone overshoots the
					// distance, a single ramp goes toward lastY3. Otherwise the valley is solved
					// below, and a failed solve falls back to one rising ramp.
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					if ( Math.Abs( dCurrentSpeed ) < lastY3 )
					{
						decY = CalcAccTimeOnlyS1orS3( acc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
						lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / acc );
					}
					else
					{
						double cut = 0;
						rectilinearTime = CalcDecTimeOnlyS1orS3( rectilinearDec, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ), ref cut );
						accX = cut;
						decY = 0;
						if ( ( 0 == iNextPosiNo )
							|| ( 1 == iPattern )
							|| ( ( 3 == iPattern )
								&& ( SIMU_KIND.SIMU_HAKEI != iNextSimuKind ) ) )
						{
							lastY2 = 0;
						}
						else
						{
							lastY2 = accX;
						}
					}
				}
				else if ( ! CalcSpeedDec2AccAtS1AndS3( rectilinearAcc
														, dec
														, limitSpeed
														, Math.Abs( dCurrentSpeed )
														, lastY3
														, Math.Abs( rectilinear )
														, ref decY
														, ref accY
														, ref decX ) )
				{
					accY = 0;
					rectilinearTime = 0;
					decX = Math.Abs( dCurrentSpeed );
					accX = Math.Abs( dCurrentSpeed );
					decY = CalcAccTimeOnlyS1orS3( rectilinearAcc, limitSpeed, Math.Abs( dCurrentSpeed ), Math.Abs( rectilinear ) );
					lastY2 = Math.Abs( dCurrentSpeed ) + ( ( limitSpeed * decY ) / rectilinearAcc );
				}
				else
				{
					// The solved valley speed decX becomes both plateau corners, accY and decY
					// hold the fall and rise times, and the end speed is lastY3.
					rectilinearTime = 0;
					accX = decX;
					lastY2 = lastY3;
				}
				// When the move runs backwards, the corner speeds are negated so the graph lies
				// below the axis. dCurrentSpeed keeps the sign it arrived with.
				if ( iNextAddress < iCurrentAddress )
				{
					decX = -1 * decX;
					accX = -1 * accX;
					lastY2 = -1 * lastY2;
				}
				// The corners run in x order: bottom start (start, current speed), then after accY
				// the top start at decX, then after rectilinearTime the top end at accX, then
				// after decY the bottom end at lastY2.
				hakeiPainter.SetBottomStartX( dStartX );
				hakeiPainter.SetBottomStartY( ChangeReverseSpeedUnit( iAxis, lpUnitData, dCurrentSpeed ) );
				hakeiPainter.SetTopStartX( dStartX + accY );
				hakeiPainter.SetTopStartY( ChangeReverseSpeedUnit( iAxis, lpUnitData, decX ) );
				hakeiPainter.SetTopEndX( hakeiPainter.GetTopStartX() + rectilinearTime );
				hakeiPainter.SetTopEndY( ChangeReverseSpeedUnit( iAxis, lpUnitData, accX ) );
				hakeiPainter.SetBottomEndX( hakeiPainter.GetTopEndX() + decY );
				hakeiPainter.SetBottomEndY( ChangeReverseSpeedUnit( iAxis, lpUnitData, lastY2 ) );
				// A zero end speed on a pattern other than 3 adds a flat dwell of wDwell x units.
				// Otherwise the dwell and last points collapse onto the bottom end.
				if ( ( 0 == lastY2 ) && ( 3 != iPattern ) )
				{
					hakeiPainter.SetDwellEndX( hakeiPainter.GetBottomEndX() + wDwell );
					hakeiPainter.SetDwellEndY( hakeiPainter.GetBottomEndY() );
					hakeiPainter.SetLastX( hakeiPainter.GetDwellEndX() );
					hakeiPainter.SetLastY( hakeiPainter.GetDwellEndY() );
				}
				else
				{
					hakeiPainter.SetDwellEndX( hakeiPainter.GetBottomEndX() );
					hakeiPainter.SetDwellEndY( hakeiPainter.GetBottomEndY() );
					hakeiPainter.SetLastX( hakeiPainter.GetBottomEndX() );
					hakeiPainter.SetLastY( hakeiPainter.GetBottomEndY() );
				}
				// 開始時の速度は計算で使った速度の値
				dCurrentSpeed = hakeiPainter.GetBottomEndY();
				// 開始時のｘ座標も計算で使ったｘ座標
				dNextX = hakeiPainter.GetLastX();
			}
			catch
			{
				// 例外が起きた時は、ここで処理を終了し、
				// これまで作ったオブジェクトを返す。
			}

			// Returns the painter even if the try block stopped early. dCurrentSpeed and dNextX
			// become its end values only if every step succeeded.
			return hakeiPainter;
		}

		/// <summary>
		/// 軌跡のシミュレーションを表すオブジェクト、または描画に必要なパラメータを返却する。
		/// 走行グラフ用のクラスのため、軌跡は作成できず、例外を投げる。
		/// </summary>
		/// <param name="lpUnitData">パラメータデータ．位置データを保持するクラス</param>
		/// <param name="dStartX">開始座標ｘ</param>
		/// <param name="dStartY">開始座標ｙ</param>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="wDwell">DWELL</param>
		/// <param name="wMCode">Mcode</param>
		/// <param name="wBaseAxis">base軸</param>
		/// <param name="wBaseAiteAxis">base軸の補間軸</param>
		/// <param name="wAiteAxis">補間軸</param>
		/// <param name="iNextPosiNo">次に進む位置Notが参照渡し</param>
		/// <param name="dNextX">次に進むX座標</param>
		/// <param name="dNextY">次に進むY座標</param>
		/// <returns>軌跡のシミュレーションを表すオブジェクト</returns>
		public override SimuPainterBaseFXV GetKisekiPainter(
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
			// This class cannot build trajectories, so every call throws. The base axis is cast to
			// SRCH_AXIS_NO for the exception.
			throw new SimuSortExceptionFXV( SimuSortExceptionFXV.ERROR_NO.CAN_NOT_KISEKI_SIMU_CTRL, iPosiNo, (SRCH_AXIS_NO)wBaseAxis, lpUnitData );
		}

		/// <summary>
		/// 走行グラフ作成クラスを生成する場合に呼び出し元がオーバーライドするメソッドです。
		/// このメソッドが呼び出された場合は、走行グラフのシミュレーションを表すオブジェクト、
		/// または描画に必要なパラメータを抽出して、返却します。
		/// 単発運転のため、次の位置Noはありません。
		/// </summary>
		/// <param name="lpUnitData">位置データパラメータ格納クラス</param>
		/// <param name="iAxis">表示軸</param>
		/// <param name="dSpeed">速度</param>
		/// <param name="dDistance">移動量</param>
		/// <param name="dAcc">加速時間</param>
		/// <param name="dDec">減速時間</param>
		/// <param name="dLimitSpeed">速度制限値</param>
		/// <returns>SimuPainterFXV</returns>
		public override SimuPainterBaseFXV GetSpeedHakeiPainter(
			PosiUnitDataFXV lpUnitData,
			SRCH_AXIS_NO iAxis,
			double dSpeed,
			double dDistance,
			double dAcc,
			double dDec,
			double dLimitSpeed)
		{
			// シミュレーションのインスタンスの取得
			SimuHakeiPainterFXV hakeiPainter = null;

			// This is a single move that starts and ends at zero speed at x = 0, with no next
			// point. Only OutOfMemoryException is caught here; other exceptions reach the caller.
			// The inputs are used as given, and only the top y value goes through
			// ChangeReverseSpeedUnit.
			try
			{
				hakeiPainter = new SimuHakeiPainterFXV();

				double accPart = 0;			// 加速区間
				double decPart = 0;			// 減速区間
				double rectilinear = 0;		// 定速区間
				double rectilinearDec = 0;	// 定速区間の時間
				double accY = 0;			// 加速時間
				double decY = 0;			// 減速時間
				double lastY = 0;			// 最高速度

				// 加速区間
				accY = CalcRealAccDecTime( dAcc, dSpeed, dLimitSpeed );
				// Ramp areas are triangles because the move starts from zero and ends at zero.
				accPart = dSpeed * accY / 2;

				// 減速区間
				decY = CalcRealAccDecTime( dDec, dSpeed, dLimitSpeed );
				decPart = dSpeed * decY / 2;

				// Example: speed 10, acc 100, dec 100, limit 20, distance 1000 gives ramps of 50
				// each with area 250, leaving a plateau of 500 that takes 50.
				if ( ( Math.Abs( accPart ) + Math.Abs( decPart ) ) <= ( Math.Abs( dDistance ) ) )
				{
					// テーブルの移動量
					// 定速区間
					rectilinear = Math.Abs( dDistance ) - Math.Abs( accPart ) - Math.Abs( decPart );
					rectilinearDec = rectilinear / dSpeed;

					lastY = dSpeed;
				}
				else
				{
					// With ramp times T*v/L, the two triangles cover v*v*(Ta+Td)/(2L), and solving
					// that for v gives the peak speed. Example: distance 400, limit 20, Ta+Td 200
					// gives v = sqrt(80) ≈ 8.94 and ramps of ≈44.7 each, which cover 200 apiece.
					double vMax = Math.Sqrt( 2 * Math.Abs( dDistance ) * dLimitSpeed / ( dAcc + dDec ) );

					accY = CalcRealAccDecTime( dAcc, vMax, dLimitSpeed );
					decY = CalcRealAccDecTime( dDec, vMax, dLimitSpeed );
					rectilinearDec = 0;

					lastY = vMax;
				}
				// The profile is symmetric in form: it rises from (0,0), holds at the peak for the
				// plateau time, falls to zero, and has no dwell.
				hakeiPainter.SetBottomStartX( 0 );
				hakeiPainter.SetBottomStartY( 0 );
				hakeiPainter.SetTopStartX( accY );
				hakeiPainter.SetTopStartY( ChangeReverseSpeedUnit( iAxis, lpUnitData, lastY ) );
				hakeiPainter.SetTopEndX( hakeiPainter.GetTopStartX() + rectilinearDec );
				hakeiPainter.SetTopEndY( hakeiPainter.GetTopStartY() );
				hakeiPainter.SetBottomEndX( hakeiPainter.GetTopEndX() + decY );
				hakeiPainter.SetBottomEndY( 0 );
				hakeiPainter.SetDwellEndX( hakeiPainter.GetBottomEndX() );
				hakeiPainter.SetDwellEndY( hakeiPainter.GetBottomEndY() );
				hakeiPainter.SetLastX( hakeiPainter.GetBottomEndX() );
				hakeiPainter.SetLastY( hakeiPainter.GetBottomEndY() );

			}
			catch ( OutOfMemoryException )
			{
			}
			
			return hakeiPainter;
		}

		/// <summary>
		/// 円弧軌跡グラフのシミュレーションを表すオブジェクト、または描画に必要なパラメータを返却する。
		/// </summary>
		/// <param name="iCtrl">コントロールデータ</param>
		/// <param name="dStartX">始点座標X</param>
		/// <param name="dStartY">始点座標Y</param>
		/// <param name="dwAddress">終点Aの移動量</param>
		/// <param name="dwAiteAddress">終点Bの移動量</param>
		/// <param name="dwArcAddress">中間点Aの移動量</param>
		/// <param name="dwArcAiteAddress">中間点Bの移動量</param>
		/// <returns>円弧軌跡のシミュレーションを表すオブジェクト</returns>
		public override SimuPainterBaseFXV GetArcKisekiPainter( uint iCtrl, double dStartX, double dStartY,
			int dwAddress, int dwAiteAddress, int dwArcAddress, int dwArcAiteAddress )
		{
			// 位置データユニット制御データが走行グラフの場合はシミュレーション不可
			throw new SimuSortExceptionFXV( SimuSortExceptionFXV.ERROR_NO.CAN_NOT_SIMU, 1 );
		}

		/// <summary>
		/// 与えられたパラメータデータ．位置データを調べるとどの種類（突っ走りの走行グラフ
		/// を描くのか、軌跡のグラフを描くのか、どちらか）のシミュレーションを作れば良いのかを
		/// 返却するメソッド
		/// </summary>
		/// <param name="iPattern">終了パターン</param>
		/// <param name="iPosiNo">位置No</param>
		/// <param name="wDwell">DWELL</param>
		/// <param name="wMCode">Mcode</param>
		/// <returns>どのシミュレーションの方法を返却する</returns>
		public override SimuCtrlBaseFXV.SIMU_KIND GetSimuKind( uint iPattern, ref int iPosiNo, ushort wDwell, ushort wMCode )
		{
			// Always answers travel graph, whatever the input. iPosiNo is left unchanged.
			return SimuCtrlBaseFXV.SIMU_KIND.SIMU_HAKEI;
		}

		/// <summary>
		/// 自身のクラスのインスタンスを渡すメソッド
		/// </summary>
		/// <returns>自身のクラスのインスタンス</returns>
		public static SimuCtrlBaseFXV GetInstance()
		{
			// The instance is created lazily on first request and reused until DeleteInstance.
			// There is no locking.
			if ( null == SimuHakeiCtrlInstance )
			{
				SimuHakeiCtrlInstance = new SimuHakeiCtrlFXV();
			}
			return SimuHakeiCtrlInstance;
		}

		/// <summary>
		/// インスタンスを削除する時に呼ばれるメソッド
		/// 必ずオーバライドして、シングルトンで作成したインスタンスを
		/// 削除してください。
		/// </summary>
		public override void DeleteInstance()
		{
			// After clearing, the next GetInstance call creates a fresh instance.
			SimuHakeiCtrlInstance = null;
		}

		/// <summary>
		/// 各制御単位の加減速時間を実際の加減速時間に計算し直す
		/// 計算式：計算後の加減速時間＝加減速時間×（速度/速度制限）
		/// </summary>
		/// <param name="dAccDecTime">加減速時間</param>
		/// <param name="dSpeed">速度</param>
		/// <param name="dLimitSpeed">速度制限値</param>
		/// <returns>計算後の加減速時間</returns>
		private double CalcRealAccDecTime( double dAccDecTime, double dSpeed
								, double dLimitSpeed
							)
		{
			double dAns = 0;
			
			// Example: time 100, speed change 10, limit 20 gives 50.
			dAns = (double)dAccDecTime * ( dSpeed / (double)dLimitSpeed );
			
			return dAns;
		}

		/// <summary>
		/// 開始速度と、速度制限、移動量から、加速時間を計算する
		/// </summary>
		/// <param name="dAccTime">加速時間</param>
		/// <param name="dLimitSpeed">速度制限</param>
		/// <param name="dCurrentSpeed">現在の速度</param>
		/// <param name="dDistance">移動量</param>
		/// <returns>計算した加速時間</returns>
		private double CalcAccTimeOnlyS1orS3( double dAccTime
										, double dLimitSpeed
										, double dCurrentSpeed
										, double dDistance )
		{
			double dAccDecTime = 0;

			// Solves distance = v0*t + (L/(2T))*t^2 for t, the time to cover the distance while
			// speeding up at L/T from v0, and keeps the positive root. A zero or negative
			// discriminant returns 0. Example: L 20, T 100, v0 0, distance 250 gives a = 0.1,
			// discriminant 100 and t = 50.
			double dA = dLimitSpeed / dAccTime / 2;
			double dB = dCurrentSpeed;
			double dC = -dDistance;

			// 判別式
			double dD = (double)( ( dB * dB ) - ( 4 * dA * dC ) );

			if ( dD == 0 )
			{
				dAccDecTime = 0;
			}
			else if ( dD > 0 )
			{
				// 解の公式 g(-b+-sqrt(d))/(2a)
				dAccDecTime = ( -dB + Math.Sqrt( dD ) ) / ( 2.0 * dA );
			}

			return dAccDecTime;
		}

		/// <summary>
		/// 開始速度と、速度制限、移動量から、減速時間を計算する
		/// </summary>
		/// <param name="dDecTime">減速時間</param>
		/// <param name="dLimitSpeed">速度制限値</param>
		/// <param name="dCurrentSpeed">現在の速度</param>
		/// <param name="dDistance">移動量</param>
		/// <param name="dLastSpeed">計算した終了速度を返す</param>
		/// <returns>計算した減速時間</returns>
		private double CalcDecTimeOnlyS1orS3( double dDecTime
										, double dLimitSpeed
										, double dCurrentSpeed
										, double dDistance
										, ref double dLastSpeed )
		{
			double dAns = 0;

			// Solves distance = v0*t - (L/(2T))*t^2 for the time spent slowing down. Example: v0
			// 10, L 20, T 100, distance 250 gives a zero discriminant and t = 10/0.2 = 50.
			double dA = dLimitSpeed / dDecTime / 2;
			double dB = -dCurrentSpeed;
			double dC = dDistance;

			// 判別式
			double dD = ( dB * dB ) - ( 4 * dA * dC );

			if ( dD == 0 )
			{
				dAns = -dB / ( 2.0 * dA );
			}
			else if ( dD > 0 )
			{
				// 解の公式 g(-b+-sqrt(d))/(2a)
				double dThetaP = ( -dB + Math.Sqrt( dD ) ) / ( 2.0 * dA );
				// dThetaP is kept only when the expression below equals dDistance exactly as a
				// floating-point comparison. Otherwise the smaller root dThetaM is used.
				double dThetaM = ( -dB - Math.Sqrt( dD ) ) / ( 2.0 * dA );
				// 式に適した方の答えを返す
				if ( (double)( dThetaP * dCurrentSpeed - dThetaP * dLimitSpeed * dThetaP / dDecTime ) == dDistance )
				{
					dAns = dThetaP;
				}
				else
				{
					dAns = dThetaM;
				}
			}
			// End speed after slowing for dAns at L/T. In the example above it is 10 - 20*50/100 =
			// 0. A negative discriminant leaves dAns at 0, so the end speed equals the start
			// speed.
			dLastSpeed = dCurrentSpeed - ( dLimitSpeed * dAns / dDecTime ) ;
			return dAns;
		}

		/// <summary>
		/// S1&S3で速度を上げてから下げる方法で行く場合に
		/// 加速時間、減速時間を渡された、速度から計算する
		/// </summary>
		/// <param name="dAccTime">加速時間</param>
		/// <param name="dDecTime">減速時間</param>
		/// <param name="dLimitSpeed">速度制限</param>
		/// <param name="dCurrentSpeed">現在の速度</param>
		/// <param name="dLastSpeed">最後の速度</param>
		/// <param name="dDistance">移動量</param>
		/// <param name="dS3RealAccDecTime">返された、S3の実際の加減速時間</param>
		/// <param name="dS1RealAccDecTime">返された、S1の実際の加減速時間</param>
		/// <param name="dS1LastSpeed">変更終了後の速度</param>
		/// <returns>上の計算を行えない場合はfalse、上の計算を行える場合はtrue</returns>
		private bool CalcSpeedAcc2DecAtS1AndS3( double dAccTime, double dDecTime, double dLimitSpeed, double dCurrentSpeed, double dLastSpeed, double dDistance,
												ref double dS3RealAccDecTime,
												ref double dS1RealAccDecTime,
												ref double dS1LastSpeed )
		{
			bool ans = false;

			// θ is the rise above the current speed. The rise takes Ta*θ/L and the fall to
			// dLastSpeed takes Td*(v0+θ-vEnd)/L. Setting the sum of the two trapezoid areas equal
			// to dDistance and multiplying by 2 gives these coefficients.
			double dA = (double)( ( dAccTime + dDecTime ) / dLimitSpeed );
			double dB = (double)( 2 * dCurrentSpeed * ( dAccTime + dDecTime ) / dLimitSpeed );
			double dC = (double)( ( dCurrentSpeed * dCurrentSpeed - dLastSpeed * dLastSpeed ) * dDecTime / dLimitSpeed - 2 * dDistance );

			// 判別式
			double d = (double)( ( dB * dB ) - ( 4 * dA * dC ) );

			if ( 0 < d )
			{
				ans = true;

				// 解の公式 g(-b+-sqrt(d))/(2a)
				double dThetaP = ( -dB + Math.Sqrt( d ) ) / ( 2.0 * dA );
				double dThetaM = ( -dB - Math.Sqrt( d ) ) / ( 2.0 * dA );
				// The larger root is tried first. Outputs are written only for a root above zero.
				if ( 0 < dThetaP )
				{
					dS1LastSpeed = dCurrentSpeed + dThetaP;
					dS1RealAccDecTime = dAccTime * dThetaP / dLimitSpeed;
					dS3RealAccDecTime = dDecTime * ( dThetaP + dCurrentSpeed - dLastSpeed ) / dLimitSpeed;
					ans = true;
				}
				else if ( 0 < dThetaM )
				{
					dS1LastSpeed = dCurrentSpeed + dThetaM;
					dS1RealAccDecTime = dAccTime * dThetaM / dLimitSpeed;
					dS3RealAccDecTime = dDecTime * ( dThetaM + dCurrentSpeed - dLastSpeed ) / dLimitSpeed;
					ans = true;
				}
			}
			return ans;
		}

		/// <summary>
		/// S1&S3で速度を下げてから上げる方法で行く場合に
		/// 加速時間、減速時間を渡された、速度から計算する
		/// </summary>
		/// <param name="dAccTime">加速時間</param>
		/// <param name="dDecTime">減速時間</param>
		/// <param name="dLimitSpeed">速度制限</param>
		/// <param name="dCurrentSpeed">現在の速度</param>
		/// <param name="dLastSpeed">最後の速度</param>
		/// <param name="dDistance">移動量</param>
		/// <param name="dS3RealAccDecTime">返された、S3の実際の加減速時間</param>
		/// <param name="dS1RealAccDecTime">返された、S1の実際の加減速時間</param>
		/// <param name="dS1LastSpeed">変更終了後の速度</param>
		/// <returns>上の計算を行えない場合はfalse、上の計算を行える場合はtrue</returns>
		private bool CalcSpeedDec2AccAtS1AndS3( double dAccTime, double dDecTime, double dLimitSpeed, double dCurrentSpeed, double dLastSpeed, double dDistance,
												ref double dS3RealAccDecTime,
												ref double dS1RealAccDecTime,
												ref double dS1LastSpeed )
		{
			bool ans = false;

			// θ is the drop below the current speed. The fall takes Td*θ/L and the rise to
			// dLastSpeed takes Ta*(dLastSpeed-(v0-θ))/L. Setting the sum of the areas equal to
			// dDistance, multiplied by 2 and negated, gives these coefficients.
			double dA = (double)( ( dAccTime + dDecTime ) / dLimitSpeed );
			double dB = (double)( -1 * ( 2 * dCurrentSpeed * ( dAccTime + dDecTime ) ) / dLimitSpeed );
			double dC = (double)( ( dCurrentSpeed * dCurrentSpeed - dLastSpeed * dLastSpeed ) * dAccTime / dLimitSpeed + 2 * dDistance );

			// 判別式
			double d = ( dB * dB ) - ( 4 * dA * dC );

			if ( 0 < d )
			{
				ans = true;

				// 解の公式 g(-b+-sqrt(d))/(2a)
				double dThetaP = ( -dB + Math.Sqrt( d ) ) / ( 2.0 * dA );
				double dThetaM = ( -dB - Math.Sqrt( d ) ) / ( 2.0 * dA );
				// The smaller root is preferred; the larger one leaves a trough below zero speed.
				if ( 0 < dThetaM )
				{
					dS1LastSpeed = dCurrentSpeed - dThetaM;
					dS1RealAccDecTime = dDecTime * dThetaM / dLimitSpeed;
					dS3RealAccDecTime = dAccTime * ( dThetaM - dCurrentSpeed + dLastSpeed ) / dLimitSpeed;
					ans = true;
				}
				else if ( 0 < dThetaP )
				{
					dS1LastSpeed = dCurrentSpeed - dThetaP;
					dS1RealAccDecTime = dDecTime * dThetaP / dLimitSpeed;
					dS3RealAccDecTime = dAccTime * ( dThetaP - dCurrentSpeed + dLastSpeed ) / dLimitSpeed;
					ans = true;
				}
			}
			return ans;
		}

		/// <summary>
		/// 速度の単位を考慮して変換する
		/// 速度の単位は、「mm/min」「μm/min」「degree/min」「pulse/s」
		/// </summary>
		/// <param name="iAxis">軸（１～３）</param>
		/// <param name="lpUnitData">位置データの単位データ格納クラス</param>
		/// <param name="dSpeed">速度</param>
		/// <returns>パラメータ単位変換した値</returns>
		private double ChangeSpeedUnit( SRCH_AXIS_NO iAxis, PosiUnitDataFXV lpUnitData, double dSpeed )
		{
			double ret = 0;
			int iIndex = 3;		// 単位
			uint iDegree10 = uint.MaxValue;	// １０倍指定
			// The preset index 3 is overwritten at once by the axis unit parameter. An index
			// outside 0 to 3 leaves the result 0.
			iIndex = lpUnitData.GetParaUnitData( iAxis );
			// 10倍指定
			iDegree10 = lpUnitData.GetParaDegree10TimesData( iAxis );

			switch ( iIndex )
			{
				case 0:		// "mm/min"
					// Index 0 divides by 6,000,000. Indexes 1 and 2, when the tenfold flag is not
					// 1, divide by 60,000,000. Example: 6000 at index 0 gives 0.001.
					ret = dSpeed / 60 / 1000 / 100;
					break;
				case 1:		// "μm/min"
					ret = dSpeed / 60 / 1000 / 1000;
					break;
				case 2:	// "度/min"
					// DegreeBit有効
					if ( 1 == iDegree10 )
					{
						// 0.01deg指定
						ret = dSpeed / 60 / 1000 / 100;
					}
					else
					{
						ret = dSpeed / 60 / 1000 / 1000;
					}
					break;
				case 3:	// "pulse/s"
					ret = dSpeed / 1000;
					break;
				default:
					break;
			}//#End switch ( iIndex )
			return ret;
		}

		/// <summary>
		/// アドレスの単位を考慮して変換する
		/// 位置のアドレスの単位は、「mm」「μm」「degree」「pulse」
		/// </summary>
		/// <param name="iAxis">軸（１～３）</param>
		/// <param name="lpUnitData">位置データの単位データ格納クラス</param>
		/// <param name="dAddress">アドレス</param>
		/// <returns>パラメータ単位変換した値</returns>
		private double ChangeAddressUnit( SRCH_AXIS_NO iAxis, PosiUnitDataFXV lpUnitData, double dAddress )
		{
			double ret = 0;
			int iIndex = 3;		// 単位
			// Addresses are divided by 10000 for index 0 and by 100000 for indexes 1 and 2; pulse
			// values pass unchanged and an unknown index gives 0. Example: a raw distance of -3000
			// at index 0 becomes -0.3.
			iIndex = lpUnitData.GetParaUnitData( iAxis );

			switch ( iIndex )
			{
				case 0:		// "mm"
					ret = dAddress / 10000;
					break;
				case 1:		// "μm"
					ret = dAddress / 100000;
					break;
				case 2:	// "度"
					ret = dAddress / 100000;
					break;
				case 3:	// "pulse"
					ret = dAddress;
					break;
				default:
					break;
			}//#End switch ( iIndex )
			return ret;
		}

		/// <summary>
		/// 速度の単位を考慮して変換する
		/// 速度の単位は、「mm/min」「μm/min」「degree/min」「pulse/s」
		/// </summary>
		/// <param name="iAxis">軸（１～３）</param>
		/// <param name="lpUnitData">位置データの単位データ格納クラス</param>
		/// <param name="dSpeed">速度</param>
		/// <returns>パラメータ単位変換した値</returns>
		private double ChangeReverseSpeedUnit( SRCH_AXIS_NO iAxis, PosiUnitDataFXV lpUnitData, double dSpeed )
		{
			double ret = 0;
			int iIndex = 3;		// 単位
			uint iDegree10 = uint.MaxValue;	// １０倍指定
			iIndex = lpUnitData.GetParaUnitData( iAxis );
			// 10倍指定
			iDegree10 = lpUnitData.GetParaDegree10TimesData( iAxis );

			switch ( iIndex )
			{
				case 0:		// "mm/min"
					// Uses the same factors as ChangeSpeedUnit, so converting a speed there and
					// back here returns the original value. The painter corners depend on that
					// round trip.
					ret = dSpeed * 60 * 1000 * 100;
					break;
				case 1:		// "μm/min"
					ret = dSpeed * 60 * 1000 * 1000;
					break;
				case 2:	// "度/min"
					// DegreeBit有効
					if ( 1 == iDegree10 )
					{
						// 0.01deg指定
						ret = dSpeed * 60 * 1000 * 100;
					}
					else
					{
						ret = dSpeed * 60 * 1000 * 1000;
					}
					break;
				case 3:	// "pulse/s"
					ret = dSpeed * 1000;
					break;
				default:
					break;
			}//#End switch ( iIndex )
			return ret;
		}
	}

}
