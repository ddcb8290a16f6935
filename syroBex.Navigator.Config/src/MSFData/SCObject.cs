/*
 * Holds the data of one configuration object: its type, position, size, draw order, name, three
 * comment strings, label offset, four unit classification values, lists of parameter and property
 * info, an error message and code, and two extra identifiers. The type-taking constructor fills
 * defaults and creates empty lists. The copy constructor rebuilds both lists from clones of their
 * elements, and Clone delegates to it. The lookup methods scan the lists and return the first
 * element whose type matches. Unit parameters can instead be picked by index. Dispose and the
 * finalizer both route into an empty virtual hook that subclasses may override.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection; 

using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
    /// Marked Serializable, so runtime serialization of an instance takes in all fields below,
    /// including both lists and every element they hold.
    /// </summary>
    [Serializable()]
    public class SCObject : ICloneable, IDisposable
    {
        // ==================== メンバー ====================
        // オブジェクトID
        private uint m_ObjectID;

        // オブジェクトタイプ
        private ObjectType m_eObjectType;

        // 座標
        private PointF m_stObjectPoint;

        // サイズ
        private SizeF m_stObjectSize;

        // 描画順
        private int m_iDrawOrder;

        // オブジェクト名
        private string m_pObjectName;

        // コメント１
        private string m_strComment1;

        // コメント２
        private string m_strComment2;

        // コメント３
        private string m_strComment3;

        // ラベルオフセット
        private PointF m_stLabelOffset;

        // ユニット系列
        private int m_wUnitSeries;

        // ユニットクラス
        private int m_wUnitClass;

        // ユニット詳細クラス
        private int m_wUnitClassDetail;

        // ユニットタイプ
        private int m_wUnitType;

        // パラメータ情報配列
        private List<SCParameterInfo> m_cParameterInfoArray;

        // プロパティ情報配列
        private List<SCPropertyInfo> m_cPropertyInfoArray;

        // エラーメッセージ
        private string m_strErrMessage;

        // エラーコード
        private uint m_dwErrCode;

        // オブジェクト参照ID
        private ulong m_ulObjectReferenceID;

        // ユニットコンフィグレーション用ID
        private ObjectID m_stUnitConfigID;


        // ==================== プロパティ ====================
        /// <summary>
        /// オブジェクトID
        /// </summary>
        public uint ObjectID
        {
            get { return m_ObjectID; }
            set { m_ObjectID = value; }
        }

        /// <summary>
        /// オブジェクトタイプ
        /// </summary>
        public ObjectType ObjectType
        {
            get { return m_eObjectType; }
            set { m_eObjectType = value; }
        }

        /// <summary>
        /// 座標
        /// </summary>
        public PointF ObjectPoint
        {
            get { return m_stObjectPoint; }
            set { m_stObjectPoint = value; }
        }
        /// <summary>
        /// オブジェクトサイズ
        /// </summary>
        public SizeF ObjectSize
        {
            get { return m_stObjectSize; }
            set { m_stObjectSize = value; }
        }
        /// <summary>
        /// 描画順
        /// </summary>
        public int DrawOrder
        {
            get { return m_iDrawOrder; }
            set { m_iDrawOrder = value; }
        }

        /// <summary>
        /// オブジェクト名
        /// </summary>
        public string ObjectName
        {
            get { return m_pObjectName; }
            set { m_pObjectName = value; }
        }

        /// <summary>
        /// コメント１
        /// </summary>
        public string Comment1
        {
            get { return m_strComment1; }
            set { m_strComment1 = value; }
        }

        /// <summary>
        /// コメント２
        /// </summary>
        public string Comment2
        {
            get { return m_strComment2; }
            set { m_strComment2 = value; }
        }

        /// <summary>
        /// コメント３
        /// </summary>
        public string Comment3
        {
            get { return m_strComment3; }
            set { m_strComment3 = value; }
        }

        /// <summary>
        /// ラベルオフセット
        /// </summary>
        public PointF LabelOffset
        {
            get { return m_stLabelOffset; }
            set { m_stLabelOffset = value; }
        }

        /// <summary>
        /// ユニット系列
        /// </summary>
        public int UnitSeries
        {
            get { return m_wUnitSeries; }
            set { m_wUnitSeries = value; }
        }

        /// <summary>
        /// ユニットクラス
        /// </summary>
        public int UnitClass
        {
            get { return m_wUnitClass; }
            set { m_wUnitClass = value; }
        }

        /// <summary>
        /// ユニット詳細クラス
        /// </summary>
        public int UnitClassDetail
        {
            get { return m_wUnitClassDetail; }
            set { m_wUnitClassDetail = value; }
        }

        /// <summary>
        /// ユニットタイプ
        /// </summary>
        public int UnitType
        {
            get { return m_wUnitType; }
            set { m_wUnitType = value; }
        }

        /// <summary>
        /// パラメータ情報配列
        /// </summary>
        public List<SCParameterInfo> ParameterInfoArray
        {
            // The setter accepts null. After that, GetParameterCount reports 0 and the positional
            // GetParameterInfo returns null, but the single-argument GetParameterInfo throws
            // NullReferenceException when its foreach reaches the null list.
            get { return m_cParameterInfoArray; }
            set { m_cParameterInfoArray = value; }
        }

        /// <summary>
        /// プロパティ情報配列
        /// </summary>
        public List<SCPropertyInfo> PropertyInfoArray
        {
            // The setter accepts null. After that, GetPropertyCount reports 0, but GetPropertyInfo
            // throws when its foreach reaches the null list.
            get { return m_cPropertyInfoArray; }
            set { m_cPropertyInfoArray = value; }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrMessage
        {
            // Stays null unless set: the type-taking constructor leaves it unassigned, unlike the
            // other strings, and the copy constructor does not copy it.
            get { return m_strErrMessage; }
            set { m_strErrMessage = value; }
        }


        /// <summary>
        /// エラーコード
        /// </summary>
        public uint ErrCode
        {
            get { return m_dwErrCode; }
            set { m_dwErrCode = value; }
        }

        /// <summary>
        /// オブジェクト参照ID
        /// </summary>
        public UInt64 ObjectReferenceID
        {
            get { return m_ulObjectReferenceID; }
            set { m_ulObjectReferenceID = value; }
        }

        /// <summary>
        /// ユニットコンフィグレーション用ID
        /// </summary>
        public ObjectID UnitConfigID
        {
            get { return m_stUnitConfigID; }
            set { m_stUnitConfigID = value; }
        }

        // ==================== コンストラクタ ====================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objectType">オブジェクトタイプ</param>
        public SCObject(ObjectType objectType)
        {
            // Fields not assigned here keep their defaults: ObjectID, point, size, the four unit
            // values and the error code are zero, and the error message is null. Draw order starts
            // at -1 and both label offset coordinates at negative infinity, so neither default
            // equals a zero that code might assign.
            m_eObjectType = objectType;
            m_pObjectName = String.Empty;
            m_strComment1 = String.Empty;
            m_strComment2 = String.Empty;
            m_strComment3 = String.Empty;
            m_iDrawOrder = -1;
            m_stLabelOffset = new PointF(Single.NegativeInfinity, Single.NegativeInfinity);
            // Both lists are non-null after this constructor, so the lookups can run on a new
            // instance without a null check.
            m_cParameterInfoArray = new List<SCParameterInfo>();
            m_cPropertyInfoArray = new List<SCPropertyInfo>();
            m_ulObjectReferenceID = 0;
            m_stUnitConfigID = new ObjectID();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public SCObject(SCObject src)
        {
            // コピー元インスタンスがNULLならエラー
            if (src == null)
            {
                // Thrown without a parameter name, before any field is touched.
                throw new ArgumentNullException();
            }

            // メンバの初期化
            // --------------------------------------------------
            this.m_ObjectID = src.m_ObjectID;
            // These fields are value types or immutable strings, so plain assignment gives the
            // copy its own values; PointF and SizeF are copied as structs.
            this.m_eObjectType = src.m_eObjectType;
            this.m_stObjectPoint = src.m_stObjectPoint;
            this.m_stObjectSize = src.m_stObjectSize;
            this.m_iDrawOrder = src.m_iDrawOrder;
            this.m_pObjectName = src.m_pObjectName;
            this.m_strComment1 = src.m_strComment1;
            this.m_strComment2 = src.m_strComment2;
            this.m_strComment3 = src.m_strComment3;
            this.m_stLabelOffset = src.m_stLabelOffset;
            this.m_wUnitSeries = src.m_wUnitSeries;
            this.m_wUnitClass = src.m_wUnitClass;
            this.m_wUnitClassDetail = src.m_wUnitClassDetail;
            this.m_wUnitType = src.m_wUnitType;

            // パラメータ
            if (src.m_cParameterInfoArray != null)
            {
                // A new list is built only when the source has one. A null source list leaves this
                // field null too, so the copy keeps the null rather than an empty list.
                this.m_cParameterInfoArray = new List<SCParameterInfo>();

                foreach (SCParameterInfo item in src.m_cParameterInfoArray)
                {
                    // Clone is called on every element, so the source list must hold no null
                    // entries here. The lookup methods, by contrast, skip null entries.
                    this.m_cParameterInfoArray.Add((SCParameterInfo)item.Clone());
                }
            }

            // プロパティ
            if (src.m_cPropertyInfoArray != null)
            {
                this.m_cPropertyInfoArray = new List<SCPropertyInfo>();
                
                foreach (SCPropertyInfo item in src.m_cPropertyInfoArray)
                {
                    this.m_cPropertyInfoArray.Add((SCPropertyInfo)item.Clone());
                }
            }

            // The error message and error code are not copied, so a copy always starts with a null
            // message and a zero code.
            this.m_ulObjectReferenceID = src.m_ulObjectReferenceID;
            // A new ObjectID is built from the source's value through the ObjectID constructor
            // rather than by assigning the same instance.
            this.m_stUnitConfigID = new ObjectID(src.UnitConfigID);
        }

        /// <summary>
        /// 破棄メソッド
        /// </summary>
        public void Dispose()
        {
            // Finalization is not suppressed, so the finalizer still runs later and calls
            // Dispose(false). An override of Dispose(bool) must therefore tolerate being called
            // twice.
            Dispose(true);
        }

        /// <summary>
        /// 破棄メソッド
        /// </summary>
        /// <param name="disposing">破棄フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SCObject()
        {
            // Passes false, so overrides should release only their own unmanaged state on this
            // path, following the standard dispose pattern.
            Dispose(false);
        }


        // ==================== メソッド ====================
        /// <summary>
        /// インスタンスのクローンを作成します。
        /// </summary>
        /// <returns>クローンしたインスタンス</returns>
        public virtual object Clone()
        {
            // Always builds a plain SCObject. A derived type that does not override Clone
            // therefore clones to the base type and loses its own fields.
            return new SCObject(this);
        }

        /// <summary>
        /// パラメータ情報を取得します。
        /// </summary>
        /// <param name="Parameter">パラメータタイプ</param>
        /// <returns>パラメータ情報</returns>
        public SCParameterInfo GetParameterInfo(ParameterType Parameter)
        {
            // ひとつ目のSCParameterInfoを探す
            foreach (SCParameterInfo item in this.m_cParameterInfoArray)
            {
                // Null entries are skipped and the first match wins. For example, two entries of
                // the same type yield the earlier one.
                if ((item != null) && (Parameter == item.Parameter))
                {
                    return item;
                }
            }

            // 見つからなかった場合はnullを返す
            return null;
        }

        /// <summary>
        /// プロパティ情報を取得します。
        /// </summary>
        /// <param name="PropertyType">プロパティタイプ</param>
        /// <returns>プロパティ情報</returns>
        public SCPropertyInfo GetPropertyInfo(PropertyType PropertyType)
        {
            // ひとつ目のSCPropertyInfoを探す
            foreach (SCPropertyInfo item in this.m_cPropertyInfoArray)
            {
                // Same first-match rule as GetParameterInfo: null entries are skipped and the
                // earliest matching entry is returned.
                if ((item != null) && (PropertyType == item.PropertyType))
                {
                    return item;
                }
            }

            // Also reached when the list is empty.
            return null;
        }

        /// <summary>
        /// パラメータ数を取得します。
        /// </summary>
        /// <returns>パラメータ数</returns>
        public int GetParameterCount()
        {
            // A null list is reported as zero parameters instead of throwing.
            if (this.m_cParameterInfoArray == null)
            {
                return 0;
            }

            return m_cParameterInfoArray.Count;
        }

        /// <summary>
        /// プロパティ数を取得します。
        /// </summary>
        /// <returns>プロパティ数</returns>
        public int GetPropertyCount()
        {
            // A null list is reported as zero properties instead of throwing.
            if (this.m_cPropertyInfoArray == null)
            {
                return 0;
            }

            return this.m_cPropertyInfoArray.Count;
        }

        /// <summary>
        /// 接続点の種類を取得します。
        /// </summary>
        /// <returns>接続点の種類</returns>
        public virtual ConnectPointType GetConnectPointType()
        {
            // The base object reports no connection point; subclasses override this to report
            // their kind.
            return ConnectPointType.ECONNECTPOINTTYPE_NON;
        }

        /// <summary>
        /// ユニットタイプを取得します。
        /// </summary>
        /// <returns>ユニットタイプ</returns>
        public virtual syroBex.Navigator.Config.Data.UnitType GetUnitType()
        {
            // Builds a new UnitType from this instance on every call, so each call returns a
            // separate object.
            return new syroBex.Navigator.Config.Data.UnitType( this );
        }

        /// <summary>
        /// パラメータ情報を取得します。
        /// </summary>
        /// <param name="paramType">パラメータの種別</param>
        /// <param name="iPosition">パラメータの位置（ユニットの場合パラメータ配列の添え字、その他の場合は無視）</param>
        /// <returns>パラメータ情報</returns>
        public SCParameterInfo GetParameterInfo(ParameterType paramType, int iPosition)
        {
            // Stays null unless a case below finds a match, so every early exit and every
            // unmatched path returns null.
            SCParameterInfo stParameterInfo = null;

            // パラメーターの種別に該当するパラメータを取得
            // パラメータの種別が不正ならException
            if (!Enum.IsDefined(typeof(ParameterType), paramType))
            {
                // Rejects any value not declared in ParameterType, such as an integer cast to the
                // enum. The check comes before the list check, so a bad type throws even on an
                // empty list.
                throw new ArgumentOutOfRangeException();
            }

            // パラメータの位置が-1未満ならException
            if (iPosition < -1)
            {
                // -1 is accepted. It is the value to pass when the position is ignored, and for a
                // unit it leads to a null result.
                throw new ArgumentException();
            }

            // 配列がNULLまたは配列の要素が0ならNULLを返す
            if (!(ParameterInfoArray != null && ParameterInfoArray.Count > 0))
            {
                // Also returns null when the list has elements but the caller asked for an index
                // beyond them.
                return stParameterInfo;
            }

            // A defined type with no case below matches nothing and returns null.
            switch (paramType)
            {
                case ParameterType.EPARAMETERPERSONALCOMPUTER:
                case ParameterType.EPARAMETERGOT:
                    // 引数でもらった種別に一致するパラメータを取得
                    foreach (SCParameterInfo stManagementParameterInfo in ParameterInfoArray)
                    {
                        // The position is ignored here; the first non-null entry of the requested
                        // type is taken, as in the single-argument overload.
                        if (stManagementParameterInfo != null && stManagementParameterInfo.Parameter == paramType)
                        {
                            stParameterInfo = stManagementParameterInfo;
                            break;
                        }
                    }
                    break;
                // Unit parameters are chosen by index, not by search, and the entry at that index
                // must itself be a unit parameter. With a list [PC, Unit, Unit], position 1
                // returns element 1, position 0 returns null because element 0 is PC, and position
                // 3 returns null because it is out of range.
                case ParameterType.EPARAMETERUNIT:
                    //パラメータ配列の添字が0～配列数より小さければ
                    if (iPosition > -1 && 
                        iPosition < ParameterInfoArray.Count && 
                        ParameterInfoArray[iPosition] != null && 
                        ParameterInfoArray[iPosition].Parameter == paramType
                        ) 
                    {
                        //添字で指定されたものを取得
                        stParameterInfo = ParameterInfoArray[iPosition];
                    }
                    break;
            }

            return stParameterInfo;
        }

        /// <summary>
        /// The base object is never a profile unit; subclasses override this to return true.
        /// </summary>
        public virtual bool IsProfileUnit()
        {
            return false;
        }
    }

}
