/*
 * Groups one system's memory entry: a 16-bit number, delete and restore flags, a holder and two
 * system-info objects, with IsBaseLess choosing which object stmdata exposes.
 */
using System;
using EVNORIX3SystemConfig;

namespace GXSysSim3
{
    public class SysMemInfo
    {
        public UInt16 sys;

        public bool del;

        public bool restore;

        public EVNORIX3SystemInfoHolder stmholder;

        public IGXS3SystemInfoBaseType SystemInfoBaseType;

        public IGXS3SystemInfoBaseLess SystemInfoBaseLess;



        public IGXS3SystemInfo stmdata
        {
            get
            {
                // The flag is false by default, so stmdata yields SystemInfoBaseType; flipping the
                // flag switches the view without copying data between the objects.
                if (IsBaseLess == false)
                    return SystemInfoBaseType;
                else
                    return SystemInfoBaseLess;
            }
        }

        public bool IsBaseLess;


        public SysMemInfo()
        {
            sys = 0;
            stmholder = new EVNORIX3SystemInfoHolder();
            SystemInfoBaseType = new EVNORIX3SystemInfoBaseType();
            SystemInfoBaseLess = new EVNORIX3SystemInfoBaseLess();
            IsBaseLess = false;
        }
    }
}
