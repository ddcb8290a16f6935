using System;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// angle Value
	/// </summary>
	public class CamAngle
	{
		#region inner type
		/// <summary>
		/// angle Control 
		/// </summary>
		class CamAngleAry
		{
			#region member variable
			/// <summary>
			/// Profile Date management class
			/// </summary>
			DataAccessor m_dataAccessor;
			/// <summary>
			/// Input Method
			/// 0:Stroke, 1:Curve, 2:Stroke2
			/// </summary>
			short m_setMethod;
			/// <summary>
			/// 1 Cycle Value
			/// </summary>
			double m_d1Cycle;
			/// <summary>
			/// The number of significant digit of 1 Cycle
			/// </summary>
			ushort m_w1CycleDecLen;

			#endregion

			#region property
			/// <summary>
			/// count of Profile Data
			/// </summary>
			public int Count
			{
				// Row count source depends on the input method; any method other than 0, 1 or 2
				// gives 0.
				get 
				{
					int iCount = 0;

					if ((short)1 == this.m_setMethod || (short)2 == this.m_setMethod)
					{
						// Curve or Stroke2 Model
						iCount = this.m_dataAccessor.GetStrokeCount();
					}
					else if ((short)0 == this.m_setMethod)
					{
						// Stroke Model
						iCount = this.m_dataAccessor.GetPositionAryCount();
					}
					return iCount; 
				}
			}
			/// <summary>
			/// 1 cycle amount
			/// </summary>
			public double Range{ get { return this.m_d1Cycle; } }
			/// <summary>
			/// 1 cycle decimal length
			/// </summary>
			public ushort DecLen { get { return this.m_w1CycleDecLen; } }
			/// <summary>
			/// Input method
			/// </summary>
			public short Method { get { return this.m_setMethod; } }
			#endregion

			#region constructor
			/// <summary>
			/// constructor
			/// </summary>
			/// <param name="dataAccessor">Profile Date Management</param>
			public CamAngleAry(DataAccessor dataAccessor)
			{
				this.m_dataAccessor = null;
				this.m_dataAccessor = dataAccessor;
			}
			#endregion

			#region method
			/// <summary>
			/// No-arguments method
			/// </summary>
			public void Refash()
			{
				string szDecLen = string.Empty;
				this.m_d1Cycle = 0;
				this.m_w1CycleDecLen = 0;

				// Get 1 Cycle
				this.m_dataAccessor.Get1CycleValue(ref this.m_d1Cycle, ref this.m_w1CycleDecLen, ref szDecLen);

				//Acquiring input Method
				this.m_setMethod = this.m_dataAccessor.GetInputType();
			}

			/// <summary>
			/// indexer
			/// </summary>
			/// <param name="idx">Row to be picked up</param>
			/// <returns>value</returns>
			public double this[int idx]
			{
				get
				{
					double dValue = 0;
					switch (this.m_setMethod)
					{
						case (short)1:
							// Curve
							stCamCurve stCurve = new stCamCurve();
							this.m_dataAccessor.GetCurveData(idx, ref stCurve);
							dValue = stCurve.dAngle;
							break;
						case (short)2:
							// Stroke2
							stCamStroke stStroke2 = new stCamStroke();
							this.m_dataAccessor.GetStrokeData(idx, ref stStroke2);
							dValue = stStroke2.dAngle;
							break;
						case (short)0:
							// In Stroke mode index 0 stands for no stored row and reads as 0;
							// index n maps to stroke row n - 1.
							if (1 <= idx)
							{
								// Stroke
								stCamStroke stStroke = new stCamStroke();
								this.m_dataAccessor.GetStrokeData(idx - 1, ref stStroke);
								dValue = stStroke.dAngle;
							}
							break;
					}
					return dValue;
				}
				set
				{
					switch (this.m_setMethod)
					{
						case (short)1:
							// Curve
							stCamCurve stCurve = new stCamCurve();
							this.m_dataAccessor.GetCurveData(idx, ref stCurve);
							stCurve.dAngle = value;
							this.m_dataAccessor.SetCurveData(idx, ref stCurve, true, false);
							break;
						case (short)2:
							// Stroke2
							stCamStroke stStroke2 = new stCamStroke();
							this.m_dataAccessor.GetStrokeData(idx, ref stStroke2);
							stStroke2.dAngle = value;
							this.m_dataAccessor.SetStrokeData(idx, ref stStroke2, true, false);
							break;
						case (short)0:
							// Writing index 0 in Stroke mode is ignored.
							if (1 <= idx)
							{
								// Stroke
								stCamStroke stStroke = new stCamStroke();
								this.m_dataAccessor.GetStrokeData(idx - 1, ref stStroke);
								stStroke.dAngle = value;
								this.m_dataAccessor.SetStrokeData(idx - 1, ref stStroke, true, false);
							}
							break;
					}
				}
			}

			/// <summary>
			/// To add a data
			/// </summary>
			/// <param name="iRow">Row to add(1～)</param>
			/// <param name="dValue">Value to Hold</param>
			public void AddRow(int iRow, double dValue = 0)
			{
				switch (this.m_setMethod)
				{
					case (short)1:
						// Curve
						stCamCurve stCurve = new stCamCurve();
						stCurve.dAngle = dValue;
						stCurve.dStroke = 0;
						stCurve.dVelocity = 0;
						stCurve.dAccelerate = 0;
						stCurve.wFuncNo = 0;
						// A new curve row starts with adjustment numbers 2 and a curve range of 0
						// to 1; all other fields are zero.
						stCurve.wVelAdjNo = 2;
						stCurve.wAccAdjNo = 2;
						stCurve.dAccRange[0] = 0d;
						stCurve.dAccRange[1] = 0d;
						stCurve.dCurveRange[0] = 0d;
						stCurve.dCurveRange[1] = 1d;
						stCurve.dStrokeRange[0] = 0d;
						stCurve.dStrokeRange[1] = 0d;
						this.m_dataAccessor.SetCurveData(iRow, ref stCurve, true, false);
						break;
					case (short)2:
						// Stroke2
						stCamStroke stStroke2 = new stCamStroke();
						stStroke2.dStroke = 0;
						stStroke2.dAngle = dValue;
						this.m_dataAccessor.SetStrokeData(iRow, ref stStroke2, true, false);
						break;
					case (short)0:
						// Stroke
						this.m_dataAccessor.AddGridFinalRows(iRow);
						break;
				}
			}
			#endregion
		}
		/// <summary>
		/// Angle Lower Upper Value(RangeValue)
		/// </summary>
		class RangeValue
		{
			#region member variable
			/// <summary>
			/// Upper Range
			/// </summary>
			public double Max;
			/// <summary>
			/// Lower Range
			/// </summary>
			public double Min;
			/// <summary>
			/// number of decimal places
			/// </summary>
			public ushort DecLen;
			#endregion

			#region constructor
			/// <summary>
			/// Default constructor
			/// </summary>
			public RangeValue()
			{
			}

			/// <summary>
			/// copy constructor
			/// </summary>
			/// <param name="Min">lower Angle</param>
			/// <param name="Max">upper Angle</param>
			/// <param name="DecLen">decimal place</param>
			public RangeValue(double Min, double Max, ushort DecLen)
			{
				this.Max = Max;
				this.Min = Min;
				this.DecLen = DecLen;
			}
			#endregion
			#region method
			/// <summary>
			/// Comparison of operator overloading
			/// </summary>
			/// <param name="left">comparision value</param>
			/// <param name="right">comparision value</param>
			/// <returns>can be have and
			/// True:Range of match
			/// False:Not Match range
			/// </returns>
			public static bool operator ==(RangeValue left, RangeValue right)
			{
				// Only Min and Max take part in equality; DecLen is ignored. Both operands must be
				// non-null, since fields are read without a null test.
				if ((left.Max != right.Max) || (left.Min != right.Min))
				{
					return false;
				}
				return true;
			}
			/// <summary>
			/// Does not include in the comparison of operator overloading
			/// </summary>
			/// <param name="left">comparision value</param>
			/// <param name="right">comparision value</param>
			/// <returns>can be have and
			/// True:Range doesn't match
			/// False:Not Match range
			/// </returns>
			public static bool operator !=(RangeValue left, RangeValue right)
			{
				if ((left.Max != right.Max) || (left.Min != right.Min))
				{
					return true;
				}
				return false;
			}

			/// <summary>
			/// Equals override
			/// </summary>
			/// <param name="obj">comporision value</param>
			/// <returns>can be have and
			/// True:Range of match(object.Equals compare result)
			/// False:Not Match range
			/// </returns>
			 public override bool Equals(object obj)
			 {
                 RangeValue rval = obj as RangeValue;
				 if ((rval.Max != this.Max) || (rval.Min != this.Min))
				 {
					 return false;
				 }
				 return true;
			}

			/// <summary>
			/// GetHashCode override
			/// </summary>
			/// <returns>Base class result</returns>
			public override int GetHashCode()
			{
				// Equal ranges can produce different hash codes, so RangeValue is not suitable as
				// a dictionary or hash set key.
				return base.GetHashCode();
			}

			/// <summary>
			/// range judgment of value
			/// </summary>
			/// <param name="value">compare value</param>
			/// <returns>can be have and
			/// True:Range
			/// False:OUT of range
			/// </returns>
			public bool IsWithinRange(double value)
			{
				// There will be a case value is "Max float only precision", rounded to both upper and lower limits
				bool bInput = false;
				int iValLen = -1;
				int iMaxLen = -1;
				int iMinLen = -1;
				int iLimitLen = -1;
				
				// Max is rounded to its own decimal length, so a bound such as 359.99999999999994
				// from a subtraction compares as the displayed value; Min and Max are changed in
				// place by this call.
				profileDataMngNumString.GetNumberLength(this.Max, ref iMaxLen, ref iValLen);
				profileDataMngNumString.GetNumberLength(this.Min, ref iLimitLen, ref iMinLen);
								
				this.Max = Math.Round(this.Max, iValLen);
				this.Min = Math.Round(this.Min, iMinLen);
				if ((value <= this.Max) && (value >= this.Min))
				{
					bInput = true;
				}
				return bInput;
			}

			/// <summary>
			/// range Check
			/// </summary>
			/// <returns>
			///	True:minimum larger
			///	False:maximum larger
			/// </returns>
			public bool IsInvalRange()
			{
				// True when the computed bounds have crossed, meaning no value can be entered in
				// this range.
				return this.Min > this.Max;
			}
			#endregion
		}
		#endregion

		#region member variable
		/// <summary>
		/// Memory Control
		/// member variable
		/// </summary>
		CamAngleAry m_AngleAry;
		/// <summary>
		/// Angle1 value range(Upper limit and lower limit) storage area
		/// </summary>
		RangeValue m_Range1;
		/// <summary>
		/// Angle2 value range(Upper limit and lower limit) storage area
		/// </summary>
		RangeValue m_Range2;
		/// <summary>
		/// decimal places that should be set(depends on the original value-saved)
		/// 15-all variable number
		/// </summary>
		ushort m_uOrgDecLen;

		#endregion

		#region property
		/// <summary>
		/// member variable
		/// Angle upper limit value in the shape buffer 1
		/// </summary>
		public double MAX1 { get { return m_Range1.Max; } }
		/// <summary>
		/// Angle limit value of down in the shape buffer 1
		/// </summary>
		public double MIN1 { get { return m_Range1.Min; } }
		/// <summary>
		/// Angle upper limit in shape buffer 2
		/// </summary>
		public double MAX2 { get { return m_Range2.Max; } }
		/// <summary>
		/// Angle limit value of down in the shape buffer 2
		/// </summary>
		public double MIN2 { get { return m_Range2.Min; } }
		/// <summary>
		/// Interzane No.Angle
		/// </summary>
		public double InterzoneNoAngle { get { return this.m_AngleAry[0]; } }
		/// <summary>
		/// decimal places possible to enter
		/// </summary>
		public ushort DecLen{get{if (15 == this.m_uOrgDecLen) { return this.m_AngleAry.DecLen; } else { return this.m_uOrgDecLen; } }}
		#endregion

		#region constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="dataAccessor">Profile Date Accsessor</param>
		public CamAngle(DataAccessor dataAccessor)
		{
			this.m_AngleAry = new CamAngleAry(dataAccessor);
			this.m_Range1 = new RangeValue();
			this.m_Range2 = new RangeValue();
			this.m_uOrgDecLen = 15;
		}
		
		#endregion

		#region method
		/// <summary>
		/// of Interzone No.Angle is entered
		/// </summary>
		/// <param name="szInputValue">input  value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  Success 
		/// RET_ERR_FIXED_ROW   :  ERROR Fixed row
		/// RET_ERR_DEFAULT     ：  Default  
		/// RET_ERR_RANGE01     ：  Range Check1
		/// RET_ERR_RANGE02     :  Range Check2
		/// </returns>
		public CamAngleRet SetInterzoneNoAngle(string szInputValue)
		{
			// Get a 1 Cycle Value
			this.m_AngleAry.Refash();

			int iCount			= this.m_AngleAry.Count;
			ushort iDecLen		= this.m_AngleAry.DecLen;
			double d1Cycle		= this.m_AngleAry.Range;
			// Index 0 is the interzone angle and index Count the final row; both are written
			// together on update, so they always hold the same value.
			double d1stColValue = this.m_AngleAry[0];
			double d2ndColValue = this.m_AngleAry[1];
			double d1stEndValue = this.m_AngleAry[this.m_AngleAry.Count];
			double d2ndEndValue = this.m_AngleAry[this.m_AngleAry.Count - 1];
			CamAngleRet enRet	 = CamAngleRet.RET_SUCCESS;
			double dInputValue  = 0.0;

			bool bUpdateValue	= false;
			// Execution Value Range Check
			enRet = CheckInterzoneNoAngle(szInputValue, iCount, iDecLen, d1Cycle, d1stColValue, d2ndColValue, d1stEndValue, d2ndEndValue, out bUpdateValue, out dInputValue);
			if (bUpdateValue)
			{
				double dValue;
				// Value Check
				if (!double.TryParse(szInputValue, out dValue))
				{
					// numeric value is not
					enRet = CamAngleRet.RET_ERR_DEFAULT;
				}

                // The value is written when it fits the allowed decimals or differs from the
                // current one, so an over-precise original is not rewritten with itself.
                if ((GetDecimalLen(dValue) <= iDecLen) || (dValue != d1stColValue))
                {
                    m_AngleAry[0] = dInputValue;
                    m_AngleAry[iCount] = dInputValue;
                }
			}
			return enRet;
		}

		/// <summary>
		/// Check of Interzone No.Angle
		/// </summary>
		/// <param name="szInputValue">input  value</param>
		/// <param name="iCount">number of Profile data</param>
		/// <param name="wDecLen">decimal places</param>
		/// <param name="d1Cycle">1 cycle value</param>
		/// <param name="dOrgRow">the Original value of Range Check1</param>
		/// <param name="d1stRow">Range Check1 , lower value of the range Check2</param>
		/// <param name="dLastRow">upper limit of Range Check1</param>
		/// <param name="d2ndLastRow">Range Check2 , upper value of the Range Check1</param>
		/// <param name="bUpdateFlag">value update Flag</param>
		/// <param name="dInputValue">corrected value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  no correction
		/// RET_ERR_FIXED_ROW   :  Error lock row
		/// RET_ERR_DEFAULT     :  defalt
		/// RET_ERR_RANGE01     :  Range Check1 error
		/// RET_ERR_RANGE02     :  Range Check2 error
		/// </returns>
        public CamAngleRet CheckInterzoneNoAngle(string szInputValue, int iCount, ushort wDecLen, double d1Cycle, double dOrgRow, double d1stRow,
             double dLastRow, double d2ndLastRow, out bool bUpdateFlag, out double dInputValue)
		{
			bUpdateFlag = false;
			dInputValue = 0;
			CamAngleRet enRet = CamAngleRet.RET_SUCCESS;

			int iDecLen = 0;
			// Resolving power
			double dLimitValue4         = profileDataMngNumString.GetLimitValue((ushort)14);
			double dLimitValue3         = profileDataMngNumString.GetLimitValue(d1Cycle, true);
			double dLimitDec1stColValue = profileDataMngNumString.GetLimitValue(d1stRow, true);
			double dLimitAddd2ndColValue = profileDataMngNumString.GetLimitValue(d2ndLastRow, false);
			// Range storage number
			ushort wRangeCount = 1;

			// The m_uOrgDecLen override is cleared on each check and set again only when a range
			// collapses to the original value.
			int iOrgDecLen = this.GetDecimalLen(dOrgRow);
			
			this.m_uOrgDecLen = 15;
			// unset check
			if (string.Empty != szInputValue)
			{
				bool bRes = this.isDigitsRangeCorrect(szInputValue, out iDecLen);
				// Double conversion
				if (!Double.TryParse(szInputValue, out dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_DEFAULT;
				}
				else if (!bRes || double.IsNaN(dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_OVER_MAXDIGITS;
				}
				else if ((dInputValue != dOrgRow) || (CamAngleRet.RET_SUCCESS != enRet))
				{
					// Make a calculate to the Rage value
					if (1 == iCount)
					{
						this.m_Range1 = new RangeValue(0, d1Cycle - dLimitValue3, wDecLen);
					}
					// If the value of 720.4134 and the like, two ways that this becomes true
					else if (0 == dLastRow)
					{
						if (d2ndLastRow == (d1Cycle - dLimitValue3))
						{
							this.m_Range1 = new RangeValue(0, d1stRow - dLimitDec1stColValue, wDecLen);
						}
						else
						{
							this.m_Range1 = new RangeValue(d2ndLastRow + dLimitAddd2ndColValue, d1Cycle - dLimitValue3, wDecLen);
							this.m_Range2 = new RangeValue(0, d1stRow - dLimitDec1stColValue, wDecLen);
							wRangeCount = 2;
						}
					}
					// current value = 360
					else if (d2ndLastRow == d1Cycle)
					{
						this.m_Range1 = new RangeValue(dLimitValue4, d1stRow - dLimitDec1stColValue, wDecLen);
					}
					// current value = 720.4199
					else if (d2ndLastRow == (d1Cycle - dLimitValue3))
					{
						this.m_Range1 = new RangeValue(0, d1stRow - dLimitDec1stColValue, wDecLen);
					}
					// Current value range(d2ndLastRow ～ d1Cycle)
					else if (d2ndLastRow > dOrgRow)
					{
						// Two ranges cover the wrap: above the second-to-last row up to just below
						// 1 cycle, or from 0 to just below row 1.
						this.m_Range1 = new RangeValue(d2ndLastRow + dLimitAddd2ndColValue, d1Cycle - dLimitValue3, wDecLen);
						this.m_Range2 = new RangeValue(0, d1stRow - dLimitDec1stColValue, wDecLen);
						wRangeCount = 2;
					}
					// Current value range(1st value cell ~ d1Cycle，0 ~ 1cell )
					else if (d2ndLastRow < dOrgRow && d1stRow < dOrgRow)
					{
						this.m_Range1 = new RangeValue(d2ndLastRow + dLimitAddd2ndColValue, d1Cycle - dLimitValue3, wDecLen);
						this.m_Range2 = new RangeValue(0, d1stRow - dLimitDec1stColValue, wDecLen);
						wRangeCount = 2;
					}
					// Current value range(d2ndLastRow ～ 1cell )
					else if (d2ndLastRow < dOrgRow && d1stRow > dOrgRow)
					{
						this.m_Range1 = new RangeValue(d2ndLastRow + dLimitAddd2ndColValue, d1stRow - dLimitDec1stColValue, wDecLen);
					}
					// Do the check range
					bool bRangeIn = this.m_Range1.IsWithinRange(dInputValue);
					bool bRangeIn2nd = false;
					if (2 == wRangeCount)
					{
						bRangeIn2nd = this.m_Range2.IsWithinRange(dInputValue);
					}
					// If you are out of range check
					if (!bRangeIn && !bRangeIn2nd)
					{
						// With two ranges a miss reports RANGE02 so both intervals are shown; when
						// one interval is empty, only the usable one is reported as RANGE01.
						enRet = (2 == wRangeCount) ? CamAngleRet.RET_ERR_RANGE02 : CamAngleRet.RET_ERR_RANGE01;
						if (CamAngleRet.RET_ERR_RANGE01 == enRet && this.m_Range1.IsInvalRange())
						{
							// A crossed single range is collapsed to the original value, so the
							// message offers only the current value with its own decimal length.
							this.m_Range1.Max = dOrgRow;
							this.m_Range1.Min = dOrgRow;
							this.m_uOrgDecLen = (ushort)this.GetDecimalLen(dOrgRow);
						}
						else if (CamAngleRet.RET_ERR_RANGE02 == enRet)
						{
							if (this.m_Range1.IsInvalRange())
							{
								this.m_Range1 = this.m_Range2;
								enRet = CamAngleRet.RET_ERR_RANGE01;
							}
							else if (this.m_Range2.IsInvalRange())
							{
								enRet = CamAngleRet.RET_ERR_RANGE01;
							}
						}
					}
					else
					{
						bUpdateFlag = true;
					}
				}
			}
			else
			{
				enRet = CamAngleRet.RET_ERR_DEFAULT;
			}
			return enRet;
		}
		
		/// <summary>
		/// end point of the curve "angle" column is entered
		/// </summary>
		/// <param name="iRow">Row Numbers</param>
		/// <param name="szInputValue">input  Value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  Success 
		/// RET_ERR_FIXED_ROW   :  ERROR Fixed row
		/// RET_ERR_DEFAULT     ：  Default  
		/// RET_ERR_RANGE01     ：  Range Check1
		/// RET_ERR_RANGE02     :  Range Check2
		///</returns>
		public CamAngleRet SetCurveEndPointColValue(int iRow, string szInputValue)
		{
			// Get a 1 Cycle Value
			this.m_AngleAry.Refash();

			int iCount          = this.m_AngleAry.Count;
			ushort iDecLen      = this.m_AngleAry.DecLen;
			double d1Cycle	    = this.m_AngleAry.Range;
			double dInterzoneNo = this.m_AngleAry[0];
			double dLastAngle   = this.m_AngleAry[iRow - 1];
			double dOrgValue    = this.m_AngleAry[iRow];
			double dNextValue   = this.m_AngleAry[iRow + 1];
			double d2ndColValue = this.m_AngleAry[1];
			CamAngleRet enRet = CamAngleRet.RET_SUCCESS;
			double dInputValue  = 0.0;

			bool bUpdateFlag = false;
			bool bIsAddRow = false;
			// Execution Value Range Check
			enRet = this.CheckCurveEndPointColValue(iRow, szInputValue, iCount, iDecLen, d1Cycle, dInterzoneNo, d2ndColValue, dLastAngle, dOrgValue, dNextValue, out bUpdateFlag, out bIsAddRow, out dInputValue);
			if (bUpdateFlag)
			{
				double dValue;
				// Value Check
				if (!double.TryParse(szInputValue, out dValue))
				{
					// numeric value is not
					enRet = CamAngleRet.RET_ERR_DEFAULT;
				}

				if ((GetDecimalLen(dValue) <= iDecLen) || (dValue != dOrgValue))
                {
                    m_AngleAry[iRow] = dInputValue;
                    if (bIsAddRow)
                    {
                        m_AngleAry.AddRow((iRow + 1), dInterzoneNo);
                    }
                }
			}
			return enRet;
		}
				
		/// <summary>
		/// Check of end point of the curve "angle" column
		/// </summary>
		/// <param name="iRow">Row Number</param>
		/// <param name="szInputValue">input value</param>
		/// <param name="iCount">number of Profile data</param>
		/// <param name="wDecLen">Decimal places</param>
		/// <param name="d1Cycle">1 cycle value</param>
		/// <param name="dStartPt">Interzone no. angle value</param>
		/// <param name="d1stRow">Angle value of the first row</param>
		/// <param name="dPrevRow">Angle value up one cell</param>
		/// <param name="dOrgRow">the Original value of Range Check1</param>
		/// <param name="dNextRow">Angle value is down one cell</param>
		/// <param name="bUpdateFlag">value update Flag</param>
		/// <param name="bIsAddRow">Insert Flag</param>
		/// <param name="dInputValue">corrected value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  no correction
		/// RET_ERR_FIXED_ROW   :  Error lock row
		/// RET_ERR_DEFAULT     :  defalt
		/// RET_ERR_RANGE01     :  Range Check1 error
		/// RET_ERR_RANGE02     :  Range Check2 error
		///</returns>
        public CamAngleRet CheckCurveEndPointColValue(int iRow, string szInputValue, int iCount, ushort wDecLen, double d1Cycle, double dStartPt,
             double d1stRow, double dPrevRow, double dOrgRow, double dNextRow, out bool bUpdateFlag, out bool bIsAddRow, out double dInputValue)
		{
			bUpdateFlag = false;
			bIsAddRow = false;
			dInputValue = 0;
			CamAngleRet enRet = CamAngleRet.RET_SUCCESS;

			int iDecLen = 0;
			double dLimitValue4 = profileDataMngNumString.GetLimitValue((ushort)14);
			double dLimitDec1stColValue = profileDataMngNumString.GetLimitValue(dStartPt, true);
			double dLimitIncDec1stColValue = profileDataMngNumString.GetLimitValue(dStartPt, false);
			double dLimitIncOrgValue = profileDataMngNumString.GetLimitValue(dPrevRow, false);
			// A next angle of 0 is read as the end of the cycle, so the upper bound becomes the 1
			// cycle value.
			if (0 == dNextRow)
			{
				dNextRow = d1Cycle;
			}
			double dLimitDecNextValue = profileDataMngNumString.GetLimitValue(dNextRow, true);

			// Range storage number
			ushort wRangeCount = 1;
			int iOrgDecLen = this.GetDecimalLen(dOrgRow);
			
			this.m_uOrgDecLen = 15;
			// unset check
			if (string.Empty != szInputValue)
			{
				// Even if a resolution limit, the value of the 2nd colum is not changed
				bool bRes = this.isDigitsRangeCorrect(szInputValue, out iDecLen);
				if (!Double.TryParse(szInputValue, out dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_DEFAULT;
				}
				else if (!bRes || double.IsNaN(dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_OVER_MAXDIGITS;
				}
				else if ((dInputValue != dOrgRow) || CamAngleRet.RET_SUCCESS != enRet)
				{
					// Make a calculate to the Rage value
					if ((360 == iRow) && (dStartPt != dInputValue))
					{
						// 360 is solid
                        if ((d1Cycle != dInputValue) || (0.0 != dStartPt))
						{
							enRet = CamAngleRet.RET_ERR_FIXED_FINAL_ROW;
						}
					}
					else
					{
						// Start Angle is 0
						if (0 == dStartPt)
						{
							if (1 == iCount)
							{
								this.m_Range1 = new RangeValue(0, d1Cycle, wDecLen);

								// the value of 1 cycle is treated as 0
								if (d1Cycle == dInputValue)
								{
									dInputValue = 0;
								}
                                if (0 != dInputValue)
                                {
                                    bIsAddRow = true;
                                }
							}
							// 360 is the value of a modified value of 0 when finale
							else if (iRow == iCount)
							{
								// On the final row the first range is the single value 0; the
								// second allows from just above the previous row up to the full
								// cycle.
								this.m_Range1 = new RangeValue(0, 0, wDecLen);

                                m_Range2 = new RangeValue(dPrevRow + dLimitIncOrgValue, d1Cycle, wDecLen);
								wRangeCount = 2;

								// the value of 1 cycle is treated as 0
                                if (d1Cycle == dInputValue)
								{
									dInputValue = 0;
								}
								// insert a row for any value other than 0
                                if (0 != dInputValue)
                                {
                                    bIsAddRow = true;
                                }
							}
							// Start Angle = 0 the case of the checked 0
							else
							{
								this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, dNextRow - dLimitDecNextValue, wDecLen);
							}
						}
						// Start Angle is not 0
						else
						{
							// If an angle 360
							if (0 == dInputValue)
							{
								// With a nonzero start angle 0 is stored as the 1 cycle value, the
								// opposite of the start-angle-0 case.
								dInputValue = d1Cycle;
							}
							// only one row
                            if (1 == iCount)
                            {
                                this.m_Range1 = new RangeValue(dStartPt, d1Cycle, wDecLen);
                                this.m_Range2 = new RangeValue(0, dStartPt - dLimitDec1stColValue, wDecLen);
                                wRangeCount = 2;
                                // Insert only if the value of the different: Start Angle
                                if (dStartPt != dInputValue)
                                {
                                    bIsAddRow = true;
                                }
                            }
                            // first row
                            else if (1 == iRow)
							{
								if (dNextRow > dStartPt)
								{
									this.m_Range1 = new RangeValue(dStartPt + dLimitIncDec1stColValue, dNextRow - dLimitDecNextValue, wDecLen);
								}
								else if (dNextRow == dStartPt)
								{
									this.m_Range1 = new RangeValue(dStartPt + dLimitIncDec1stColValue, d1Cycle, wDecLen);
									this.m_Range2 = new RangeValue(0, dStartPt - dLimitDec1stColValue, wDecLen);
									wRangeCount = 2;
								}
								else
								{
									this.m_Range1 = new RangeValue(dStartPt + dLimitIncDec1stColValue, d1Cycle, wDecLen);
									this.m_Range2 = new RangeValue(0, dNextRow - dLimitDecNextValue, wDecLen);
									wRangeCount = 2;
								}
							}
							// Is the last line
							else if (iRow == iCount)
							{
								// Current value is 360 or last value is 360
								if (dPrevRow == d1Cycle)
								{
									this.m_Range1 = new RangeValue(dLimitValue4, dStartPt, wDecLen);
									// insert only value of the different: Start Angle
                                    if (dStartPt != dInputValue)
                                    {
                                        bIsAddRow = true;
                                    }
								}
								// the value off the last line is order of magnitude-the value of the StartAngle
								else if (dPrevRow < dStartPt)
								{
									// value is less than Start Angle at Least
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, dStartPt, wDecLen);
									// insert only value of the different: Start Angle
                                    if (dStartPt != dInputValue)
                                    {
                                        bIsAddRow = true;
                                    }
								}
								else
								{
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, d1Cycle, wDecLen);
									this.m_Range2 = new RangeValue(0, dStartPt, wDecLen);
									// insert only value of the different: Start Angle
                                    if (dStartPt != dInputValue)
                                    {
                                        bIsAddRow = true;
                                    }
                                    wRangeCount = 2;
								}
							}
							// When "Start Angle" a value 360,  Or FinaleAngle is 360
							else if (dNextRow == dStartPt)
							{
								// If the current value == 360 then 0 ~ Start Angle the
								if (dPrevRow == d1Cycle)
								{
									this.m_Range1 = new RangeValue(dLimitValue4, dNextRow - dLimitDecNextValue, wDecLen);
								}
								// If the current value < 360 then at the beginning of the Lee 1 ~ 2 becomes 0 ~ Start Angle - 2
								else if (dPrevRow > dStartPt)
								{
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, d1Cycle, wDecLen);
									this.m_Range2 = new RangeValue(0, dStartPt - dLimitDec1stColValue, wDecLen);
									wRangeCount = 2;
								}
								else
								{
									// Some exceptions
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, dStartPt - dLimitDec1stColValue, wDecLen);
								}
							}
							else
							{
								if ((dPrevRow > dStartPt) && (dNextRow > dStartPt))
								{
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, dNextRow - dLimitDecNextValue, wDecLen);
								}
								else if ((dPrevRow < dStartPt) && (dNextRow < dStartPt))
								{
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, dNextRow - dLimitDecNextValue, wDecLen);
								}
								else if (dPrevRow == d1Cycle && dNextRow <= dStartPt)
								{
									this.m_Range1 = new RangeValue(dLimitValue4, dNextRow - dLimitDecNextValue, wDecLen);
								}
								else if (dPrevRow > dStartPt && dNextRow <= dStartPt)
								{
									this.m_Range1 = new RangeValue(dPrevRow + dLimitIncOrgValue, d1Cycle, wDecLen);
                                    m_Range2 = new RangeValue(0, dNextRow - dLimitDecNextValue, wDecLen);
									wRangeCount = 2;
								}
							}
						}
						// Do the check range
						bool bRangeIn = this.m_Range1.IsWithinRange(dInputValue);
						bool bRangeIn2nd = false;
						if (2 == wRangeCount)
						{
							bRangeIn2nd = this.m_Range2.IsWithinRange(dInputValue);
						}
						// If you are out of range check
						if (!bRangeIn && !bRangeIn2nd)
						{
							// When both ranges are the same, one range is reported.
							if (2 == wRangeCount && this.m_Range1 == this.m_Range2)
							{
                                enRet = CamAngleRet.RET_ERR_RANGE01;
							}
							else
							{
                                enRet = (2 == wRangeCount) ? CamAngleRet.RET_ERR_RANGE02 : CamAngleRet.RET_ERR_RANGE01;
							}
							if (CamAngleRet.RET_ERR_RANGE01 == enRet && this.m_Range1.IsInvalRange())
							{
								this.m_Range1.Max = dOrgRow;
								this.m_Range1.Min = dOrgRow;
								this.m_uOrgDecLen = (ushort)this.GetDecimalLen(dOrgRow);
							}
							else if (CamAngleRet.RET_ERR_RANGE02 == enRet)
							{
								if (this.m_Range1.IsInvalRange())
								{
									this.m_Range1 = this.m_Range2;
									enRet = CamAngleRet.RET_ERR_RANGE01;
								}
								else if (this.m_Range2.IsInvalRange())
								{
									enRet = CamAngleRet.RET_ERR_RANGE01;
								}
							}
						}
						else
						{
							bUpdateFlag = true;
						}
					}
				}
			}
			else
			{
				enRet = CamAngleRet.RET_ERR_DEFAULT;
			}
			
			return enRet;
		}

		/// <summary>
		/// "angle" is entered
		/// </summary>
		/// <param name="iRow">The Row Numbers</param> 
		/// <param name="szInputValue">input value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  Success 
		/// RET_ERR_FIXED_ROW   :  ERROR Fixed row
		/// RET_ERR_DEFAULT     ：  Default  
		/// RET_ERR_RANGE01     ：  Range Check１
		/// RET_ERR_RANGE02    :  Range Check２
		///</returns>
		public CamAngleRet SetLineInputColValue(int iRow, string szInputValue)
		{
			// Get a 1 Cycle Value
			this.m_AngleAry.Refash();

			int iCount          = this.m_AngleAry.Count;
			ushort wDecLen      = this.m_AngleAry.DecLen;
			double d1Cycle      = this.m_AngleAry.Range;
			
			double dLimitValue4	= profileDataMngNumString.GetLimitValue(wDecLen);
			double dPrevAngle   = this.m_AngleAry[iRow - 1];
			double dOrgValue    = this.m_AngleAry[iRow];
			double dNextAngle   = this.m_AngleAry[iRow + 1];
			CamAngleRet enRet     = CamAngleRet.RET_SUCCESS;
			double dInputValue  = 0.0;

			bool bUpdateFlag = false;
			bool bIsAddRow = false;
			// Execution Value Range Check
			enRet = CheckLineInputColValue(iRow, szInputValue, iCount, wDecLen, d1Cycle, 
				dPrevAngle, dOrgValue, dNextAngle, out bUpdateFlag, out bIsAddRow, out dInputValue);
			if (bUpdateFlag)
			{
                if (bIsAddRow)
                {
                    m_AngleAry.AddRow(iRow, 0);
                }
                m_AngleAry[iRow] = dInputValue;
			}
			
			return enRet;
		}

		/// <summary>
		/// Linear where the Angle is entered
		/// </summary>
		/// <param name="iRow">Row Numbers</param>
		/// <param name="szInputValue">input value</param>
		/// <param name="iCount">number of Profile data</param>
		/// <param name="wDecLen">decimal places</param>
		/// <param name="d1Cycle">1 cycle value</param>
		/// <param name="dPrevRow">Angle value up one cell</param>
		/// <param name="dOrgRow">the Original value of Range Check1</param>
		/// <param name="dNextRow">Angle value is down one cell</param>
		/// <param name="bUpdateFlag">value update Flag</param>
		/// <param name="bIsAddRow">Insert Flag</param>
		/// <param name="dInputValue">corrected value</param>
		/// <returns>can be have and
		/// RET_SUCCESS		    :  no correction
		/// RET_ERR_FIXED_ROW   :  Error lock row
		/// RET_ERR_DEFAULT     :  defalt
		/// RET_ERR_RANGE01     :  Range Check1 error
		/// RET_ERR_RANGE02     :  Range Check2 error
		/// </returns>
        public CamAngleRet CheckLineInputColValue(int iRow, string szInputValue, int iCount, ushort wDecLen, double d1Cycle, double dPrevRow,
             double dOrgRow, double dNextRow, out bool bUpdateFlag, out bool bIsAddRow, out double dInputValue)
		{
			bUpdateFlag = false;
			bIsAddRow = false;
			dInputValue = 0;
			CamAngleRet enRet = CamAngleRet.RET_SUCCESS;

			int iDecLen         = 0;
			double dLimitInc    = profileDataMngNumString.GetLimitValue(dPrevRow, false);
			double dLimitDec    = profileDataMngNumString.GetLimitValue(dNextRow, true);
			// Taken before the check: true when the original value has more decimals than allowed,
			// and only then is a crossed range collapsed to that value.
			bool bCorrectCheck = wDecLen < this.GetDecimalLen(dOrgRow);
			this.m_uOrgDecLen = 15;
			
			// unset check
			if (string.Empty != szInputValue)
			{
				bool bRes = this.isDigitsRangeCorrect(szInputValue, out iDecLen);
				if (!Double.TryParse(szInputValue, out dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_DEFAULT;
				}
				else if (!bRes || double.IsNaN(dInputValue))
				{
					enRet = CamAngleRet.RET_ERR_OVER_MAXDIGITS;
				}
				else if ((dInputValue != dOrgRow) || (CamAngleRet.RET_SUCCESS != enRet))
				{
					// Check range calculations
					double dTmpMag = 0;
					double dDiffVal = 0;

					if (1 == iRow)
					{
						dTmpMag = 0;
						// Row 1 allows 0 up to just below the next angle, clamped at 0 when the
						// next angle is too small.
						dDiffVal = dNextRow - dLimitDec;
						if (dDiffVal < 0)
						{
							dDiffVal = 0;
						}
					}
					else if ((iCount == iRow) || (iCount + 1 == iRow))
					{
						dTmpMag = dPrevRow + dLimitInc;
						dDiffVal = d1Cycle;
						// insert only when last and last is 360
						if (iCount + 1 == iRow)
						{
							bIsAddRow = true;
						}
					}
					else
					{
						dTmpMag = dPrevRow + dLimitInc;
						dDiffVal = dNextRow - dLimitDec;
					}
					// range
					this.m_Range1 = new RangeValue(dTmpMag, dDiffVal, wDecLen);
					// Do the check range
					if (!this.m_Range1.IsWithinRange(dInputValue))
					{
						enRet = CamAngleRet.RET_ERR_RANGE01;
						// to update the displayValue
						if (CamAngleRet.RET_ERR_RANGE01 == enRet && this.m_Range1.IsInvalRange())
						{
							// only when wDecLen is smaller
							if (bCorrectCheck)
							{
								this.m_Range1.Max = dOrgRow;
								this.m_Range1.Min = dOrgRow;
								this.m_uOrgDecLen = (ushort)this.GetDecimalLen(dOrgRow);
							}
						}
					}
					else
					{
						bUpdateFlag = true;
					}
				}
			}
			else
			{
				enRet = CamAngleRet.RET_ERR_DEFAULT;
			}
			return enRet;

		}
		#endregion

		#region private method
		/// <summary>
		/// String was input whether the integer of digits is valid judgment as numbers
		/// </summary>
		/// <param name="szNumber">Value to be judged String</param>
		/// <param name="iDecLen">Decimal places The number of string is (Out)</param>
		/// <returns>
		/// True:The number of digits is 15 or less
		/// False:More than 15 digits
		///</returns>
		private bool isDigitsRangeCorrect(string szNumber, out int iDecLen)
		{
			iDecLen = -1;
			int iNumLen = 0;
			bool bRet = false;
			if (profileDataMngNumString.GetNumberLength(szNumber, ref iNumLen, ref iDecLen, false))
			{
				// Example: "123.456" gives 3 + 3 = 6 digits; more than 15 digits in total, or text
				// GetNumberLength rejects, gives false.
				if (15 >= (iNumLen + iDecLen))
				{
					bRet = true;
				}
			}
			return bRet;
		}

		/// <summary>
		/// measure the decimal length of the double value
		/// </summary>
		/// <param name="dValue">double inputValue</param>
		/// <returns>decimal places</returns>
		private int GetDecimalLen(double dValue)
		{
			int iValLen = -1;
			int iIntLen = -1;
			profileDataMngNumString.GetNumberLength(dValue, ref iIntLen, ref iValLen);
			return iValLen;
		}
		#endregion
	}
}
