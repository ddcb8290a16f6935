/*
 * Layout constants for the GXW3 diagram: a zoom range from 10 to 200 with a step of 15, the base
 * unit origin and spacing, and the mount unit offset. It also provides a shared HiddenObjectTypes
 * instance. HiddenObjectTypes maps the UNITPRESET and LOGICALUNIT object types to NONE and returns
 * any other object's own type, so a NONE result marks an object to leave out of the drawing.
 */
using System.Collections.Generic;

namespace syroBex.Navigator.QnXUnitConfig.Utility
{
    public abstract class GXW3UnitConfigDefine : QnXUnitConfigDefine
    {
        /// <summary>
        /// シナリオの最小ズーム表示サイズ.
        /// </summary>
        public const int GXW3_MIN_ZOOM_RATIO = 10;

        /// <summary>
        /// シナリオの最大ズーム表示サイズ.
        /// </summary>
        public const int GXW3_MAX_ZOOM_RATIO = 200;

        /// <summary>
        /// シナリオのズーム表示サイズ最小値と最大値の段階差.
        /// </summary>
        public const int GXW3_ZOOM_INTERVAL = 15;

        /// <summary>
		///基本ユニット基準位置-x.
        /// </summary>
        public const int BASE_POS_X = 72;

        /// <summary>
        ///基本ユニット基準位置-y.
        /// </summary>
        public const int BASE_POS_Y = 72;

        /// <summary>
        ///基本ユニットスペース-x.
        /// </summary>
        public const int BASE_SPACE_X = 0;

        /// <summary>
        ///基本ユニットスペース-y.
        /// </summary>
        public const int BASE_SPACE_Y = 72;

        /// <summary>
        /// マウントユニット位置-X.
        /// </summary>
        public const int MOUNTUNIT_POS_X = 16;

        /// <summary>
        /// マウントユニット位置-Y.
        /// </summary>
        public const int MOUNTUNIT_POS_Y = 16;

        /// <summary>
        /// This is a public static field that is not readonly. It is shared by every user and can
        /// be replaced at run time.
        /// </summary>
        public static HiddenObjectTypes HIDE_OBJECT_TYPES = new HiddenObjectTypes();
    } // class GXW3UnitConfigDefine

    /// <summary>
    /// 作画除外型式リスト
    /// </summary>
    public class HiddenObjectTypes
   {
      /// <summary>
      /// The dictionary is used only as a set of types. Its int values are never read.
      /// </summary>
      private Dictionary<Config.MSFData.ObjectType, int> types = new Dictionary<Config.MSFData.ObjectType, int>();

      public HiddenObjectTypes()
      {
         types.Add(Config.MSFData.ObjectType.UNITPRESET, 0);
         types.Add(Config.MSFData.ObjectType.LOGICALUNIT, 0);
      }

      /// <summary>
      /// Both a null object and a listed type give NONE. For example, a LOGICALUNIT object returns
      /// NONE, while a MAIN_UNIT object returns MAIN_UNIT.
      /// </summary>
      public Config.MSFData.ObjectType IsHiddenType(Config.MSFData.SCObject obj)
      {
         if (obj == null)
         {
            return Config.MSFData.ObjectType.NONE;
         }

         var type = obj.ObjectType;

         if (types.ContainsKey(obj.ObjectType))
         {
            return Config.MSFData.ObjectType.NONE;
         }

         return type;
      }

   }
} // namespace syroBex.Navigator.QnXUnitConfig.Utility
