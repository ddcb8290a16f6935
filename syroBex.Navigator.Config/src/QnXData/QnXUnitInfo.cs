/*
 * Builds the display description of a QnX unit on the configuration diagram, either from a profile
 * record or, for a unit without a profile, from a diagram object. SetProfileInfo runs four steps
 * in order: slot runs, connection point positions, bitmap number and connection point properties,
 * and then takes the graphics file path. SetNotProfileInfo runs only the last three, working from
 * the object's size and its connection point property. Slot building and bitmap choice branch on
 * the device category, and the categories 0x1000, 0x1100, 0x1200 and 0x1300 are handled as bases.
 * The connection point steps always replace their lists, while the slot and bitmap steps can leave
 * earlier values in place.
 */
namespace syroBex.Navigator.Config.QnXData
{
    using syroBex.Navigator.Config.Data;
    using syroBex.Navigator.Config.MSFData;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using syroBex.Navigator.Config.Utility;

    /// <summary>
    /// Adds a slot list and a default image path to the shared unit data. The class is marked
    /// serializable, so these fields are serialized together with the base class's fields.
    /// </summary>
    [Serializable]
    public class QnXUnitInfo : UnitInfo
    {
        /// <summary>
        /// SLOT_WIDTH_1 (16) is the width of each extension connector slot and the horizontal step
        /// between base connection points. SLOT_WIDTH_2 (32) is the vertical step between profile
        /// connection points, and SLOT_WIDTH_3 (64) is the width of the power slot.
        /// </summary>
        public const float SLOT_WIDTH_1 = 16f;
        public const float SLOT_WIDTH_2 = 32f;
        public const float SLOT_WIDTH_3 = 64f;
        public const float SLOT_WIDTH_4 = 96f;
        /// <summary>
        /// Display names given to the power and CPU slot runs; connector runs and I/O runs get an
        /// empty name.
        /// </summary>
        public const string SLOT_NAME_POW = "POW";
        public const string SLOT_NAME_CPU = "CPU";

        /// <summary>
        /// OFFSET_4 (88) is the y position shared by all base connection points in
        /// SetConnectionPointLayout.
        /// </summary>
        public const float OFFSET_1 = 0f;
        public const float OFFSET_2 = 16f;
        public const float OFFSET_3 = 32f;
        public const float OFFSET_4 = 88f;
        public const float OFFSET_5 = 8f;

        /// <summary>
        /// Slot counts compared with the base's slot number in SetUnitDispBitmapNo. SLOT_NUMBER_5
        /// (2) is also the power run length when BaseAttr is 2, and the multiplier that makes CPU
        /// and I/O slots 16 * 2 = 32 wide.
        /// </summary>
        public const int SLOT_NUMBER_1 = 3;
        public const int SLOT_NUMBER_2 = 5;
        public const int SLOT_NUMBER_3 = 8;
        public const int SLOT_NUMBER_4 = 12;
        public const int SLOT_NUMBER_5 = 2;
        public const int SLOT_NUMBER_6 = 10;
        public const int SLOT_NUMBER_7 = 6;

        /// <summary>
        /// Occupied slot counts 1 to 3, which choose the bitmap for units that are neither bases
        /// nor category 0x4000.
        /// </summary>
        public const int OCCUPIED_SLOT_NUMBER_1 = 1;
        public const int OCCUPIED_SLOT_NUMBER_2 = 2;
        public const int OCCUPIED_SLOT_NUMBER_3 = 3;

        /// <summary>
        /// Bitmap numbers are identifiers stored in UnitDispBitmapNo. Several of them share a
        /// value, such as the not-profile numbers and the occupied-slot numbers, so both paths set
        /// the same number.
        /// </summary>
        public const int BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_1 = 0x3961;
        public const int BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_2 = 0x3962;
        public const int BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_3 = 0x39c9;
        public const int BITMAP_NUMBER_POWER_UNIT = 0x3963;
        public const int BITMAP_NUMBER_BASE_UNIT_3 = 0x396c;
        public const int BITMAP_NUMBER_BASE_UNIT_5 = 0x396d;
        public const int BITMAP_NUMBER_BASE_UNIT_8 = 0x396e;
        public const int BITMAP_NUMBER_BASE_UNIT_10 = 0x39bb;
        public const int BITMAP_NUMBER_BASE_UNIT_12 = 0x396f;
        public const int BITMAP_NUMBER_EXBASE_UNIT_3 = 0x3978;
        public const int BITMAP_NUMBER_EXBASE_UNIT_5 = 0x3979;
        public const int BITMAP_NUMBER_EXBASE_UNIT_8 = 0x397a;
        public const int BITMAP_NUMBER_EXBASE_UNIT_10 = 0x39bc;
        public const int BITMAP_NUMBER_EXBASE_UNIT_12 = 0x397b;
        public const int BITMAP_NUMBER_POWERLESS_EXBASE_UNIT_2 = 0x397c;
        public const int BITMAP_NUMBER_POWERLESS_EXBASE_UNIT_5 = 0x397d;
        public const int BITMAP_NUMBER_REDUNDANTPOWER_BASE_UNIT_8 = 0x39bf;
        public const int BITMAP_NUMBER_REDUNDANTPOWER_BASE_UNIT_10 = 0x39bd;
        public const int BITMAP_NUMBER_REDUNDANTPOWER_EXBASE_UNIT_8 = 0x39c0;
        public const int BITMAP_NUMBER_REDUNDANTPOWER_EXBASE_UNIT_10 = 0x39be;
        public const int BITMAP_NUMBER_NOT_PROFILE_UNIT_1 = 0x3961;
        public const int BITMAP_NUMBER_NOT_PROFILE_UNIT_2 = 0x3962;
        public const int BITMAP_NUMBER_NOT_PROFILE_INFOUNIT_1 = 0x3961;
        public const int BITMAP_NUMBER_NOT_PROFILE_INFOUNIT_2 = 0x3962;
        public const int BITMAP_NUMBER_REDUNDANT_EXBASE_UNIT_6 = 0x39c8;

        /// <summary>
        /// Set from the profile's GraphicsFilePath in SetProfileInfo; the not-profile path never
        /// sets it.
        /// </summary>
        private string m_strDefaultImageFilePath;
        /// <summary>
        /// Runs of slots in left-to-right order, each starting where the previous one ended. Only
        /// SetSlotInfo builds this list, and only for base categories; in every other case the list
        /// keeps its previous value.
        /// </summary>
        private System.Collections.Generic.List<SlotInfo> m_Slots;

        public string DefaultImageFilePath
        {
            get { return m_strDefaultImageFilePath; }
            set { m_strDefaultImageFilePath = value; }
        }

        public System.Collections.Generic.List<SlotInfo> Slots
        {
            get { return m_Slots; }
            set { m_Slots = value; }
        }

        /// <summary>
        /// These overrides read and write the base class fields directly, with no adjustment.
        /// </summary>
        public override SizeF InitSize
        {
            get { return m_InitSize; }
            set { m_InitSize = value; }
        }

        public override SizeF MinimamSize
        {
            get { return m_MinimamSize; }
            set { m_MinimamSize = value; }
        }

        /// <summary>
        /// Padding is a struct, so callers receive a copy of the stored four edges and must use the
        /// setter to change them.
        /// </summary>
        public override Padding UnitDispPadding
        {
            get
            {
                Padding paddings = m_UnitDispPadding;
                if (String.Empty != FrameDispName)
                {
                    paddings = new Padding(paddings.Left, paddings.Top, paddings.Right, paddings.Bottom);
                }
                return paddings;
            }
            set { m_UnitDispPadding = value; }
        }

        /// <summary>
        /// Leaves Slots and DefaultImageFilePath null until SetProfileInfo or the property setters
        /// fill them.
        /// </summary>
        public QnXUnitInfo()
        {
        }

        /// <summary>
        /// Copies the shared unit data through SetUnitInfo, then takes the path and the very same
        /// Slots list object, so a change to the slots made through one instance is seen by the
        /// other. A null source throws before anything is copied.
        /// </summary>
        public QnXUnitInfo(QnXUnitInfo unit)
        {
            if (unit == null)
            {
                throw new ArgumentNullException();
            }
            this.SetUnitInfo(unit);
            this.m_strDefaultImageFilePath = unit.DefaultImageFilePath;
            this.m_Slots = unit.Slots;
        }

        /// <summary>
        /// Has no null check of its own: a null profile makes SetSlotInfo throw
        /// ArgumentNullException before any state changes. Each step writes a different member, so
        /// no step depends on another step's result.
        /// </summary>
        public void SetProfileInfo(ProfileQnXConfigUnitInfo profileInfo)
        {
            this.SetSlotInfo(profileInfo);
            this.SetConnectionPointLayout(profileInfo);
            this.SetUnitDispBitmapNo(profileInfo);
            this.SetConnectionPointPropertyList(profileInfo);
            this.DefaultImageFilePath = profileInfo.GraphicsFilePath;
        }

        /// <summary>
        /// For base categories, builds the slot runs in this order: extension connectors, optional
        /// power, optional CPU, then I/O slots. Each run's StartIndex is the sum of the lengths
        /// before it. Example: 2 connectors, BaseAttr 0, BaseType 0 and SlotNum 9 give EX at 0
        /// (length 2, width 16), POW at 2 (1, 64), CPU at 3 (1, 32) and Slot at 4 (8, 32). Other
        /// categories leave Slots untouched.
        /// </summary>
        public void SetSlotInfo(ProfileQnXConfigUnitInfo profileInfo)
        {
            if (profileInfo == null)
            {
                throw new ArgumentNullException();
            }
            uint DeviceCategoryID = profileInfo.DeviceCategoryID;
            switch (DeviceCategoryID)
            {
                case 0x1000:
                case 0x1100:
                case 0x1200:
                case 0x1300:
                    {
                        System.Collections.Generic.List<SlotInfo> slots = new System.Collections.Generic.List<SlotInfo>();
                        int startIndex = 0;
                        SlotInfo info = null;
                        // Convert.ToInt16 throws OverflowException when the connector count is
                        // larger than Int16 can hold.
                        int length = Convert.ToInt16(profileInfo.NumOfConnector);
                        info = new SlotInfo(startIndex,
                                           "",
                                           SLOT_WIDTH_1,
                                           length, SlotType.EX, false);
                        slots.Add(info);
                        startIndex = startIndex + length;
                        // BaseAttr 0 adds a one-slot power run and BaseAttr 2 a two-slot power
                        // run. Any other value adds no power run, so the next run starts right
                        // after the connectors.
                        switch (profileInfo.BaseAttr)
                        {
                            case 0:
                                {
                                    info = new SlotInfo(startIndex,
                                                      SLOT_NAME_POW,
                                                      SLOT_WIDTH_3,
                                                      1, SlotType.POW, false);
                                    slots.Add(info);
                                    startIndex = startIndex + 1;
                                }
                                break;
                            case 2:
                                {
                                    info = new SlotInfo(startIndex,
                                                      SLOT_NAME_POW,
                                                      SLOT_WIDTH_3,
                                                      SLOT_NUMBER_5, SlotType.POW, false);
                                    slots.Add(info);
                                    startIndex = startIndex + SLOT_NUMBER_5;
                                }
                                break;
                        }
                        int slotNum = (int)profileInfo.SlotNum;
                        // BaseType 0 gets a CPU run, which takes one slot out of SlotNum, so the
                        // I/O run is one slot shorter.
                        if (profileInfo.BaseType == 0)
                        {
                            info = new SlotInfo(startIndex,
                                               SLOT_NAME_CPU,
                                               SLOT_WIDTH_1 * SLOT_NUMBER_5,
                                               1, SlotType.CPU, true);
                            slots.Add(info);
                            startIndex = startIndex + 1;
                            slotNum = slotNum - 1;
                        }
                        // The last run covers the remaining I/O slots and is created selected,
                        // like the CPU run; connector and power runs start unselected.
                        info = new SlotInfo(startIndex,
                                          "",
                                          SLOT_WIDTH_1 * SLOT_NUMBER_5,
                                          slotNum, SlotType.Slot, true);
                        slots.Add(info);
                        // The list is replaced only after all runs have been built.
                        this.m_Slots = slots;
                    }
                    break;
            }
        }
        /// <summary>
        /// Always replaces ConnectionPointLayouts, with an empty list when the count is zero. Base
        /// categories place one point per connector in a row at y 88, with x starting at 8 and
        /// stepping by 16; for example, 3 connectors give x 8, 24 and 40. Other units place one
        /// point per outer entry of NetworkIFArray in a column at x 16, with y starting at 0 and
        /// stepping by 32.
        /// </summary>
        public void SetConnectionPointLayout(ProfileQnXConfigUnitInfo profileInfo)
        {
            if (profileInfo == null)
            {
                throw new ArgumentNullException();
            }
            System.Collections.Generic.List<ConnectionPointLayout> conLayoutList = new System.Collections.Generic.List<ConnectionPointLayout>();
            int networkListLength = 0;
            float pointPositionX = 0;
            float pointPositionY = 0;
            bool horizontalDisp = false;
            switch (profileInfo.DeviceCategoryID)
            {
                case 0x1000:
                case 0x1100:
                case 0x1200:
                case 0x1300:
                    networkListLength = (int)(profileInfo.NumOfConnector);
                    pointPositionX = 8;
                    pointPositionY = OFFSET_4;
                    horizontalDisp = true;
                    break;
                default:
                    networkListLength = profileInfo.NetworkIFArray.Count;
                    pointPositionX = 16.0f;
                    pointPositionY = 0;
                    break;
            }
            for (int i = 0; i < networkListLength; i++)
            {
                ConnectionPointLayout layout = new ConnectionPointLayout(
                                               new SizeF(pointPositionX, pointPositionY), 1);
                conLayoutList.Add(layout);
                if (horizontalDisp)
                {
                    pointPositionX += SLOT_WIDTH_1;
                }
                else
                {
                    pointPositionY += SLOT_WIDTH_2;
                }
            }
            ConnectionPointLayouts = conLayoutList;
        }
        /// <summary>
        /// Chooses the bitmap number from the category, base type, base attribute and a slot count.
        /// Any combination not listed leaves UnitDispBitmapNo at its previous value. Example:
        /// BaseType 0, BaseAttr 0 and SlotNum 9 become a count of 8, which selects
        /// BITMAP_NUMBER_BASE_UNIT_8, matching the 8 I/O slots that SetSlotInfo builds.
        /// </summary>
        public void SetUnitDispBitmapNo(ProfileQnXConfigUnitInfo profileInfo)
        {
            if (profileInfo == null)
            {
                throw new ArgumentNullException();
            }
            uint DeviceCategoryID = profileInfo.DeviceCategoryID;
            switch (DeviceCategoryID)
            {
                case 0x1000:
                case 0x1100:
                case 0x1200:
                case 0x1300:
                    {
                        int answerToUse = (int)profileInfo.SlotNum;
                        // BaseType 0, the type that gets a CPU run in SetSlotInfo, first subtracts
                        // one so that the count leaves out the CPU slot. BaseAttr 0 then maps 3,
                        // 5, 8, 10 or 12 slots, and BaseAttr 2 maps 8 or 10.
                        if (0 == profileInfo.BaseType)
                        {
                            answerToUse--;
                            // Each break inside an if leaves only this inner switch, which gives
                            // the same result as reaching the case's closing break.
                            switch (profileInfo.BaseAttr)
                            {
                                case 0:
                                    {
                                        if (SLOT_NUMBER_1 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_BASE_UNIT_3;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_2 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_BASE_UNIT_5;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_3 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_BASE_UNIT_8;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_6 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_BASE_UNIT_10;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_4 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_BASE_UNIT_12;
                                            break;
                                        }
                                        break;
                                    }
                                case 2:
                                    if (SLOT_NUMBER_3 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANTPOWER_BASE_UNIT_8;
                                        break;
                                    }
                                    else if (SLOT_NUMBER_6 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANTPOWER_BASE_UNIT_10;
                                        break;
                                    }
                                    break;
                            }
                        }
                        else if ((1 == profileInfo.BaseType) || (2 == profileInfo.BaseType))
                        {
                            switch (profileInfo.BaseAttr)
                            {
                                case 0:
                                    {
                                        if (SLOT_NUMBER_1 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_EXBASE_UNIT_3;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_2 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_EXBASE_UNIT_5;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_3 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_EXBASE_UNIT_8;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_6 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_EXBASE_UNIT_10;
                                            break;
                                        }
                                        else if (SLOT_NUMBER_4 == answerToUse)
                                        {
                                            UnitDispBitmapNo = BITMAP_NUMBER_EXBASE_UNIT_12;
                                            break;
                                        }
                                        break;
                                    }
                                case 1:
                                    if (SLOT_NUMBER_5 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_POWERLESS_EXBASE_UNIT_2;
                                        break;
                                    }
                                    else if (SLOT_NUMBER_2 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_POWERLESS_EXBASE_UNIT_5;
                                        break;
                                    }
                                    break;
                                case 2:
                                    if (SLOT_NUMBER_3 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANTPOWER_EXBASE_UNIT_8;
                                        break;
                                    }
                                    else if (SLOT_NUMBER_6 == answerToUse)
                                    {
                                        UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANTPOWER_EXBASE_UNIT_10;
                                        break;
                                    }
                                    break;
                            }
                        }
                        else if (3 == profileInfo.BaseType)
                        {
                            if (SLOT_NUMBER_7 == answerToUse)
                            {
                                UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANT_EXBASE_UNIT_6;
                                break;
                            }
                            else if (SLOT_NUMBER_3 == answerToUse)
                            {
                                UnitDispBitmapNo = BITMAP_NUMBER_REDUNDANTPOWER_EXBASE_UNIT_8;
                                break;
                            }
                        }
                        break;
                    }
                case 0x4000:
                    {
                        // PowerType is unsigned, so this test accepts only 0 and 1.
                        uint uiTmp0 = profileInfo.PowerType;
                        if (uiTmp0 <= 1)
                        {
                            UnitDispBitmapNo = BITMAP_NUMBER_POWER_UNIT;
                            break;
                        }
                        break;
                    }
                // All remaining categories pick the bitmap by occupied slot count 1, 2 or 3; any
                // other count changes nothing.
                default:
                    {

                        int answerToUse = (int)profileInfo.NumOccupiedSlots;
                        if (OCCUPIED_SLOT_NUMBER_1 == answerToUse)
                        {
                            UnitDispBitmapNo = BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_1;
                        }
                        else if (OCCUPIED_SLOT_NUMBER_2 == answerToUse)
                        {
                            UnitDispBitmapNo = BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_2;
                        }
                        else if (OCCUPIED_SLOT_NUMBER_3 == answerToUse)
                        {
                            UnitDispBitmapNo = BITMAP_NUMBER_OCCUPIED_SLOT_NUMBER_3;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Walks every entry of the two-level NetworkIFArray. An entry is usable when one of its
        /// kinds, or failing that one kind of the matching NetworkIF2ndArray entry, exactly equals
        /// a name in the fixed list; the comparison is case-sensitive. Each usable entry adds a
        /// property at x 0, with y starting at 111 and rising by 35, so the first three land at
        /// 111, 146 and 181. Unusable entries do not advance y, and the list is always replaced.
        /// </summary>
        public void SetConnectionPointPropertyList(ProfileQnXConfigUnitInfo profileInfo)
        {
            if (profileInfo == null)
            {
                throw new ArgumentNullException();
            }
            System.Collections.Generic.List<ConnectionPointProperty> conProplist = new System.Collections.Generic.List<ConnectionPointProperty>();
            float valueY = 111;

            for (int i = 0; i < profileInfo.NetworkIFArray.Count; i++)
            {
                for (int j = 0; j < profileInfo.NetworkIFArray[i].Count; j++)
                {
                    bool isUsable = false;
                    // NETWORK_KIND_TOKEN is '&'. RemoveEmptyEntries drops empty pieces, such as
                    // those made by doubled or trailing separators.
                    char[] tokens = new char[] { CommonDef.NETWORK_KIND_TOKEN };

                    string[] networkList = profileInfo.NetworkIFArray[i][j].Split(tokens,
                                           StringSplitOptions.RemoveEmptyEntries);
                    // The default single empty string matches no name, so a missing secondary row
                    // adds nothing.
                    string[] network2ndList = new string[] { string.Empty };

                    // The secondary array may have fewer rows than the primary one. When row i
                    // exists it is indexed with the same j, so it must hold at least as many
                    // entries as the primary row.
                    if (i < profileInfo.NetworkIF2ndArray.Count)
                    {
                        network2ndList = profileInfo.NetworkIF2ndArray[i][j].Split(tokens,
                                                                         StringSplitOptions.RemoveEmptyEntries);
                    }

                    for (int k = 0; k < networkList.Length; k++)
                    {
                        if (((System.String)("Ethernet")).Equals(networkList[k]) ||
                            ((System.String)("Ethernet_CPU")).Equals(networkList[k]) ||
                            ((System.String)("CCLinkIEControl")).Equals(networkList[k]) ||
                            ((System.String)("CCLinkIEControlMetal")).Equals(networkList[k]) ||
                            ((System.String)("CCLinkIEField")).Equals(networkList[k]) ||
                            ((System.String)("CCLink")).Equals(networkList[k]) ||
                            ((System.String)("NETHoptic")).Equals(networkList[k]) ||
                            ((System.String)("NETHcoax")).Equals(networkList[k]) ||
                            ((System.String)("NETHtwist")).Equals(networkList[k]) ||
                            ((System.String)("Ethernet_P")).Equals(networkList[k]) ||
                            ((System.String)("CCLinkIETSN")).Equals(networkList[k]))
                        {
                            isUsable = true;
                            break;
                        }
                    }
                    if (!isUsable)
                    {
                        for (int k = 0; k < network2ndList.Length; k++)
                        {
                            if (((System.String)("Ethernet")).Equals(network2ndList[k]) ||
                                ((System.String)("Ethernet_CPU")).Equals(network2ndList[k]) ||
                                ((System.String)("CCLinkIEControl")).Equals(network2ndList[k]) ||
                                ((System.String)("CCLinkIEControlMetal")).Equals(network2ndList[k]) ||
                                ((System.String)("CCLinkIEField")).Equals(network2ndList[k]) ||
                                ((System.String)("CCLink")).Equals(network2ndList[k]) ||
                                ((System.String)("NETHoptic")).Equals(network2ndList[k]) ||
                                ((System.String)("NETHcoax")).Equals(network2ndList[k]) ||
                                ((System.String)("NETHtwist")).Equals(network2ndList[k]) ||
                                ((System.String)("Ethernet_P")).Equals(network2ndList[k]) ||
                                ((System.String)("CCLinkIETSN")).Equals(network2ndList[k]))
                            {
                                isUsable = true;
                                break;
                            }
                        }
                    }
                    if (isUsable)
                    {
                        ConnectionPointProperty properity = new ConnectionPointProperty(
                                                            new SizeF(0, valueY),
                                                            true);
                        valueY += 35;
                        conProplist.Add(properity);
                    }
                }
            }
            ConnectionPointProperties = conProplist;
        }

        /// <summary>
        /// Fills only the connection points and the bitmap number, leaving Slots and
        /// DefaultImageFilePath as they were. A null object throws from the first step, before
        /// anything changes.
        /// </summary>
        public void SetNotProfileInfo(SCObject obj)
        {
            this.SetConnectionPointLayout(obj);
            this.SetUnitDispBitmapNo(obj);
            this.SetConnectionPointPropertyList(obj);
        }
        /// <summary>
        /// Counts the entries of the object's connection point property. When that property is
        /// missing or of another type, the cast gives null and the layout list becomes empty.
        /// Points form a column at x 16, starting at y 0 and stepping by 32, the same as the
        /// profile path for units that are not bases.
        /// </summary>
        public void SetConnectionPointLayout(SCObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            System.Collections.Generic.List<ConnectionPointLayout> layoutList = new System.Collections.Generic.List<ConnectionPointLayout>();
            SCPropertyConnectionPoint info = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            int conPointNum = 0;
            float startHorizontalPosition = 16;
            float startVerticalPosition = 0;

            if (info != null)
            {
                conPointNum = info.ConnectionPointArray.Count;
            }
            for (int num = 0; num < conPointNum; num++)
            {
                ConnectionPointLayout layout = new ConnectionPointLayout(
                                                   new SizeF(startHorizontalPosition,
                                                             startVerticalPosition), 1);
                layoutList.Add(layout);
                startVerticalPosition += 32;
            }
            ConnectionPointLayouts = layoutList;
        }
        /// <summary>
        /// Derives a slot count by dividing the object width by 16 and truncating: a width of 32
        /// gives 2, and so does 40. Only counts 1 and 2 set a bitmap; any other count leaves it
        /// unchanged.
        /// </summary>
        public void SetUnitDispBitmapNo(SCObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            System.Drawing.SizeF size = obj.ObjectSize;
            int slotNumb = (int)(size.Width / SLOT_WIDTH_1);
            if (1 == slotNumb)
            {
                UnitDispBitmapNo = BITMAP_NUMBER_NOT_PROFILE_UNIT_1;
            }
            else if (2 == slotNumb)
            {
                UnitDispBitmapNo = BITMAP_NUMBER_NOT_PROFILE_UNIT_2;
            }
        }
        /// <summary>
        /// Adds one property for each connection type other than AS link and serial, using the same
        /// start of 111 and step of 35 as the profile path. A missing property gives an empty list,
        /// which still replaces the old one.
        /// </summary>
        public void SetConnectionPointPropertyList(SCObject obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException();
            }
            System.Collections.Generic.List<ConnectionPointProperty> conProplist = new System.Collections.Generic.List<ConnectionPointProperty>();
            float valueY = 111;
            SCPropertyConnectionPoint conPointInfo = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (conPointInfo != null)
            {
                foreach (ConnectPointType connType in conPointInfo.ConnectionTypeArray)
                {
                    if ((ConnectPointType.ECONNECTPOINTTYPE_AS_LINK != connType) &&
                        (ConnectPointType.ECONNECTPOINTTYPE_SERIAL != connType))
                    {
                        ConnectionPointProperty properity = new ConnectionPointProperty(
                                                            new SizeF(0, valueY),
                                                            true);
                        valueY += 35;
                        conProplist.Add(properity);
                    }
                }
            }
            ConnectionPointProperties = conProplist;
        }
    }
}
