using System;
using Syncfusion.Windows.Forms.Diagram;
using System.Runtime.Serialization;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	///     ノードセットの接続コレクションである。
	/// </summary>
	[Serializable()]
	public class BaseConnectionNodeCollection : CollectionEx
	{
		#region construction / destruction

		/// <summary>
		///     デフォルトコンストラクタである。
		/// </summary>
		public
		BaseConnectionNodeCollection()
		{
		}

		/// <summary>
		///     指定されたオーナをもってノードコレクションを初期化するコンストラクタである。
		/// </summary>
		/// <param name="owner">オーナノード</param>
		public
		BaseConnectionNodeCollection(object owner)
		{
			// Owner is used later as the slot given to added bitmaps.
			Owner = owner;
		}

		/// <summary>
		///     指定されたコレクションをコピーしてノードコレクションを初期化するコンストラクタである。
		/// </summary>
		/// <param name="src">コピー元のコレクション</param>
		public
		BaseConnectionNodeCollection(BaseConnectionNodeCollection src)
			: base(src)
		{
		}

		/// <summary>
		///     シリアライザにより初期化するコンストラクタである。
		/// </summary>
		/// <param name="info">格納された情報</param> 
		/// <param name="context">格納されたデータのソース</param> 
		public
		BaseConnectionNodeCollection(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion

		#region public methods

		/// <summary>
		///     指定されたインデクスのエレメントである。
		/// </summary>
		public Node
		this[int index] 
		{
			// The as cast yields null rather than throwing, though validation keeps only Nodes in
			// Members.
			get {return Members[index] as Node;}
			set {Set(index, value);}
		}

		/// <summary>
		///     指定されたノードを加える。
		/// </summary>
		/// <param name="node">追加するノード</param>
		/// <returns>追加インデクス</returns>
		public int 
		Add(Node node) {return AddValue(node);}

		/// <summary>
		///     指定されたノードのインデクスを求める。
		/// </summary>
		/// <param name="node">インデクスを求めるノード</param>
		/// <returns>先頭からのインデクス、または -1</returns>
		public int 
		IndexOf(Node node) {return Members.IndexOf(node);}

		/// <summary>
		///     指定されたインデクスに挿入する。
		/// </summary>
		/// <param name="index">挿入インデクス</param>
		/// <param name="node">挿入ノード</param>
		public void 
		Insert(int index, Node node) {InsertValue(index, node);}

		/// <summary>
		///     指定されたノードを取り除く。
		/// </summary>
		/// <param name="node">取り除くノード</param>
		public void 
		Remove(Node node) {RemoveValue(node);}

		/// <summary>
		///     ノードが含まれるかを調べる
		/// </summary>
		/// <param name="node">探すノード</param>
		/// <returns>true は含む、false はさもなくば。</returns>
		public bool
		Contains(Node node) {return Members.Contains(node);}

		/// <summary>
		///     コレクションの頭 index のエレメントから 1 次元配列へコピーする。
		/// </summary>
		/// <param name="node">コピー先配列</param>
		/// <param name="index">配列への挿入開始インデクス</param>
		public void
		CopyTo(Node[] node, int index) {Members.CopyTo(node, index);}

		/// <summary>
		///     ノードに対するIEnumeratorインタフェースを返す。
		///     [IEnumerable のオーバーライド]
		/// </summary>
		/// <returns>ノードに対するIEnumeratorインタフェース</returns>
		public override System.Collections.IEnumerator
		GetEnumerator() {return new ConnectionNodeEnumerator(this);}

		/// <summary>
		///     重複されたコレクションを返す。
		/// </summary>
		/// <returns>重複されたコレクション</returns>
		public override object
		Clone() {return new BaseConnectionNodeCollection(this);}

		#endregion

		#region protected methods

		/// <summary>
		///     特定の値を操作している間に実行されるオーバーライド可能メソッドである
		/// </summary>
		/// <param name="value">検証するエレメント</param>
		protected override void
		OnValidate(object value)
		{
			// A null value fails this check too, so the collection never holds null entries
			// through the validated paths.
			if (!(value is Node))
				throw new InvalidCastException("指定オブジェクトはNodeではない。");
		}

		/// <summary>
		///     コレクションのオーバーロードである
		/// </summary>
		/// <param name="values">検証する値</param> 
		protected override void
		OnValidate(System.Collections.ICollection values)
		{
			// Every element of a bulk operation is checked, and the first non-Node rejects the
			// whole batch.
			System.Collections.IEnumerator e = values.GetEnumerator();
			while (e.MoveNext())
			{
				if (!(e.Current is Node))
					throw new InvalidCastException("指定オブジェクトはNodeではない。");
			}
		}

		/// <summary>
		///     コレクションにより参照されている他オブジェクトを更新するオーバーライド可能メソッドである。
		/// </summary>
		/// <param name="evtArgs">CollectionExEventArgsのイベントデータとする。</param>
		protected override void
		UpdateServiceReferences(CollectionExEventArgs evtArgs)
		{
			System.Collections.IEnumerator e = evtArgs.Elements.GetEnumerator();
			while (e.MoveNext())
			{
				// Owner must be a BaseSlot whenever a QnXBitmap is inserted or set, otherwise the
				// cast below throws; a collection built without an owner cannot take bitmaps.
				QnXBitmap m = e.Current as QnXBitmap;
				if (m != null)
				{
					// Insert and Set bind the bitmap to the owning slot, and Remove and Clear
					// unbind it; any other change type leaves the Slot as it is. Elements that are
					// not QnXBitmap are skipped.
					if (evtArgs.ChangeType == CollectionExChangeType.Insert || evtArgs.ChangeType == CollectionExChangeType.Set)
						m.Slot = (BaseSlot)Owner;
					else if (evtArgs.ChangeType == CollectionExChangeType.Remove || evtArgs.ChangeType == CollectionExChangeType.Clear)
						m.Slot = null;
				}
			}
		}

		/// <summary>
		///      すべての変更が完了したときにコレクションによって発生するオーバーライド可能メソッドである。
		/// </summary>
		/// <param name="evtArgs">CollectionExEventArgsのイベントデータとする。</param> 
		protected override void
		RaiseChangesCompleteEvent(CollectionExEventArgs evtArgs)
		{
			// Nothing is raised in quiet mode or with no sink. A sink that is not a
			// BaseDocumentEventSink makes the cast throw after the change has already been
			// applied.
			if (! QuietMode && EventSink != null)
				((BaseDocumentEventSink)EventSink).RaiseSlotConnectionChanged(evtArgs);
		}

		/// <summary>
		///     コレクションに変更が加えられる前に発生するオーバーライド可能メソッドである。
		/// </summary>
		/// <param name="evtArgs">CollectionExEventArgsのイベントデータとする。</param> 
		protected override void 
		RaiseChangingEvent(CollectionExEventArgs evtArgs)
		{
			// The document is told before the change is applied; the same quiet-mode and sink
			// rules apply as for the completion event.
			if (! QuietMode && EventSink != null)
				((BaseDocumentEventSink)EventSink).RaiseSlotConnectionChanging(evtArgs);
		}

		#endregion

		#region private classes

		// エレーメントを列挙する内部クラスである。
		private sealed class ConnectionNodeEnumerator : System.Collections.IEnumerator
		{
			#region public methods

			/// <summary>
			///     指定された接続ノードコレクションを列挙するコンストラクタである。
			/// </summary>
			/// <param name="connections">列挙する接続ノードコレクション</param>
			/// <exception cref="System.ArgumentNullException">connectionsが null であるとき発生する。</exception>
			internal
			ConnectionNodeEnumerator(BaseConnectionNodeCollection connections)
			{
				// A null collection is rejected here so that Count can be read without a check.
				if (connections == null)
					throw new ArgumentNullException();

				m_collection = connections;
				m_nIndex = -1;
				// The count is captured here, at construction, so a change made after
				// GetEnumerator but before the first MoveNext also makes MoveNext throw.
				m_nCollectionMembers = m_collection.Count;
			}

			/// <summary>
			///     コレクション内の現在の要素を取得する。
			///     [System.Collections.IEnumerator のプロパティ]
			/// </summary>
			public object 
			Current {get {return m_collection[m_nIndex];}}

			/// <summary>
			///     コレクションの次のエレメントに進む。
			///     [System.Collections.IEnumerator のメソッド]
			/// </summary>
			/// <returns>true は、正常に次エレメントへ進む場合、false はもう進むエレメントがない場合</returns>
			/// <exception cref="System.InvalidOperationException">列挙子がコレクションの作成後にコレクションに変更が行われたことを検出したとき発生する</exception>
			public bool
			MoveNext() 
			{
				// Only the element count is compared, so a Set, or a Remove followed by an Add,
				// that leaves the count unchanged goes undetected and enumeration continues over
				// the replaced contents.
				if (m_collection.Count != m_nCollectionMembers)
					throw new InvalidOperationException("ノードコレクションが編集された。");

				// The index is advanced even past the end, so a later Current reads out of range;
				// Reset puts it back to -1, but the captured count is kept.
				return ++m_nIndex < m_collection.Count;
			}

			/// <summary>
			///     コレクションの最初のエレメントを指定した初期値に設定する。
			///     [System.Collections.IEnumerator のメソッド]
			/// </summary>
			public void
			Reset() {m_nIndex = -1;}

			#endregion

			#region private members

			// 列挙ノード
			private BaseConnectionNodeCollection	m_collection;
			// 現在の要素インデクス
			private int								m_nIndex;
			// 列挙時のコレクションメンバ数
			private int								m_nCollectionMembers;

			#endregion
		}

		#endregion
	}
}
