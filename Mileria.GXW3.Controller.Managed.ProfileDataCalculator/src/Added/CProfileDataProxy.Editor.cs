// The calculator calls the profile data editors (237) make. The native cam calculator is not
// rebuilt: the proxy keeps the editor's rows, settings and limits in memory (beside the strokes
// of CProfileDataProxy.Graph.cs) and answers from them; positions are interpolated linearly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	public partial class CProfileDataProxy
	{
		private ushort m_wResolution = 256;
		private double m_d1CycleTime;
		private double m_d1CycleValue = 360.0, m_dStrokeValue = 100.0;
		private ushort m_w1CycleUnit, m_wStrokeUnit;
		private string m_sz1CycleUnit = string.Empty, m_szStrokeUnit = string.Empty;
		private double m_d1CycleMax = 360.0, m_d1CycleMin;
		private readonly ValueType[] m_1CycleLimitInfo = { 0, 0 };
		private readonly List<CamAdvTableData> m_AdvTable = new List<CamAdvTableData>();
		private readonly Dictionary<string, object> m_RotCutter = new Dictionary<string, object>();
		private int m_iTop, m_iLeft, m_iBottom, m_iRight;

		/// <summary>The input type of the cam data: the interpolation mode it was created with.</summary>
		public short GetInputType() { return (short)m_wInterpolationMode; }

		public int GetStrokeCount() { return m_Strokes.Count; }

		public int GetGridData(ref CamStroke[] data)
		{
			data = m_Strokes.ToArray();
			return data.Length;
		}

		public bool SetFuncNo(int iRow, ushort wFuncNo)
		{
			if (iRow < 0 || iRow >= m_Strokes.Count) return false;
			m_Strokes[iRow].wFuncNo = wFuncNo;
			return true;
		}

		public int DeleteGridRows(int iStartRow, int iEndRow)
		{
			if (iStartRow < 0 || iEndRow < iStartRow || iStartRow >= m_Strokes.Count) return m_Strokes.Count;
			iEndRow = Math.Min(iEndRow, m_Strokes.Count - 1);
			m_Strokes.RemoveRange(iStartRow, iEndRow - iStartRow + 1);
			Relink();
			return m_Strokes.Count;
		}

		/// <summary>Inserts empty sections (no width, no stroke) before iStartRow.</summary>
		public int AddGridRows(int iStartRow, int iEndRow)
		{
			if (iStartRow < 0 || iEndRow < iStartRow || iStartRow > m_Strokes.Count) return m_Strokes.Count;
			for (int i = iStartRow; i <= iEndRow; i++)
			{
				double pos = i == 0 ? 0 : m_Strokes[i - 1].endPos;
				m_Strokes.Insert(i, new CamStroke(pos, pos, 0, 0));
			}
			return m_Strokes.Count;
		}

		/// <summary>Appends empty sections until row iRow exists.</summary>
		public int AddGridFinalRows(int iRow)
		{
			while (m_Strokes.Count <= iRow)
			{
				double pos = m_Strokes.Count == 0 ? 0 : m_Strokes[m_Strokes.Count - 1].endPos;
				m_Strokes.Add(new CamStroke(pos, pos, 0, 0));
			}
			return m_Strokes.Count;
		}

		/// <summary>A curve row: the section's function, end angle and stroke.</summary>
		public void GetCurveData(int iRow, ref stCamCurve data)
		{
			if (data == null || iRow < 0 || iRow >= m_Strokes.Count) return;
			CamStroke s = m_Strokes[iRow];
			data.wFuncNo = s.wFuncNo;
			data.dAngle = s.endPos;
			data.dStroke = s.stroke;
			data.ltStart = s.startPos;
			data.ltEnd = s.endPos;
		}

		public void SetCurveData(int iRow, ref stCamCurve data, bool isLastRow, bool isPaste)
		{
			if (data == null || iRow < 0) return;
			AddGridFinalRows(iRow);
			m_Strokes[iRow].wFuncNo = data.wFuncNo;
			m_Strokes[iRow].endPos = data.dAngle;
			m_Strokes[iRow].stroke = data.dStroke;
			Relink();
		}

		/// <summary>A stroke row: the point at the section's end (angle, stroke reached there).</summary>
		public void GetStrokeData(int iRow, ref stCamStroke data)
		{
			if (data == null || iRow < 0 || iRow >= m_Strokes.Count) return;
			data.dAngle = m_Strokes[iRow].endPos;
			data.dStroke = StrokeAtRowEnd(iRow);
		}

		public void SetStrokeData(int iRow, ref stCamStroke data, bool isLastRow, bool isPaste)
		{
			if (data == null || iRow < 0) return;
			AddGridFinalRows(iRow);
			double before = iRow == 0 ? 0 : StrokeAtRowEnd(iRow - 1);
			double after = StrokeAtRowEnd(iRow);
			m_Strokes[iRow].endPos = data.dAngle;
			m_Strokes[iRow].stroke = data.dStroke - before;
			if (iRow + 1 < m_Strokes.Count) m_Strokes[iRow + 1].stroke += after - data.dStroke;
			Relink();
		}

		public void SetResolution(ushort wResolution) { m_wResolution = wResolution; }
		public ushort GetResolution() { return m_wResolution; }
		public void Set1CycleTime(double value) { m_d1CycleTime = value; }
		public double Get1CycleTime() { return m_d1CycleTime; }

		public bool Set1CycleValue(double value, ushort wUnit, bool bUpdateFlg)
		{
			if (value <= 0) return false;
			if (bUpdateFlg) ScaleAngles(value / m_d1CycleValue);
			m_d1CycleValue = value;
			m_w1CycleUnit = wUnit;
			return true;
		}

		public void Set1CycleValue(ushort wUnit, string szUnit, double value)
		{
			m_w1CycleUnit = wUnit;
			m_sz1CycleUnit = szUnit ?? string.Empty;
			m_d1CycleValue = value;
		}

		public ushort Get1CycleValue(ref ValueType value, ref string szUnit)
		{
			value = m_d1CycleValue;
			szUnit = m_sz1CycleUnit;
			return m_w1CycleUnit;
		}

		public void SetStrokeValue(ushort wUnit, string szUnit, double value)
		{
			m_wStrokeUnit = wUnit;
			m_szStrokeUnit = szUnit ?? string.Empty;
			m_dStrokeValue = value;
		}

		public ushort GetStrokeValue(ref ValueType value, ref string szUnit)
		{
			value = m_dStrokeValue;
			szUnit = m_szStrokeUnit;
			return m_wStrokeUnit;
		}

		/// <summary>The last section ends at the 1-cycle length.</summary>
		public void CalcBoundaryValue()
		{
			if (m_Strokes.Count > 0) m_Strokes[m_Strokes.Count - 1].endPos = m_d1CycleValue;
			Relink();
		}

		/// <summary>The default acceleration allocation: an even split (0.5) for every curve.</summary>
		public double GetAccAllocCoeffDefault(ushort wFuncNo, int iParamType) { return 0.5; }

		/// <summary>Builds the table of positions (resolution points over one cycle) with
		/// velocity, acceleration and jerk as differences; returns the row count.</summary>
		public int UpdateCamAdvTable()
		{
			m_AdvTable.Clear();
			int n = GetPositionAryCount();
			var pos = new stCamStroke();
			for (int i = 0; i < n; i++)
			{
				GetPositionData(i, ref pos);
				var row = new CamAdvTableData { dAng = pos.dAngle, dStroke = pos.dStroke };
				if (i > 0)
				{
					CamAdvTableData prev = m_AdvTable[i - 1];
					double dt = row.dAng - prev.dAng;
					row.dVel = dt == 0 ? 0 : (row.dStroke - prev.dStroke) / dt;
					row.dAcce = dt == 0 ? 0 : (row.dVel - prev.dVel) / dt;
					row.dJerk = dt == 0 ? 0 : (row.dAcce - prev.dAcce) / dt;
				}
				m_AdvTable.Add(row);
			}
			return m_AdvTable.Count;
		}

		public void GetCamAdvTableData(int iRow, ref CamAdvTableData data)
		{
			if (iRow >= 0 && iRow < m_AdvTable.Count) data = m_AdvTable[iRow];
		}

		public int GetPositionAryCount() { return m_Strokes.Count == 0 ? 0 : m_wResolution + 1; }

		/// <summary>Position iRow of the resolution points: its angle and the stroke there.</summary>
		public void GetPositionData(int iRow, ref stCamStroke data)
		{
			if (data == null || m_Strokes.Count == 0 || m_wResolution == 0) return;
			double start = m_Strokes[0].startPos, end = m_Strokes[m_Strokes.Count - 1].endPos;
			double angle = start + (end - start) * iRow / m_wResolution;
			data.dAngle = angle;
			data.dStroke = StrokeAt(angle);
		}

		/// <summary>The 1-cycle limit bars' x positions (max, min) in the graph.</summary>
		public void Get1CycleLimitInfo(ref ValueType[] iLimit)
		{
			iLimit = new ValueType[] { (int)m_1CycleLimitInfo[0], (int)m_1CycleLimitInfo[1] };
		}

		/// <summary>Takes the moved bar's x (-1 leaves a bar, -2 marks a crossing, ignored).</summary>
		public void Set1CycleLimitInfo(ref ValueType[] iLimit)
		{
			for (int i = 0; i < 2 && iLimit != null && i < iLimit.Length; i++)
			{
				int x = Convert.ToInt32(iLimit[i]);
				if (x >= 0) m_1CycleLimitInfo[i] = x;
			}
			int width = m_iRight - m_iLeft;
			if (width > 0)
			{
				m_d1CycleMax = m_d1CycleValue * ((int)m_1CycleLimitInfo[0] - m_iLeft) / width;
				m_d1CycleMin = m_d1CycleValue * ((int)m_1CycleLimitInfo[1] - m_iLeft) / width;
			}
		}

		public void Get1CycleLimit(ref ValueType max, ref ValueType min)
		{
			max = m_d1CycleMax;
			min = m_d1CycleMin;
		}

		public void Set1CycleLimit(double dMax, double dMin)
		{
			m_d1CycleMax = dMax;
			m_d1CycleMin = dMin;
			int width = m_iRight - m_iLeft;
			if (m_d1CycleValue != 0)
			{
				m_1CycleLimitInfo[0] = m_iLeft + (int)Math.Round(width * dMax / m_d1CycleValue);
				m_1CycleLimitInfo[1] = m_iLeft + (int)Math.Round(width * dMin / m_d1CycleValue);
			}
		}

		/// <summary>The stroke at the 1-cycle maximum and the stroke over the whole cycle.</summary>
		public void GetStrokeLimitInfo(ref ValueType[] dLimit)
		{
			double total = m_Strokes.Count == 0 ? 0 : StrokeAtRowEnd(m_Strokes.Count - 1);
			dLimit = new ValueType[] { StrokeAt(m_d1CycleMax), total };
		}

		/// <summary>Graph area in pixels (the editors pass top, left, bottom, right).</summary>
		private void SetEditArea()
		{
			m_iTop = m_iGraphX; m_iLeft = m_iGraphY; m_iBottom = m_iGraphHeight; m_iRight = m_iGraphWidth;
		}

		/// <summary>Splits the section under the point at the point's angle and stroke.</summary>
		public void InsertPoint(Point p)
		{
			double angle, stroke;
			if (!ToData(p, out angle, out stroke)) return;
			for (int i = 0; i < m_Strokes.Count; i++)
			{
				CamStroke s = m_Strokes[i];
				if (angle <= s.startPos || angle >= s.endPos) continue;
				double before = i == 0 ? 0 : StrokeAtRowEnd(i - 1);
				double end = StrokeAtRowEnd(i);
				m_Strokes.Insert(i, new CamStroke(s.startPos, angle, stroke - before, s.wFuncNo));
				s.startPos = angle;
				s.stroke = end - stroke;
				return;
			}
		}

		/// <summary>Moves the end point of section index to the point, kept between its neighbours.</summary>
		public void MovePoint(Point p, int index)
		{
			double angle, stroke;
			if (index < 0 || index >= m_Strokes.Count || !ToData(p, out angle, out stroke)) return;
			var data = new stCamStroke();
			double lo = m_Strokes[index].startPos;
			double hi = index + 1 < m_Strokes.Count ? m_Strokes[index + 1].endPos : m_d1CycleValue;
			data.dAngle = index + 1 < m_Strokes.Count ? Math.Max(lo, Math.Min(hi, angle)) : m_Strokes[index].endPos;
			data.dStroke = stroke;
			SetStrokeData(index, ref data, false, false);
		}

		/// <summary>Joins the two sections meeting at the point nearest to p.</summary>
		public void DeletePoint(Point p)
		{
			double angle, stroke;
			if (m_Strokes.Count < 2 || !ToData(p, out angle, out stroke)) return;
			int best = 0;
			for (int i = 1; i < m_Strokes.Count - 1; i++)
				if (Math.Abs(m_Strokes[i].endPos - angle) < Math.Abs(m_Strokes[best].endPos - angle)) best = i;
			m_Strokes[best + 1].stroke += m_Strokes[best].stroke;
			m_Strokes.RemoveAt(best);
			Relink();
		}

		public ushort GetRotCutterAccDecMethod() { return RotCutter<ushort>("AccDecMethod"); }
		public void SetRotCutterAccDecMethod(ushort w) { m_RotCutter["AccDecMethod"] = w; }
		public ushort GetRotCutterSynAxisLengthOption() { return RotCutter<ushort>("SynAxisLengthOption"); }
		public void SetRotCutterSynAxisLengthOption(ushort w) { m_RotCutter["SynAxisLengthOption"] = w; }
		public double GetRotCutterSyncAccRatio() { return RotCutter<double>("SyncAccRatio"); }
		public void SetRotCutterSyncAccRatio(double d) { m_RotCutter["SyncAccRatio"] = d; }
		public double GetRotCutterSheetLength() { return RotCutter<double>("SheetLength"); }
		public void SetRotCutterSheetLength(double d) { m_RotCutter["SheetLength"] = d; }
		public double GetRotCutterSheetSyncWidth() { return RotCutter<double>("SheetSyncWidth"); }
		public void SetRotCutterSheetSyncWidth(double d) { m_RotCutter["SheetSyncWidth"] = d; }
		public double GetRotCutterSyncSheetLength() { return RotCutter<double>("SyncSheetLength"); }
		public void SetRotCutterSyncSheetLength(double d) { m_RotCutter["SyncSheetLength"] = d; }
		public double GetRotCutterSyncPosAdj() { return RotCutter<double>("SyncPosAdj"); }
		public void SetRotCutterSyncPosAdj(double d) { m_RotCutter["SyncPosAdj"] = d; }
		public double GetRotCutterAccDecWidth() { return RotCutter<double>("AccDecWidth"); }
		public void SetRotCutterAccDecWidth(double d) { m_RotCutter["AccDecWidth"] = d; }
		public ushort GetRotCutterCutterNum() { return RotCutter<ushort>("CutterNum"); }
		public void SetRotCutterCutterNum(ushort w) { m_RotCutter["CutterNum"] = w; }

		/// <summary>The project database is not here: the data stays in this proxy's memory.</summary>
		public void SaveDB() { }

		/// <summary>Nothing is kept for pasting between calls here.</summary>
		public void ClearCamPasteData() { }

		/// <summary>The value with iDigit decimals, trailing zeros (and a bare point) removed.</summary>
		public string ConvertDoubleToString(double dValue, int iDigit)
		{
			string s = dValue.ToString("F" + Math.Max(0, iDigit), CultureInfo.CurrentCulture);
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (s.Contains(sep)) s = s.TrimEnd('0').TrimEnd(sep.ToCharArray());
			return s;
		}

		/// <summary>The graph data of the whole profile (same lines as the list graph).</summary>
		public bool GetGraphData(ref CamGraphData graphData, int iFreeSplineMode, bool isOffset)
		{
			return DrawInEditArea(ref graphData);
		}

		/// <summary>Draws the list graph lines within the editor's graph area (top, left, bottom, right).</summary>
		private bool DrawInEditArea(ref CamGraphData graphData)
		{
			SetEditArea();
			int x = m_iGraphX, y = m_iGraphY, h = m_iGraphHeight, w = m_iGraphWidth;
			m_iGraphX = m_iLeft; m_iGraphY = m_iTop; m_iGraphHeight = m_iBottom - m_iTop; m_iGraphWidth = m_iRight - m_iLeft;
			try { return GetListGraphData(ref graphData, 0, false); }
			finally { m_iGraphX = x; m_iGraphY = y; m_iGraphHeight = h; m_iGraphWidth = w; }
		}

		/// <summary>The sample graph of one row: that section alone.</summary>
		public void GetSampleGraphData(int iRow, ref CamGraphData graphData)
		{
			if (iRow < 0 || iRow >= m_Strokes.Count) return;
			var all = new List<CamStroke>(m_Strokes);
			CamStroke s = m_Strokes[iRow];
			m_Strokes.Clear();
			m_Strokes.Add(new CamStroke(s.startPos, s.endPos, s.stroke, s.wFuncNo));
			try { DrawInEditArea(ref graphData); }
			finally { m_Strokes.Clear(); m_Strokes.AddRange(all); }
		}

		private T RotCutter<T>(string key)
		{
			object v;
			return m_RotCutter.TryGetValue(key, out v) ? (T)v : default(T);
		}

		private bool ToData(Point p, out double angle, out double stroke)
		{
			SetEditArea();
			angle = stroke = 0;
			int width = m_iRight - m_iLeft, height = m_iBottom - m_iTop;
			if (width <= 0 || height <= 0) return false;
			angle = m_d1CycleValue * (p.X - m_iLeft) / width;
			stroke = m_dStrokeValue * (m_iBottom - p.Y) / height;
			return true;
		}

		private void ScaleAngles(double k)
		{
			foreach (CamStroke s in m_Strokes) { s.startPos *= k; s.endPos *= k; }
		}

		/// <summary>Each section starts where the one before it ends.</summary>
		private void Relink()
		{
			for (int i = 0; i < m_Strokes.Count; i++)
				m_Strokes[i].startPos = i == 0 ? 0 : m_Strokes[i - 1].endPos;
		}

		private double StrokeAtRowEnd(int iRow)
		{
			double sum = 0;
			for (int i = 0; i <= iRow && i < m_Strokes.Count; i++) sum += m_Strokes[i].stroke;
			return sum;
		}

		private double StrokeAt(double angle)
		{
			double sum = 0;
			foreach (CamStroke s in m_Strokes)
			{
				if (angle >= s.endPos) { sum += s.stroke; continue; }
				double width = s.endPos - s.startPos;
				if (angle > s.startPos && width > 0) sum += s.stroke * (angle - s.startPos) / width;
				break;
			}
			return sum;
		}
	}
}

namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	/// <summary>How a cam's rows are entered: as stroke points or as curve sections.</summary>
	public enum CamData_InputType
	{
		CamData_Input_Stroke,
		CamData_Input_Curve,
	}
}

namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	/// <summary>The calculator's creation methods, numbered as EnumInterpolationMode (the spline
	/// editor creates its data oversampled, i.e. spline interpolated).</summary>
	public static class clsCalProfileData
	{
		public enum EN_METHOD
		{
			EN_METHOD_LINEAR,
			EN_METHOD_STIFFNESS,
			EN_METHOD_OVERSAMPLE,
		}
	}
}
