// The calculator calls the profile data list makes (the native calculator that reads a profile
// from the project database is not rebuilt): the proxy keeps the profile's strokes in memory
// and draws the list graph (stroke and velocity) from them, scaled to the graph area.
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Managed.ProfileDataCalculator
{
	/// <summary>Interpolation of a cam profile.</summary>
	public enum EnumInterpolationMode
	{
		WC_LINEAR_MODE,
		WC_STIFFNESS_MODE,
		WC_SPLINE_MODE,
	}

	public partial class CProfileDataProxy
	{
		private ulong m_ulElementId;
		private int m_iProfileType = -1;
		private ushort m_wInterpolationMode;
		private readonly List<CamStroke> m_Strokes = new List<CamStroke>();
		private int m_iGraphX, m_iGraphY, m_iGraphHeight, m_iGraphWidth;

		/// <summary>Opens the calculator for one profile element and profile type (ProfileType).</summary>
		public Result Initialize(ulong ulElementId, string szDataBaseDirPath, int iProfileType, string szDllFilePath)
		{
			if (!Enum.IsDefined(typeof(ProfileType), iProfileType))
				return Result.Result_Error_Argument;
			m_ulElementId = ulElementId;
			m_iProfileType = iProfileType;
			m_Strokes.Clear();
			return Result.WC_OK;
		}

		/// <summary>Starts new, empty cam data with the interpolation given (EnumInterpolationMode).</summary>
		public Result CreateNewCamData(ushort wInterpolationMode)
		{
			if (m_iProfileType < 0) return Result.Result_Error_NotInitialized;
			m_wInterpolationMode = wInterpolationMode;
			m_Strokes.Clear();
			return Result.WC_OK;
		}

		/// <summary>Starts new, empty rotary cutter data (spline interpolated).</summary>
		public Result CreateNewRotaryCutterData()
		{
			return CreateNewCamData((ushort)EnumInterpolationMode.WC_SPLINE_MODE);
		}

		/// <summary>A spline needs at least one stroke section to be built from.</summary>
		public bool MakeCamSplineData()
		{
			return m_iProfileType >= 0 && m_Strokes.Count > 0;
		}

		public void SetGraphSize(int x, int y, int iHeight, int iWidth)
		{
			m_iGraphX = x;
			m_iGraphY = y;
			m_iGraphHeight = iHeight;
			m_iGraphWidth = iWidth;
		}

		/// <summary>
		/// Fills the stroke and velocity lines of the graph area from the strokes held: one point at
		/// the start and the end of each section; false when there is nothing to draw.
		/// </summary>
		public bool GetListGraphData(ref CamGraphData graphData, int iVertex, bool bSelect)
		{
			if (graphData == null || m_Strokes.Count == 0 || m_iGraphWidth <= 0 || m_iGraphHeight <= 0)
				return false;
			double start = m_Strokes[0].startPos, end = m_Strokes[m_Strokes.Count - 1].endPos;
			var strokes = new List<double> { 0 };
			var vels = new List<double>();
			double sum = 0;
			foreach (var section in m_Strokes)
			{
				sum += section.stroke;
				strokes.Add(sum);
				double width = section.endPos - section.startPos;
				vels.Add(width == 0 ? 0 : section.stroke / width);
			}
			graphData.dMinStroke = Math.Min(0, Min(strokes));
			graphData.dMaxStroke = Max(strokes);
			graphData.dMinVel = Math.Min(0, Min(vels));
			graphData.dMaxVel = Max(vels);
			var strokePoints = new List<CamPoint>();
			var velPoints = new List<CamPoint>();
			for (int i = 0; i < m_Strokes.Count; i++)
			{
				int x1 = ScaleX(m_Strokes[i].startPos, start, end), x2 = ScaleX(m_Strokes[i].endPos, start, end);
				strokePoints.Add(new CamPoint(x1, ScaleY(strokes[i], graphData.dMinStroke, graphData.dMaxStroke)));
				strokePoints.Add(new CamPoint(x2, ScaleY(strokes[i + 1], graphData.dMinStroke, graphData.dMaxStroke)));
				int yv = ScaleY(vels[i], graphData.dMinVel, graphData.dMaxVel);
				velPoints.Add(new CamPoint(x1, yv));
				velPoints.Add(new CamPoint(x2, yv));
			}
			graphData.stroke = strokePoints.ToArray();
			graphData.vel = velPoints.ToArray();
			return true;
		}

		private int ScaleX(double pos, double start, double end)
		{
			return m_iGraphX + (end == start ? 0 : (int)Math.Round((pos - start) * (m_iGraphWidth - 1) / (end - start)));
		}

		/// <summary>Larger values higher up: the maximum at the top edge, the minimum at the bottom.</summary>
		private int ScaleY(double value, double min, double max)
		{
			return m_iGraphY + (max == min ? m_iGraphHeight - 1 : (int)Math.Round((max - value) * (m_iGraphHeight - 1) / (max - min)));
		}

		private static double Min(List<double> values) { double m = values[0]; foreach (var v in values) m = Math.Min(m, v); return m; }
		private static double Max(List<double> values) { double m = values[0]; foreach (var v in values) m = Math.Max(m, v); return m; }
	}
}
