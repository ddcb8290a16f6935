// The editors' ID enums and constants that no part holds, written from their uses in this part.
// Where the code shows a value (a posted message number, a default argument, a type number) that
// value is used; the others are plain values listed in the README ("Values the first commit does
// not give").
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>Cam input types, numbered as the interpolation methods (line, section, spline).</summary>
    public enum InputTypeCategory { INPUT_TYPE_TABLE, INPUT_TYPE_CURVE, INPUT_TYPE_SPLINE, INPUT_TYPE_FREE_CURVE }

    /// <summary>The same input types as the print names them.</summary>
    public enum CamInputType : short { LineCommand, PointArray, SLine_SCurve }

    public enum PointModeCategory { POINT_MODE_NONE, POINT_MODE_CAM_POINT, POINT_MODE_ALL_POINT }

    public enum FreeSplineModeCategory { FREE_SPLINE_MODE_FREE, FREE_SPLINE_CURVE }

    /// <summary>Graph kinds as display bits (m_iGraphDisplayFlg is tested with &amp;).</summary>
    public enum GraphKindCategory { GRAPH_POSITION = 1 }

    public enum DisplayGraphFlag { FLAG_STROKE = 1, FLAG_VELOCITY = 2, FLAG_ACCELERATION = 4, FLAG_JERK = 8, FLAG_ACCUMRUNNING = 16 }

    public enum CamProfileGraphKind { Stroke, Velocity, Acceleration, Jerk }

    /// <summary>Profile types (163's ProfileType numbers).</summary>
    public enum ProfileDataType { CAMPROFILEDATATYPE = 99 }

    public enum WPCEntryType { CamProfile = 99, CamOutputProfile = 123 }

    public enum CamOutputUnit { Cycle }

    public class ManageVariable
    {
        public enum CamProfileType { RollFeedCam, SectionCam, SplineCam, RevolvingCutterCam }
    }

    /// <summary>Control ids of the line editor's cycle and stroke boxes.</summary>
    public enum ProfileViewControlID
    {
        PROFILEDATA_360LEN_UNIT_COMBOBOX = 102,
        PROFILEDATA_STROKE_UNIT_COMBOBOX = 103,
        PROFILEDATA_360LEN_TEXTBOX = 201,
        PROFILEDATA_STROKE_TEXTBOX = 202,
    }

    /// <summary>Window messages: the numbers the grid and graph controls post (0x401-0x412), the
    /// editor's own ones after them.</summary>
    public enum WMessageID
    {
        WM_GRAPH_CHANGED = 0x0401,
        WM_GRID_CHANGED = 0x0402,
        WM_SET_SECTION = 0x0403,
        WM_INTERZONE_START_CHANGED = 0x0404,
        WM_PROFILEDATA_1CYCLE_LIMIT = 0x0406,
        WM_CONTROL_GOT_FOCUS = 0x0412,
        WM_PREPROCESS_INPUT_TEXTBOX = 0x0413,
        WM_SET_INPUT_LABEL = 0x0414,
    }

    /// <summary>Jump targets of the error list: nothing or the control's group box.</summary>
    public static class OFFSET_TRGT_CTRL
    {
        public const int NONE = 0;
        public const int GROUPBOX = 1;
    }

    public enum DataID
    {
        DATA_ID_CAM_METHOD = 1,
        DATA_ID_CAM_RESOLUTION,
        DATA_ID_CAM_CYCLELEN,
        DATA_ID_CAM_CYCLELENUNIT,
        DATA_ID_CAM_STROKE,
        DATA_ID_CAM_STROKEUNIT,
        DATA_ID_CAM_INTERZONENOSTROKE,
    }

    /// <summary>String ids of the print and graph labels.</summary>
    public enum StringTableEnum
    {
        ID_Name = 84100, ID_Type, ID_Resolution, ID_Comment, ID_StartPoint, ID_MinValue, ID_MaxValue,
        ID_LineResolution, ID_DotDotDot, ID_ParameterUnit, ID_TitleUnit, ID_TitleStroke, ID_TitleVelocity,
        ID_TitleAcceler, ID_TitleJerk, ID_DegreeAxis, ID_VelocityDegreeAxis, ID_AccelerDegreeAxis, ID_JerkDegreeAxis,
    }

    public enum ProfileViewStringID { ID_STRING_83013 = 83013, ID_STRING_83014 = 83014 }

    public enum EditorStringID { ACCELERATION_ALLOCATION_EDIT_STATIC_05 = 84120 }

    /// <summary>Curve function numbers the acceleration allocation treats apart.</summary>
    internal static class DataManageAccessor
    {
        public const ushort CAM_ACC_ALLOC_TYPE_BOTTOM = 1;
        public const ushort CAM_ACC_ALLOC_ADAPT_P1 = 2;
        public const ushort CAM_ACC_ALLOC_ADAPT_P2 = 3;
        public const ushort CAM_ACC_ALLOC_CORRECT_L1 = 4;
        public const ushort CAM_ACC_ALLOC_CORRECT_L2 = 5;
    }

    internal static partial class CamDataConstants
    {
        /// <summary>ShowRangErrorMsg's defaults for "no second range" and "no decimal length".</summary>
        public const double FUNCTION_MIN = 1e-15;
        public const int NOT_DIAPHYSIS = -1;

        public const int WM_SET_SECTION = 0x0403;
        public const int WM_SAMPLE_CHANGED = 0x0405;
        public const uint WM_CLEAR_INPUT_RANGE = 0x0415;
        public const int WM_MOVE_COMPARE_MSGB0X_TO_TOP_MOST = 0x0416;
        public const int WM_CLOSE_COMPARE_MSGB0X_TO_TOP_MOST = 0x0417;

        public const int MAX_CTR_DIGIT = 20;
        public const double G_1CYCLE_MIN = 0.001;
        public const double G_1CYCLE_MAX = 2147483647.0;
        public const double G_STROKE_MIN = 0.001;
        public const double G_STROKE_MAX = 2147483647.0;
        public const double SPLINE_STROKE_MIN = -100.0;
        public const double SPLINE_STROKE_MAX = 100.0;
        public const double SPLINE_INTERZONENOSTROKE_MIN = -2147483647.0;
        public const int CAM_USE_RESOVLE_MIN = PROFILE_RESOLUTION_MIN;
        public const int CAM_USE_RESOVLE_MAX = PROFILE_RESOLUTION_MAX;

        public static class E_CAM_TYPE { public const ushort CAM_TYPE_NORMAL = 0; }

        public enum FREE_SPLINE_MODE { STROKE_RATE, STROKE_VALUE }
        public enum POINT_MODE { STROKE_RATE, STROKE_VALUE }
        public enum CamInputKind { FREE_SPLINE = 3 }
        public enum ProfileOutUnit : ushort { PPM = 6 }
    }
}
