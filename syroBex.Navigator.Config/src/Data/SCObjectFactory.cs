/*
 * Builds a new SC data object for a unit type. The public CreateObject looks the unit up in the
 * data manager's unit table, lets the protected overload choose a concrete SC class from the
 * object type found there, and then copies the object type and the unit type's four key parts onto
 * the new object. Both overloads are virtual, so a subclass can replace the whole step or only the
 * type-to-class mapping. DataManager must be set before CreateObject is called, or every call
 * returns null.
 */
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// Creates the SC data object of a unit type: the class follows the object type the unit table
    /// gives for it, and the object carries the unit type's four key parts.
    /// </summary>
    public class SCObjectFactory
    {
        /// <summary>The data manager whose unit table is read.</summary>
        protected AbstractDataManager m_DataManager;

        /// <summary>
        /// Reads and writes m_DataManager directly, so assigning it changes the table that later
        /// CreateObject calls look up.
        /// </summary>
        public AbstractDataManager DataManager
        {
            get { return m_DataManager; }
            set { m_DataManager = value; }
        }

        /// <summary>A new SC object for <paramref name="unitType"/>, or null when the table has no such unit.</summary>
        public virtual SCObject CreateObject(UnitType unitType)
        {
            // A missing data manager is handled like a missing unit: both return null instead of
            // throwing.
            AbstractUnitInfo info = DataManager != null ? DataManager.GetSpecificUntiInfo(unitType) : null;
            if (info == null)
            {
                return null;
            }
            // The protected overload always returns an object, because its default case covers
            // every unlisted type, so the assignments below need no null check.
            SCObject scObject = CreateObject(info.ObjectType);
            // Several object types share one class, so this field is the only thing that tells
            // them apart. For example, EBITMAP and STATIC_BITMAP both produce SCBitmap.
            scObject.ObjectType = info.ObjectType;
            // The four key parts are copied one to one from unitType, so the object keeps the
            // exact key it was created from.
            scObject.UnitSeries = unitType.Series;
            scObject.UnitClass = unitType.Class;
            scObject.UnitClassDetail = unitType.ClassDetail;
            scObject.UnitType = unitType.Type;
            return scObject;
        }

        /// <summary>The SC class that holds objects of <paramref name="objectType"/>.</summary>
        protected virtual SCObject CreateObject(ObjectType objectType)
        {
            // Each case creates a new instance with a parameterless constructor, so every call
            // returns a distinct object.
            switch (objectType)
            {
                case ObjectType.ENETWORKCABLE:
                    return new SCNetworkCable();
                case ObjectType.EBUSCABLE:
                    return new SCBusCable();
                case ObjectType.EBITMAP:
                case ObjectType.STATIC_BITMAP:
                    return new SCBitmap();
                case ObjectType.ESTRAIGHTLINE:
                    return new SCStraightLine();
                case ObjectType.ETEXT:
                    return new SCText();
                case ObjectType.EELLIPSE:
                    return new SCEllipse();
                case ObjectType.ELINKFILE:
                    return new SCLinkFile();
                case ObjectType.EGENERALUNIT:
                case ObjectType.EGENERALUNITFORBASE:
                case ObjectType.EGENERALUNITFORBASEUNIT:
                    return new SCGeneralUnit();
                case ObjectType.EBASEUNIT:
                    return new SCBaseUnit();
                case ObjectType.EEXBASEUNIT:
                    return new SCExBaseUnit();
                case ObjectType.ECPUUNIT:
                    return new SCCPUUnit();
                case ObjectType.ECPUNETWORKUNIT:
                    return new SCCPUNetworkUnit();
                case ObjectType.EGOTUNIT:
                    return new SCGOTUnit();
                case ObjectType.ENETWORKUNIT:
                    return new SCNetworkUnit();
                case ObjectType.ENETWORKBASE:
                    return new SCNetworkBase();
                case ObjectType.ECCLINKUNIT:
                    return new SCCCLinkUnit();
                case ObjectType.EFXCPUUNIT:
                    return new SCFXCPUUnit();
                case ObjectType.ELCPUUNIT:
                    return new SCLCPUUnit();
                case ObjectType.EBASELESSUNIT:
                    return new SCBaselessUnit();
                case ObjectType.EBASELESSPOWERUNIT:
                    return new SCBaselessPowerUnit();
                case ObjectType.EBASELESSCPUUNIT:
                    return new SCBaselessCPUUnit();
                case ObjectType.EBASELESSFXUNIT:
                    return new SCBaselessFXUnit();
                case ObjectType.EBASELESSOPTIONUNIT:
                    return new SCBaselessOptionUnit();
                case ObjectType.EBASELESSENDCOVER:
                    return new SCBaselessEndCover();
                case ObjectType.EBASELESSACCESSORY:
                    return new SCBaselessAccessoryUnit();
                case ObjectType.EUNITCONFIG:
                    return new SCUnitConfig();
                case ObjectType.ELUNITCONFIG:
                    return new SCLUnitConfig();
                case ObjectType.EASLINKUNITCONFIG:
                    return new SCASLINKUnitConfig();
                // Any object type not listed above falls back to the plain SCUnit class, so an
                // unmapped type still yields an object rather than null.
                default:
                    return new SCUnit();
            }
        }
    }
}
