/*
 * Declares callback delegate types that all return void; each takes one value (a string, an
 * unsigned integer, a bool, a Point, an event-argument object, or a set or list of UInt32), except
 * EventFuncVoid, which takes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    // コールバッククラスはここに定義してください(Param)
    public delegate void EventFuncString(string Param);
    public delegate void EventFuncUInt16(UInt16 Param);
    public delegate void EventFuncUInt32(UInt32 Param);
    public delegate void EventFuncUInt64(UInt64 Param);
    public delegate void EventFuncBool(bool Param);
    public delegate void EventFuncParamApplyEventArgs(ApplyEventArgs Param);
    public delegate void EventFuncParamArgs(ParamEventArgs Param);
    public delegate void EventFuncPoint(Point Param);
    public delegate void EventFuncItemChangeArgs(ItemChangeEventArgs Param);
    /// <summary>
    /// Receives a HashSet rather than a List, so each UInt32 value appears at most once.
    /// </summary>
    public delegate void EventFuncEdittingValueList(HashSet<UInt32> Param);
    public delegate void EventFuncUInt32List(List<UInt32> Param);
    public delegate void EventFuncVoid();
    public delegate void IPEventFuncObject(object Param);
}
