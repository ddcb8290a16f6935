/*
 * Enumerates the node IDs for the parameters of the built-in high-speed I/O unit, grouped as
 * interrupt counter, positioning data, input response time, counter and PWM. Each member's value
 * is the ID itself, so the declaration order does not follow numeric order.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユニット定義関連ノードID　ここから
    /// </summary>
    public enum ParamBuiltnUnitDefNodeID
    {
        //割込みカウンタ
        NID_HSIO_Interrupt_Catch_X = 14778,

        /// <summary>
        /// The four positioning-data tables share one layout. Device, CtrlMethod and InterpoAxis
        /// are consecutive within a table, and each table starts 11 after the previous one, so
        /// field n of table k is the table 1 value plus 11 × (k − 1). For example, Three_CtrlMethod
        /// is 14871 + 22 = 14893.
        /// </summary>
        NID_HSIO_PosData_One_CtrlMethod = 14871,

        NID_HSIO_PosData_Two_CtrlMethod = 14882,

        NID_HSIO_PosData_Three_CtrlMethod = 14893,

        NID_HSIO_PosData_Four_CtrlMethod = 14904,
        
        NID_HSIO_PosData_One_InterpoAxis = 14872,
        
        NID_HSIO_PosData_Two_InterpoAxis = 14883,
        
        NID_HSIO_PosData_Three_InterpoAxis = 14894,
        
        NID_HSIO_PosData_Four_InterpoAxis = 14905,
        
        NID_HSIO_PosData_One_Device = 14870,
        
        NID_HSIO_PosData_Two_Device = 14881,
        
        NID_HSIO_PosData_Three_Device = 14892,
        
        NID_HSIO_PosData_Four_Device = 14903,

        NID_HSIO_Pos_PulseOutputMode = 14833,
        
        NID_HSIO_ICheck_ResponseTime = 14700,
        
        //カウンタ
        NID_HSIO_Counter_PresetInputValid = 14783,
        
        /// <summary>
        /// The counter IDs fill 14780 to 14793 with no gaps. By value, the order is UseSet 14780,
        /// OperationMode 14781, PulseInputMode 14782, then PresetInputValid 14783 onward.
        /// </summary>
        NID_HSIO_Counter_OperationMode = 14781,
        
        NID_HSIO_Counter_UseSet = 14780,
        
        NID_HSIO_Counter_PulseInputMode = 14782,
        
        NID_HSIO_Counter_PresetInputLogic = 14784,
        
        NID_HSIO_Counter_PresetInputCmp = 14785,
        
        NID_HSIO_Counter_PresetCtrlSwitch = 14786,
        
        NID_HSIO_Counter_PresetValue = 14787,
        
        NID_HSIO_Counter_EnableInputValid = 14788,
        
        NID_HSIO_Counter_EnableInputLogic = 14789,
        
        NID_HSIO_Counter_RingLengthValid = 14790,
        
        NID_HSIO_Counter_RingLength = 14791,
        
        NID_HSIO_Counter_MeasureUnitTime = 14792,
        
        NID_HSIO_Counter_PNumPerRotation = 14793,
        
        //PWM
        NID_HSIO_PWM_PulseOrCycleUnit = 14915,
    }
}
