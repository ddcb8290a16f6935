/*
 * Holds device description data in three classes that XmlSerializer can read and write, with
 * DeviceInfo as the "DeviceInfo" root element and RackEntryElem and SlotDisplayRule as items of
 * its two lists. DeviceInfo owns both lists, and its Dispose cascades to every item before
 * dropping the references. All three classes use the same dispose pattern: a public Dispose that
 * releases references and suppresses finalization, and a finalizer that only marks the object
 * disposed. Properties keep working after disposal, so callers must stop using an object once it
 * is disposed.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
	/// <summary>
	/// EDS情報を保持するクラス
	/// </summary>
	[XmlRoot("DeviceInfo")]
	public class DeviceInfo : IDisposable
	{
		#region Private Field
		/// <summary>EDSファイルのファイル名(Name, Revisionは含まない)</summary>
		private string  m_fileName;
		/// <summary>ベンダID</summary>
		private UInt16  m_vendCode;
		/// <summary>ベンダ名</summary>
		private string  m_vendName;
		/// <summary>プロダクトタイプ</summary>
		private UInt16  m_prodType;
		/// <summary>プロダクトタイプ文字列</summary>
		private string  m_prodTypeStr;
		/// <summary>プロダクトコード</summary>
		private UInt16  m_prodCode;
		/// <summary>メジャーリビジョン</summary>
		private Byte    m_majRev;
		/// <summary>マイナーリビジョン</summary>
		private Byte    m_minRev;
		/// <summary>プロダクト名</summary>
		private string  m_prodName;
		/// <summary>カタログ番号/「型式」/「検出装置型式」</summary>
		private string  m_catalog;
		/// <summary>アイコンデータ</summary>
		private string  m_iconContents;
		/// <summary>FileページのMajor Revision</summary>
		private Byte    m_fileMajRev;
		/// <summary>FileページのMinor Revision</summary>
		private Byte    m_fileMinRev;

		/// <summary>
		/// Kept as a string rather than a bool, so whatever text the XML holds is returned
		/// unchanged and nothing here interprets it; null when the element is absent.
		/// </summary>
		private string m_excludeFromAdapterRackConnection;

		/// <summary>
		/// センターペインでのデバイスの幅
		/// </summary>
		private int		m_Width;

		/// <summary>
		/// EDSで相手局として何スロット目に接続しているか（アダプタ用）
		/// </summary>
		private int		m_ConnectedSlotNo;

		/// <summary>
		/// ラックの設計スロット数
		/// </summary>
		private int		m_DefineSlotsInRack;

		/// <summary>
		/// EtherNetIPクラス1の通信が行えるかどうか
		/// </summary>
		private bool	m_IsEtherNetIPClassSupported;

		/// <summary>
		/// モジュラーが存在するかどうか
		/// </summary>
		private bool	m_ModularSectionIsExists;

		/// <summary>
		/// ラック設定情報格納リスト
		/// </summary>
		private List<RackEntryElem> m_rackEntryList;

		/// <summary>
		/// スロットの表示に関するルール格納リスト
		/// </summary>
		private List<SlotDisplayRule> m_slotDisplayRuleList;

		/// <summary>リソースを開放したかどうか</summary>
		private bool    m_disposed;
		#endregion

		#region Property
		/// <summary>
		/// EDSファイルのファイル名(Name, Revisionは含まない)
		/// </summary>
		[XmlElement("FileName")]
		public string FileName
		{
			// None of the getters or setters check m_disposed, so after Dispose the string-backed
			// properties return null instead of throwing.
			get{ return m_fileName; }
			set{ m_fileName = value; }
		}

		/// <summary>
		/// ベンダコードを取得/設定する
		/// </summary>
		[XmlElement("VendCode")]
		public UInt16 VendCode
		{
			// On deserialization, text outside 0 to 65535 cannot be converted to UInt16, and
			// XmlSerializer fails rather than truncating; the Byte revision properties likewise
			// accept only 0 to 255.
			get{ return this.m_vendCode; }
			set{ this.m_vendCode = value; }
		}

		/// <summary>
		/// ベンダ名を取得/設定する
		/// </summary>
		[XmlElement("VendName")]
		public string VendName
		{
			get{ return this.m_vendName; }
			set{ this.m_vendName = value; }
		}

		/// <summary>
		/// プロダクトタイプを取得/設定する
		/// </summary>
		[XmlElement("ProdType")]
		public UInt16 ProdType
		{
			get{ return this.m_prodType; }
			set{ this.m_prodType = value; }
		}

		/// <summary>
		/// プロダクトタイプ文字列を取得/設定する
		/// </summary>
		[XmlElement("ProdTypeStr")]
		public string ProdTypeStr
		{
			get{ return this.m_prodTypeStr; }
			set{ m_prodTypeStr = value; }
		}

		/// <summary>
		/// プロダクトコードを取得/設定する
		/// </summary>
		[XmlElement("ProdCode")]
		public UInt16 ProdCode
		{
			get{ return this.m_prodCode; }
			set{ this.m_prodCode = value; }
		}

		/// <summary>
		/// リビジョン番号(Major)を取得/設定する
		/// </summary>
		[XmlElement("MajRev")]
		public Byte MajRev
		{
			get{ return this.m_majRev; }
			set{ this.m_majRev = value; }
		}

		/// <summary>
		/// リビジョン番号(Minor)を取得/設定する
		/// </summary>
		[XmlElement("MinRev")]
		public Byte MinRev
		{
			get{ return this.m_minRev; }
			set{ this.m_minRev = value; }
		}

		/// <summary>
		/// プロダクト名を取得/設定する
		/// </summary>
		[XmlElement("ProdName")]
		public string ProdName
		{
			get{ return this.m_prodName; }
			set{ this.m_prodName = value; }
		}

		/// <summary>
		/// カタログ番号/「型式」/「検出装置型式」を取得/設定する
		/// </summary>
		[XmlElement("Catalog")]
		public string Catalog
		{
			get{ return this.m_catalog; }
			set{ m_catalog = value; }
		}

		/// <summary>
		/// アイコンデータを取得/設定する
		/// </summary>
		[XmlElement("IconContents")]
		public string IconContents
		{
			get{ return this.m_iconContents; }
			set{ this.m_iconContents = value; }
		}

		/// <summary>
		/// FileページのMajor Revisionを取得/設定する
		/// </summary>
		[XmlElement("FileMajRev")]
		public Byte FileMajRev
		{
			get{ return this.m_fileMajRev; }
			set{ this.m_fileMajRev = value; }
		}

		/// <summary>
		/// FileページのMinor Revisionを取得/設定する
		/// </summary>
		[XmlElement("FileMinRev")]
		public Byte FileMinRev
		{
			get{ return m_fileMinRev; }
			set{ m_fileMinRev = value; }
		}

		/// <summary>
		/// アダプター・ラック間の接続から除外するかどうか。
		/// ゲートウェイはこれをYにすること
		/// </summary>
		[XmlElement("ExcludeFromAdapterRackConnection")]
		public string ExcludeFromAdapterRackConnection
		{
			get{ return this.m_excludeFromAdapterRackConnection; }
			set{ m_excludeFromAdapterRackConnection = value; }
		}

		/// <summary>
		/// センターペインでのデバイスの幅を取得/設定する
		/// </summary>
		[XmlElement("Width")]
		public int Width
		{
			// Width, ConnectedSlotNo and DefineSlotsInRack default to 0 when their elements are
			// missing from the XML, so 0 cannot be told apart from "not given".
			get{ return this.m_Width; }
			set{ this.m_Width = value; }
		}

		/// <summary>
		/// EDSで相手局として何スロット目に接続しているかを取得/設定する
		/// </summary>
		[XmlElement("ConnectedSlotNo")]
		public int ConnectedSlotNo
		{
			get{ return this.m_ConnectedSlotNo; }
			set{ this.m_ConnectedSlotNo = value; }
		}

		/// <summary>
		/// ラックの設計スロット数を取得/設定する
		/// </summary>
		[XmlElement("DefineSlotsInRack")]
		public int DefineSlotsInRack
		{
			get{ return this.m_DefineSlotsInRack; }
			set{ this.m_DefineSlotsInRack = value; }
		}

		/// <summary>
		/// EtherNetIPクラス1の通信が行えるかどうかを取得/設定する
		/// </summary>
		[XmlElement("IsEtherNetIPClassSupported")]
		public bool IsEtherNetIPClassSupported
		{
			// XmlSerializer reads this as xs:boolean, so the element must hold true, false, 1 or
			// 0, and it is false when the element is missing.
			get{ return this.m_IsEtherNetIPClassSupported; }
			set{ this.m_IsEtherNetIPClassSupported = value; }
		}

		/// <summary>
		/// ModularSectionが存在するかどうかを取得/設定する
		/// </summary>
		[XmlElement("ModularSectionIsExists")]
		public bool ModularSectionIsExists
		{
			get{ return this.m_ModularSectionIsExists; }
			set{ this.m_ModularSectionIsExists = value; }
		}

		/// <summary>
		/// ラック設定情報格納リストを取得/設定する
		/// </summary>
		[XmlArray("RackEntryList")]
		public List<RackEntryElem> RackEntryList
		{
			// The constructor leaves this list null, and it stays null if the RackEntryList
			// element is absent, so readers must null-check it as Dispose does.
			get{ return m_rackEntryList; }
			set{ m_rackEntryList = value; }
		}

		/// <summary>
		/// スロットの表示に関するルール格納リストを取得/設定する
		/// </summary>
		[XmlArray("SlotDisplayRuleList")]
		public List<SlotDisplayRule> SlotDisplayRuleList
		{
			// Has a setter, so XmlSerializer can assign a newly built list here; the slot-rule
			// list is likewise null until it is set or deserialized.
			get{ return m_slotDisplayRuleList; }
			set{ m_slotDisplayRuleList = value; }
		}
		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceInfo(){}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~DeviceInfo() 
		{
			// The finalizer passes false so that no other managed object is touched, since the
			// listed items may already have been finalized.
			this.Dispose(false);
		}
		#endregion

		#region Public Method
		/// <summary>
		/// リソースを開放する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Dispose(true) has already released everything, so the finalizer has nothing left to
			// do and is skipped.
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Protected Method
		/// <summary>
		/// リソースを開放する
		/// </summary>
		/// <param name="isDisposing">強制開放の場合：true, GC解放の場合：false</param>
		protected virtual void Dispose(bool isDisposing)
		{
			// Makes repeated Dispose calls, and a finalizer running after an explicit Dispose,
			// harmless no-ops.
			if(this.m_disposed)
			{
				return;
			}

			// References are cleared only on an explicit Dispose; numeric and bool fields keep
			// their values either way.
			if(isDisposing)
			{
				this.m_fileName = null;
				this.m_vendName = null;
				this.m_prodTypeStr = null;
				this.m_prodName = null;
				this.m_catalog = null;
				this.m_iconContents = null;
				this.m_excludeFromAdapterRackConnection = null;

				if (this.m_rackEntryList != null)
				{
					// Disposes each entry before the list is dropped, so any other holder of one
					// of these entries will see its LegalSlot become null.
					this.m_rackEntryList.ForEach(e => e.Dispose());
					this.m_rackEntryList = null;
				}

				if (this.m_slotDisplayRuleList != null)
				{
					this.m_slotDisplayRuleList.ForEach(r => r.Dispose());
					this.m_slotDisplayRuleList = null;
				}
			}

			// Set on both paths so that a later call, explicit or from the finalizer, returns at
			// the guard above.
			this.m_disposed = true;
		}
		#endregion
	}

	/// <summary>
	/// EDSの「RackEntry」情報に対応するクラス
	/// </summary>
	[Serializable]
	public class RackEntryElem : IDisposable
	{
		#region Private Field
		/// <summary>ベンダID</summary>
		private UInt16  m_vendorID;
		/// <summary>プロダクトタイプ</summary>
		private UInt16  m_productType;
		/// <summary>プロダクトコード</summary>
		private UInt16  m_productCode;
		/// <summary>メジャーリビジョン</summary>
		private Byte    m_majorRevision;
		/// <summary>マイナーリビジョン</summary>
		private Byte    m_minorRevision;
		/// <summary>タッチ可能スロット</summary>
		private List<UInt16> m_legalSlot;

		/// <summary>リソースを開放したかどうか</summary>
		private bool    m_disposed;
		#endregion

		#region Property
		/// <summary>
		/// ベンダIDを取得/設定する
		/// </summary>
		[XmlElement("VendorID")]
		public UInt16 VendorID
		{
			get{ return this.m_vendorID; }
			set{ this.m_vendorID = value; }
		}

		/// <summary>
		/// プロダクトタイプを取得/設定する
		/// </summary>
		[XmlElement("ProductType")]
		public UInt16 ProductType
		{
			get{ return this.m_productType; }
			set{ this.m_productType = value; }
		}

		/// <summary>
		/// プロダクトコードを取得/設定する
		/// </summary>
		[XmlElement("ProductCode")]
		public UInt16 ProductCode
		{
			get{ return this.m_productCode; }
			set{ this.m_productCode = value; }
		}

		/// <summary>
		/// メジャーリビジョンを取得/設定する
		/// </summary>
		[XmlElement("MajorRevision")]
		public Byte MajorRevision
		{
			get{ return this.m_majorRevision; }
			set{ this.m_majorRevision = value; }
		}

		/// <summary>
		/// マイナーリビジョンを取得/設定する
		/// </summary>
		[XmlElement("MinorRevision")]
		public Byte MinorRevision
		{
			get{ return this.m_minorRevision; }
			set{ this.m_minorRevision = value; }
		}

		/// <summary>
		/// タッチ可能スロットを取得する
		/// </summary>
		[XmlArray("LegalSlot")]
		public List<UInt16> LegalSlot
		{
			// Has no setter, so XmlSerializer fills this collection by adding items to the
			// instance the getter returns; the list therefore has to exist before deserialization
			// begins.
			get{ return m_legalSlot; }
		}
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RackEntryElem()
		{
			// Created here because the getter-only property cannot be assigned; with a null list
			// the LegalSlot items could not be deserialized.
			this.m_legalSlot = new List<UInt16>();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~RackEntryElem()
		{
			// As in DeviceInfo, the finalizer only marks the entry disposed and leaves the slot
			// list alone.
			this.Dispose(false);
		}
		#endregion

		#region Public Method

		/// <summary>
		/// 使用しているリソースを解放する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// When DeviceInfo disposes its rack list, it reaches this method through ForEach,
			// which sets LegalSlot to null for that entry.
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Protected Method
		/// <summary>
		/// リソースを解放するかどうか
		/// </summary>
		/// <param name="isDisposing">挙動フラグ</param>
		protected virtual void Dispose(bool isDisposing)
		{
			// Guards against a double dispose, for example when DeviceInfo disposes an entry that
			// its owner code has already disposed.
			if(this.m_disposed)
			{
				return;
			}

			if(isDisposing)
			{
				// After this, LegalSlot returns null rather than an empty list, so code that
				// enumerates it must not run on a disposed entry.
				this.m_legalSlot = null;
			}
			
			this.m_disposed = true;
		}
		#endregion
	}

	/// <summary>
	/// モジュラで定義されている「SlotDisplayRule」情報に対応するクラス
	/// </summary>
	[Serializable]
	public class SlotDisplayRule : IDisposable
	{
		#region Private Field
		/// <summary>「表示」</summary>
		private string	m_display;
		/// <summary>「Slot」に定義された数字</summary>
		private UInt16	m_slot;

		/// <summary>リソースを開放したかどうか</summary>
		private bool    m_disposed;
		#endregion

		#region Property
		/// <summary>
		/// 「表示」を取得・設定
		/// </summary>
		[XmlElement("Display")]
		public string Display
		{
			// Returned exactly as read from the XML, with no check that it holds any particular
			// value.
			get{ return m_display; }
			set{ m_display = value; }
		}

		/// <summary>
		/// 「Slot」に定義された数字を取得・設定
		/// </summary>
		[XmlElement("Slot")]
		public UInt16 Slot
		{
			// A UInt16 slot number, so a negative value or one above 65535 in the XML fails
			// deserialization.
			get{ return m_slot; }
			set{ m_slot = value; }
		}
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SlotDisplayRule()
		{
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~SlotDisplayRule()
		{
			// Called only when Dispose was never run, and it leaves m_display set because the flag
			// passed is false.
			this.Dispose(false);
		}
		#endregion

		#region Method
		/// <summary>
		/// 使用しているリソースを解放する
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソースを解放するかどうか
		/// </summary>
		/// <param name="isDisposing">挙動フラグ</param>
		protected virtual void Dispose(bool isDisposing)
		{
			// Same guard as the other two classes, so DeviceInfo's cascading dispose and a direct
			// call do not conflict.
			if(this.m_disposed)
			{
				return;
			}

			if(isDisposing)
			{
				// The only reference this rule holds; Slot keeps its value after disposal.
				this.m_display = null;
			}
			
			this.m_disposed = true;
		}
		#endregion
	}
}
