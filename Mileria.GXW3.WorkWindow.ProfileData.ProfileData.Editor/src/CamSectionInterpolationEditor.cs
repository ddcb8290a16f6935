/*
 * Drives an editor page for a section-interpolated cam profile. It loads the resolution, cycle
 * length, stroke, cycle time and the row-0 start values from the data accessor into text boxes and
 * combos, writes user edits back, and keeps a cam graph, a section grid and a per-section sample
 * graph in step. Initialize binds the grid, builds the per-curve limit tables and calls
 * CamWndCtrlContentInit, which fills the controls and ends in LoadCamData. Later edits reach the
 * accessor either through control events that run SetCtrlValue and then UpdateCtrlValue, or
 * through custom window messages in WndProc that trigger redraws and section selection. The flags
 * m_initFlg and m_isUpdating gate those handlers, and m_selectedRow with m_curveData carry the
 * selected section between UpdateSampleGraph, SetSmapleGraphTextBox and SetSmapleGraphValue.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// Editor page for a cam profile built from interpolated sections. Row 0 of the curve data
    /// holds the initial stroke, velocity and acceleration; rows from 1 up are the editable
    /// sections.
    /// </summary>
    public class CamSectionInterpolationEditor : ProfileDataEditor, ICamDataEditor
    {
        /// <summary>
        /// Shared by every instance. The constructors check it for null, but later calls use it
        /// without a check.
        /// </summary>
        private static Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController =
            Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// These constants set Visible properties and are also stored in the two panel-state flags,
        /// so true stands for shown or open in both uses.
        /// </summary>
        private const bool const_bVisable = true;
        private const bool const_bDisvisable = false;

        /// <summary>
        /// Minimum layout size kept by CamSectionInterpolationEditor_Resize. Below 1300 wide, the
        /// split container stays 1280 wide (1300 minus two margins) and the base panel scrolls
        /// instead of shrinking it.
        /// </summary>
        private const int CAM_WND_MIN_WIDTH = 1300;
        private const int CAM_WND_MIN_HEIGHTH = 600;
        /// <summary>
        /// Margin in pixels between a label and its combo, and subtracted once per side in the
        /// resize handlers. For example, 1300 - 2 * 10 = 1280.
        /// </summary>
        private const int CAM_WND_MARGIN = 10;
        /// <summary>
        /// Minimum heights that panelGraph_Resize keeps for the graph half above the splitter and
        /// the grid half below it.
        /// </summary>
        private const int CAM_WND_PANEL1_HEIGHTH = 350;
        private const int CAM_WND_PANEL2_HEIGHTH = 200;
        /// <summary>
        /// Floor for the graph splitter when the base panel is narrower than this. It gives a
        /// splitter distance of 950 - 20 = 930.
        /// </summary>
        private const int CAM_WND_GRAPH_MIN_WIDTH = 950;
        /// <summary>
        /// Width of the set-method group when folded. The unfolded width is taken from the
        /// cycle-time group's right edge instead.
        /// </summary>
        private const int SETTING_METHOD_FOLD_WIDTH = 380;
        private const int SETTING_METHOD_UNFOLD_WIDTH = 1075;
        /// <summary>
        /// Gap from the stroke group's edges, used to place the detail button, the micro-adjust
        /// label, the detail group and the grid panel.
        /// </summary>
        private const int CONTROL_EDGE_DISTANCE = 7;
        /// <summary>
        /// Fixed tops for the detail button and for the detail group or micro-adjust label that
        /// sits beside it.
        /// </summary>
        private const int CURVE_DETAIL_BTN_TOP = 13;
        private const int CURVE_DETAIL_GB_TOP = 18;
        /// <summary>
        /// How far left of the stroke group's right edge the micro-adjust label sits while the
        /// detail panel is folded.
        /// </summary>
        private const int MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE = 200;
        /// <summary>
        /// Five characters are enough for the largest accepted resolution, 65535.
        /// </summary>
        private const int RESOVLE_TEXT_BOX_MAX_LENGTH = 5;

        /// <summary>
        /// Background colours for the L1 and L2 boxes when they apply to the selected curve. They
        /// are assigned in Initialize and hold Color.Empty before that.
        /// </summary>
        private Color CAM_EDIT_SEC1_COLOR;
        private Color CAM_EDIT_SEC2_COLOR;

        /// <summary>
        /// Set once CamWndCtrlContentInit has finished. Until then the combo and text box handlers
        /// return at once, so filling the controls does not write values back.
        /// </summary>
        private bool m_initFlg;
        /// <summary>
        /// Working copy of the selected section's curve. UpdateSampleGraph reloads it from the
        /// accessor, SetSmapleGraphValue edits and saves it, and SetSmapleGraphTextBox reads its
        /// function number to pick limits, so it must match m_selectedRow before the fine-tuning
        /// boxes are used.
        /// </summary>
        private stCamCurve m_curveData;
        /// <summary>
        /// Index of the selected curve row. It is -1 before loading, 1 after LoadCamData, and 0
        /// when UpdateCamGraph finds fewer rows than the index. Row 0 never gets a sample graph,
        /// because UpdateSampleGraph requires an index above 0.
        /// </summary>
        private int m_selectedRow;
        /// <summary>
        /// Input type passed to the grid's SetGridUnit. Initialize sets it to 3, and LoadCamData
        /// replaces it with the accessor's value.
        /// </summary>
        protected short m_sInputType;
        /// <summary>
        /// While true, SetCtrlValue and UpdateCtrlValue do nothing, so text set by code is not read
        /// back as user input.
        /// </summary>
        private bool m_isUpdating;

        /// <summary>
        /// Per-curve tables for the four fine-tuning boxes: P1 start, P2 end, and the L1 and L2
        /// acceleration ranges. Each entry gives whether the box is usable for that curve type, the
        /// format of its range hint, and its min and max.
        /// </summary>
        private CAM_LST_STRUCT[] m_sampleGraph;
        /// <summary>
        /// Each table is searched by curve ID and the first match wins. A curve ID missing from a
        /// table leaves its box disabled in UpdateSampleGraph and blocks any write in
        /// SetSmapleGraphValue.
        /// </summary>
        private CAM_LST_SAMPLE_CONTROL[] m_sampleGraphPRange1;
        private CAM_LST_SAMPLE_CONTROL[] m_sampleGraphPRange2;
        private CAM_LST_SAMPLE_CONTROL[] m_sampleGraphLRange1;
        private CAM_LST_SAMPLE_CONTROL[] m_sampleGraphLRange2;

        /// <summary>
        /// Open state of the set-method and curve-detail panels. The fold and unfold helpers set
        /// them, the detail buttons toggle them and UpdateDetailButton seeds them. The click
        /// handlers persist them through SetInOutFlag and SetCurveFlag, storing 1 for open.
        /// </summary>
        private bool m_bSetMethodGB_Show;
        private bool m_bCurDetailGB_Show;

        /// <summary>
        /// Cache of the cycle and stroke units, values and decimal counts read from the accessor,
        /// plus the velocity, acceleration and cycle-time limits. LoadCamData, CheckInputTextBox
        /// and UpdateCtrlValue refill it, and most formatted values and unit labels here are
        /// produced from it.
        /// </summary>
        protected ProfileInOutUnit m_InOutUnit;

        /// <summary>
        /// Handed to the FlexGridData constructor in InitializeComponent, so it has to be set
        /// before that call.
        /// </summary>
        protected bool m_bPrint;

        /// <summary>
        /// bPrint is kept before InitializeComponent runs because the grid is built from m_bPrint
        /// there.
        /// </summary>
        public CamSectionInterpolationEditor(bool bPrint)
        {
            // szCultName is inherited. SetScopeRange compares it with szEn and szEn_MSF to decide
            // whether to add a space before the max suffix.
            if (m_resourceController != null)
            {
                szCultName = m_resourceController.GetCulture();
            }
            m_bPrint = bPrint;
            // Starts true so that events raised while the designer builds the controls cannot
            // reach the data accessor.
            m_isUpdating = true;

            // Builds the designer controls and wires their events. m_Graph, objFlexGridData and
            // the split containers exist only after this call.
            InitializeComponent();
            // Replaces the designer's fixed captions with resource strings, then sizes each label
            // to its measured text and moves its box beside it.
            CSVControlName();
        }

        /// <summary>
        /// Parameterless form for the non-print editor. The chained constructor has already built
        /// the controls and read the culture before this body reads it again.
        /// </summary>
        public CamSectionInterpolationEditor() : this(false)
        {
            if (m_resourceController != null)
            {
                szCultName = m_resourceController.GetCulture();
            }
        }

        /// <summary>
        /// Order matters here. The data accessor comes from base.Initialize, and the grid needs it
        /// before the controls are filled. Unsaved-state tracking is suspended for the whole load,
        /// so filling the controls does not mark the profile as changed.
        /// </summary>
        public override bool Initialize(ulong ullElementID, ulong ullTreeViewID, ulong ullSelectedTreeViewID,
            int iProfileType)
        {
            bool ret = false;
            int iRet = 0;

            try
            {
                ret = base.Initialize(ullElementID, ullTreeViewID, ullSelectedTreeViewID, iProfileType);

                // A failed base initialisation returns false before the flag is suspended. The
                // finally block still runs, and it resumes the flag whenever an accessor exists.
                if (!ret)
                {
                    return ret;
                }

                // Resumed in the finally block, even when an exception is thrown.
                m_dataAccessor.SuspendUnsavedStateFlag(true);

                // A nonzero status from the grid's own initialisation makes the whole editor
                // initialisation report false.
                iRet = objFlexGridData.Initialize(m_dataAccessor);

                if (iRet != 0)
                {
                    ret = false;
                    return ret;
                }

                // New working objects on every Initialize call. m_InOutUnit is filled from the
                // accessor inside LoadCamData.
                m_curveData = new stCamCurve();
                m_InOutUnit = new ProfileInOutUnit();
                // Ensures cam data exists before LoadCamData reads from it.
                m_dataAccessor.CreateNewCamData(1);
                // Nothing is selected until LoadCamData selects row 1 through SetSection.
                m_selectedRow = -1;

                // Resource texts spliced into the hint formats below. The {0} and {1} slots are
                // filled later with a table entry's min and max.
                string szRangeEnd = m_resourceController.GetString(GXW3StringID.STR_CAM_CURVE_RANGE_END);
                string szRangeMark = m_resourceController.GetString(GXW3StringID.STR_COMMAND4);

                // One hint format per P box, keyed by the box's name.
                m_sampleGraph = new CAM_LST_STRUCT[]
                {
                    new CAM_LST_STRUCT("CamWndCRVRangeStartTB", "{0:0.00} " + szRangeEnd + " -0.01", 0, -1),
                    new CAM_LST_STRUCT("CamWndCRVRangeEndTB", "P1+0.01 " + szRangeMark + " {0:0.00}", 1, -1),
                };

                // P1 may rise to the current P2 minus 0.01. P2 may fall to P1 plus 0.01. Both
                // bounds are checked as 0 to 1.
                m_sampleGraphPRange1 = new CAM_LST_SAMPLE_CONTROL[]
                {
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CV, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PRB, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_5P, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_SH, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CY, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MT, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MS, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MCV, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_TRP, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_ITRP, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PS, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_IPS, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_FREE, true, "{0:0.00} " + szRangeEnd + " -0.01", 0, 1),
                };
                m_sampleGraphPRange2 = new CAM_LST_SAMPLE_CONTROL[]
                {
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CV, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PRB, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_5P, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_SH, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CY, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MT, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MS, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MCV, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_TRP, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_ITRP, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PS, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_IPS, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_FREE, true, "P1+0.01 " + szRangeMark + " {0:0.00}", 0, 1),
                };

                // L1 applies only to the MT, MS, MCV, TRP and ITRP curves. Its upper limit depends
                // on the curve, for example 0.2499 for MT and 0.4999 for MS.
                m_sampleGraphLRange1 = new CAM_LST_SAMPLE_CONTROL[]
                {
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CV, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PRB, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_5P, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_SH, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CY, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MT, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.2499),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MS, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.4999),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MCV, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.1249),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_TRP, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.2499),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_ITRP, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.2499),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PS, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_IPS, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_FREE, false, "", 0, 0),
                };
                // L2 applies only to MCV. Every other curve keeps its L2 box disabled and its
                // value at 0.
                m_sampleGraphLRange2 = new CAM_LST_SAMPLE_CONTROL[]
                {
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CV, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PRB, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_5P, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_SH, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_CY, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MT, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MS, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_MCV, true, "{0:0.0000} " + szRangeMark + " {1:0.0000}", 0.0001, 0.4999),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_TRP, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_ITRP, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_PS, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_IPS, false, "", 0, 0),
                    new CAM_LST_SAMPLE_CONTROL(CamCurveID.CAM_CURVE_TYPE_FREE, false, "", 0, 0),
                };


                // Opaque yellow marks the active L1 box and opaque cyan the active L2 box.
                // Inactive boxes are white.
                CAM_EDIT_SEC1_COLOR = Color.FromArgb(255, Color.FromArgb(255, 255, 0));
                CAM_EDIT_SEC2_COLOR = Color.FromArgb(255, Color.FromArgb(0, 255, 255));
                // LoadCamData overwrites this with the accessor's input type before the grid
                // receives it.
                m_sInputType = 3;

                // Both round buttons draw their arrows from the same image list. The set-method
                // button is hidden, so the set-method panel opens through code paths such as
                // OpenCamWndSetMethod and UpdateDetailButton.
                CamWndSetMethodBtn.imgLst = SettingMethodImageList;
                CamWndSetMethodBtn.Visible = const_bDisvisable;
                CamWndCurveDetailBtn.imgLst = SettingMethodImageList;
                // Fills the controls, loads the data and sets m_initFlg. It has to follow the
                // table and colour setup above, because UpdateSampleGraph can be reached from
                // LoadCamData and reads both.
                CamWndCtrlContentInit();
                // Runs once with m_isUpdating still true, then again once it is cleared. This way
                // the panels are laid out from the stored flags both before and after input
                // handling is switched on.
                UpdateDetailButton();

                m_isUpdating = false;
                UpdateDetailButton();
                // Unfolds the set-method panel whatever the stored flag said. That leaves
                // m_bSetMethodGB_Show true, so the flag written just below is 1.
                CamWndSetMethodUnfoldChange();

                // Writes the set-method panel's open state back to the accessor, because the
                // unfold call above may have changed it.
                int iInOutFlag = m_bSetMethodGB_Show ? 1 : 0;

                m_dataAccessor.SetInOutFlag(iInOutFlag);
                // Pairs each resource string ID with its control and a group number. Group 0 holds
                // the set-method group, the resolution and the three start-value boxes, group 1
                // the controls inside the groups that fold away, and group 2 the four fine-tuning
                // boxes in the detail panel.
                m_CtrlJumpInfoTbl = new CTRL_JUMPINFO[]
                {
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_SETTING, CamWndSetMethodGB, 0),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_RESOLUTION, CamWndResolveCB, 0),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_CYCL_LEN_VAL, CamWndCycleTB, 1),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_CYCL_LEN_UNIT, CamWndCycleLenUnitCB, 1),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_STROKE_QTY_VAL, CamWndStrokeTB, 1),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_STROKE_QTY_UNIT, CamWndStrokeUnitCB, 1),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_CAM_ONECYCLE_TIME_VALUE, CamWnd1CycleTimeTB, 1),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_START_STROKE, CamWndInterzoneNoStrokeTB, 0),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_START_SPEED, CamWndInterzoneNoVelosityTB, 0),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_START_ACC, CamWndInterzoneNoAccelerateTB, 0),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_CAM_CURVE_GET_RANGE_START, CamWndCRVRangeStartTB, 2),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_CAM_CURVE_GET_RANGE_END, CamWndCRVRangeEndTB, 2),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_ACC_GET_RANGE_1, CamWndACCRange1TB, 2),
                    new CTRL_JUMPINFO((int) GXW3StringID.STR_ACC_GET_RANGE_2, CamWndACCRange2TB, 2),
                };
                // Inherited list of the three split containers that arrange the set-method strip,
                // the graph and the grid group.
                m_SplitCtinerLst = new SplitContainer[]
                {
                    splitContainer1,
                    splitContainer2,
                    splitContainer3,
                };

                // Loading has just written to the accessor, so the changed flag is cleared to stop
                // a fresh load from counting as an edit.
                m_dataAccessor.SetIsChanged(false);
            }
            catch
            {
                // Rethrows the original exception. The finally block still resumes the
                // unsaved-state flag before the exception leaves the method.
                throw;
            }
            finally
            {
                if (m_dataAccessor != null)
                {
                    m_dataAccessor.SuspendUnsavedStateFlag(false);
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills the combos and sets the control IDs that SetCtrlValue switches on. The IDs are 101
        /// to 103 for the combos, 201 to 206 for the text boxes, and 0 to 3 for the fine-tuning
        /// boxes. Change an ID here and its case there together.
        /// </summary>
        public void CamWndCtrlContentInit()
        {
            int iWk = 256;

            // Eight preset resolutions, from 256 doubling up to 32768. Any other value from 8 to
            // 65535 can still be typed in.
            for (int i = 8; i < 16; i++)
            {
                CamWndResolveCB.Items.Add(iWk.ToString());
                iWk = iWk << 1;
            }
            CamWndResolveCB.ID = 101;
            CamWndResolveCB.MaxLength = RESOVLE_TEXT_BOX_MAX_LENGTH;
            // Turns on the combo's numeric checking. Its limits match the 8 to 65535 that
            // CheckResolveValue and SetScopeRange use.
            CamWndResolveCB.IsCheckNumber(true);
            CamWndResolveCB.dValMax = 65535;
            CamWndResolveCB.dValMin = 8;

            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_MICRO_METER));
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_MILLI_METER));
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_METER));
            CamWndCycleLenUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_KILO_METER));

            // Selects the last unit entry for now. LoadCamData later sets the text from the stored
            // unit.
            CamWndCycleLenUnitCB.SelectedIndex = CamWndCycleLenUnitCB.Items.Count - 1;
            CamWndCycleLenUnitCB.ID = 102;

            // Cycle length box. ID 201 routes its saves to Check1CycleValue, and the minus sign is
            // off because LoadCamData sets its minimum to 1e-14.
            CamWndCycleTB.ID = 201;
            CamWndCycleTB.MaxLength = 19;
            CamWndCycleTB.EnableDecimal(true);
            CamWndCycleTB.EnableMinusSign(false);

            CamWndCycleLenUnitCB.EnableDecimal(true);
            CamWndStrokeUnitCB.EnableDecimal(true);

            // Five stroke units, one more than the cycle list. The last entry stays selected only
            // until LoadCamData sets the stored unit.
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_NANO_METER));
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_MICRO_METER));
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_MILLI_METER));
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_METER));
            CamWndStrokeUnitCB.Items.Add(m_resourceController.GetString(GXW3StringID.STR_UNIT_KILO_METER));

            // On the first run m_initFlg is still false, so any SelectedIndexChanged raised by
            // this or by the cycle combo above returns before saving.
            CamWndStrokeUnitCB.SelectedIndex = CamWndStrokeUnitCB.Items.Count - 1;
            CamWndStrokeUnitCB.ID = 103;

            // Stroke amount box, ID 202, saved through CheckStrokeValue. Only positive input is
            // possible, and its limits start at 1e-14.
            CamWndStrokeTB.ID = 202;
            CamWndStrokeTB.MaxLength = 19;
            CamWndStrokeTB.EnableDecimal(true);
            CamWndStrokeTB.EnableMinusSign(false);

            // The three start-value boxes accept a minus sign because their limits are symmetric
            // about zero. IDs 203, 205 and 206 route them to SetInterzoneNoStroke or
            // SetInterzoneNoVelocityAndAccelerate.
            CamWndInterzoneNoStrokeTB.ID = 203;
            CamWndInterzoneNoStrokeTB.EnableDecimal(true);
            CamWndInterzoneNoStrokeTB.EnableMinusSign(true);

            CamWndInterzoneNoVelosityTB.ID = 205;
            CamWndInterzoneNoVelosityTB.EnableDecimal(true);
            CamWndInterzoneNoVelosityTB.EnableMinusSign(true);
            CamWndInterzoneNoAccelerateTB.ID = 206;
            CamWndInterzoneNoAccelerateTB.EnableDecimal(true);
            CamWndInterzoneNoAccelerateTB.EnableMinusSign(true);
            // Cycle time box, ID 204. SetCtrlValue stores it directly when its text parses and
            // shows no range message on that path.
            CamWnd1CycleTimeTB.ID = 204;
            CamWnd1CycleTimeTB.EnableDecimal(true);
            CamWnd1CycleTimeTB.EnableMinusSign(false);

            // Reading Handle creates the window handle if it does not exist yet, so the graph, the
            // sample picture and the grid all receive this editor's handle.
            m_Graph.SetDataAccessor(m_dataAccessor);
            m_Graph.SetParentHandle(Handle);
            m_Graph.Initialize(m_ullElementID);
            CamWndCRVSettingPictureBox.SetDataAccessor(m_dataAccessor);
            CamWndCRVSettingPictureBox.SetParentHandle(Handle);
            objFlexGridData.SetDataAccessor(m_dataAccessor);
            objFlexGridData.SetParentHandle(Handle);

            // LoadCamData calls both methods again with the loaded units and input type.
            objFlexGridData.SetVelUnit("", "");
            objFlexGridData.SetGridUnit(15, "", "");

            m_Graph.SetInitFlg();

            // P1 and P2 have two decimals within 0 to 1, for example "0.50", so four characters
            // are enough.
            CamWndCRVRangeStartTB.MaxLength = 4;
            CamWndCRVRangeEndTB.MaxLength = 4;
            // IDs 0 to 3 also serve as switch keys in SetSmapleGraphValue and
            // SetSmapleGraphTextBox, and as focus-point indexes for the sample picture.
            CamWndCRVRangeStartTB.ID = 0;
            CamWndCRVRangeEndTB.ID = 1;
            CamWndCRVRangeStartTB.EnableDecimal(true);
            CamWndCRVRangeEndTB.EnableDecimal(true);
            // The fine-tuning boxes do not show their own message box. SetSmapleGraphValue reports
            // range errors instead.
            CamWndCRVRangeStartTB.IsShowMessageBox(false);
            CamWndCRVRangeEndTB.IsShowMessageBox(false);

            // L values have four decimals below 1, for example "0.2499", which is six characters.
            CamWndACCRange1TB.MaxLength = 6;
            CamWndACCRange2TB.MaxLength = 6;
            CamWndACCRange1TB.ID = 2;
            CamWndACCRange2TB.ID = 3;
            CamWndACCRange1TB.EnableDecimal(true);
            CamWndACCRange2TB.EnableDecimal(true);
            CamWndACCRange1TB.IsShowMessageBox(false);
            CamWndACCRange2TB.IsShowMessageBox(false);
            // The unit combos accept up to 31 characters of typed unit text.
            CamWndCycleLenUnitCB.MaxLength = 31;
            CamWndStrokeUnitCB.MaxLength = 31;

            // The separate unit labels stay hidden and the unit shows in the combos, although
            // LoadCamData and UpdateCtrlValue still set the labels' text.
            CamWndCycleLenUnitLB.Visible = const_bDisvisable;
            CamWndStrokeUnitLB.Visible = const_bDisvisable;
            // Must run last: LoadCamData needs the graph and grid already bound to the accessor.
            LoadCamData();
            // From here on, the combo and text box handlers save user edits.
            m_initFlg = true;
        }

        /// <summary>
        /// CAMデータを読み込む
        /// </summary>
        public void LoadCamData()
        {
            // Used only to measure the resolution label, and disposed at the end of the method.
            Graphics gr = CreateGraphics();
            {
                // Blocks SetCtrlValue while the boxes are filled below. It is cleared again just
                // before the method ends.
                m_isUpdating = true;
                CamWndSetMethodTB.Text = GetInputTypeString();

                // Read before CamWndTypeDistinguish and the grid units make use of it.
                m_sInputType = m_dataAccessor.GetInputType();
                CamWndTypeDistinguish(m_sInputType);

                string szInnerUnitin = string.Empty;
                string szInnerUnitOut = string.Empty;
                string szValue = string.Empty;
                double dStroke = 0;
                double d1Cycle = 0;
                string szVelUnit = string.Empty;
                string szAccUnit = string.Empty;
                double d1CiycleTime = 0;
                string szFormat = string.Empty;
                ushort w1CycleDecLen = 0;
                ushort wStrokeDecLen = 0;
                // The return value is the unit code, and the value, decimal count and unit text
                // come back through the ref arguments. The stroke call below follows the same
                // pattern.
                ushort wUnitIn =
                    m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInnerUnitin);

                // Passing false here gives the stroke in the internal unit. The display text
                // further down is read again with true.
                ushort wUnitOut = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szInnerUnitOut, false);

                // Copies the accessor's values into m_InOutUnit so the formatting helpers below
                // work from current data.
                m_InOutUnit.szUnitIn = szInnerUnitin;
                m_InOutUnit.wUnitIn = wUnitIn;
                m_InOutUnit.d1Cycle = d1Cycle;
                m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
                m_InOutUnit.szUnitOut = szInnerUnitOut;
                m_InOutUnit.wUnitOut = wUnitOut;
                m_InOutUnit.dStroke = dStroke;
                m_InOutUnit.wStrokeDecLen = wStrokeDecLen;

                // The velocity, acceleration and cycle time limits come from resource strings. If
                // a string does not parse, TryParse leaves the limit at 0.
                double.TryParse(m_resourceController.GetString(GXW3StringID.STR_MAX_VELOCITY_INTERPOLATION),
                    out m_InOutUnit.dVelocity);
                double.TryParse(m_resourceController.GetString(GXW3StringID.STR_MAX_ACCELERATE_INTERPOLATION),
                    out m_InOutUnit.dAccelerate);
                double.TryParse(m_resourceController.GetString(GXW3StringID.STR_INITIAL_CYCLE_TIME),
                    out m_InOutUnit.d1CycleTime);
                double.TryParse(m_resourceController.GetString(GXW3StringID.STR_INITIAL_CYCLE_TIME_MIN),
                    out m_InOutUnit.d1CycleTimeMin);

                // Starts the hint labels in stroke mode, the same mode the lost-focus handlers
                // return to.
                SetScopeRange(CamScopeMode.Stroke);

                int iResolve = m_dataAccessor.GetResolution();
                // Whatever event this text change raises cannot save it, because SetCtrlValue
                // returns at once while m_isUpdating is true.
                CamWndResolveCB.Text = iResolve.ToString();

                CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.STR_RESOLUTION);
                // Sizes the resolution label to its measured text and places the combo 10 pixels
                // to its right and 2 pixels higher, so the texts line up.
                SizeF dLBSize = gr.MeasureString(CamWndResolveLB.Text, Font);
                CamWndResolveLB.Width = (int) dLBSize.Width;
                CamWndResolveCB.Location = new Point(
                    CamWndResolveLB.Location.X + CamWndResolveLB.Width + CAM_WND_MARGIN,
                    CamWndResolveLB.Location.Y - 2);

                // The false form of the unit text feeds the label and the graph axis, and the true
                // form the combo text.
                szInnerUnitin = m_InOutUnit.GetUnitInText(false);

                CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);
                // Wraps the unit in the STR_COMMAND3 format unless it equals the no-unit string,
                // which is shown unformatted. The same test repeats for every unit label below.
                CamWndCycleLenUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) !=
                                            szInnerUnitin
                    ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitin)
                    : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);


                CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();
                // Records the text just shown. UpdateCtrlValue compares the same kind of copy with
                // new text for the cycle-time box.
                CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;
                // Cycle length must lie between 1e-14 and 1e10. Check1CycleValue reads these
                // limits, and SetScopeRange shows the same pair.
                CamWndCycleTB.dValMax = 10000000000;
                CamWndCycleTB.dValMin = 0.00000000000001;

                szInnerUnitOut = m_InOutUnit.GetUnitOutText(false);

                CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);
                CamWndStrokeUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) !=
                                          szInnerUnitOut
                    ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitOut)
                    : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);

                double dStrokeValue = 0;
                string szsUnitInner = string.Empty;
                ushort iDecLen = 0;
                ProfileInOutUnit profileInOutUnit = new ProfileInOutUnit();
                // A separate ProfileInOutUnit is used so that the display string for the stroke
                // does not overwrite the stored stroke state in m_InOutUnit.
                ushort strokeUnit = m_dataAccessor.GetStrokeValue(ref dStrokeValue, ref iDecLen, ref szsUnitInner, true);
                profileInOutUnit.szUnitOut = szsUnitInner;
                profileInOutUnit.wUnitIn = strokeUnit;
                profileInOutUnit.dStroke = dStrokeValue;
                profileInOutUnit.wStrokeDecLen = iDecLen;

                CamWndStrokeTB.Text = profileInOutUnit.GetStrokeStr();
                CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;
                CamWndStrokeTB.dValMax = 10000000000;
                CamWndStrokeTB.dValMin = 0.00000000000001;

                // Shows the row-0 start stroke with at least the unit's decimal count.
                // GetInterzoneNoStrokeStr widens the format when the stored value has more
                // decimals.
                CamWndInterzoneNoStrokeTB.Text = GetInterzoneNoStrokeStr();

                // Unit labels are set only when a unit is named. Long texts are cut with an
                // ellipsis to fit the label width.
                if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szInnerUnitOut)
                {
                    szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3),
                        szInnerUnitOut);
                    szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoStrokeUnitLB.Font,
                        CamWndInterzoneNoStrokeUnitLB.Width, szValue, m_resourceController.GetString(GXW3StringID.STR_141));
                    CamWndInterzoneNoStrokeUnitLB.Text = szValue;

                    szVelUnit = m_InOutUnit.GetVelStr();
                    CamWndInterzoneNoVelosityUnitLB.Text =
                        m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szVelUnit
                            ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3),
                                szVelUnit)
                            : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);
                    if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szVelUnit)
                    {
                        szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3),
                            szVelUnit);
                        szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoVelosityUnitLB.Font,
                            CamWndInterzoneNoVelosityUnitLB.Width, szValue,
                            m_resourceController.GetString(GXW3StringID.STR_141));
                        CamWndInterzoneNoVelosityUnitLB.Text = szValue;
                    }

                    szAccUnit = m_InOutUnit.GetAccStr();
                    CamWndInterzoneNoAccelerateUnitLB.Text =
                        m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szAccUnit
                            ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3),
                                szAccUnit)
                            : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);

                    if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szAccUnit)
                    {
                        szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3),
                            szAccUnit);
                        szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoAccelerateUnitLB.Font,
                            CamWndInterzoneNoAccelerateUnitLB.Width, szValue,
                            m_resourceController.GetString(GXW3StringID.STR_141));
                        CamWndInterzoneNoAccelerateUnitLB.Text = szValue;
                    }
                }

                // The initial stroke may lie anywhere within plus or minus the stroke amount. For
                // example, a stroke of 50 allows -50 to 50.
                CamWndInterzoneNoStrokeTB.dValMin = -m_InOutUnit.dStroke;
                CamWndInterzoneNoStrokeTB.dValMax = m_InOutUnit.dStroke;
                CamWndInterzoneNoVelosityTB.dValMin = -m_InOutUnit.dVelocity;
                CamWndInterzoneNoVelosityTB.dValMax = m_InOutUnit.dVelocity;
                // Cleared here. SetInterzoneNoVelAndAccCtrl below fills it only when section 1
                // uses function 12.
                CamWndInterzoneNoVelosityTB.Text = "";
                CamWndInterzoneNoAccelerateTB.dValMin = -m_InOutUnit.dAccelerate;
                CamWndInterzoneNoAccelerateTB.dValMax = m_InOutUnit.dAccelerate;
                CamWndInterzoneNoAccelerateTB.Text = "";

                // Cycle time runs from the resource minimum up to the resource initial value.
                // Either limit is 0 if its string does not parse.
                CamWnd1CycleTimeTB.dValMin = m_InOutUnit.d1CycleTimeMin;
                CamWnd1CycleTimeTB.dValMax = m_InOutUnit.d1CycleTime;

                // Shown with three decimals, the same count UpdateCtrlValue uses when it reformats
                // this box.
                d1CiycleTime = m_dataAccessor.Get1CycleTime();
                szFormat = m_InOutUnit.GetFromat(3);
                CamWnd1CycleTimeTB.Text = string.Format(szFormat, d1CiycleTime);

                // The velocity and acceleration units are read only inside the branch above, so
                // they reach the grid empty when the stroke unit is the no-unit string.
                objFlexGridData.SetVelUnit(szVelUnit, szAccUnit);
                objFlexGridData.SetGridUnit(m_sInputType, szInnerUnitin, szInnerUnitOut);
                // Called after the units are set. SetInterzoneNoVelAndAccCtrl may then write row 0
                // back, which is why Initialize clears the changed flag after loading.
                objFlexGridData.InitColInf();
                SetInterzoneNoVelAndAccCtrl();

                // The X scale gets the cycle length and row 0's dAngle, and the Y scale gets the
                // stroke amount.
                stCamCurve curve = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve);
                m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, curve.dAngle);
                m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), m_InOutUnit.dStroke);

                // Selects row 1, the first editable section. NONE keeps the graph highlight as it
                // is.
                SetSection(CamDataConstants.MSG_W_PARAM.NONE, 1);

                m_isUpdating = false;
            }

            gr.Dispose();
            gr = null;
        }

        protected string GetInputTypeString()
        {
            // The text is the same for every input type, because m_sInputType is not consulted
            // here.
            string szRet = string.Empty;
            szRet = m_resourceController.GetString(GXW3StringID.STR_CAM07);

            return string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND1), szRet);
        }

        /// <summary>
        /// Handles custom messages just above WM_USER (1024). The base class runs first. For 1027,
        /// WParam carries the row and LParam carries the source that selected it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The base class sees every message first. The cases below add editor work on top of
            // it.
            base.WndProc(ref m);

            // Each custom message leads to one refresh or selection path. Messages not listed get
            // no handling beyond the base call.
            switch (m.Msg)
            {
                case 1025:
                    Graph_Changed();
                    break;
                case 1027:
                    // LParam is read as the message source and WParam as the row. A source of NONE
                    // leaves the graph highlight and redraw alone.
                    SetSection((CamDataConstants.MSG_W_PARAM) (int) m.LParam, (int) m.WParam);
                    break;
                case 1026:
                    Grid_Changed();
                    break;
                case 1028:
                    InterzoneStart_Changed();
                    break;
                case 1029:
                    SampleGraph_Changed();
                    break;
                case 1031:
                    CheckInputTextBox();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves any field whose text differs from the stored value, then refreshes everything
        /// once. Returns true if a message box was shown for any field.
        /// </summary>
        public bool CheckInputTextBox()
        {
            string szInnerUnitin = string.Empty;
            string szInnerUnitOut = string.Empty;
            double dStroke = 0;
            double d1Cycle = 0;
            // Resolution, cycle and stroke are read again, so the comparisons below are made
            // against stored data rather than earlier screen state.
            int iResolve = m_dataAccessor.GetResolution();
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;
            ushort wUnitIn =
                m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInnerUnitin);

            ushort wUnitOut = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szInnerUnitOut, false);

            m_InOutUnit.szUnitIn = szInnerUnitin;
            m_InOutUnit.wUnitIn = wUnitIn;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
            m_InOutUnit.szUnitOut = szInnerUnitOut;
            m_InOutUnit.wUnitOut = wUnitOut;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = wStrokeDecLen;

            // bCheck records whether any save ran, and bErr whether any message box appeared.
            bool bCheck = false;
            bool bRet = false;
            bool bErr = false;
            bool bShowMsg = false;


            // Compared as plain text, so for example "01024" against a stored 1024 counts as a
            // change and is saved again.
            if (CamWndResolveCB.Text != iResolve.ToString())
            {
                bRet = SetCtrlValue(CamWndResolveCB.ID, out bShowMsg);
                bCheck |= bRet;
                bErr |= bShowMsg;
            }

            if (CamWndCycleTB.Text != m_InOutUnit.Get1CycleStr())
            {
                bRet = SetCtrlValue(CamWndCycleTB.ID, out bShowMsg);
                bCheck |= bRet;
                bErr |= bShowMsg;
            }

            if (CamWndStrokeTB.Text != m_InOutUnit.GetStrokeStr())
            {
                bRet = SetCtrlValue(CamWndStrokeTB.ID, out bShowMsg);
                bCheck |= bRet;
                bErr |= bShowMsg;
            }

            if (CamWndInterzoneNoStrokeTB.Text != GetInterzoneNoStrokeStr())
            {
                bRet = SetCtrlValue(CamWndInterzoneNoStrokeTB.ID, out bShowMsg);
                bCheck |= bRet;
                bErr |= bShowMsg;
            }

            // The initial velocity and acceleration are only editable when section 1 uses function
            // 12, so they are only compared then.
            stCamCurve curveN1 = new stCamCurve();
            m_dataAccessor.GetCurveData(1, ref curveN1);
            if (curveN1.wFuncNo == 12)
            {
                stCamCurve curve0 = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve0);
                m_InOutUnit.GetDecVelocity();
                string szWk = m_InOutUnit.GetVelocityFormat();
                if (string.Format(szWk, curve0.dVelocity) != CamWndInterzoneNoVelosityTB.Text)
                {
                    bRet = SetCtrlValue(CamWndInterzoneNoVelosityTB.ID, out bShowMsg);
                    bCheck |= bRet;
                    bErr |= bShowMsg;
                }

                if (string.Format(szWk, curve0.dAccelerate) != CamWndInterzoneNoAccelerateTB.Text)
                {
                    bRet = SetCtrlValue(CamWndInterzoneNoAccelerateTB.ID, out bShowMsg);
                    bCheck |= bRet;
                    bErr |= bShowMsg;
                }
            }

            // One UpdateCtrlValue after all the saves refreshes the cycle, stroke and start-value
            // boxes from the accessor, so text that failed validation there is replaced by the
            // stored value.
            if (bCheck)
            {
                UpdateCtrlValue();
            }

            // Callers receive the message flag, not the save flag.
            return bErr;
        }

        private void InterzoneStart_Changed()
        {
            // Only the X scale depends on row 0 here, so a change to the start values just resets
            // it from row 0's angle.
            stCamCurve curve = new stCamCurve();
            m_dataAccessor.GetCurveData(0, ref curve);
            m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, curve.dAngle);
        }

        /// <summary>
        /// After a graph edit, boundaries and the grid are recalculated. The velocity and
        /// acceleration boxes are refreshed only when some section uses function 12.
        /// </summary>
        private void Graph_Changed()
        {
            // Unlike Grid_Changed, this path does not call UpdateCamGraph. The graph is refreshed
            // here only when some row uses function 12, after the start boxes have been updated.
            m_dataAccessor.CalcBoundaryValue();
            objFlexGridData.UpdateGrid();
            bool isChanged = false;
            CheckInclude5thar(ref isChanged);
            if (isChanged)
            {
                SetInterzoneNoVelAndAccCtrl();
                m_Graph.Refresh();
            }
        }

        private void Grid_Changed()
        {
            // A grid edit can change section 1's function, so the start boxes are checked again
            // after the full redraw.
            UpdateCamGraph();
            SetInterzoneNoVelAndAccCtrl();
        }

        private void SampleGraph_Changed()
        {
            // Redraws the cam graph and the grid. Through UpdateCamGraph this also reloads the
            // fine-tuning boxes for the selected row.
            UpdateCamGraph();
        }

        /// <summary>
        /// The button toggles the panel open or closed, and the new state is saved through
        /// SetInOutFlag so it can be restored by UpdateDetailButton.
        /// </summary>
        private void CamWndSetMethodBtn_Click(object sender, EventArgs e)
        {
            if (m_bSetMethodGB_Show)
            {
                CamWndSetMethodFoldChange();
            }
            else
            {
                CamWndSetMethodUnfoldChange();
            }

            int iInOutFlag = m_bSetMethodGB_Show ? 1 : 0;
            m_dataAccessor.SetInOutFlag(iInOutFlag);
        }

        private void CamWndSetMethodBtn_KeyDown(object sender, KeyEventArgs e)
        {
            // Space on the focused button does the same as a click, including saving the flag.
            if (Keys.Space == e.KeyCode)
            {
                if (m_bSetMethodGB_Show)
                {
                    CamWndSetMethodFoldChange();
                }
                else
                {
                    CamWndSetMethodUnfoldChange();
                }

                int iInOutFlag = m_bSetMethodGB_Show ? 1 : 0;
                m_dataAccessor.SetInOutFlag(iInOutFlag);
            }
        }

        private void CamWndCurveDetailBtn_Click(object sender, EventArgs e)
        {
            // Flipped before saving, so the stored flag is 1 when the panel becomes open.
            // CamWndCurveDetailLocationChange then applies the new state.
            m_bCurDetailGB_Show = !m_bCurDetailGB_Show;

            int iCurveFlag = m_bCurDetailGB_Show ? 1 : 0;
            m_dataAccessor.SetCurveFlag(iCurveFlag);

            CamWndCurveDetailLocationChange();
        }

        private void CamWndCurveDetailBtn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                m_bCurDetailGB_Show = !m_bCurDetailGB_Show;

                int iCurveFlag = m_bCurDetailGB_Show ? 1 : 0;
                m_dataAccessor.SetCurveFlag(iCurveFlag);

                CamWndCurveDetailLocationChange();
            }
        }

        /// <summary>
        /// Each focus handler points the range hint at the focused field. The lost-focus handlers
        /// reset it to the stroke range.
        /// </summary>
        private void CamWndStrokeTB_OnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.StrokeValue);
        }

        private void CamWndCurveDetailLocationChange()
        {
            // The unfold path also selects the current row again so the sample panel is filled.
            // The fold path only moves controls.
            if (m_bCurDetailGB_Show)
            {
                CamWndCurveDetailUnfoldChange();
            }
            else
            {
                CamWndCurveDetailFoldChange();
            }
        }

        /// <summary>
        /// The detail panel is anchored to the group's right edge, so the panel and the grid width
        /// must be recalculated on every resize.
        /// </summary>
        private void CamWndStrokeGB_SizeChanged(object sender, EventArgs e)
        {
            CamWndCurveDetailLocationChange();
            // For example, a 179-pixel group with the grid panel at top 39 gives 179 - 39 - 10 =
            // 130.
            CamWndStrokeFlexGridPL.Height = CamWndStrokeGB.Height - CamWndStrokeFlexGridPL.Top - CAM_WND_MARGIN;
        }

        /// <summary>
        /// The same controls are shown whatever sInputType holds, and the set-method panel starts
        /// folded.
        /// </summary>
        private void CamWndTypeDistinguish(short sInputType)
        {
            // 設定方法GB
            CamWndSetMethodFoldChange();
            CamWndResolveCB.Visible = const_bVisable;

            // 詳細設定GB
            m_Graph.SetPointDataBtnStatus(const_bVisable, const_bVisable);
            CamWndCurveDetailBtn.Visible = const_bVisable;
            CamWndMicroAdjustLB.Visible = const_bVisable;

            CamWndLableInterzoneNoStroke.Visible = const_bVisable;
            CamWndInterzoneNoStrokeTB.Visible = const_bVisable;
            CamWndInterzoneNoStrokeUnitLB.Visible = const_bVisable;
        }

        /// <summary>
        /// 選択された行のセッティング
        /// </summary>
        /// <param name="msgSrc"></param>
        /// <param name="iRow"></param>
        private void SetSection(CamDataConstants.MSG_W_PARAM msgSrc, int iRow)
        {
            // Stored first, because UpdateCamGraph and UpdateSampleGraph below read m_selectedRow.
            m_selectedRow = iRow;

            // A graph or grid source highlights the row in the graph and redraws everything. NONE,
            // used by LoadCamData and the detail unfold, skips both.
            if (msgSrc != CamDataConstants.MSG_W_PARAM.NONE)
            {
                m_Graph.SetHighlight(iRow);
                UpdateCamGraph();
            }

            // A selection that came from the grid does not set the grid highlight again here.
            if (msgSrc != CamDataConstants.MSG_W_PARAM.MSG_FROM_GRID)
            {
                objFlexGridData.SetHighlightRow(iRow);
            }

            // Runs for every source, so the fine-tuning panel follows the new row whichever
            // control chose it.
            UpdateSampleGraph(iRow);
        }

        private void CamWndCycleTB_OnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Cycle);
        }

        /// <summary>
        /// カムグラフの再描画
        /// </summary>
        private void UpdateCamGraph()
        {
            int iResolve = m_dataAccessor.GetResolution();
            // The point-data buttons and the graph frame are shown only for a stored resolution
            // from 8 to 65535. Any other value hides them.
            if (8 <= iResolve && 65535 >= iResolve)
            {
                m_Graph.SetPointDataBtnStatus(const_bVisable, const_bVisable);
                m_Graph.IsDrawFrame(const_bVisable);
            }
            else
            {
                m_Graph.SetPointDataBtnStatus(const_bDisvisable, const_bDisvisable);
                m_Graph.IsDrawFrame(const_bDisvisable);
            }

            // Boundaries are recalculated before the grid and the graph read them.
            m_dataAccessor.CalcBoundaryValue();
            objFlexGridData.UpdateGrid();
            m_Graph.Refresh();

            CamStroke[] lstCam = new CamStroke[] {};
            // If the grid now has fewer rows than the selected index, for example after rows were
            // deleted, the selection falls back to row 0.
            if (m_dataAccessor.GetGridData(ref lstCam) < m_selectedRow)
            {
                // For example, with three rows and row 5 selected, the selection falls back to row
                // 0, and UpdateSampleGraph then zeroes and disables the detail panel.
                m_selectedRow = 0;
            }

            UpdateSampleGraph(m_selectedRow);
        }

        /// <summary>
        /// サンプルグラフの描画
        /// </summary>
        /// <param name="iRow"></param>
        private void UpdateSampleGraph(int iRow)
        {
            stCamCurve curveData = new stCamCurve();
            // Read only to test the function number. Every caller here passes m_selectedRow, so
            // this is the same row that is loaded into m_curveData below.
            m_dataAccessor.GetCurveData(iRow, ref curveData);

            // The fine-tuning panel is filled only for a section row (index above 0), while the
            // detail group is visible, and when that row's function is not 12. In any other case
            // the else branch zeroes and disables it.
            if (m_selectedRow > 0 && CamWndCurveDetailGB.Visible &&
                curveData.wFuncNo != 12)
            {
                CamWndCurveDetailPanel.Enabled = true;
                // Refreshes the working copy. This also drops any rejected value that
                // SetSmapleGraphValue left in it.
                m_dataAccessor.GetCurveData(m_selectedRow, ref m_curveData);

                // P values show two decimals and L values four, matching the rounding in
                // SetSmapleGraphValue.
                CamWndCRVRangeStartTB.Text = string.Format("{0:0.00}", m_curveData.dCurveRange[0]);
                CamWndCRVRangeStartTB.m_szBeforeText = CamWndCRVRangeStartTB.Text;

                CamWndCRVRangeEndTB.Text = string.Format("{0:0.00}", m_curveData.dCurveRange[1]);
                CamWndCRVRangeEndTB.m_szBeforeText = CamWndCRVRangeEndTB.Text;


                // Both flags come from the per-curve tables, looked up by the section's function
                // number cast to CamCurveID.
                bool bIsFunctionL1 = GetControlEnableInfo((CamCurveID) m_curveData.wFuncNo, m_sampleGraphLRange1);
                bool bIsFunctionL2 = GetControlEnableInfo((CamCurveID) m_curveData.wFuncNo, m_sampleGraphLRange2);

                // A box that does not apply to the current curve type shows 0.0000 rather than a
                // stored value.
                CamWndACCRange1TB.Text = string.Format("{0:0.0000}",
                    bIsFunctionL1 ? m_curveData.dAccRange[0] : (object) 0);
                CamWndACCRange1TB.m_szBeforeText = CamWndACCRange1TB.Text;
                CamWndACCRange2TB.Text = string.Format("{0:0.0000}",
                    bIsFunctionL2 ? m_curveData.dAccRange[1] : (object) 0);
                CamWndACCRange2TB.m_szBeforeText = CamWndACCRange2TB.Text;

                // In read-only mode the box stays disabled whether or not it applies to the curve
                // type.
                CamWndACCRange1TB.Enabled = m_bIsReadOnly ? false : bIsFunctionL1;
                // The colour marks whether the box applies even in read-only mode, where the box
                // itself stays disabled.
                CamWndACCRange1TB.BackColor = bIsFunctionL1 ? CAM_EDIT_SEC1_COLOR : Color.White;
                CamWndLabelACCRange1.Enabled = bIsFunctionL1;
                // Each L label is sized to its text, and its box is placed 3 pixels to the right
                // and 5 pixels higher.
                SizeF sizeF = TextRenderer.MeasureText(CamWndLabelACCRange1.Text, Font);
                CamWndLabelACCRange1.Width = (int) sizeF.Width;
                CamWndACCRange1TB.Location = new Point(CamWndLabelACCRange1.Location.X + CamWndLabelACCRange1.Width + 3,
                    CamWndLabelACCRange1.Location.Y - 5);

                CamWndACCRange2TB.Enabled = m_bIsReadOnly ? false : bIsFunctionL2;
                CamWndACCRange2TB.BackColor = bIsFunctionL2 ? CAM_EDIT_SEC2_COLOR : Color.White;
                CamWndLabelACCRange2.Enabled = bIsFunctionL2;
                SizeF sizeF2 = TextRenderer.MeasureText(CamWndLabelACCRange2.Text, Font);
                CamWndLabelACCRange2.Width = (int) sizeF2.Width;
                CamWndACCRange2TB.Location = new Point(CamWndLabelACCRange2.Location.X + CamWndLabelACCRange2.Width + 3,
                    CamWndLabelACCRange2.Location.Y - 5);

                // The shared heading is enabled when either L box applies.
                CamWndLabelACCRange.Enabled = (bIsFunctionL1 || bIsFunctionL2);

                // Requests the row's sample data before the picture box is switched to the row and
                // redrawn.
                m_dataAccessor.GetSampleGraphData(iRow);

                CamWndCRVSettingPictureBox.Visible = true;
                CamWndCRVSettingPictureBox.SetSection(iRow);
                CamWndCRVSettingPictureBox.Refresh();
            }
            else
            {
                // Zeros are shown. m_curveData is not touched here, so it keeps the section that
                // was last loaded.
                CamWndCRVRangeStartTB.Text = string.Format("{0:0.00}", 0);
                CamWndCRVRangeEndTB.Text = string.Format("{0:0.00}", 0);
                CamWndACCRange1TB.Text = string.Format("{0:0.0000}", 0);
                CamWndACCRange2TB.Text = string.Format("{0:0.0000}", 0);

                CamWndACCRange1TB.BackColor = Color.White;
                CamWndACCRange2TB.BackColor = Color.White;


                // The L boxes are still re-laid here, so they stay beside their labels in both
                // branches.
                SizeF sizeF = TextRenderer.MeasureText(CamWndLabelACCRange1.Text, Font);
                CamWndLabelACCRange1.Width = (int) sizeF.Width;
                CamWndACCRange1TB.Location = new Point(CamWndLabelACCRange1.Location.X + CamWndLabelACCRange1.Width + 3,
                    CamWndLabelACCRange1.Location.Y - 5);
                SizeF sizeF2 = TextRenderer.MeasureText(CamWndLabelACCRange2.Text, Font);
                CamWndLabelACCRange2.Width = (int) sizeF2.Width;
                CamWndACCRange2TB.Location = new Point(CamWndLabelACCRange2.Location.X + CamWndLabelACCRange2.Width + 3,
                    CamWndLabelACCRange2.Location.Y - 5);

                // Hides the sample picture and disables the whole panel, so none of the four boxes
                // can be edited.
                CamWndCRVSettingPictureBox.Visible = false;
                CamWndCurveDetailPanel.Enabled = false;
            }
        }

        /// <summary>
        /// 曲線の種類に対応するコントロールの有効無効取得
        /// </summary>
        /// <param name="id"></param>
        /// <param name="infoLst"></param>
        private bool GetControlEnableInfo(CamCurveID id, CAM_LST_SAMPLE_CONTROL[] infoLst)
        {
            // Returns the flag of the first entry for the curve, or false when the curve has no
            // entry.
            bool bRet = false;
            foreach (CAM_LST_SAMPLE_CONTROL info in infoLst)
            {
                if (info.curve_id == id)
                {
                    bRet = info.is_enable;
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// CamWndCurveDetailTextBox KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CamWndCurveDetailTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the value at once. Leaving the box applies it again, but by then the
            // redraw has reset the text to the stored value, so that second call takes the
            // equal-value path and shows no message.
            if (Keys.Return == e.KeyCode)
            {
                SetSmapleGraphValue(((CamWndTextBox) sender).ID, ((CamWndTextBox) sender).Text);
            }
        }

        private void CamWndCurveDetailTextBox_OnLostFocus(object sender, EventArgs e)
        {
            // Clears the focus point and range hint set by SetSmapleGraphTextBox, and removes the
            // grid highlight colour added on focus.
            CamWndCRVSettingPictureBox.SetFocusPoint(-1);
            CamWndLblCrvInputRange.Text = "";

            objFlexGridData.ReleaseHighlightColor();
        }


        private void CamWndCurveDetailTextBox_OnLeave(object sender, EventArgs e)
        {
            // Leave applies the value whether or not Enter was pressed first.
            SetSmapleGraphValue(((CamWndTextBox) sender).ID, ((CamWndTextBox) sender).Text);
        }

        /// <summary>
        /// Applies one fine-tuning box value to the selected section. The value is rounded to 2
        /// decimals for P and 4 for L; for example, 0.12345 becomes 0.1235 as L. If it equals the
        /// stored value, nothing is changed and no error is shown. An order-breaking or
        /// out-of-range value is rejected with a message. Nothing is written for a row or curve
        /// type missing from the tables.
        /// </summary>
        public void SetSmapleGraphValue(int ID, string szText)
        {
            CAM_LST_SAMPLE_CONTROL[] lstSampleGraph = null;
            CAM_LST_SAMPLE_CONTROL objSampleGraphInfo = new CAM_LST_SAMPLE_CONTROL();

            string szWk = "";

            double d = 0;
            // Text that does not parse skips every check and message and goes straight to the
            // redraw at the end.
            bool bParse = double.TryParse(szText, out d);
            bool bRet = false;
            // bRet means the value was accepted into m_curveData, bRetSame that it equals the
            // stored value, and bRetCollect that it lies within the table limits.
            bool bRetSame = false;
            bool bRetCollect = false;
            if (bParse)
            {
                // Each case picks the limit table for its box, rounds the value and, where order
                // matters, compares it with the other end of the pair before writing it into
                // m_curveData.
                switch (ID)
                {
                    case 0:
                        lstSampleGraph = m_sampleGraphPRange1;
                        d = profileDataMngDouble.Round(d, 2);
                        // P1 must stay below P2. For example, with P2 = 0.60, entering 0.60 for P1
                        // is rejected.
                        if (d == (double) m_curveData.dCurveRange[0])
                        {
                            bRetSame = true;
                        }
                        else if (d < (double) m_curveData.dCurveRange[1])
                        {
                            m_curveData.dCurveRange[0] = d;
                            bRet = true;
                        }

                        break;
                    // Example: with P1 = 0.30, typing 0.25 for P2 fails the order test. The value
                    // lies within 0 to 1, so the P range message appears with the P2 hint built
                    // from the max.
                    case 1:
                        lstSampleGraph = m_sampleGraphPRange2;
                        d = profileDataMngDouble.Round(d, 2);
                        if (d == (double) m_curveData.dCurveRange[1])
                        {
                            bRetSame = true;
                        }
                        else if (d > (double) m_curveData.dCurveRange[0])
                        {
                            m_curveData.dCurveRange[1] = d;
                            bRet = true;
                        }

                        break;
                    // L1 and L2 keep an order only for function 4, where L1 must stay below L2.
                    // For other functions the value is written without comparing it with the other
                    // L value.
                    case 2:
                        lstSampleGraph = m_sampleGraphLRange1;
                        d = profileDataMngDouble.Round(d, 4);
                        if (d == (double) m_curveData.dAccRange[0])
                        {
                            bRetSame = true;
                        }
                        else if (m_curveData.wFuncNo == 4)
                        {
                            if (d < (double) m_curveData.dAccRange[1])
                            {
                                m_curveData.dAccRange[0] = d;
                                bRet = true;
                            }
                        }
                        else
                        {
                            m_curveData.dAccRange[0] = d;
                            bRet = true;
                        }
                        break;
                    case 3:
                        lstSampleGraph = m_sampleGraphLRange2;
                        d = profileDataMngDouble.Round(d, 4);
                        if (d == (double) m_curveData.dAccRange[1])
                        {
                            bRetSame = true;
                        }
                        else if (m_curveData.wFuncNo == 4)
                        {
                            if (d > (double) m_curveData.dAccRange[0])
                            {
                                m_curveData.dAccRange[1] = d;
                                bRet = true;
                            }
                        }
                        else
                        {
                            m_curveData.dAccRange[1] = d;
                            bRet = true;
                        }

                        break;
                }

                // IDs outside 0 to 3 return here, without the final redraw.
                if (lstSampleGraph == null)
                {
                    return;
                }

                bool bCheckOk = false;
                // Finds the limits for the section's function number. If none match, nothing is
                // saved or reported and only the redraw runs.
                foreach (var graphInfo in lstSampleGraph)
                {
                    if ((int) graphInfo.curve_id == m_curveData.wFuncNo)
                    {
                        objSampleGraphInfo = graphInfo;
                        bCheckOk = true;
                        break;
                    }
                }

                if (bCheckOk)
                {
                    // Checks the table's limits. A value that kept the order but falls outside
                    // them is discarded here.
                    bRetCollect = (d <= objSampleGraphInfo.max && d >= objSampleGraphInfo.min);

                    // Builds the range text for the message. The P1 hint takes the min, the P2
                    // hint the max, and the L hints both.
                    szWk = ((ID == 0)
                        ? string.Format(objSampleGraphInfo.format, objSampleGraphInfo.min)
                        : ((1 == ID)
                            ? string.Format(objSampleGraphInfo.format, objSampleGraphInfo.max)
                            : string.Format(objSampleGraphInfo.format, objSampleGraphInfo.min,
                                objSampleGraphInfo.max)));

                    if (bRet)
                    {
                        // Example: for an MT curve, L1 = 0.3 passes the order step but exceeds
                        // 0.2499. It is not saved, and the message shows 0.0001 to 0.2499 joined
                        // by the range mark.
                        if (bRetCollect)
                        {
                            // Only a value within the limits reaches the accessor, and it is
                            // written to the selected row.
                            m_dataAccessor.SetCurveData(m_selectedRow, ref m_curveData, true, false);
                            CamWndCRVSettingPictureBox.Refresh();
                            UpdateCamGraph();
                        }
                        else
                        {
                            // The rejected value stays in m_curveData only until the redraw,
                            // because UpdateSampleGraph then reloads the row from the accessor.
                            bRet = false;
                        }
                    }

                    // Equal values and successful writes show nothing. Every other parsed value
                    // gets one of the two messages.
                    if (!bRet && !bRetSame)
                    {
                        // For function 4 with L1 or L2, a value that is within the limits but
                        // breaks the order gets the order message. Any other failure shows the
                        // allowed range.
                        if (m_curveData.wFuncNo == 4 && (2 == ID || 3 == ID) && bRetCollect)
                        {
                            ProfileDataMngMessageBox.ShowCurveLRangeErrorMsg();
                        }
                        else
                        {
                            ProfileDataMngMessageBox.ShowCurvePRangeErrorMsg(szWk);
                        }
                    }
                }
            }

            // Redraws even when the text did not parse, so the boxes show the stored values again.
            UpdateCamGraph();
        }


        /// <summary>
        /// CamWndTextBox GotFocus Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CamWndCurveDetailTextBox_OnGotFocus(object sender, EventArgs e)
        {
            // Loads this box's limits and hint for the current curve, then marks the selected row
            // in the grid until focus leaves.
            int iID = ((CamWndTextBox) sender).ID;
            SetSmapleGraphTextBox(iID);
            objFlexGridData.SetHighlightColor();
        }


        /// <summary>
        /// Sets the hint label and the min/max of the box for the current curve type. If the type
        /// is not in the table, the previous limits stay in place.
        /// </summary>
        public void SetSmapleGraphTextBox(int ID)
        {
            CamWndTextBoxCRV mTextBox = null;
            CAM_LST_SAMPLE_CONTROL[] lstSampleGraph = null;

            // Maps box IDs 0 to 3 to the box and its table, in the same order as
            // SetSmapleGraphValue.
            switch (ID)
            {
                case 0:
                    mTextBox = CamWndCRVRangeStartTB;
                    lstSampleGraph = m_sampleGraphPRange1;
                    break;
                case 1:
                    mTextBox = CamWndCRVRangeEndTB;
                    lstSampleGraph = m_sampleGraphPRange2;
                    break;
                case 2:
                    mTextBox = CamWndACCRange1TB;
                    lstSampleGraph = m_sampleGraphLRange1;
                    break;
                case 3:
                    mTextBox = CamWndACCRange2TB;
                    lstSampleGraph = m_sampleGraphLRange2;
                    break;
                default:
                    break;
            }

            // Any other ID returns before the focus point is moved.
            if (lstSampleGraph == null)
            {
                return;
            }

            foreach (var graphInfo in lstSampleGraph)
            {
                // Matched against m_curveData, so the limits follow the section that
                // UpdateSampleGraph last loaded.
                if ((int) graphInfo.curve_id == m_curveData.wFuncNo)
                {
                    CamWndLblCrvInputRange.Text = ((ID == 0)
                        ? string.Format(graphInfo.format, graphInfo.min)
                        : ((1 == ID)
                            ? string.Format(graphInfo.format, graphInfo.max)
                            : string.Format(graphInfo.format, graphInfo.min, graphInfo.max)));
                    // The box's own limits and message text are taken from the same table entry,
                    // so they match the limits SetSmapleGraphValue applies.
                    mTextBox.dValMax = graphInfo.max;
                    mTextBox.dValMin = graphInfo.min;
                    mTextBox.szMessageRange = CamWndLblCrvInputRange.Text;
                    break;
                }
            }

            // Marks this box's point on the sample graph. The lost-focus handler clears it again
            // with -1.
            CamWndCRVSettingPictureBox.SetFocusPoint(ID);
            CamWndCRVSettingPictureBox.Refresh();
        }

        /// <summary>
        /// Saves the control with the given ID to the accessor. Returns false while loading or
        /// closing, and for unknown IDs, so callers skip the refresh. Otherwise it returns true
        /// even if validation showed a message, except for cycle time (204) when the text does not
        /// parse.
        /// </summary>
        private bool SetCtrlValue(int ctrlId, out bool bMsgBoxShown)
        {
            bool bRet = false;
            bMsgBoxShown = false;

            // Both flags block saves: m_isUpdating while code fills the boxes, and m_bIsClosing
            // when it is set.
            if (m_isUpdating || m_bIsClosing)
            {
                return false;
            }

            bRet = true;
            string szUnitIn = string.Empty;
            string szUnitOut = string.Empty;
            double d1Cycle = 0;
            switch (ctrlId)
            {
                case 101:
                    CheckResolveValue(out bMsgBoxShown);
                    break;


                // A unit change stores the unit code together with the current cycle text. The
                // value itself is not range-checked on this path.
                case 102:
                    szUnitIn = CamWndCycleLenUnitCB.Text.ToString();
                    m_InOutUnit.szUnitIn = szUnitIn;
                    ushort wUnitIn1 = m_InOutUnit.GetwUnitin();
                    m_dataAccessor.Set1CycleValue(wUnitIn1,
                        szUnitIn, CamWndCycleTB.Text);
                    break;

                case 201:
                    Check1CycleValue(CamWndCycleTB.Text, out bMsgBoxShown);
                    break;

                // Same as case 102, for the stroke unit and the stroke text.
                case 103:
                    szUnitOut = CamWndStrokeUnitCB.Text.ToString();
                    m_InOutUnit.szUnitOut = szUnitOut;
                    ushort wUnitOut1 = m_InOutUnit.GetwUnitOut();
                    m_dataAccessor.SetStrokeValue(wUnitOut1, szUnitOut, CamWndStrokeTB.Text);
                    break;

                case 202:
                    CheckStrokeValue(CamWndStrokeTB.Text, out bMsgBoxShown);
                    break;

                case 204:
                    // The cycle time is written only when the text parses as a number.
                    bRet = double.TryParse(CamWnd1CycleTimeTB.Text, out d1Cycle);
                    if (bRet)
                    {
                        m_dataAccessor.Set1CycleTime(d1Cycle);
                    }
                    break;

                case 203:
                    SetInterzoneNoStroke(CamWndInterzoneNoStrokeTB.Text, out bMsgBoxShown);
                    break;

                case 205:
                    SetInterzoneNoVelocityAndAccelerate(ctrlId, CamWndInterzoneNoVelosityTB.Text, out bMsgBoxShown);
                    break;

                case 206:
                    SetInterzoneNoVelocityAndAccelerate(ctrlId, CamWndInterzoneNoAccelerateTB.Text, out bMsgBoxShown);
                    break;

                // Unknown IDs save nothing and return false, so callers skip the refresh.
                default:
                    bRet = false;
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// For callers that do not need to know whether a message was shown.
        /// </summary>
        private bool SetCtrlValue(int ctrlId)
        {
            bool bMsgBoxShown = false;
            return SetCtrlValue(ctrlId, out bMsgBoxShown);
        }

        /// <summary>
        /// Reloads every field from the accessor after a change. Here the stroke is read in display
        /// form (true), unlike in CheckInputTextBox.
        /// </summary>
        private void UpdateCtrlValue()
        {
            // Returns early when ProfileDataMngMessageBox reports closing, before m_initFlg is
            // set, or while m_isUpdating is true.
            if (ProfileDataMngMessageBox.m_bIsClosing)
            {
                return;
            }

            if (!m_initFlg)
            {
                return;
            }

            if (m_isUpdating)
            {
                return;
            }

            m_dataAccessor.GetResolution();
            string szInnerUnitin = string.Empty;
            string szInnerUnitOut = string.Empty;
            string szValue = string.Empty;
            string szVelUnit = string.Empty;
            string szAccUnit = string.Empty;
            string szFormat = string.Empty;
            string szCycleTimeFormat = string.Empty;
            double dStroke = 0;
            double d1Cycle = 0;
            double d1CiycleTime = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;
            // The cycle time is reformatted with three decimals, as in LoadCamData.
            ushort wDecLen = 3;

            // Refreshes m_InOutUnit from the accessor so all the text below reflects the saved
            // values.
            ushort wUnitIn =
                m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref szInnerUnitin);

            ushort wUnitOut = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szInnerUnitOut, true);

            m_InOutUnit.szUnitIn = szInnerUnitin;
            m_InOutUnit.wUnitIn = wUnitIn;
            m_InOutUnit.d1Cycle = d1Cycle;
            m_InOutUnit.w1CycleDecLen = w1CycleDecLen;
            m_InOutUnit.szUnitOut = szInnerUnitOut;
            m_InOutUnit.wUnitOut = wUnitOut;
            m_InOutUnit.dStroke = dStroke;
            m_InOutUnit.wStrokeDecLen = wStrokeDecLen;


            szInnerUnitin = m_InOutUnit.GetUnitInText(false);
            CamWndCycleLenUnitCB.Text = m_InOutUnit.GetUnitInText(true);

            CamWndCycleLenUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szInnerUnitin
                ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitin)
                : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);

            CamWndCycleTB.Text = m_InOutUnit.Get1CycleStr();

            CamWndCycleTB.m_szBeforeText = CamWndCycleTB.Text;

            szInnerUnitOut = m_InOutUnit.GetUnitOutText(false);
            CamWndStrokeUnitCB.Text = m_InOutUnit.GetUnitOutText(true);

            CamWndStrokeUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) !=
                                      szInnerUnitOut
                ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitOut)
                : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);

            CamWndStrokeTB.Text = m_InOutUnit.GetStrokeStr();

            CamWndStrokeTB.m_szBeforeText = CamWndStrokeTB.Text;

            CamWndInterzoneNoStrokeTB.Text = GetInterzoneNoStrokeStr();
            CamWndInterzoneNoStrokeTB.m_szBeforeText = CamWndInterzoneNoStrokeTB.Text;

            CamWndInterzoneNoStrokeUnitLB.Text =
                m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szInnerUnitOut
                    ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitOut)
                    : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);

            // With unit code 9, the initial stroke range is fixed at plus or minus 100 instead of
            // following the stroke amount. The Y scale below follows the same rule.
            if (9 == wUnitOut)
            {
                CamWndInterzoneNoStrokeTB.dValMin = -100;
                CamWndInterzoneNoStrokeTB.dValMax = 100;
            }
            else
            {
                CamWndInterzoneNoStrokeTB.dValMin = -m_InOutUnit.dStroke;
                CamWndInterzoneNoStrokeTB.dValMax = m_InOutUnit.dStroke;
            }

            if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szInnerUnitOut)
            {
                szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szInnerUnitOut);
                szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoStrokeUnitLB.Font,
                    CamWndInterzoneNoStrokeUnitLB.Width, szValue,
                    m_resourceController.GetString(GXW3StringID.STR_141));
                CamWndInterzoneNoStrokeUnitLB.Text = szValue;
            }

            // Unlike LoadCamData, the velocity and acceleration units are read whatever the stroke
            // unit is, so the grid receives them below.
            szVelUnit = m_InOutUnit.GetVelStr();
            CamWndInterzoneNoVelosityUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) !=
                                                   szVelUnit
                ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szVelUnit)
                : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);
            if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szVelUnit)
            {
                szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szVelUnit);
                szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoVelosityUnitLB.Font,
                    CamWndInterzoneNoVelosityUnitLB.Width, szValue, m_resourceController.GetString(GXW3StringID.STR_141));
                CamWndInterzoneNoVelosityUnitLB.Text = szValue;
            }

            szAccUnit = m_InOutUnit.GetAccStr();
            CamWndInterzoneNoAccelerateUnitLB.Text =
                m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szAccUnit
                    ? string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szAccUnit)
                    : m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1);
            if (m_resourceController.GetString(GXW3StringID.STR_NO_UNIT_STRING_1) != szAccUnit)
            {
                szValue = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szAccUnit);
                szValue = profileDataMngNumString.GetEllipsisText(CamWndInterzoneNoAccelerateUnitLB.Font,
                    CamWndInterzoneNoAccelerateUnitLB.Width, szValue, m_resourceController.GetString(GXW3StringID.STR_141));
                CamWndInterzoneNoAccelerateUnitLB.Text = szValue;
            }

            // 表示の切り替え
            stCamCurve curve1 = new stCamCurve();
            m_dataAccessor.GetCurveData(1, ref curve1);
            // The start velocity and acceleration are refilled only when section 1 uses function
            // 12. Otherwise SetInterzoneNoVelAndAccCtrl below clears them.
            if (curve1.wFuncNo == 12)
            {
                stCamCurve curve0 = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve0);
                m_InOutUnit.GetDecVelocity();
                szFormat = m_InOutUnit.GetVelocityFormat();
                CamWndInterzoneNoVelosityTB.Text = string.Format(szFormat, curve0.dVelocity);
                CamWndInterzoneNoVelosityTB.m_szBeforeText = CamWndInterzoneNoVelosityTB.Text;
                CamWndInterzoneNoAccelerateTB.Text = string.Format(szFormat, curve0.dAccelerate);
                CamWndInterzoneNoAccelerateTB.m_szBeforeText = CamWndInterzoneNoAccelerateTB.Text;
            }

            // Reformats the box's own text rather than reading the accessor again. Text that does
            // not parse is shown as zero.
            double.TryParse(CamWnd1CycleTimeTB.Text, out d1CiycleTime);
            szCycleTimeFormat = m_InOutUnit.GetFromat(wDecLen);

            CamWnd1CycleTimeTB.Text = string.Format(szCycleTimeFormat, d1CiycleTime);
            // Boundaries and the grid are recalculated only when reformatting changed the cycle
            // time text.
            if (CamWnd1CycleTimeTB.m_szBeforeText != CamWnd1CycleTimeTB.Text)
            {
                m_dataAccessor.CalcBoundaryValue();
                objFlexGridData.UpdateGrid();
            }

            CamWnd1CycleTimeTB.m_szBeforeText = CamWnd1CycleTimeTB.Text;

            // The grid units are updated before the redraw below reads them.
            objFlexGridData.SetVelUnit(szVelUnit, szAccUnit);
            objFlexGridData.SetGridUnit(m_sInputType, szInnerUnitin, szInnerUnitOut);

            // Redraws, then sets the start-box state again for the new units and functions.
            UpdateCamGraph();
            SetInterzoneNoVelAndAccCtrl();

            stCamCurve curve = new stCamCurve();
            m_dataAccessor.GetCurveData(0, ref curve);
            m_Graph.SetXScale(m_InOutUnit.GetUnitInText(false), m_InOutUnit.d1Cycle, curve.dAngle);
            // Y scale: 100 for unit code 9, otherwise the stroke amount.
            double dbl = (9 == m_InOutUnit.wUnitOut ? 100
                : m_InOutUnit.dStroke);
            m_Graph.SetYScale(m_InOutUnit.GetUnitOutText(false), dbl);
        }

        /// <summary>
        /// Reached through the unit combos' Leave handlers. After a save the hint returns to the
        /// stroke range.
        /// </summary>
        private void ComboBoxOnLostFocus(object sender)
        {
            if (!m_initFlg)
            {
                return;
            }


            int iCtrlID = 0;
            iCtrlID = ((CamWndCombox) sender).ID;
            if (!SetCtrlValue(iCtrlID))
            {
                return;
            }

            UpdateCtrlValue();
            SetScopeRange(CamScopeMode.Stroke);
        }

        /// <summary>
        /// Shared by the three combos. After a save the hint switches to the unit that was just
        /// changed, while the resolution combo (101) leaves the hint as it is.
        /// </summary>
        private void ComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            int iCtrlID = 0;
            iCtrlID = ((CamWndCombox) sender).ID;

            if (!SetCtrlValue(iCtrlID))
            {
                return;
            }

            UpdateCtrlValue();

            if (103 == iCtrlID)
            {
                SetScopeRange(CamScopeMode.StrokeUnit);
            }
            else if (102 == iCtrlID)
            {
                SetScopeRange(CamScopeMode.CycleUnit);
            }
        }

        private void CamWndStrokeUnitCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }


        /// <summary>
        /// Bound to both GotFocus and Enter, so the hint appears however the combo gains focus.
        /// </summary>
        private void CamWndStrokeUnitCB_UnitComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.StrokeUnit);
        }

        private void CamWndStrokeUnitCB_UnitComboBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        private void CamWndCycleTB_TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        private void CamWndStrokeTB_TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        private void CamWnd1CycleTimeTB_TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        private void CamWnd1CycleTimeTB_OnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.CycleTime);
        }

        private void CamWndCycleLenUnitCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            ComboBoxOnLostFocus(sender);
        }

        private void CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.CycleUnit);
        }

        private void CamWndCycleLenUnitCB_UnitComboBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        /// <summary>
        /// Leave validates the resolution with messages. LostFocus, below, saves without messages
        /// and refreshes only when the text differs from the stored resolution.
        /// </summary>
        private void CamWndResolveCB_ComboBoxOnLeave(object sender, EventArgs e)
        {
            ResolveCB_ComboBoxOnLeave();
        }


        private void CamWndResolveCB_ComboBoxOnLostFoucs(object sender, EventArgs e)
        {
            ResolveCB_ComboBoxOnLostFoucs();
        }

        private void CamWndResolveCB_ComboBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Resolve);
        }


        /// <summary>
        /// Enter saves the combo the same way a selection change does, then switches the hint to
        /// the edited unit.
        /// </summary>
        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            if (Keys.Return == e.KeyCode)
            {
                int iCtrlID = 0;
                iCtrlID = ((CamWndCombox) sender).ID;
                if (!SetCtrlValue(iCtrlID))
                {
                    return;
                }

                UpdateCtrlValue();

                if (103 == iCtrlID)
                {
                    SetScopeRange(CamScopeMode.StrokeUnit);
                }
                else if (102 == iCtrlID)
                {
                    SetScopeRange(CamScopeMode.CycleUnit);
                }
            }
        }

        /// <summary>
        /// Shared by the cycle, stroke, cycle-time and three start-value boxes. Their IDs route the
        /// save in SetCtrlValue.
        /// </summary>
        private void TextBoxOnLeave(object sender, EventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            int iCtrlID = 0;
            iCtrlID = ((CamWndTextBox) sender).ID;
            if (!SetCtrlValue(iCtrlID))
            {
                return;
            }

            UpdateCtrlValue();
            SetScopeRange(CamScopeMode.Stroke);
        }

        /// <summary>
        /// Shared Enter handler for the same six boxes. Unlike Leave, it keeps the current hint.
        /// </summary>
        private void CamWndCycleTB_KeyDown(object sender, KeyEventArgs e)
        {
            if (!m_initFlg)
            {
                return;
            }

            if (Keys.Return == e.KeyCode)
            {
                int iCtrlID = 0;
                iCtrlID = ((CamWndTextBox) sender).ID;
                if (!SetCtrlValue(iCtrlID))
                {
                    return;
                }

                UpdateCtrlValue();
            }
        }

        private void CamWndSetMethodFoldChange()
        {
            // Folding hides the three input groups and narrows the group to 380 pixels, and the
            // arrow turns to point right.
            CamWndSetMethodGB.Width = SETTING_METHOD_FOLD_WIDTH;
            m_bSetMethodGB_Show = const_bDisvisable;
            CamWndSetMethodBtn.RightArrow();
            CamWndCycleLenSetGB.Visible = const_bDisvisable;
            CamWndStrokeSetGB.Visible = const_bDisvisable;
            CamWnd1CycleTimeGB.Visible = const_bDisvisable;
        }

        private void CamWndSetMethodUnfoldChange()
        {
            // The width follows the cycle-time group's right edge plus 30, so it tracks the layout
            // CSVControlName computed.
            CamWndSetMethodGB.Width = CamWnd1CycleTimeGB.Right + 30;
            m_bSetMethodGB_Show = const_bVisable;
            CamWndSetMethodBtn.LeftArrow();
            CamWndCycleLenSetGB.Visible = const_bVisable;
            CamWndStrokeSetGB.Visible = const_bVisable;
            CamWnd1CycleTimeGB.Visible = const_bVisable;
        }

        private void CamWndCurveDetailFoldChange()
        {
            CamWndCurveDetailGB.Visible = const_bDisvisable;
            // Example: a 923-pixel stroke group puts the label at 923 - 7 - 200 = 716 and the
            // 20-pixel button at 716 - 7 - 20 = 689, and makes the grid panel 923 - 14 = 909 wide.
            CamWndMicroAdjustLB.Left = CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE -
                                       MICRO_ADJUST_LB_SHIFT_LEFT_DISTANCE;
            CamWndMicroAdjustLB.Top = CURVE_DETAIL_GB_TOP;
            CamWndMicroAdjustLB.Visible = const_bVisable;
            CamWndCurveDetailBtn.Left = CamWndMicroAdjustLB.Left - CONTROL_EDGE_DISTANCE -
                                        CamWndCurveDetailBtn.Width;
            CamWndCurveDetailBtn.Top = CURVE_DETAIL_BTN_TOP;
            m_bCurDetailGB_Show = const_bDisvisable;
            CamWndCurveDetailBtn.LeftArrow();
            CamWndStrokeFlexGridPL.Width = CamWndStrokeGB.Width - (CONTROL_EDGE_DISTANCE * 2);
        }

        protected override void CamWndCurveDetailUnfoldChange()
        {
            CamWndMicroAdjustLB.Visible = const_bDisvisable;
            // Example: a 923-pixel stroke group with the 330-pixel detail group gives a group left
            // of 586, a button at 559, and a grid width of 923 - 330 - 14 - 7 = 572.
            CamWndCurveDetailGB.Left = CamWndStrokeGB.Width - CONTROL_EDGE_DISTANCE -
                                       CamWndCurveDetailGB.Width;
            CamWndCurveDetailGB.Top = CURVE_DETAIL_GB_TOP;
            CamWndCurveDetailGB.Visible = const_bVisable;
            CamWndCurveDetailBtn.Left = CamWndCurveDetailGB.Left - CONTROL_EDGE_DISTANCE -
                                        CamWndCurveDetailBtn.Width;
            CamWndCurveDetailBtn.Top = CURVE_DETAIL_BTN_TOP;
            m_bCurDetailGB_Show = const_bVisable;
            CamWndCurveDetailBtn.RightArrow();
            CamWndStrokeFlexGridPL.Width = CamWndStrokeGB.Width - CamWndCurveDetailGB.Width -
                                           (CONTROL_EDGE_DISTANCE * 2) - CONTROL_EDGE_DISTANCE;
            // Selects the current row again with NONE. UpdateSampleGraph needs the detail group
            // visible, so the panel can only be filled now that it is shown.
            SetSection(CamDataConstants.MSG_W_PARAM.NONE, m_selectedRow);
        }

        /// <summary>
        /// Writes the range hint for the focused field into the two labels. Long unit names are cut
        /// to 10 characters, or 20 for velocity and acceleration, and a continuation mark is added.
        /// </summary>
        private void SetScopeRange(CamScopeMode mode)
        {
            // Separator placed between the min and the max in the range hints.
            string szRet = m_resourceController.GetString(GXW3StringID.STR_COMMAND4);
            string szFormat = string.Empty;
            string szGetUnit = "";
            string szWk = "";
            string szMin = string.Empty;
            string szMax = string.Empty;
            string sInnerUnitin = string.Empty;
            double d1Cycle = 0;
            double dStroke = 0;
            ushort w1CycleDecLen = 0;
            ushort wStrokeDecLen = 0;
            string szUnitOut = string.Empty;
            string szTitle = string.Empty;
            const double c_dmin = 0.00000000000001;
            const double c_dmax = 10000000000;

            m_dataAccessor.Get1CycleValue(ref d1Cycle, ref w1CycleDecLen, ref sInnerUnitin);

            // The returned unit code selects the decimal table below and the fixed plus-or-minus
            // 100 case for code 9.
            ushort wUnitOut = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szUnitOut, false);

            int iDecLen = 0;
            int iIntLen = 0;

            PostOperationMessage(1041u);

            string szMaxUnit = m_resourceController.GetString(GXW3StringID.STR_IS_MAX);
            // English cultures need a space before the "max" suffix.
            if (szEn == szCultName || szEn_MSF == szCultName)
            {
                szMaxUnit = " " + szMaxUnit;
            }

            ushort wDataDecLen = 0;
            // Decimal places for the velocity and acceleration range hints, chosen by stroke unit
            // code. Unknown codes get 0. SetInterzoneNoVelocityAndAccelerate rounds input by the
            // same table.
            switch (wUnitOut)
            {
                case 9:
                    wDataDecLen = 3;
                    break;
                case 2:
                    wDataDecLen = 3;
                    break;
                case 1:
                    wDataDecLen = 3;
                    break;
                case 15:
                    wDataDecLen = 3;
                    break;
                case 0:
                    wDataDecLen = 2;
                    break;
                case 3:
                    wDataDecLen = 0;
                    break;
                default:
                    wDataDecLen = 0;
                    break;
            }

            // Each mode sets the heading (title, shortened unit and max suffix) and the range
            // line.
            switch (mode)
            {
                case CamScopeMode.Cycle:
                case CamScopeMode.CycleUnit:
                    // 入力幅の最大、最小値の取得
                    profileDataMngNumString.GetNumberLength(c_dmin, ref iIntLen, ref iDecLen);
                    szFormat = m_InOutUnit.GetFromat((ushort) iDecLen);
                    szMin = string.Format(szFormat, c_dmin);
                    // Cycle length and stroke amount share fixed limits of 1e-14 to 1e10, the same
                    // dValMin and dValMax that LoadCamData sets.
                    szMax = string.Format("{0:F1}", c_dmax);

                    szGetUnit = m_InOutUnit.GetUnitInText(false);

                    if ("" != szGetUnit)
                    {
                        // Unit names longer than 10 characters keep their first 10 characters plus
                        // the STR_1046 mark. For example, a 14-character name shows 10 characters
                        // and the mark.
                        if (10 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 10) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);

                        szWk = m_resourceController.GetString(GXW3StringID.STR_CAM02) + szGetUnit + szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM02) +
                                                        szMaxUnit;
                    }

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}\n", szMin, szMax);
                    CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STR_NOTE_MSG);
                    break;

                case CamScopeMode.StrokeValue:
                case CamScopeMode.StrokeUnit:
                    // ストローク量の最大、最小値の取得
                    szFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                    szGetUnit = m_InOutUnit.GetUnitOutText(false);

                    if ("" != szGetUnit)
                    {
                        if (10 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 10) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);

                        szWk = m_resourceController.GetString(GXW3StringID.STR_CAM03) + szGetUnit + szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM03) +
                                                        szMaxUnit;
                    }

                    profileDataMngNumString.GetNumberLength(c_dmin, ref iIntLen, ref iDecLen);
                    szFormat = m_InOutUnit.GetFromat((ushort) iDecLen);
                    szMin = string.Format(szFormat, c_dmin);
                    szMax = string.Format("{0:F1}", c_dmax);

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}\n", szMin, szMax);
                    CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STR_NOTE_MSG);
                    break;

                case CamScopeMode.Stroke:

                    szFormat = m_InOutUnit.GetFromat(wStrokeDecLen);
                    szGetUnit = m_InOutUnit.GetUnitOutText(false);
                    szTitle = m_resourceController.GetString(GXW3StringID.STR_XW3_CHECK_MESSAGE9);
                    if ("" != szGetUnit)
                    {
                        if (10 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 10) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);

                        szWk = szTitle + szGetUnit + szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text = szTitle + szMaxUnit;
                    }

                    // Code 9 shows a fixed -100 to 100 without the note line, matching the limits
                    // UpdateCtrlValue sets for that code.
                    if (9 == wUnitOut)
                    {
                        szMin = string.Format(szFormat, -(100));
                        szMax = string.Format(szFormat, 100);
                        CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}", szMin, szMax);
                    }
                    else
                    {
                        szMin = string.Format(szFormat, -(m_InOutUnit.dStroke));
                        szMax = string.Format(szFormat, m_InOutUnit.dStroke);
                        CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}\n", szMin, szMax);
                        CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STR_NOTE_MSG);
                    }

                    break;
                case CamScopeMode.Resolve:

                    // The resolution hint is fixed at 8 to 65535, the same limits
                    // CheckResolveValue enforces.
                    CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STR_RESOLUTION_SCOPE);
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}", 8, 65535);

                    break;

                case CamScopeMode.CycleTime:
                    CamWndStrokeSetScopeNmLB.Text =
                        m_resourceController.GetString(GXW3StringID.STR_CYCLE_TIME_SETTING_RANGE);

                    // Cycle time hint is fixed at 0.001 to 100000.000.
                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}", 0.001,
                        string.Format("{0:F3}", 100000d));
                    break;
                case CamScopeMode.InterzoneNoStroke:

                    // The start-stroke hint uses the stroke value just read, formatted with the
                    // stroke's decimal count.
                    szFormat = m_InOutUnit.GetFromat(wStrokeDecLen);

                    szMin = string.Format(szFormat, -(dStroke));
                    szMax = string.Format(szFormat, dStroke);
                    szGetUnit = m_InOutUnit.GetUnitOutText(false);
                    if ("" != szGetUnit)
                    {
                        if (10 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 10) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);

                        szWk = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION06) + szGetUnit +
                               szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text =
                            m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION06) + szMaxUnit;
                    }

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}\n", szMin, szMax);
                    CamWndStrokeScope1LB.Text += m_resourceController.GetString(GXW3StringID.STR_NOTE_MSG);
                    break;

                case CamScopeMode.InterzoneNoVelosity:

                    // The limit is parsed from the resources again rather than taken from
                    // m_InOutUnit. A string that does not parse shows zero at both ends.
                    double tmpVel = 0;
                    double.TryParse(m_resourceController.GetString(GXW3StringID.STR_MAX_VELOCITY_INTERPOLATION),
                        out tmpVel);
                    szFormat = m_InOutUnit.GetFromat(wDataDecLen);

                    szMin = string.Format(szFormat, -tmpVel);
                    szMax = string.Format(szFormat, tmpVel);
                    szGetUnit = m_InOutUnit.GetVelStr();
                    if ("" != szGetUnit)
                    {
                        // Velocity and acceleration units are cut at 20 characters instead of 10.
                        if (20 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 20) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);
                        szWk = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION_VELOCITY_RANGE) +
                               szGetUnit + szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text =
                            m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION_VELOCITY_RANGE) +
                            szMaxUnit;
                    }

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}", szMin, szMax);
                    break;

                case CamScopeMode.InterzoneNoAccelerate:
                    double tmpAcc = 0;
                    double.TryParse(m_resourceController.GetString(GXW3StringID.STR_MAX_ACCELERATE_INTERPOLATION),
                        out tmpAcc);
                    szFormat = m_InOutUnit.GetFromat(wDataDecLen);

                    szMin = string.Format(szFormat, -tmpAcc);
                    szMax = string.Format(szFormat, tmpAcc);
                    szGetUnit = m_InOutUnit.GetAccStr();
                    if ("" != szGetUnit)
                    {
                        if (20 < szGetUnit.Length)
                        {
                            szGetUnit = szGetUnit.Substring(0, 20) +
                                        m_resourceController.GetString(GXW3StringID.STR_1046);
                        }

                        szGetUnit = string.Format(m_resourceController.GetString(GXW3StringID.STR_COMMAND3), szGetUnit);

                        szWk = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION09) + szGetUnit +
                               szMaxUnit;
                        CamWndStrokeSetScopeNmLB.Text = szWk;
                    }
                    else
                    {
                        CamWndStrokeSetScopeNmLB.Text =
                            m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION09) + szMaxUnit;
                    }

                    CamWndStrokeScope1LB.Text = string.Format("{0} " + szRet + " {1}", szMin, szMax);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Uses the unit's decimal count, unless the stored initial stroke has more decimals. For
        /// example, with 3 decimals, 1.23456 shows as 1.23456, not 1.235.
        /// </summary>
        private string GetInterzoneNoStrokeStr()
        {
            double dStroke = 0;
            ushort iDecLen = 0;
            string sUnitInner = string.Empty;

            // The decimal count for the format comes from the stroke setting. The value shown is
            // row 0's dStroke.
            m_dataAccessor.GetStrokeValue(ref dStroke, ref iDecLen, ref sUnitInner, false);
            string szFormat = m_InOutUnit.GetFromat(iDecLen);

            stCamCurve curve = new stCamCurve();
            m_dataAccessor.GetCurveData(0, ref curve);

            int iKeta = new int();
            int iKeta2 = new int();

            // Splits the stored value's digits into integer and decimal counts. The decimal count
            // decides whether the wider format is used.
            profileDataMngNumString.GetNumberLength(curve.dStroke, ref iKeta, ref iKeta2);

            return iKeta2 > iDecLen
                ? string.Format(m_InOutUnit.GetFromat((ushort) iKeta2), curve.dStroke)
                : string.Format(szFormat, curve.dStroke);
        }

        private void SetInterzoneNoStroke(string szValue, out bool bMsgBoxShown)
        {
            string szWk = string.Empty;
            double d = 0;
            double dd = 0;
            ushort w = 0;
            m_dataAccessor.GetStrokeValue(ref dd, ref w, ref szWk, false);
            int UnitCount = 0;
            int iIntLen = 0;
            bMsgBoxShown = false;
            // Text that does not parse shows the range message with the box's current limits and
            // saves nothing.
            if (double.TryParse(szValue, out d))
            {
                profileDataMngNumString.GetNumberLength(szValue, ref iIntLen, ref UnitCount, false);
                // Input with more than 15 significant digits is rejected, since a double keeps
                // only about 15 decimal digits.
                if (15 < iIntLen + UnitCount)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    return;
                }

                stCamCurve curve = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve);
                // The range check uses the unrounded value.
                if (d > CamWndInterzoneNoStrokeTB.dValMax || d < CamWndInterzoneNoStrokeTB.dValMin)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoStrokeTB.dValMin,
                        CamWndInterzoneNoStrokeTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                    bMsgBoxShown = true;
                    return;
                }

                // Only dStroke changes. The rest of row 0 is written back as it was read.
                curve.dStroke = d;
                m_dataAccessor.SetCurveData(0, ref curve, true, false);
            }
            else
            {
                ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoStrokeTB.dValMin,
                    CamWndInterzoneNoStrokeTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                bMsgBoxShown = true;
            }
        }

        /// <summary>
        /// Velocity and acceleration are rounded to the unit's decimal count before the range
        /// check. For example, with unit code 0 (2 decimals), 1.005 is checked as the rounded
        /// two-decimal value. Both are stored on row 0.
        /// </summary>
        private void SetInterzoneNoVelocityAndAccelerate(int ctrlId, string szValue, out bool bMsgBoxShown)
        {
            string szWk = string.Empty;
            double d = 0;
            double dd = 0;
            double setVal = 0;
            ushort w = 0;

            // The return value is the stroke unit code, which selects the decimal count in the
            // switch below.
            ushort wDecLen =
                m_dataAccessor.GetStrokeValue(ref dd, ref w, ref szWk, false);
            int UnitCount = 0;
            int iIntLen = 0;
            bool bRet;
            bMsgBoxShown = false;

            bRet = double.TryParse(szValue, out d);
            if (!bRet)
            {
                switch (ctrlId)
                {
                    case 205:
                        ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoVelosityTB.dValMin,
                            CamWndInterzoneNoVelosityTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                        break;
                    case 206:
                        ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoAccelerateTB.dValMin,
                            CamWndInterzoneNoAccelerateTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                        break;
                }

                bMsgBoxShown = true;
                return;
            }

            if (bRet)
            {
                // Same decimal table as in SetScopeRange, so stored values have the precision the
                // hint shows. For example, code 0 gives 2 decimals and code 3 gives 0.
                switch (wDecLen)
                {
                    case 9:
                        w = 3;
                        break;
                    case 2:
                        w = 3;
                        break;
                    case 1:
                        w = 3;
                        break;
                    case 15:
                        w = 3;
                        break;
                    case 0:
                        w = 2;
                        break;
                    case 3:
                        w = 0;
                        break;
                    default:
                        w = 0;
                        break;
                }

                setVal = profileDataMngDouble.Round(d, w);

                // The digit count is taken from the typed text, not from the rounded value.
                profileDataMngNumString.GetNumberLength(szValue, ref iIntLen, ref UnitCount, false);
                if (15 < iIntLen + UnitCount)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    bRet = false;
                }
            }

            if (bRet)
            {
                stCamCurve curve = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve);
                switch (ctrlId)
                {
                    case 205:
                        // Checked after rounding, so a value that lies within the limit once
                        // rounded is accepted at its rounded value.
                        if (setVal > CamWndInterzoneNoVelosityTB.dValMax ||
                            setVal < CamWndInterzoneNoVelosityTB.dValMin)
                        {
                            ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoVelosityTB.dValMin,
                                CamWndInterzoneNoVelosityTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                            bMsgBoxShown = true;
                            return;
                        }

                        curve.dVelocity = setVal;
                        break;
                    case 206:
                        if (setVal > CamWndInterzoneNoAccelerateTB.dValMax ||
                            setVal < CamWndInterzoneNoAccelerateTB.dValMin)
                        {
                            ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndInterzoneNoAccelerateTB.dValMin,
                                CamWndInterzoneNoAccelerateTB.dValMax, 0.000000000000001, 0.000000000000001, -1);
                            bMsgBoxShown = true;
                            return;
                        }

                        curve.dAccelerate = setVal;
                        break;
                }

                // Only the edited field of row 0 changes before the row is written back.
                m_dataAccessor.SetCurveData(0, ref curve, true, false);
            }
        }

        /// <summary>
        /// A stored flag of 0 means the panel is open. The fold or unfold call it triggers flips
        /// m_bSetMethodGB_Show and m_bCurDetailGB_Show again.
        /// </summary>
        private void UpdateDetailButton()
        {
            // Trace: a stored 1 makes this flag false, so the unfold branch runs and leaves the
            // panel open. A stored 0 makes it true, and the fold branch leaves the panel closed.
            m_bSetMethodGB_Show = m_dataAccessor.GetInOutFlag() != 0 ? false : true;
            if (m_bSetMethodGB_Show)
            {
                CamWndSetMethodFoldChange();
            }
            else
            {
                CamWndSetMethodUnfoldChange();
            }

            // The same inversion applies to the curve-detail panel. Its unfold branch also selects
            // m_selectedRow again.
            m_bCurDetailGB_Show = m_dataAccessor.GetCurveFlag() != 0 ? false : true;
            if (m_bCurDetailGB_Show)
            {
                CamWndCurveDetailFoldChange();
            }
            else
            {
                CamWndCurveDetailUnfoldChange();
            }
        }

        /// <summary>
        /// Keeps the layout from shrinking below 1300 x 600. Once the base panel is narrower than
        /// that, it scrolls (AutoScroll) instead.
        /// </summary>
        private void CamSectionInterpolationEditor_Resize(object sender, EventArgs e)
        {
            // Example: a 1000-pixel base panel keeps the container at 1280 wide and sets the graph
            // splitter to 980. At 900 it uses the 930 floor, and at 1500 the container is 1480
            // with the splitter at 1460.
            if (panelBase.Width < CAM_WND_MIN_WIDTH)
            {
                splitContainer1.Width = CAM_WND_MIN_WIDTH - (CAM_WND_MARGIN * 2);
                if (panelBase.Width < CAM_WND_GRAPH_MIN_WIDTH)
                {
                    splitContainer3.SplitterDistance =
                        CAM_WND_GRAPH_MIN_WIDTH - (CAM_WND_MARGIN * 2);
                }
                else
                {
                    splitContainer3.SplitterDistance = panelBase.Width - (CAM_WND_MARGIN * 2);
                }
            }
            else
            {
                splitContainer1.Width = panelBase.Width - (CAM_WND_MARGIN * 2);
                splitContainer3.SplitterDistance = splitContainer1.Width - (CAM_WND_MARGIN * 2);
            }

            // The test uses the editor's own height, while the fill uses the base panel's height.
            // Below 600 the container stays 590 high.
            if (Height < CAM_WND_MIN_HEIGHTH)
            {
                splitContainer1.Height = CAM_WND_MIN_HEIGHTH - CAM_WND_MARGIN;
            }
            else
            {
                splitContainer1.Height = panelBase.Height - CAM_WND_MARGIN;
            }
        }

        /// <summary>
        /// Keeps the graph area at least 350 high and the grid area at least 200 high, when the
        /// container is tall enough for each.
        /// </summary>
        private void panelGraph_Resize(object sender, EventArgs e)
        {
            // Skipped during loading, so the splitter is not moved while code lays out the
            // controls.
            if (m_isUpdating)
            {
                return;
            }

            // Example: in a 500-pixel container, a 300-pixel graph half is raised to 350. In a
            // 700-pixel container, a 560-pixel graph half is lowered to 500 so the grid keeps 200.
            if (splitContainer1.Panel1.Height < CAM_WND_PANEL1_HEIGHTH && splitContainer1.Height > CAM_WND_PANEL1_HEIGHTH)
            {
                splitContainer1.SplitterDistance = CAM_WND_PANEL1_HEIGHTH;
            }
            else if (splitContainer1.Panel1.Height > splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH &&
                     0 < splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH)
            {
                splitContainer1.SplitterDistance = splitContainer1.Height - CAM_WND_PANEL2_HEIGHTH;
            }
        }


        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Repaints the container after the user drags the splitter.
            splitContainer1.Refresh();
        }

        /// <summary>
        /// Checks digit count and range first. If Set1CycleRange rejects the new length, the user
        /// is asked to confirm. Cancel keeps the old value; OK forces the range change before the
        /// length is saved.
        /// </summary>
        private void Check1CycleValue(string szValue, out bool bMsgBoxShown)
        {
            double d = 0;
            int UnitCount = 0;
            int iIntLen = 0;
            bool bFlag = false;
            bMsgBoxShown = false;

            // When the digits cannot be counted, nothing happens: no message is shown and nothing
            // is saved.
            if (profileDataMngNumString.GetNumberLength(szValue, ref iIntLen, ref UnitCount, false))
            {
                objFlexGridData.GetCurveMax1CycleDecLen(UnitCount);

                if (15 < iIntLen + UnitCount)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                }
                else
                {
                    bFlag = true;
                }
            }

            if (bFlag)
            {
                bool bRet = true;
                // Parsed again from the box text, which is the same text SetCtrlValue passed in as
                // szValue.
                double.TryParse(CamWndCycleTB.Text, out d);

                if (d > CamWndCycleTB.dValMax || d < CamWndCycleTB.dValMin)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndCycleTB.dValMin, CamWndCycleTB.dValMax,
                        0.000000000000001, 0.000000000000001, -1);
                    bMsgBoxShown = true;
                    bFlag = false;
                    return;
                }

                string szUnitIn = CamWndCycleLenUnitCB.Text.ToString();
                m_InOutUnit.szUnitIn = szUnitIn;
                ushort wUnitIn = m_InOutUnit.GetwUnitin();

                // Called with false first. If that fails, the user is asked, and only OK leads to
                // the second call with true before the value is saved.
                bRet = m_dataAccessor.Set1CycleRange(szValue, wUnitIn, false);

                if (!bRet)
                {
                    DialogResult result = ProfileDataMngMessageBox.ShowChange1CycleInformationMsg();
                    bMsgBoxShown = true;
                    if (DialogResult.Cancel == result)
                    {
                        return;
                    }
                }

                if (!bRet && double.TryParse(CamWndCycleTB.Text, out d))
                {
                    m_dataAccessor.Set1CycleRange(szValue, wUnitIn, true);
                }

                // Saved with the unit currently in the combo, and then the hint switches to the
                // cycle range.
                m_dataAccessor.Set1CycleValue(wUnitIn,
                    szUnitIn, szValue);
                SetScopeRange(CamScopeMode.Cycle);
            }
        }

        private void ResolveCB_ComboBoxOnLeave()
        {
            bool bMsgBoxShown = false;
            // Validates with messages and saves values in range, then returns the hint to the
            // stroke range.
            CheckResolveValue(out bMsgBoxShown);
            SetScopeRange(CamScopeMode.Stroke);
        }


        private void ResolveCB_ComboBoxOnLostFoucs()
        {
            // Unchanged text returns at once. A changed, valid value is saved and the boxes are
            // refreshed, while invalid text is left for the Leave check to report.
            if (m_dataAccessor.GetResolution().ToString() == CamWndResolveCB.Text)
            {
                return;
            }

            if (!SaveResolveValue())
            {
                return;
            }

            UpdateCtrlValue();
        }

        /// <summary>
        /// Used on lost focus: saves only if the value parses as ushort and is at least 8, with no
        /// message. CheckResolveValue does the same but reports errors.
        /// </summary>
        private bool SaveResolveValue()
        {
            ushort w = 0;
            bool bRet = false;

            bRet = ushort.TryParse(CamWndResolveCB.Text.ToString(), out w);
            if (!bRet)
            {
                return bRet;
            }

            bRet = false;
            // Example: "4" parses but is below 8, so it is not saved. "70000" does not parse as
            // ushort, so it is not saved either.
            if (8 <= w)
            {
                m_dataAccessor.SetResolution(w);
                bRet = true;
            }

            return bRet;
        }

        private void CheckResolveValue(out bool bMsgBoxShown)
        {
            ushort w = 0;
            bMsgBoxShown = false;

            // ushort parsing caps the value at 65535, so only the lower limit of 8 needs its own
            // check.
            if (!ushort.TryParse(CamWndResolveCB.Text.ToString(), out w))
            {
                ProfileDataMngMessageBox.ShowRangErrorMsg(8, 65535,
                    0.000000000000001, 0.000000000000001, -1);
                bMsgBoxShown = true;
                return;
            }

            if (8 > w)
            {
                ProfileDataMngMessageBox.ShowRangErrorMsg(8, 65535,
                    0.000000000000001, 0.000000000000001, -1);
                bMsgBoxShown = true;
                return;
            }

            // Reached only when the value is from 8 to 65535.
            m_dataAccessor.SetResolution(w);
        }

        private void CheckStrokeValue(string szValue, out bool bMsgBoxShown)
        {
            bMsgBoxShown = false;

            if (m_isUpdating)
            {
                return;
            }

            double d = 0;
            int UnitCount = 0;
            int iIntLen = 0;

            // Text that does not parse is ignored without a message, unlike the other save paths.
            if (double.TryParse(szValue, out d))
            {
                profileDataMngNumString.GetNumberLength(szValue, ref iIntLen, ref UnitCount, false);
                if (15 < iIntLen + UnitCount)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    bMsgBoxShown = true;
                    return;
                }

                if (d > CamWndStrokeTB.dValMax || d < CamWndStrokeTB.dValMin)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(CamWndStrokeTB.dValMin, CamWndStrokeTB.dValMax,
                        0.000000000000001, 0.000000000000001, -1);
                    bMsgBoxShown = true;
                    return;
                }
                else
                {
                    // Updates the cached stroke first, then saves the typed text with the current
                    // unit code and name.
                    m_InOutUnit.dStroke = d;

                    m_dataAccessor.SetStrokeValue(m_InOutUnit.wUnitOut, m_InOutUnit.szUnitOut, szValue);
                }
            }
        }

        public override void UpdateView()
        {
            // A full reload, which also selects row 1 again.
            LoadCamData();
        }

        private void CSVControlName()
        {
            // Used only to measure label texts. Each label is sized to its text and its box placed
            // just to its right.
            Graphics gr = CreateGraphics();
            

            // 設定方法GB
            CamWndCycleLenLabel.Text = m_resourceController.GetString(GXW3StringID.STR_CYCL_LEN_VAL);

            SizeF sizeF = gr.MeasureString(CamWndCycleLenLabel.Text, Font);
            CamWndCycleLenLabel.Width = (int) sizeF.Width;

            CamWndCycleTB.Location = new Point(CamWndCycleLenLabel.Right + 5,
                CamWndCycleLenLabel.Location.Y - 2);

            CamWndCycleUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.STR_CYCL_LEN_UNIT);
            CamWndCycleLenUnitCB.Location = new Point(CamWndCycleTB.Location.X,
                CamWndCycleUnitSetLB.Location.Y - 2);

            CamWndStrokeLB.Text = m_resourceController.GetString(GXW3StringID.STR_STROKE_QTY_VAL);
            SizeF sizeF1 = gr.MeasureString(CamWndStrokeLB.Text, Font);
            CamWndStrokeLB.Width = (int) sizeF1.Width;
            CamWndStrokeTB.Location = new Point(CamWndStrokeLB.Right + 5,
                CamWndStrokeLB.Location.Y - 2);

            CamWndStrokeUnitSetLB.Text = m_resourceController.GetString(GXW3StringID.STR_STROKE_QTY_UNIT);
            CamWndStrokeUnitCB.Location = new Point(CamWndStrokeTB.Location.X,
                CamWndStrokeUnitSetLB.Location.Y - 2);


            CamWndCycleLenSetGB.Text = m_resourceController.GetString(GXW3StringID.STR_CYCL_LEN_SETTING);
            // Group widths add up the label, the box, the margin and padding. For example, a
            // 62-pixel label with the 160-pixel box gives 62 + 160 + 10 + 10 = 242.
            CamWndCycleLenSetGB.Width = CamWndCycleLenLabel.Width + CamWndCycleTB.Width + CAM_WND_MARGIN + 10;
            CamWndCycleLenSetGB.Height = CamWndCycleTB.Bottom + 5;

            CamWndStrokeSetGB.Text = m_resourceController.GetString(GXW3StringID.STR_STROKE_QTY_SETTING);
            CamWndStrokeSetGB.Width = CamWndStrokeLB.Width + CamWndStrokeTB.Width + CAM_WND_MARGIN + 20;
            CamWndStrokeSetGB.Height = CamWndStrokeTB.Bottom + 5;
            // The cycle, stroke and cycle-time groups sit side by side, 30 pixels apart. This sets
            // the unfolded width that CamWndSetMethodUnfoldChange computes.
            CamWndStrokeSetGB.Location = new Point(CamWndCycleLenSetGB.Right + 30, CamWndCycleLenSetGB.Location.Y);

            CamWndStrokeSetScopeNmLB.Text = m_resourceController.GetString(GXW3StringID.STR_SETTING_RANGE);
            CamWndResolveLB.Text = m_resourceController.GetString(GXW3StringID.STR_RESOLUTION);

            // 詳細設定GB
            CamWndStrokeGB.Text = m_resourceController.GetString(GXW3StringID.STR_DETAIL_SETTING);
            CamWndCurveDetailGB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION_SETTING);

            CamWndCRVInputRangeGB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_RANGENOTE);
            CamWndLabelACCRange2.Text = m_resourceController.GetString(GXW3StringID.STR_ACC_LIMIT_RANGE_2);
            CamWndLabelCRVRange.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_CURVE_RANGE);
            CamWndLabelACCRange1.Text = m_resourceController.GetString(GXW3StringID.STR_ACC_LIMIT_RANGE_1);
            CamWndLabelCRVRangeStart.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_CURVE_RANGE_START);
            CamWndLabelACCRange.Text = m_resourceController.GetString(GXW3StringID.STR_ACC_LIMIT_RANGE);
            CamWndLabelCRVRangeEnd.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_CURVE_RANGE_END);

            // 初期ストロークの設定
            CamWndLableInterzoneNoStroke.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION05);
            SizeF sizeF2 = gr.MeasureString(CamWndLableInterzoneNoStroke.Text, Font);
            CamWndLableInterzoneNoStroke.Width = (int) sizeF2.Width;
            // The start stroke, velocity and acceleration controls are chained left to right, each
            // label starting 2 pixels after the previous unit label.
            CamWndInterzoneNoStrokeTB.Location = new Point(CamWndLableInterzoneNoStroke.Right + 2,
                CamWndLableInterzoneNoStroke.Location.Y - 4);
            CamWndInterzoneNoStrokeUnitLB.Location = new Point(CamWndInterzoneNoStrokeTB.Right + 2,
                CamWndLableInterzoneNoStroke.Location.Y);

            CamWndMicroAdjustLB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_CRV_SETTING);

            // カム1サイクル時間の設定
            CamWnd1CycleTimeLB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_ONECYCLE_TIME_VALUE);

            SizeF sizeF3 = gr.MeasureString(CamWnd1CycleTimeLB.Text, Font);
            CamWnd1CycleTimeLB.Width = (int) sizeF3.Width;

            CamWnd1CycleTimeTB.Location = new Point(CamWnd1CycleTimeLB.Right,
                CamWnd1CycleTimeLB.Location.Y - 2);

            CamWnd1CycleTimeUnitLB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_ONECYCLE_TIME_VALUE_1);
            CamWnd1CycleTimeUnitLB.Location = new Point(CamWnd1CycleTimeTB.Right + 1,
                CamWnd1CycleTimeTB.Location.Y + 2);

            CamWnd1CycleTimeGB.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_ONECYCLE_TIME_VALUE_2);
            CamWnd1CycleTimeGB.Location = new Point(CamWndStrokeSetGB.Right + 30, CamWndStrokeSetGB.Location.Y);
            CamWnd1CycleTimeGB.Width = CamWnd1CycleTimeUnitLB.Right + 5;
            CamWnd1CycleTimeGB.Height = CamWndStrokeSetGB.Height;

            // 初期速度の設定
            CamWndLableInterzoneNoVelosity.Text = m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION07);
            SizeF sizeF4 = gr.MeasureString(CamWndLableInterzoneNoVelosity.Text, Font);
            CamWndLableInterzoneNoVelosity.Width = (int) sizeF4.Width;
            CamWndLableInterzoneNoVelosity.Location = new Point(CamWndInterzoneNoStrokeUnitLB.Right + 2,
                CamWndLableInterzoneNoStroke.Location.Y);
            CamWndInterzoneNoVelosityTB.Location = new Point(CamWndLableInterzoneNoVelosity.Right + 2,
                CamWndInterzoneNoStrokeTB.Location.Y);
            CamWndInterzoneNoVelosityUnitLB.Location = new Point(CamWndInterzoneNoVelosityTB.Right + 2,
                CamWndLableInterzoneNoVelosity.Location.Y);

            // 初期加速度の設定
            CamWndLableInterzoneNoAccelerate.Text =
                m_resourceController.GetString(GXW3StringID.STR_CAM_INTERPOLATION08);
            SizeF sizeF5 = gr.MeasureString(CamWndLableInterzoneNoAccelerate.Text, Font);
            CamWndLableInterzoneNoAccelerate.Width = (int) (sizeF5.Width);
            CamWndLableInterzoneNoAccelerate.Location = new Point(CamWndInterzoneNoVelosityUnitLB.Right + 2,
                CamWndLableInterzoneNoStroke.Location.Y);
            CamWndInterzoneNoAccelerateTB.Location = new Point(CamWndLableInterzoneNoAccelerate.Right + 2,
                CamWndInterzoneNoStrokeTB.Location.Y);
            CamWndInterzoneNoAccelerateUnitLB.Location = new Point(CamWndInterzoneNoAccelerateTB.Right + 2,
                CamWndLableInterzoneNoAccelerate.Location.Y);
            
            CamWndSetMethodGB.Text = m_resourceController.GetString(GXW3StringID.STR_SETTING_WAY);
            // The group height follows the cycle-time group's bottom edge plus 5.
            CamWndSetMethodGB.Height = CamWnd1CycleTimeGB.Bottom + 5;

            gr.Dispose();
            gr = null;
        }

        /// <summary>
        /// Enables the initial velocity and acceleration only when section 1 uses function 12, and
        /// writes row 0 back. Otherwise both boxes are cleared and disabled.
        /// </summary>
        public void SetInterzoneNoVelAndAccCtrl()
        {
            stCamCurve curveN1 = new stCamCurve();
            m_dataAccessor.GetCurveData(1, ref curveN1);
            if (curveN1.wFuncNo == 12)
            {
                CamWndInterzoneNoVelosityTB.Enabled = true;
                CamWndInterzoneNoAccelerateTB.Enabled = true;

                stCamCurve curve0 = new stCamCurve();
                m_dataAccessor.GetCurveData(0, ref curve0);

                m_InOutUnit.GetDecVelocity();
                string szWk = m_InOutUnit.GetVelocityFormat();
                CamWndInterzoneNoVelosityTB.Text = string.Format(szWk, curve0.dVelocity);
                CamWndInterzoneNoAccelerateTB.Text = string.Format(szWk, curve0.dAccelerate);
                // Row 0 is written back as it was read. After loading, Initialize clears the
                // changed flag, so this write during the load does not count as an edit.
                m_dataAccessor.SetCurveData(0, ref curve0, true, false);
            }
            else
            {
                // Both boxes are cleared and locked, so CheckInputTextBox and UpdateCtrlValue
                // leave them alone while section 1 uses another function.
                CamWndInterzoneNoVelosityTB.Enabled = false;
                CamWndInterzoneNoAccelerateTB.Enabled = false;
                CamWndInterzoneNoVelosityTB.Text = "";
                CamWndInterzoneNoAccelerateTB.Text = "";
            }
        }

        /// <summary>
        /// グリッドの５次非拘束点カム区間の変更の確認
        /// </summary>
        public void CheckInclude5thar(ref bool bis5thar)
        {
            CamStroke[] lstStroke = new CamStroke[] {};
            int num = 0;

            // The scan stops at the first null entry and reports false unless function 12 appeared
            // before it. The first row with function 12 ends the scan with true.
            bis5thar = false;
            m_dataAccessor.GetGridData(ref lstStroke);
            num = lstStroke.Count();

            for (int i = 0; i < num; i++)
            {
                if (null == lstStroke[i])
                {
                    return;
                }

                if (lstStroke[i].wFuncNo == 12)
                {
                    bis5thar = true;
                    return;
                }
            }
        }

        private void InterzoneNoStrokeTextBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.InterzoneNoStroke);
        }

        private void InterzoneNoVelosityTextBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.InterzoneNoVelosity);
        }

        private void InterzoneNoAccelerateTextBoxOnGotFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.InterzoneNoAccelerate);
        }

        private void TextBoxOnLostFocus(object sender, EventArgs e)
        {
            SetScopeRange(CamScopeMode.Stroke);
        }

        protected override void OpenCamWndSetMethod()
        {
            // Only opens the panel. An open panel is left as it is and no flag is written.
            if (!m_bSetMethodGB_Show)
            {
                CamWndSetMethodUnfoldChange();

                int iInOutFlag = m_bSetMethodGB_Show ? 1 : 0;
                m_dataAccessor.SetInOutFlag(iInOutFlag);
            }
        }

        protected override void SetGridSeletedRow(int iRow)
        {
            // Stores the row without redrawing. The next UpdateCamGraph or section message uses
            // it.
            m_selectedRow = iRow;
        }

        protected override void SetEditorReadOnly()
        {
            // Read-only mode covers the listed controls, the graph and the grid. UpdateSampleGraph
            // also checks m_bIsReadOnly, because it enables the L boxes again on every refresh.
            SetControlReadOnly();
            m_Graph.SetGraphReadOnly();
            objFlexGridData.SetFlexGridReadOnly();
        }

        protected override void SetEditorGridReadOnly()
        {
            // Locks only the grid and leaves the other controls editable.
            objFlexGridData.SetFlexGridReadOnly();
        }

        protected override void GetReadOnlyCtrlTbl(out Control[] ctrlTbl)
        {
            // Fourteen controls: the three combos, the ten text boxes and the sample picture. The
            // graph and the grid are locked separately in SetEditorReadOnly.
            ctrlTbl = new Control[]
            {
                CamWndResolveCB,
                CamWndStrokeTB,
                CamWndStrokeUnitCB,
                CamWndCycleTB,
                CamWndCycleLenUnitCB,
                CamWnd1CycleTimeTB,
                CamWndInterzoneNoStrokeTB,
                CamWndInterzoneNoVelosityTB,
                CamWndInterzoneNoAccelerateTB,
                CamWndCRVRangeStartTB,
                CamWndCRVRangeEndTB,
                CamWndACCRange1TB,
                CamWndACCRange2TB,
                CamWndCRVSettingPictureBox
            };
        }

        #region Tooltip.

        private void CamWndCycleLenUnitCB_MouseEnter(object sender, EventArgs e)
        {
            // Shows the full unit text on hover, since a long unit may not fit the combo.
            m_ToolTip.SetToolTip(CamWndCycleLenUnitCB, CamWndCycleLenUnitCB.Text);
        }

        private void CamWndStrokeUnitCB_MouseEnter(object sender, EventArgs e)
        {
            m_ToolTip.SetToolTip(CamWndStrokeUnitCB, CamWndStrokeUnitCB.Text);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Detaches every handler the designer attached, so no event reaches a disposed editor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            #region unregist for event

            // Handlers are detached only on explicit disposal. The finalizer path goes straight to
            // the base class.
            if (disposing)
            {
                CamWndStrokeTB.GotFocus -= CamWndStrokeTB_OnGotFocus;
                CamWndStrokeTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWndStrokeTB.Leave -= TextBoxOnLeave;
                CamWndStrokeTB.LostFocus -= CamWndStrokeTB_TextBoxOnLostFocus;
                CamWndStrokeUnitCB.SelectedIndexChanged -= ComboBoxSelectedIndexChanged;
                CamWndStrokeUnitCB.KeyDown -= ComboBoxKeyDown;
                CamWndStrokeUnitCB.GotFocus -= CamWndStrokeUnitCB_UnitComboBoxOnGotFocus;
                CamWndStrokeUnitCB.Leave -= CamWndStrokeUnitCB_ComboBoxOnLeave;
                CamWndStrokeUnitCB.LostFocus -= CamWndStrokeUnitCB_UnitComboBoxOnLostFocus;

                CamWndStrokeUnitCB.Enter -= CamWndStrokeUnitCB_UnitComboBoxOnGotFocus;
                CamWndCycleTB.GotFocus -= CamWndCycleTB_OnGotFocus;
                CamWndCycleTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWndCycleTB.Leave -= TextBoxOnLeave;
                CamWndCycleTB.LostFocus -= CamWndCycleTB_TextBoxOnLostFocus;
                CamWndCycleLenUnitCB.SelectedIndexChanged -= ComboBoxSelectedIndexChanged;
                CamWndCycleLenUnitCB.KeyDown -= ComboBoxKeyDown;
                CamWndCycleLenUnitCB.GotFocus -= CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus;
                CamWndCycleLenUnitCB.Leave -= CamWndCycleLenUnitCB_ComboBoxOnLeave;
                CamWndCycleLenUnitCB.LostFocus -= CamWndCycleLenUnitCB_UnitComboBoxOnLostFocus;
                CamWndCycleLenUnitCB.Enter -= CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus;

                #region tooltip

                CamWndCycleLenUnitCB.MouseEnter -= CamWndCycleLenUnitCB_MouseEnter;
                CamWndStrokeUnitCB.MouseEnter -= CamWndStrokeUnitCB_MouseEnter;

                #endregion

                CamWnd1CycleTimeTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWnd1CycleTimeTB.Leave -= TextBoxOnLeave;
                CamWnd1CycleTimeTB.GotFocus -= CamWnd1CycleTimeTB_OnGotFocus;
                CamWnd1CycleTimeTB.LostFocus -= CamWnd1CycleTimeTB_TextBoxOnLostFocus;

                CamWndResolveCB.SelectedIndexChanged -= ComboBoxSelectedIndexChanged;
                CamWndResolveCB.KeyDown -= ComboBoxKeyDown;
                CamWndResolveCB.Leave -= CamWndResolveCB_ComboBoxOnLeave;
                CamWndResolveCB.LostFocus -= CamWndResolveCB_ComboBoxOnLostFoucs;
                CamWndResolveCB.GotFocus -= CamWndResolveCB_ComboBoxOnGotFocus;
                CamWndResolveCB.Enter -= CamWndResolveCB_ComboBoxOnGotFocus;

                CamWndStrokeGB.SizeChanged -= CamWndStrokeGB_SizeChanged;

                CamWndACCRange2TB.GotFocus -= CamWndCurveDetailTextBox_OnGotFocus;
                CamWndACCRange2TB.KeyDown -= CamWndCurveDetailTextBox_KeyDown;
                CamWndACCRange2TB.Leave -= CamWndCurveDetailTextBox_OnLeave;
                CamWndACCRange2TB.LostFocus -= CamWndCurveDetailTextBox_OnLostFocus;

                CamWndCRVRangeStartTB.GotFocus -= CamWndCurveDetailTextBox_OnGotFocus;
                CamWndCRVRangeStartTB.KeyDown -= CamWndCurveDetailTextBox_KeyDown;
                CamWndCRVRangeStartTB.Leave -= CamWndCurveDetailTextBox_OnLeave;
                CamWndCRVRangeStartTB.LostFocus -= CamWndCurveDetailTextBox_OnLostFocus;

                CamWndACCRange1TB.GotFocus -= CamWndCurveDetailTextBox_OnGotFocus;
                CamWndACCRange1TB.KeyDown -= CamWndCurveDetailTextBox_KeyDown;
                CamWndACCRange1TB.Leave -= CamWndCurveDetailTextBox_OnLeave;
                CamWndACCRange1TB.LostFocus -= CamWndCurveDetailTextBox_OnLostFocus;


                CamWndCRVRangeEndTB.GotFocus -= CamWndCurveDetailTextBox_OnGotFocus;
                CamWndCRVRangeEndTB.KeyDown -= CamWndCurveDetailTextBox_KeyDown;
                CamWndCRVRangeEndTB.Leave -= CamWndCurveDetailTextBox_OnLeave;
                CamWndCRVRangeEndTB.LostFocus -= CamWndCurveDetailTextBox_OnLostFocus;

                CamWndInterzoneNoStrokeTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWndInterzoneNoStrokeTB.Leave -= TextBoxOnLeave;
                CamWndInterzoneNoStrokeTB.GotFocus -= InterzoneNoStrokeTextBoxOnGotFocus;
                CamWndInterzoneNoStrokeTB.LostFocus -= TextBoxOnLostFocus;


                CamWndInterzoneNoVelosityTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWndInterzoneNoVelosityTB.Leave -= TextBoxOnLeave;
                CamWndInterzoneNoVelosityTB.GotFocus -= InterzoneNoVelosityTextBoxOnGotFocus;
                CamWndInterzoneNoVelosityTB.LostFocus -= TextBoxOnLostFocus;

                CamWndInterzoneNoAccelerateTB.KeyDown -= CamWndCycleTB_KeyDown;
                CamWndInterzoneNoAccelerateTB.Leave -= TextBoxOnLeave;
                CamWndInterzoneNoAccelerateTB.GotFocus -= InterzoneNoAccelerateTextBoxOnGotFocus;
                CamWndInterzoneNoAccelerateTB.LostFocus -= TextBoxOnLostFocus;

                CamWndCurveDetailBtn.Click -= CamWndCurveDetailBtn_Click;
                CamWndCurveDetailBtn.KeyDown -= CamWndCurveDetailBtn_KeyDown;

                CamWndSetMethodBtn.Click -= CamWndSetMethodBtn_Click;
                CamWndSetMethodBtn.KeyDown -= CamWndSetMethodBtn_KeyDown;

                splitContainer1.SplitterMoved -= new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
                splitContainer1.Panel1.Resize -= this.panelGraph_Resize;
                Resize -= CamSectionInterpolationEditor_Resize;

                // Disposes the designer container, which also owns the image list created with it.
                if (components != null)
                    components.Dispose();
            }

            #endregion

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CamSectionInterpolationEditor));
            this.panelBase = new System.Windows.Forms.Panel();
            this.CamWndSetMethodGB = new System.Windows.Forms.GroupBox();
            this.CamWndStrokeScope1LB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetScopeNmLB = new System.Windows.Forms.Label();
            this.CamWndStrokeSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndStrokeUnitLB = new System.Windows.Forms.Label();
            this.CamWndStrokeTB = new CamWndTextBox();
            this.CamWndStrokeLB = new System.Windows.Forms.Label();
            this.CamWndStrokeUnitCB = new CamWndCombox();
            this.CamWndStrokeUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenSetGB = new System.Windows.Forms.GroupBox();
            this.CamWndCycleLenUnitLB = new System.Windows.Forms.Label();
            this.CamWndCycleTB = new CamWndTextBox();
            this.CamWndCycleLenLabel = new System.Windows.Forms.Label();
            this.CamWndCycleUnitSetLB = new System.Windows.Forms.Label();
            this.CamWndCycleLenUnitCB = new CamWndCombox();
            this.CamWnd1CycleTimeGB = new System.Windows.Forms.GroupBox();
            this.CamWnd1CycleTimeLB = new System.Windows.Forms.Label();
            this.CamWnd1CycleTimeTB = new CamWndTextBox();
            this.CamWnd1CycleTimeUnitLB = new System.Windows.Forms.Label();
            this.CamWndResolveCB = new CamWndCombox();
            this.CamWndResolveLB = new System.Windows.Forms.Label();
            this.SettingMethodImageList = new System.Windows.Forms.ImageList(this.components);
            this.CamWndSetMethodTB = new System.Windows.Forms.Label();
            this.CamWndStrokeGB = new System.Windows.Forms.GroupBox();
            this.CamWndCurveDetailGB = new System.Windows.Forms.GroupBox();
            this.CamWndCurveDetailPanel = new System.Windows.Forms.Panel();
            this.CamWndCRVInputRangeGB = new System.Windows.Forms.GroupBox();
            this.CamWndLblCrvInputRange = new System.Windows.Forms.Label();
            this.CamWndCRVSettingPictureBox = new CamSampleGraphControl();
            this.CamWndACCRange2TB = new CamWndTextBoxCRV();
            this.CamWndCRVRangeStartTB = new CamWndTextBoxCRV();
            this.CamWndLabelACCRange2 = new System.Windows.Forms.Label();
            this.CamWndLabelCRVRange = new System.Windows.Forms.Label();
            this.CamWndACCRange1TB = new CamWndTextBoxCRV();
            this.CamWndCRVRangeEndTB = new CamWndTextBoxCRV();
            this.CamWndLabelACCRange1 = new System.Windows.Forms.Label();
            this.CamWndLabelCRVRangeStart = new System.Windows.Forms.Label();
            this.CamWndLabelACCRange = new System.Windows.Forms.Label();
            this.CamWndLabelCRVRangeEnd = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoStrokeUnitLB = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoStrokeTB = new CamWndTextBox();
            this.CamWndLableInterzoneNoStroke = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoVelosityUnitLB = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoVelosityTB = new CamWndTextBox();
            this.CamWndLableInterzoneNoVelosity = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoAccelerateUnitLB = new System.Windows.Forms.Label();
            this.CamWndInterzoneNoAccelerateTB = new CamWndTextBox();
            this.CamWndLableInterzoneNoAccelerate = new System.Windows.Forms.Label();
            this.CamWndMicroAdjustLB = new System.Windows.Forms.Label();
            this.CamWndCurveDetailBtn = new CamRoundButton();
            this.CamWndStrokeFlexGridPL = new System.Windows.Forms.Panel();
            this.m_Graph = new ProfileDataGraph(1, 360);
            this.objFlexGridData = new FlexGridData(this.m_bPrint);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panelBase.SuspendLayout();
            this.CamWndSetMethodBtn = new CamRoundButton();
            this.CamWndSetMethodGB.SuspendLayout();
            this.CamWndStrokeSetGB.SuspendLayout();
            this.CamWndCycleLenSetGB.SuspendLayout();
            this.CamWndStrokeGB.SuspendLayout();
            this.CamWndCurveDetailGB.SuspendLayout();
            this.CamWndCurveDetailPanel.SuspendLayout();
            this.CamWndCRVInputRangeGB.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CamWndCRVSettingPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.splitContainer1);
            this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBase.Location = new System.Drawing.Point(10, 10);
            this.panelBase.Name = "panel1";
            this.panelBase.Size = new System.Drawing.Size(964, 647);
            this.panelBase.AutoScroll = true;
            this.panelBase.TabIndex = 0;
            // 
            // CamWndSetMethodGB
            // 
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeScope1LB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeSetScopeNmLB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndStrokeSetGB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndCycleLenSetGB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWnd1CycleTimeGB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndResolveCB);
            this.CamWndSetMethodGB.Controls.Add(this.CamWndResolveLB);
            this.CamWndSetMethodGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndSetMethodGB.Location = new System.Drawing.Point(0, 5);
            this.CamWndSetMethodGB.Name = "CamWndSetMethodGB";
            this.CamWndSetMethodGB.Size = new System.Drawing.Size(900, 90);
            this.CamWndSetMethodGB.TabIndex = 0;
            this.CamWndSetMethodGB.TabStop = false;
            this.CamWndSetMethodGB.Text = "設定方法:";
            // 
            // CamWndStrokeScope1LB
            // 
            this.CamWndStrokeScope1LB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeScope1LB.Location = new System.Drawing.Point(21, 58);
            this.CamWndStrokeScope1LB.Name = "CamWndStrokeScope1LB";
            this.CamWndStrokeScope1LB.Size = new System.Drawing.Size(350, 25);
            this.CamWndStrokeScope1LB.TabIndex = 5;
            this.CamWndStrokeScope1LB.Text = "-100.0000000 ～ 100.0000000 [%]";
            this.CamWndStrokeScope1LB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CamWndStrokeSetScopeNmLB
            // 
            this.CamWndStrokeSetScopeNmLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeSetScopeNmLB.Location = new System.Drawing.Point(12, 44);
            this.CamWndStrokeSetScopeNmLB.Name = "CamWndStrokeSetScopeNmLB";
            this.CamWndStrokeSetScopeNmLB.Size = new System.Drawing.Size(365, 12);
            this.CamWndStrokeSetScopeNmLB.TabIndex = 4;
            this.CamWndStrokeSetScopeNmLB.Text = "ストローク設定範囲:";
            // 
            // CamWndStrokeSetGB
            // 
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitLB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeTB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeLB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitCB);
            this.CamWndStrokeSetGB.Controls.Add(this.CamWndStrokeUnitSetLB);
            this.CamWndStrokeSetGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndStrokeSetGB.Location = new System.Drawing.Point(530, 20);
            this.CamWndStrokeSetGB.Name = "CamWndStrokeSetGB";
            this.CamWndStrokeSetGB.Size = new System.Drawing.Size(260, 65);
            this.CamWndStrokeSetGB.TabIndex = 7;
            this.CamWndStrokeSetGB.TabStop = false;
            this.CamWndStrokeSetGB.Text = "ストローク量設定";
            // 
            // CamWndStrokeUnitLB
            // 
            this.CamWndStrokeUnitLB.AutoSize = true;
            this.CamWndStrokeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitLB.Location = new System.Drawing.Point(181, 45);
            this.CamWndStrokeUnitLB.Name = "CamWndStrokeUnitLB";
            this.CamWndStrokeUnitLB.Size = new System.Drawing.Size(19, 12);
            this.CamWndStrokeUnitLB.TabIndex = 5;
            this.CamWndStrokeUnitLB.Text = "[%]";
            // 
            // CamWndStrokeTB
            // 
            this.CamWndStrokeTB.Location = new System.Drawing.Point(87, 40);
            this.CamWndStrokeTB.Name = "CamWndStrokeTB";
            this.CamWndStrokeTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWndStrokeTB.Size = new System.Drawing.Size(160, 19);
            this.CamWndStrokeTB.TabIndex = 4;
            this.CamWndStrokeTB.Text = "1000000";
            this.CamWndStrokeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndStrokeTB.GotFocus += new System.EventHandler(this.CamWndStrokeTB_OnGotFocus);
            this.CamWndStrokeTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndStrokeTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndStrokeTB.LostFocus += new System.EventHandler(this.CamWndStrokeTB_TextBoxOnLostFocus);
            // 
            // CamWndStrokeLB
            // 
            this.CamWndStrokeLB.AutoSize = true;
            this.CamWndStrokeLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeLB.Location = new System.Drawing.Point(11, 44);
            this.CamWndStrokeLB.Name = "CamWndStrokeLB";
            this.CamWndStrokeLB.Size = new System.Drawing.Size(75, 12);
            this.CamWndStrokeLB.TabIndex = 3;
            this.CamWndStrokeLB.Text = "ストローク量:±";
            // 
            // CamWndStrokeUnitCB
            // 
            this.CamWndStrokeUnitCB.FormattingEnabled = true;
            this.CamWndStrokeUnitCB.Location = new System.Drawing.Point(87, 15);
            this.CamWndStrokeUnitCB.Name = "CamWndStrokeUnitCB";
            this.CamWndStrokeUnitCB.Size = new System.Drawing.Size(160, 20);
            this.CamWndStrokeUnitCB.TabIndex = 2;
            this.CamWndStrokeUnitCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndStrokeUnitCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndStrokeUnitCB.GotFocus += new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndStrokeUnitCB.Leave += new System.EventHandler(this.CamWndStrokeUnitCB_ComboBoxOnLeave);
            this.CamWndStrokeUnitCB.LostFocus += new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnLostFocus);
            this.CamWndStrokeUnitCB.Enter += new System.EventHandler(this.CamWndStrokeUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndStrokeUnitCB.MouseEnter += new System.EventHandler(this.CamWndStrokeUnitCB_MouseEnter);
            // 
            // CamWndStrokeUnitSetLB
            // 
            this.CamWndStrokeUnitSetLB.AutoSize = true;
            this.CamWndStrokeUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndStrokeUnitSetLB.Location = new System.Drawing.Point(11, 20);
            this.CamWndStrokeUnitSetLB.Name = "CamWndStrokeUnitSetLB";
            this.CamWndStrokeUnitSetLB.Size = new System.Drawing.Size(31, 12);
            this.CamWndStrokeUnitSetLB.TabIndex = 1;
            this.CamWndStrokeUnitSetLB.Text = "単位:";
            // 
            // CamWndCycleLenSetGB
            // 
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenUnitLB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleTB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenLabel);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleUnitSetLB);
            this.CamWndCycleLenSetGB.Controls.Add(this.CamWndCycleLenUnitCB);
            this.CamWndCycleLenSetGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndCycleLenSetGB.Location = new System.Drawing.Point(380, 16);
            this.CamWndCycleLenSetGB.Name = "CamWndCycleLenSetGB";
            this.CamWndCycleLenSetGB.Size = new System.Drawing.Size(244, 65);
            this.CamWndCycleLenSetGB.TabIndex = 6;
            this.CamWndCycleLenSetGB.TabStop = false;
            this.CamWndCycleLenSetGB.Text = "1サイクル長設定";
            // 
            // CamWndCycleLenUnitLB
            // 
            this.CamWndCycleLenUnitLB.AutoSize = true;
            this.CamWndCycleLenUnitLB.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.CamWndCycleLenUnitLB.Location = new System.Drawing.Point(153, 44);
            this.CamWndCycleLenUnitLB.Name = "CamWndCycleLenUnitLB";
            this.CamWndCycleLenUnitLB.Size = new System.Drawing.Size(34, 12);
            this.CamWndCycleLenUnitLB.TabIndex = 5;
            this.CamWndCycleLenUnitLB.Text = "[μm]";
            // 
            // CamWndCycleTB
            // 
            this.CamWndCycleTB.Location = new System.Drawing.Point(75, 39);
            this.CamWndCycleTB.Name = "CamWndCycleTB";
            this.CamWndCycleTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWndCycleTB.Size = new System.Drawing.Size(160, 19);
            this.CamWndCycleTB.TabIndex = 4;
            this.CamWndCycleTB.Text = "360.0000";
            this.CamWndCycleTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndCycleTB.GotFocus += new System.EventHandler(this.CamWndCycleTB_OnGotFocus);
            this.CamWndCycleTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndCycleTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndCycleTB.LostFocus += new System.EventHandler(this.CamWndCycleTB_TextBoxOnLostFocus);
            // 
            // CamWndCycleLenLabel
            // 
            this.CamWndCycleLenLabel.AutoSize = true;
            this.CamWndCycleLenLabel.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleLenLabel.Location = new System.Drawing.Point(6, 44);
            this.CamWndCycleLenLabel.Name = "CamWndCycleLenLabel";
            this.CamWndCycleLenLabel.Size = new System.Drawing.Size(62, 12);
            this.CamWndCycleLenLabel.TabIndex = 3;
            this.CamWndCycleLenLabel.Text = "1サイクル長:";
            // 
            // CamWndCycleUnitSetLB
            // 
            this.CamWndCycleUnitSetLB.AutoSize = true;
            this.CamWndCycleUnitSetLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndCycleUnitSetLB.Location = new System.Drawing.Point(6, 20);
            this.CamWndCycleUnitSetLB.Name = "CamWndCycleUnitSetLB";
            this.CamWndCycleUnitSetLB.Size = new System.Drawing.Size(31, 12);
            this.CamWndCycleUnitSetLB.TabIndex = 1;
            this.CamWndCycleUnitSetLB.Text = "単位:";
            // 
            // CamWndCycleLenUnitCB
            // 
            this.CamWndCycleLenUnitCB.FormattingEnabled = true;
            this.CamWndCycleLenUnitCB.Location = new System.Drawing.Point(75, 15);
            this.CamWndCycleLenUnitCB.Name = "CamWndCycleLenUnitCB";
            this.CamWndCycleLenUnitCB.Size = new System.Drawing.Size(160, 20);
            this.CamWndCycleLenUnitCB.TabIndex = 2;
            this.CamWndCycleLenUnitCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndCycleLenUnitCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndCycleLenUnitCB.GotFocus += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.Leave += new System.EventHandler(this.CamWndCycleLenUnitCB_ComboBoxOnLeave);
            this.CamWndCycleLenUnitCB.LostFocus += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnLostFocus);
            this.CamWndCycleLenUnitCB.Enter += new System.EventHandler(this.CamWndCycleLenUnitCB_UnitComboBoxOnGotFocus);
            this.CamWndCycleLenUnitCB.MouseEnter += new System.EventHandler(this.CamWndCycleLenUnitCB_MouseEnter);
            // 
            // CamWnd1CycleTimeGB
            // 
            this.CamWnd1CycleTimeGB.Controls.Add(this.CamWnd1CycleTimeLB);
            this.CamWnd1CycleTimeGB.Controls.Add(this.CamWnd1CycleTimeTB);
            this.CamWnd1CycleTimeGB.Controls.Add(this.CamWnd1CycleTimeUnitLB);
            this.CamWnd1CycleTimeGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWnd1CycleTimeGB.Location = new System.Drawing.Point(900, 16);
            this.CamWnd1CycleTimeGB.Name = "CamWnd1CycleTimeGB";
            this.CamWnd1CycleTimeGB.Size = new System.Drawing.Size(258, 65);
            this.CamWnd1CycleTimeGB.TabIndex = 7;
            this.CamWnd1CycleTimeGB.TabStop = false;
            this.CamWnd1CycleTimeGB.Text = "カム1サイクル時間設定";
            // 
            // CamWnd1CycleTimeLB
            // 
            this.CamWnd1CycleTimeLB.AutoSize = true;
            this.CamWnd1CycleTimeLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleTimeLB.Location = new System.Drawing.Point(6, 23);
            this.CamWnd1CycleTimeLB.Name = "CamWnd1CycleTimeLB";
            this.CamWnd1CycleTimeLB.Size = new System.Drawing.Size(100, 12);
            this.CamWnd1CycleTimeLB.TabIndex = 1;
            this.CamWnd1CycleTimeLB.Text = "カム1サイクル時間:";
            // 
            // CamWnd1CycleTimeTB
            // 
            this.CamWnd1CycleTimeTB.Location = new System.Drawing.Point(108, 19);
            this.CamWnd1CycleTimeTB.Name = "CamWnd1CycleTimeTB";
            this.CamWnd1CycleTimeTB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CamWnd1CycleTimeTB.Size = new System.Drawing.Size(75, 19);
            this.CamWnd1CycleTimeTB.TabIndex = 4;
            this.CamWnd1CycleTimeTB.Text = "1.000";
            this.CamWnd1CycleTimeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWnd1CycleTimeTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWnd1CycleTimeTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWnd1CycleTimeTB.GotFocus += new System.EventHandler(this.CamWnd1CycleTimeTB_OnGotFocus);
            this.CamWnd1CycleTimeTB.LostFocus += new System.EventHandler(this.CamWnd1CycleTimeTB_TextBoxOnLostFocus);
            // 
            // CamWnd1CycleTimeUnitLB
            // 
            this.CamWnd1CycleTimeUnitLB.AutoSize = true;
            this.CamWnd1CycleTimeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWnd1CycleTimeUnitLB.Location = new System.Drawing.Point(230, 23);
            this.CamWnd1CycleTimeUnitLB.Name = "CamWnd1CycleTimeLB";
            this.CamWnd1CycleTimeUnitLB.Size = new System.Drawing.Size(15, 12);
            this.CamWnd1CycleTimeUnitLB.TabIndex = 1;
            this.CamWnd1CycleTimeUnitLB.Text = "";
            // 
            // CamWndResolveCB
            // 
            this.CamWndResolveCB.FormattingEnabled = true;
            this.CamWndResolveCB.Location = new System.Drawing.Point(64, 20);
            this.CamWndResolveCB.Name = "CamWndResolveCB";
            this.CamWndResolveCB.Size = new System.Drawing.Size(60, 20);
            this.CamWndResolveCB.TabIndex = 3;
            this.CamWndResolveCB.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSelectedIndexChanged);
            this.CamWndResolveCB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ComboBoxKeyDown);
            this.CamWndResolveCB.Leave += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLeave);
            this.CamWndResolveCB.LostFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnLostFoucs);
            this.CamWndResolveCB.GotFocus += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
            this.CamWndResolveCB.Enter += new System.EventHandler(this.CamWndResolveCB_ComboBoxOnGotFocus);
            // 
            // CamWndResolveLB
            // 
            this.CamWndResolveLB.AutoSize = true;
            this.CamWndResolveLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndResolveLB.Location = new System.Drawing.Point(10, 24);
            this.CamWndResolveLB.Name = "CamWndResolveLB";
            this.CamWndResolveLB.Size = new System.Drawing.Size(43, 12);
            this.CamWndResolveLB.TabIndex = 2;
            this.CamWndResolveLB.Text = "分解能:";
            // 
            // SettingMethodImageList
            // 
            this.SettingMethodImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SettingMethodImageList.ImageStream")));
            this.SettingMethodImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SettingMethodImageList.Images.SetKeyName(0, "chevron_L.bmp");
            this.SettingMethodImageList.Images.SetKeyName(1, "Chevron_R.bmp");
            this.SettingMethodImageList.Images.SetKeyName(2, "Chevron_R_en.bmp");
            this.SettingMethodImageList.Images.SetKeyName(3, "chevron_L_en.bmp");
            // 
            // CamWndSetMethodTB
            // 
            this.CamWndSetMethodTB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CamWndSetMethodTB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CamWndSetMethodTB.Location = new System.Drawing.Point(99, 5);
            this.CamWndSetMethodTB.Name = "CamWndSetMethodTB";
            this.CamWndSetMethodTB.Size = new System.Drawing.Size(178, 15);
            // 
            // CamWndStrokeGB
            // 
            this.CamWndStrokeGB.Controls.Add(this.CamWndCurveDetailGB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoStrokeUnitLB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoStrokeTB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndLableInterzoneNoStroke);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoVelosityUnitLB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoVelosityTB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndLableInterzoneNoVelosity);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoAccelerateUnitLB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndInterzoneNoAccelerateTB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndLableInterzoneNoAccelerate);
            this.CamWndStrokeGB.Controls.Add(this.CamWndMicroAdjustLB);
            this.CamWndStrokeGB.Controls.Add(this.CamWndCurveDetailBtn);
            this.CamWndStrokeGB.Controls.Add(this.CamWndStrokeFlexGridPL);
            this.CamWndStrokeGB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CamWndStrokeGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndStrokeGB.Location = new System.Drawing.Point(29, 460);
            this.CamWndStrokeGB.Name = "CamWndStrokeGB";
            this.CamWndStrokeGB.Size = new System.Drawing.Size(923, 179);
            this.CamWndStrokeGB.TabIndex = 2;
            this.CamWndStrokeGB.TabStop = false;
            this.CamWndStrokeGB.Text = "ストローク設定";
            this.CamWndStrokeGB.SizeChanged += new System.EventHandler(this.CamWndStrokeGB_SizeChanged);
            // 
            // CamWndCurveDetailGB
            // 
            this.CamWndCurveDetailGB.Controls.Add(this.CamWndCurveDetailPanel);
            this.CamWndCurveDetailGB.Dock = System.Windows.Forms.DockStyle.Right;
            this.CamWndCurveDetailGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndCurveDetailGB.Location = new System.Drawing.Point(631, 17);
            this.CamWndCurveDetailGB.Name = "CamWndCurveDetailGB";
            this.CamWndCurveDetailGB.Size = new System.Drawing.Size(330, 155);
            this.CamWndCurveDetailGB.TabIndex = 7;
            this.CamWndCurveDetailGB.TabStop = false;
            this.CamWndCurveDetailGB.Text = "カム曲線の詳細設定";
            // 
            // CamWndCurveDetailPanel
            // 
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndCRVInputRangeGB);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndCRVSettingPictureBox);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndACCRange2TB);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndCRVRangeStartTB);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelACCRange2);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelCRVRange);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndACCRange1TB);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndCRVRangeEndTB);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelACCRange1);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelCRVRangeStart);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelACCRange);
            this.CamWndCurveDetailPanel.Controls.Add(this.CamWndLabelCRVRangeEnd);
            this.CamWndCurveDetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CamWndCurveDetailPanel.Location = new System.Drawing.Point(3, 15);
            this.CamWndCurveDetailPanel.Name = "CamWndCurveDetailPanel";
            this.CamWndCurveDetailPanel.Size = new System.Drawing.Size(280, 137);
            this.CamWndCurveDetailPanel.TabIndex = 27;
            // 
            // CamWndCRVInputRangeGB
            // 
            this.CamWndCRVInputRangeGB.Controls.Add(this.CamWndLblCrvInputRange);
            this.CamWndCRVInputRangeGB.ForeColor = System.Drawing.Color.Blue;
            this.CamWndCRVInputRangeGB.Location = new System.Drawing.Point(170, 105);
            this.CamWndCRVInputRangeGB.Name = "CamWndCRVInputRangeGB";
            this.CamWndCRVInputRangeGB.Size = new System.Drawing.Size(110, 36);
            this.CamWndCRVInputRangeGB.TabIndex = 12;
            this.CamWndCRVInputRangeGB.TabStop = false;
            this.CamWndCRVInputRangeGB.Text = "設定範囲";
            // 
            // CamWndLblCrvInputRange
            // 
            this.CamWndLblCrvInputRange.AutoSize = true;
            this.CamWndLblCrvInputRange.ForeColor = System.Drawing.Color.Black;
            this.CamWndLblCrvInputRange.Location = new System.Drawing.Point(6, 13);
            this.CamWndLblCrvInputRange.Name = "CamWndLblCrvInputRange";
            this.CamWndLblCrvInputRange.Size = new System.Drawing.Size(92, 12);
            this.CamWndLblCrvInputRange.TabIndex = 7;
            this.CamWndLblCrvInputRange.Text = "";
            // 
            // CamWndCRVSettingPictureBox
            // 
            this.CamWndCRVSettingPictureBox.BackColor = System.Drawing.Color.White;
            this.CamWndCRVSettingPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CamWndCRVSettingPictureBox.Location = new System.Drawing.Point(3, 3);
            this.CamWndCRVSettingPictureBox.Name = "CamWndCRVSettingPictureBox";
            this.CamWndCRVSettingPictureBox.Size = new System.Drawing.Size(167, 130);
            this.CamWndCRVSettingPictureBox.TabIndex = 1;
            this.CamWndCRVSettingPictureBox.TabStop = false;
            // 
            // CamWndACCRange2TB
            // 
            this.CamWndACCRange2TB.Location = new System.Drawing.Point(223, 85);
            this.CamWndACCRange2TB.Name = "CamWndACCRange2TB";
            this.CamWndACCRange2TB.Size = new System.Drawing.Size(42, 17);
            this.CamWndACCRange2TB.TabIndex = 11;
            this.CamWndACCRange2TB.Text = "0.0000";
            this.CamWndACCRange2TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndACCRange2TB.GotFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnGotFocus);
            this.CamWndACCRange2TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCurveDetailTextBox_KeyDown);
            this.CamWndACCRange2TB.Leave += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLeave);
            this.CamWndACCRange2TB.LostFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLostFocus);
            // 
            // CamWndCRVRangeStartTB
            // 
            this.CamWndCRVRangeStartTB.Location = new System.Drawing.Point(187, 21);
            this.CamWndCRVRangeStartTB.Name = "CamWndCRVRangeStartTB";
            this.CamWndCRVRangeStartTB.Size = new System.Drawing.Size(31, 17);
            this.CamWndCRVRangeStartTB.TabIndex = 4;
            this.CamWndCRVRangeStartTB.Text = "0.00";
            this.CamWndCRVRangeStartTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndCRVRangeStartTB.GotFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnGotFocus);
            this.CamWndCRVRangeStartTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCurveDetailTextBox_KeyDown);
            this.CamWndCRVRangeStartTB.Leave += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLeave);
            this.CamWndCRVRangeStartTB.LostFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLostFocus);
            // 
            // CamWndLabelACCRange2
            // 
            this.CamWndLabelACCRange2.AutoSize = true;
            this.CamWndLabelACCRange2.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelACCRange2.Location = new System.Drawing.Point(176, 87);
            this.CamWndLabelACCRange2.Name = "CamWndLabelACCRange2";
            this.CamWndLabelACCRange2.Size = new System.Drawing.Size(45, 12);
            this.CamWndLabelACCRange2.TabIndex = 10;
            this.CamWndLabelACCRange2.Text = "範囲 L2";
            // 
            // CamWndLabelCRVRange
            // 
            this.CamWndLabelCRVRange.AutoSize = true;
            this.CamWndLabelCRVRange.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelCRVRange.Location = new System.Drawing.Point(170, 2);
            this.CamWndLabelCRVRange.Name = "CamWndLabelCRVRange";
            this.CamWndLabelCRVRange.Size = new System.Drawing.Size(87, 12);
            this.CamWndLabelCRVRange.TabIndex = 2;
            this.CamWndLabelCRVRange.Text = "曲線適用範囲 ：";
            // 
            // CamWndACCRange1TB
            // 
            this.CamWndACCRange1TB.Location = new System.Drawing.Point(223, 63);
            this.CamWndACCRange1TB.Name = "CamWndACCRange1TB";
            this.CamWndACCRange1TB.Size = new System.Drawing.Size(42, 17);
            this.CamWndACCRange1TB.TabIndex = 9;
            this.CamWndACCRange1TB.Text = "0.0000";
            this.CamWndACCRange1TB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndACCRange1TB.GotFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnGotFocus);
            this.CamWndACCRange1TB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCurveDetailTextBox_KeyDown);
            this.CamWndACCRange1TB.Leave += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLeave);
            this.CamWndACCRange1TB.LostFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLostFocus);
            // 
            // CamWndCRVRangeEndTB
            // 
            this.CamWndCRVRangeEndTB.Location = new System.Drawing.Point(248, 21);
            this.CamWndCRVRangeEndTB.Name = "CamWndCRVRangeEndTB";
            this.CamWndCRVRangeEndTB.Size = new System.Drawing.Size(31, 17);
            this.CamWndCRVRangeEndTB.TabIndex = 6;
            this.CamWndCRVRangeEndTB.Text = "1.00";
            this.CamWndCRVRangeEndTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndCRVRangeEndTB.GotFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnGotFocus);
            this.CamWndCRVRangeEndTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCurveDetailTextBox_KeyDown);
            this.CamWndCRVRangeEndTB.Leave += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLeave);
            this.CamWndCRVRangeEndTB.LostFocus += new System.EventHandler(this.CamWndCurveDetailTextBox_OnLostFocus);
            // 
            // CamWndLabelACCRange1
            // 
            this.CamWndLabelACCRange1.AutoSize = true;
            this.CamWndLabelACCRange1.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelACCRange1.Location = new System.Drawing.Point(176, 65);
            this.CamWndLabelACCRange1.Name = "CamWndLabelACCRange1";
            this.CamWndLabelACCRange1.Size = new System.Drawing.Size(45, 12);
            this.CamWndLabelACCRange1.TabIndex = 8;
            this.CamWndLabelACCRange1.Text = "範囲 L1";
            // 
            // CamWndLabelCRVRangeStart
            // 
            this.CamWndLabelCRVRangeStart.AutoSize = true;
            this.CamWndLabelCRVRangeStart.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelCRVRangeStart.Location = new System.Drawing.Point(170, 24);
            this.CamWndLabelCRVRangeStart.Name = "CamWndLabelCRVRangeStart";
            this.CamWndLabelCRVRangeStart.Size = new System.Drawing.Size(17, 12);
            this.CamWndLabelCRVRangeStart.TabIndex = 3;
            this.CamWndLabelCRVRangeStart.Text = "P1";
            // 
            // CamWndLabelACCRange
            // 
            this.CamWndLabelACCRange.AutoSize = true;
            this.CamWndLabelACCRange.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelACCRange.Location = new System.Drawing.Point(170, 45);
            this.CamWndLabelACCRange.Name = "CamWndLabelACCRange";
            this.CamWndLabelACCRange.Size = new System.Drawing.Size(99, 12);
            this.CamWndLabelACCRange.TabIndex = 7;
            this.CamWndLabelACCRange.Text = "加減速範囲補正 ：";
            // 
            // CamWndLabelCRVRangeEnd
            // 
            this.CamWndLabelCRVRangeEnd.AutoSize = true;
            this.CamWndLabelCRVRangeEnd.ForeColor = System.Drawing.Color.Black;
            this.CamWndLabelCRVRangeEnd.Location = new System.Drawing.Point(218, 24);
            this.CamWndLabelCRVRangeEnd.Name = "CamWndLabelCRVRangeEnd";
            this.CamWndLabelCRVRangeEnd.Size = new System.Drawing.Size(29, 12);
            this.CamWndLabelCRVRangeEnd.TabIndex = 5;
            this.CamWndLabelCRVRangeEnd.Text = "～P2";
            // 
            // CamWndInterzoneNoStrokeUnitLB
            // 
            this.CamWndInterzoneNoStrokeUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndInterzoneNoStrokeUnitLB.Location = new System.Drawing.Point(205, 18);
            this.CamWndInterzoneNoStrokeUnitLB.Name = "CamWndInterzoneNoStrokeUnitLB";
            this.CamWndInterzoneNoStrokeUnitLB.Size = new System.Drawing.Size(58, 17);
            this.CamWndInterzoneNoStrokeUnitLB.TabIndex = 3;
            this.CamWndInterzoneNoStrokeUnitLB.Text = "";
            this.CamWndInterzoneNoStrokeUnitLB.AutoEllipsis = true;
            // 
            // CamWndInterzoneNoStrokeTB
            // 
            this.CamWndInterzoneNoStrokeTB.Location = new System.Drawing.Point(100, 14);
            this.CamWndInterzoneNoStrokeTB.Name = "CamWndInterzoneNoStrokeTB";
            this.CamWndInterzoneNoStrokeTB.Size = new System.Drawing.Size(100, 19);
            this.CamWndInterzoneNoStrokeTB.TabIndex = 2;
            this.CamWndInterzoneNoStrokeTB.Text = "0.00000003";
            this.CamWndInterzoneNoStrokeTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndInterzoneNoStrokeTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndInterzoneNoStrokeTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndInterzoneNoStrokeTB.GotFocus += new System.EventHandler(this.InterzoneNoStrokeTextBoxOnGotFocus);
            this.CamWndInterzoneNoStrokeTB.LostFocus += new System.EventHandler(this.TextBoxOnLostFocus);
            // 
            // CamWndLableInterzoneNoStroke
            // 
            this.CamWndLableInterzoneNoStroke.AutoSize = true;
            this.CamWndLableInterzoneNoStroke.ForeColor = System.Drawing.Color.Black;
            this.CamWndLableInterzoneNoStroke.Location = new System.Drawing.Point(6, 18);
            this.CamWndLableInterzoneNoStroke.Name = "CamWndLableInterzoneNoStroke";
            this.CamWndLableInterzoneNoStroke.Size = new System.Drawing.Size(141, 12);
            this.CamWndLableInterzoneNoStroke.TabIndex = 1;
            this.CamWndLableInterzoneNoStroke.Text = "初期ストローク:";
            // 
            // CamWndInterzoneNoVelosityTB
            // 
            this.CamWndInterzoneNoVelosityTB.Location = new System.Drawing.Point(342, 14);
            this.CamWndInterzoneNoVelosityTB.Name = "CamWndInterzoneNoVelosityTB";
            this.CamWndInterzoneNoVelosityTB.Size = new System.Drawing.Size(93, 19);
            this.CamWndInterzoneNoVelosityTB.TabIndex = 2;
            this.CamWndInterzoneNoVelosityTB.Text = "0";
            this.CamWndInterzoneNoVelosityTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndInterzoneNoVelosityTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndInterzoneNoVelosityTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndInterzoneNoVelosityTB.GotFocus += new System.EventHandler(this.InterzoneNoVelosityTextBoxOnGotFocus);
            this.CamWndInterzoneNoVelosityTB.LostFocus += new System.EventHandler(this.TextBoxOnLostFocus);
            // 
            // CamWndLableInterzoneNoVelosity
            // 
            this.CamWndLableInterzoneNoVelosity.AutoSize = true;
            this.CamWndLableInterzoneNoVelosity.ForeColor = System.Drawing.Color.Black;
            this.CamWndLableInterzoneNoVelosity.Location = new System.Drawing.Point(275, 18);
            this.CamWndLableInterzoneNoVelosity.Name = "CamWndLableInterzoneNoVelosity";
            this.CamWndLableInterzoneNoVelosity.Size = new System.Drawing.Size(60, 12);
            this.CamWndLableInterzoneNoVelosity.TabIndex = 1;
            this.CamWndLableInterzoneNoVelosity.Text = "初期速度:";
            // 
            // CamWndInterzoneNoVelosityUnitLB
            // 
            this.CamWndInterzoneNoVelosityUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndInterzoneNoVelosityUnitLB.Location = new System.Drawing.Point(440, 18);
            this.CamWndInterzoneNoVelosityUnitLB.Name = "CamWndInterzoneNoVelosityUnitLB";
            this.CamWndInterzoneNoVelosityUnitLB.Size = new System.Drawing.Size(80, 17);
            this.CamWndInterzoneNoVelosityUnitLB.TabIndex = 3;
            this.CamWndInterzoneNoVelosityUnitLB.Text = "";
            this.CamWndInterzoneNoVelosityUnitLB.AutoEllipsis = true;
            // 
            // CamWndInterzoneNoAccelerateTB
            // 
            this.CamWndInterzoneNoAccelerateTB.Location = new System.Drawing.Point(587, 14);
            this.CamWndInterzoneNoAccelerateTB.Name = "CamWndInterzoneNoAccelerateTB";
            this.CamWndInterzoneNoAccelerateTB.Size = new System.Drawing.Size(93, 19);
            this.CamWndInterzoneNoAccelerateTB.TabIndex = 2;
            this.CamWndInterzoneNoAccelerateTB.Text = "0";
            this.CamWndInterzoneNoAccelerateTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CamWndInterzoneNoAccelerateTB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCycleTB_KeyDown);
            this.CamWndInterzoneNoAccelerateTB.Leave += new System.EventHandler(this.TextBoxOnLeave);
            this.CamWndInterzoneNoAccelerateTB.GotFocus += new System.EventHandler(this.InterzoneNoAccelerateTextBoxOnGotFocus);
            this.CamWndInterzoneNoAccelerateTB.LostFocus += new System.EventHandler(this.TextBoxOnLostFocus);
            // 
            // CamWndLableInterzoneNoAccelerate
            // 
            this.CamWndLableInterzoneNoAccelerate.AutoSize = true;
            this.CamWndLableInterzoneNoAccelerate.ForeColor = System.Drawing.Color.Black;
            this.CamWndLableInterzoneNoAccelerate.Location = new System.Drawing.Point(515, 18);
            this.CamWndLableInterzoneNoAccelerate.Name = "CamWndLableInterzoneNoAccelerate";
            this.CamWndLableInterzoneNoAccelerate.Size = new System.Drawing.Size(65, 12);
            this.CamWndLableInterzoneNoAccelerate.TabIndex = 1;
            this.CamWndLableInterzoneNoAccelerate.Text = "初期加速度:";
            // 
            // CamWndInterzoneNoAccelerateUnitLB
            // 
            this.CamWndInterzoneNoAccelerateUnitLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndInterzoneNoAccelerateUnitLB.Location = new System.Drawing.Point(685, 18);
            this.CamWndInterzoneNoAccelerateUnitLB.Name = "CamWndInterzoneNoVelosityUnitLB";
            this.CamWndInterzoneNoAccelerateUnitLB.Size = new System.Drawing.Size(92, 17);
            this.CamWndInterzoneNoAccelerateUnitLB.TabIndex = 3;
            this.CamWndInterzoneNoAccelerateUnitLB.Text = "";
            this.CamWndInterzoneNoAccelerateUnitLB.AutoEllipsis = true;
            // 
            // CamWndMicroAdjustLB
            // 
            this.CamWndMicroAdjustLB.AutoSize = true;
            this.CamWndMicroAdjustLB.ForeColor = System.Drawing.Color.Black;
            this.CamWndMicroAdjustLB.Location = new System.Drawing.Point(747, 18);
            this.CamWndMicroAdjustLB.Name = "CamWndMicroAdjustLB";
            this.CamWndMicroAdjustLB.Size = new System.Drawing.Size(170, 12);
            this.CamWndMicroAdjustLB.TabIndex = 0;
            this.CamWndMicroAdjustLB.Text = "区間単位でカム曲線を微調整する";
            // 
            // CamWndCurveDetailBtn
            // 
            this.CamWndCurveDetailBtn.Location = new System.Drawing.Point(603, 13);
            this.CamWndCurveDetailBtn.Name = "CamWndCurveDetailBtn";
            this.CamWndCurveDetailBtn.Size = new System.Drawing.Size(20, 20);
            this.CamWndCurveDetailBtn.TabIndex = 6;
            this.CamWndCurveDetailBtn.Click += new System.EventHandler(this.CamWndCurveDetailBtn_Click);
            this.CamWndCurveDetailBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndCurveDetailBtn_KeyDown);
            // 
            // CamWndStrokeFlexGridPL
            // 
            this.CamWndStrokeFlexGridPL.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.CamWndStrokeFlexGridPL.Dock = System.Windows.Forms.DockStyle.None;
            this.CamWndStrokeFlexGridPL.Location = new System.Drawing.Point(7, 39);
            this.CamWndStrokeFlexGridPL.Name = "CamWndStrokeFlexGridPL";
            this.CamWndStrokeFlexGridPL.Size = new System.Drawing.Size(616, 134);
            this.CamWndStrokeFlexGridPL.TabIndex = 5;
            this.CamWndStrokeFlexGridPL.Controls.Add(this.objFlexGridData);
            // 
            // m_Graph
            // 
            this.m_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Graph.Location = new System.Drawing.Point(18, 106);
            this.m_Graph.Name = "m_Graph";
            this.m_Graph.Size = new System.Drawing.Size(933, 351);
            this.m_Graph.TabIndex = 4;
            // 
            // CamWndSetMethodBtn
            // 
            this.CamWndSetMethodBtn.Location = new System.Drawing.Point(282, 2);
            this.CamWndSetMethodBtn.Name = "CamWndSetMethodBtn";
            this.CamWndSetMethodBtn.Size = new System.Drawing.Size(19, 19);
            this.CamWndSetMethodBtn.TabIndex = 3;
            this.CamWndSetMethodBtn.Click += new System.EventHandler(this.CamWndSetMethodBtn_Click);
            this.CamWndSetMethodBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CamWndSetMethodBtn_KeyDown);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(10, 0);
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.panelGraph_Resize);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.CamWndStrokeGB);
            this.splitContainer1.Size = new System.Drawing.Size(964, 647);
            this.splitContainer1.SplitterDistance = 450;
            this.splitContainer1.TabIndex = 15;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodBtn);
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodTB);
            this.splitContainer2.Panel1.Controls.Add(this.CamWndSetMethodGB);
            this.splitContainer2.Size = new System.Drawing.Size(964, 430);
            this.splitContainer2.SplitterDistance = 100;
            this.splitContainer2.TabIndex = 16;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer3.TabStop = false;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";

            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Vertical;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.m_Graph);
            this.splitContainer3.SplitterDistance = 970;
            this.splitContainer3.TabIndex = 17;
            // 
            // CamSectionInterpolationEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelBase);
            this.Name = "CamSectionInterpolationEditor";
            this.Size = new System.Drawing.Size(964, 647);
            this.Resize += new System.EventHandler(this.CamSectionInterpolationEditor_Resize);
            this.panelBase.ResumeLayout(false);
            this.CamWndSetMethodGB.ResumeLayout(false);
            this.CamWndSetMethodGB.PerformLayout();
            this.CamWndStrokeSetGB.ResumeLayout(false);
            this.CamWndStrokeSetGB.PerformLayout();
            this.CamWndCycleLenSetGB.ResumeLayout(false);
            this.CamWndCycleLenSetGB.PerformLayout();
            this.CamWndStrokeGB.ResumeLayout(false);
            this.CamWndStrokeGB.PerformLayout();
            this.CamWndCurveDetailGB.ResumeLayout(false);
            this.CamWndCurveDetailPanel.ResumeLayout(false);
            this.CamWndCurveDetailPanel.PerformLayout();
            this.CamWndCRVInputRangeGB.ResumeLayout(false);
            this.CamWndCRVInputRangeGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CamWndCRVSettingPictureBox)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion



        // 設定方法GB
        private System.Windows.Forms.GroupBox CamWndSetMethodGB;
        /// <summary>
        /// Hidden round button whose click and Space handlers toggle the set-method panel and store
        /// the flag.
        /// </summary>
        private CamRoundButton CamWndSetMethodBtn;
        private System.Windows.Forms.Label CamWndSetMethodTB;
        private System.Windows.Forms.ImageList SettingMethodImageList;
        private System.Windows.Forms.Label CamWndResolveLB;
        /// <summary>
        /// Resolution combo, ID 101, accepting 8 to 65535.
        /// </summary>
        private CamWndCombox CamWndResolveCB;
        private System.Windows.Forms.GroupBox CamWndCycleLenSetGB;
        private System.Windows.Forms.Label CamWndCycleUnitSetLB;
        private CamWndCombox CamWndCycleLenUnitCB;
        private System.Windows.Forms.Label CamWndCycleLenLabel;

        /// <summary>
        /// Cycle length box, ID 201.
        /// </summary>
        private CamWndTextBox CamWndCycleTB;

        private System.Windows.Forms.Label CamWndCycleLenUnitLB;
        private System.Windows.Forms.GroupBox CamWndStrokeSetGB;
        private System.Windows.Forms.Label CamWndStrokeUnitSetLB;
        private CamWndCombox CamWndStrokeUnitCB;
        private System.Windows.Forms.Label CamWndStrokeLB;
        private System.Windows.Forms.Label CamWndStrokeUnitLB;

        /// <summary>
        /// Stroke amount box, ID 202.
        /// </summary>
        private CamWndTextBox CamWndStrokeTB;

        private System.Windows.Forms.GroupBox CamWnd1CycleTimeGB;
        private System.Windows.Forms.Label CamWnd1CycleTimeLB;
        private System.Windows.Forms.Label CamWnd1CycleTimeUnitLB;

        /// <summary>
        /// Cycle time box, ID 204.
        /// </summary>
        private CamWndTextBox CamWnd1CycleTimeTB;

        private System.Windows.Forms.Label CamWndStrokeSetScopeNmLB;
        private System.Windows.Forms.GroupBox CamWndStrokeGB;
        private System.Windows.Forms.Label CamWndStrokeScope1LB;
        private System.Windows.Forms.Panel CamWndStrokeFlexGridPL;
        /// <summary>
        /// Round button that toggles the curve-detail panel. Its arrow points left while the panel
        /// is folded and right while it is open.
        /// </summary>
        private CamRoundButton CamWndCurveDetailBtn;
        /// <summary>
        /// Detail group holding the fine-tuning panel. UpdateSampleGraph fills the panel only while
        /// this group is visible.
        /// </summary>
        private System.Windows.Forms.GroupBox CamWndCurveDetailGB;
        private System.Windows.Forms.Label CamWndMicroAdjustLB;
        private System.Windows.Forms.Label CamWndInterzoneNoStrokeUnitLB;

        /// <summary>
        /// Start stroke box, ID 203, stored in row 0.
        /// </summary>
        private CamWndTextBox CamWndInterzoneNoStrokeTB;

        private System.Windows.Forms.Label CamWndLableInterzoneNoStroke;

        /// <summary>
        /// Start velocity box, ID 205. It is enabled only while section 1 uses function 12.
        /// </summary>
        private CamWndTextBox CamWndInterzoneNoVelosityTB;

        private System.Windows.Forms.Label CamWndLableInterzoneNoVelosity;
        private System.Windows.Forms.Label CamWndInterzoneNoVelosityUnitLB;

        /// <summary>
        /// Start acceleration box, ID 206, enabled under the same condition as the velocity box.
        /// </summary>
        private CamWndTextBox CamWndInterzoneNoAccelerateTB;

        private System.Windows.Forms.Label CamWndLableInterzoneNoAccelerate;
        private System.Windows.Forms.Label CamWndInterzoneNoAccelerateUnitLB;
        private System.Windows.Forms.Label CamWndLabelCRVRangeStart;

        /// <summary>
        /// P2 box, ID 1.
        /// </summary>
        private CamWndTextBoxCRV CamWndCRVRangeEndTB;

        private System.Windows.Forms.Label CamWndLabelCRVRange;
        /// <summary>
        /// Sample graph for the selected section. It is visible only while the fine-tuning panel is
        /// filled.
        /// </summary>
        private CamSampleGraphControl CamWndCRVSettingPictureBox;

        /// <summary>
        /// P1 box, ID 0.
        /// </summary>
        private CamWndTextBoxCRV CamWndCRVRangeStartTB;

        private System.Windows.Forms.Label CamWndLabelCRVRangeEnd;
        private System.Windows.Forms.Label CamWndLabelACCRange;

        /// <summary>
        /// L2 box, ID 3.
        /// </summary>
        private CamWndTextBoxCRV CamWndACCRange2TB;

        private System.Windows.Forms.Label CamWndLabelACCRange2;

        /// <summary>
        /// L1 box, ID 2.
        /// </summary>
        private CamWndTextBoxCRV CamWndACCRange1TB;

        private System.Windows.Forms.Label CamWndLabelACCRange1;
        private System.Windows.Forms.GroupBox CamWndCRVInputRangeGB;
        private System.Windows.Forms.Label CamWndLblCrvInputRange;
        private System.Windows.Forms.Panel CamWndCurveDetailPanel;

        /// <summary>
        /// Main cam graph. It is created in InitializeComponent and bound to the accessor in
        /// CamWndCtrlContentInit.
        /// </summary>
        private ProfileDataGraph m_Graph;

        /// <summary>
        /// Designer container. It owns the image list and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Base panel that fills the editor, with AutoScroll on. Its size drives
        /// CamSectionInterpolationEditor_Resize.
        /// </summary>
        private Panel panelBase;

        /// <summary>
        /// Splits the upper area from the grid group in Panel2, which keeps its height when the
        /// editor resizes.
        /// </summary>
        private SplitContainer splitContainer1;
        /// <summary>
        /// Top strip holding the set-method group above splitContainer3, with its splitter fixed at
        /// 100 pixels.
        /// </summary>
        private SplitContainer splitContainer2;
        /// <summary>
        /// Holds the graph in Panel1. The resize handler sets its splitter distance.
        /// </summary>
        private SplitContainer splitContainer3;
    }
}
