// The waveform canvas is one class, 091's MakeWaveformCanvas (compiled here, see the csproj): this
// assembly's dialogs name it by its simple name.
global using MakeWaveformCanvas = Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.MakeWaveformCanvas;

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    /// <summary>
    /// What the waveform canvas asks of its point dialog's controller: the R tool's and the FXV
    /// tool's MakeWaveformPtDlgCtrl (each over its own point dialog) both serve it.
    /// </summary>
    public interface IMakeWaveformPtDlgCtrl
    {
        MakeWaveformCommon.WaveInfEx GetWaveData();

        void UpdateDetailGrid();

        void ReloadGraphInfoArea();

        void SetGraphSize(Rectangle graphSize);

        void GetCompressedGraphPointData(MakeWaveformCommon.WaveInfEx waveInfEx, Rectangle graphRect, ref List<Point> compressedGraphPointAry);

        void GetStWaveStrokeDataOnGraph(Rectangle graphRect, ref List<Point> waveStrokeOnGraphGraphAry);

        void StoreTermParam(int xPos, int yPos, int targetNo);

        void ShowContextMenuOnTerm(Control control, int xPos, int yPos);

        void ShowContextMenuNoTerm(Control control, int xPos, int yPos);

        void MoveTerm(int rowNo, int xPos, int yPos);

        void AddTermNoParam();
    }
}
