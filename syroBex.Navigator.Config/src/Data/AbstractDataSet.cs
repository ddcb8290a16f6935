/*
 * Base class for a set of diagram configuration data. Subclasses fill a menu-status table and a
 * table of unit descriptions keyed by UnitType through the protected setters. Callers can then map
 * an object type and sub-kind back to its UnitType. Bitmap images are not stored here but
 * forwarded to the static store on AbstractUnitInfo.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    public abstract class AbstractDataSet
    {
        private Dictionary<MenuKind, MenuStatus> m_MenuList;
        /// <summary>
        /// Reads and writes the one static dictionary on AbstractUnitInfo, so every data set and
        /// every unit description shares the same bitmaps.
        /// </summary>
        public Dictionary<int, Bitmap> BitmapResource
        {
            get { return AbstractUnitInfo.BitmapResource; }
            set { AbstractUnitInfo.BitmapResource = value; }
        }
        private Dictionary<UnitType, AbstractUnitInfo> m_SpecificUnitList;
        private bool m_bRotation;
        public bool CanRotation { get { return m_bRotation; } }

        private bool m_bPinPointHide;
        public bool CanHidePinPoint { get { return m_bPinPointHide; } }

        private bool m_bRotationHandleHide;
        public bool CanHideRotationHandle { get { return m_bRotationHandleHide; } }

        private MeasureUnits m_MeasureUnit;
        public MeasureUnits MeasureUnit { get { return m_MeasureUnit; } }

        public Dictionary<MenuKind, MenuStatus> MenuList
        {
            get { return m_MenuList; }
            protected set { m_MenuList = value; }
        }

        public Dictionary<UnitType, AbstractUnitInfo> SpecificUnitList
        {
            get { return m_SpecificUnitList; }
            protected set { m_SpecificUnitList = value; }
        }


        protected abstract void CreateMenuList();
        protected abstract void CreateSpecificUnitList();
        /// <summary>
        /// Scans SpecificUnitList in enumeration order and returns the first key whose unit matches
        /// both ObjectType and ObjectSubInfo. The list must already be filled, and a
        /// KeyNotFoundException is thrown when no entry matches.
        /// </summary>
        public UnitType FindUnitType(ObjectType objType, int iObjKind)
        {
            UnitType retType = new UnitType();
            Boolean bFind = false;
            foreach (UnitType key in m_SpecificUnitList.Keys)
            {
                if ((m_SpecificUnitList[key].ObjectType == objType)
                    && (m_SpecificUnitList[key].ObjectSubInfo == iObjKind))
                {
                    retType = key;
                    bFind = true;
                    break;
                }
            }

            if (!bFind)
            {
                throw new KeyNotFoundException();
            }
            return retType;
        }

        protected AbstractDataSet()
        {
        }
    }
}
