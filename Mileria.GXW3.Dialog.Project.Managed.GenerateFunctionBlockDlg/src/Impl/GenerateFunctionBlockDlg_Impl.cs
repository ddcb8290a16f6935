/*
 * Plain value structs: ST_GENERATEFB_INFO holds a POU id, an instance name, two flags and a list
 * of ST_GENERATEFB_GRID_INFO rows, each with a label id, name strings, type codes, flags and long
 * pairs.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.Dialog.Project.Managed.GenerateFunctionBlockDlg.Impl
{
    public struct ST_GENERATEFB_GRID_INFO
    {
        public ulong relatedLabelID      ;
        public string strSrcName       ;
        public string strDecName       ;
        public string strDataTypeName  ;
        public long lDataType         ;
        public long lClass            ;
        public bool bDevice    ;
        public bool bCheckStatus ;
        public List<Tuple<long, long>> arrayInfo;
        public int iKind;
        public int iStringLength;
    }
    
    public struct ST_GENERATEFB_INFO
    {
        public ulong pouId;
        public string strInstanceName;
        /// <summary>
        /// As a struct field, copies of ST_GENERATEFB_INFO share this list, so rows added or
        /// removed through one copy appear in all.
        /// </summary>
        public List<ST_GENERATEFB_GRID_INFO> stGridInfoList;
        public bool bFirstShow;
        public bool bDefinedLabelCheckBox;
    }
}
