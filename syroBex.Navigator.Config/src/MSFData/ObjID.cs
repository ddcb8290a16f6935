using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Object識別子メンバ
    /// </summary>
    [Serializable]
    public class ObjID
    {
        /// <summary>
        /// メインの Object ID
        /// long = Int64
        /// </summary>
        protected long ullMainID;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID0;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID1;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID2;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID3;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID4;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID5;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID6;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID7;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID8;

        /// <summary>
        /// サブの Object ID
        /// uint = UInt32
        /// </summary>
        protected uint ulSubID9;
    }

    /// <summary>
    /// Object識別子を持ったクラス
    /// </summary>
    [Serializable]
    public class ObjectID : ObjID, ICloneable
    {
        #region プロパティ

        /// <summary>
        /// プロパティ開始( 基本Object ID( long:Int64 ) )
        /// </summary>
        #region プロパティ（基本Object ID( long:Int64 )）

        /// <summary>
        /// 基本Object ID( long:Int64 )(get/set)
        /// </summary>
        public long MainID
        {
            // The main identifier is a signed 64-bit value, unlike the ten unsigned 32-bit sub
            // identifiers, and is compared with them as one unit in Equals.
            get { return this.ullMainID; ;}
            set { this.ullMainID = value; ;}
        }

        #endregion

        /// <summary>
        /// プロパティ開始( サブのObject ID( uint:UInt32 ) )
        /// </summary>
        #region プロパティ（サブのObject ID( uint:UInt32 )）

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID0
        {
            // All eleven fields together form one identity, so changing any sub identifier makes
            // Equals report a different object.
            get { return this.ulSubID0;  }
            set { this.ulSubID0 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID1
        {
            get { return this.ulSubID1;  }
            set { this.ulSubID1 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID2
        {
            get { return this.ulSubID2;  }
            set { this.ulSubID2 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID3
        {
            get { return this.ulSubID3;  }
            set { this.ulSubID3 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID4
        {
            get { return this.ulSubID4;  }
            set { this.ulSubID4 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID5
        {
            get { return this.ulSubID5;  }
            set { this.ulSubID5 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID6
        {
            get { return this.ulSubID6;  }
            set { this.ulSubID6 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID7
        {
            get { return this.ulSubID7;  }
            set { this.ulSubID7 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID8
        {
            get { return this.ulSubID8;  }
            set { this.ulSubID8 = value; }
        }

        /// <summary>
        /// サブのObject ID( uint:UInt32 )(get/set)
        /// </summary>
        public uint SubID9
        {
            get { return this.ulSubID9;  }
            set { this.ulSubID9 = value; }
        }

        #endregion

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ObjectID() { }

        /// <summary>
        /// コンストラクタ（シャロー用）
        /// </summary>
        /// <param name="src">コピー元</param>
        public ObjectID(ObjectID src)
        {
            // Null is rejected, so a copy always starts from a real source and never yields a
            // half-filled identifier.
            if (null == src)
            {
                throw new ArgumentNullException();
            }

            // Every field is a value type, so copying them one by one gives an independent copy.
            // Setting a field on the copy never changes the source. Any new field added to ObjID
            // must also be copied here and compared in Equals.
            this.ullMainID = src.ullMainID;
            this.ulSubID0 = src.ulSubID0;
            this.ulSubID1 = src.ulSubID1;
            this.ulSubID2 = src.ulSubID2;
            this.ulSubID3 = src.ulSubID3;
            this.ulSubID4 = src.ulSubID4;
            this.ulSubID5 = src.ulSubID5;
            this.ulSubID6 = src.ulSubID6;
            this.ulSubID7 = src.ulSubID7;
            this.ulSubID8 = src.ulSubID8;
            this.ulSubID9 = src.ulSubID9;
        }

        /// <summary>
        /// 複製（シャロー）
        /// </summary>
        /// <returns>ObjectID</returns>
        public object Clone()
        {
            // Clone goes through the copy constructor, so the result is always a new ObjectID with
            // identical fields. Callers cast it back from object.
            return new ObjectID(this);
        }

        /// <summary>
        /// Objectの比較（シャロー）
        /// </summary>
        /// <param name="obj">ObjectID</param>
        /// <returns>同じObjectIDか？</returns>
        public virtual bool Equals(ObjectID obj)
        {
            // The argument is dereferenced with no null test, so callers must pass a non-null
            // ObjectID. Equal means the main identifier and all ten sub identifiers match exactly.
            if (obj.MainID != this.MainID
                || obj.SubID0 != this.SubID0
                || obj.SubID1 != this.SubID1
                || obj.SubID2 != this.SubID2
                || obj.SubID3 != this.SubID3
                || obj.SubID4 != this.SubID4
                || obj.SubID5 != this.SubID5
                || obj.SubID6 != this.SubID6
                || obj.SubID7 != this.SubID7
                || obj.SubID8 != this.SubID8
                || obj.SubID9 != this.SubID9
                )
            {
                // One differing field is enough to report inequality. For example, MainID 5 with
                // SubID3 1 against MainID 5 with SubID3 2 gives false.
                return false;
            }

            return true;
        }
        #endregion
    }
}
