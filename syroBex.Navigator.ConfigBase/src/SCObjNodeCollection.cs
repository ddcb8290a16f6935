/*
 * Manages a diagram node collection whose entries carry SCObject data, treating a group node as a
 * container whose child nodes are the real items. Single adds are filtered by a duplicate check
 * built on SCObjectCompare. AddRange first flattens groups into their children and then adds
 * through the same check. Static helpers search any NodeCollection by object ID or by comparer,
 * looking one level into groups and skipping text nodes, and two more helpers search plain
 * SCObject lists by ID. SCObjectList builds a new list from the current nodes on every read.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.ConfigBase
{
	/// <summary>
	/// SCObjectを管理するNodeのCollectionクラスです。
	/// ダイアグラムIFを継承しています。
	/// </summary>
	[Serializable()]
	public class SCObjNodeCollection : NodeCollection
	{
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public SCObjNodeCollection()
		{
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="owner">オーナーオブジェクト</param>
		public SCObjNodeCollection(object owner):base( owner )
		{
		}

		/// <summary>
		/// コンストラクタです。（複製用）
		/// </summary>
		/// <param name="src">複製元</param>
		public SCObjNodeCollection( SCObjNodeCollection src ) : this( src, true )
		{
			// The chained constructor has already passed src to the base before this check runs.
			if( null == src )
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// コンストラクタです。（複製用）
		/// </summary>
		/// <param name="src">複製元</param>
		/// <param name="cloning">複製するか否か</param>
		public SCObjNodeCollection( SCObjNodeCollection src, bool cloning ) : base( src, cloning )
		{
			// As in the other copy constructor, base( src, cloning ) has already received src when
			// this test runs.
			if( null == src )
			{
				throw new ArgumentNullException();
			}
		}

		/// <summary>
		/// シリアライズ用コンストラクタです。
		/// </summary>
		/// <param name="info">シリアライズ情報</param>
		/// <param name="context">ストリームの送信先または発信元を記述するコンテキスト</param>
		public SCObjNodeCollection( SerializationInfo info, StreamingContext context ) : base( info, context )
		{
		}

		/// <summary>
		/// Controller保有のSCObjectリストです。
		/// </summary>
		public List<SCObject> SCObjectList
		{
			get
			{
				// A fresh list is built on every read, so callers never share it with the
				// collection or with each other.
				List<SCObject> scObjects = new List<SCObject>();
				IEnumerator enumerator = this.GetEnumerator();
				while( enumerator.MoveNext() )
				{
					// A group contributes only its children's SCObjects and not an entry of its
					// own; any other node is cast directly to IBaseShapeIF.
					if( enumerator.Current is Node )
					{
						//Group化されているかどうか
						syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup group = enumerator.Current as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup;
						syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF node = null;
						//Group化されているもの
						if( group != null )
						{
							foreach( object o in group.Nodes )
							{
								node = o as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
								// Each child of the group is cast with as, so the loop expects
								// every child to expose BizService.
								scObjects.Add( node.BizService.PartsAttributes.GetObject() );
							}
						}
						//単体のもの
						else
						{
							node = enumerator.Current as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
							scObjects.Add( node.BizService.PartsAttributes.GetObject() );
						}
                    }
				}
				// Order follows the enumeration, with a group's children placed where the group
				// sits; for example [A, Group(B, C), D] yields A, B, C, D.
				return scObjects;
			}
		}

        /// <summary>
        /// ノードの追加
        /// </summary>
        /// <param name="node">追加ノード</param>
        /// <returns>&lt;= 0 エラー。外部でMessageBox表示すること。</returns>
        public override int Add( Node node )
		{
			// 0 is returned when the node is null or already present, which matches the documented
			// "<= 0 means error" contract.
			int index = 0;

			// The private IsExist compares only top-level, non-group, non-text nodes of this
			// collection, so a match hidden inside a stored group is not seen.
			if( node != null && this.IsExist( node ) == false )
			{
				index = base.Add( node );
			}

			return index;
		}

		/// <summary>
		/// 集合パーツを追加する
		/// </summary>
		/// <param name="values">追加パーツ</param>
		public override void AddRange( System.Collections.ICollection values )
		{
			if( values == null )
			{
				throw new ArgumentNullException();
			}

			//Groupクラスのチェック
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup group = null;
			// This buffer is created once for the whole call and is never cleared, so it grows
			// with each value processed.
			NodeCollection nodes = new NodeCollection();

			foreach( Node node in values )
			{
				group = node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup;
				//Group化されているもの
				if( group != null )
				{
					// A group is replaced by its child nodes; the group node itself is never
					// stored here.
					nodes.AddRange( group.Nodes );
				}
				//単体のもの
				else
				{
					nodes.Add( node );
				}

				// The whole buffer is re-scanned after each value; nodes that were added on
				// earlier passes are skipped by IsExist, so each distinct node is stored once.
				foreach( Node node1 in nodes )
				{
					if(  node1 != null && this.IsExist( node1 ) == false )
					{
						base.Add( node1 );
					}
				}
			}
		}

		/// <summary>
		/// ノードの存在チェックです。
		/// </summary>
		/// <param name="searchNodes">検索対象ノード</param>
		/// <param name="node">ノード</param>
		/// <returns>存在フラグ</returns>
		public static bool IsExist( NodeCollection searchNodes, Node node )
		{
			// A match that has been found is never reset, so the result is true if any compared
			// node matches.
			bool isExist = false;

			if( searchNodes == null || node == null )
			{
				throw new ArgumentNullException();
			}

			// Nodes count as equal when SCObjectCompare.Compare returns 0.
			SCObjectCompare comparer = new SCObjectCompare();

			syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup group = null;
			foreach( Node searchNode in searchNodes )
			{
				//テキストは検索対象外
				if( searchNode is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText )
				{
					continue;
				}

				//Groupクラスのチェック
				group = searchNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup;
				//単体のもの
				if( group == null )
				{
					// A non-group node that differs skips to the next item; a match ends the whole
					// scan.
					if( comparer.Compare( searchNode, node ) != 0 )
					{
						continue;
					}

					isExist = true;
					break;
				}
				//Groupのもの
				foreach( Node child in group.Nodes )
				{
					// This break leaves only the loop over the group's children, and the outer
					// scan goes on with the flag already set.
					if( comparer.Compare( child, node ) == 0 )
					{
						isExist = true;
						break;
					}
				}
			}

			return isExist;
		}
 
		/// <summary>
		/// NodeCollection内からObjectIDで検索を行うメソッドです。
		/// </summary>
		/// <param name="nodes">検索対象のNodeCollection</param>
		/// <param name="uiObjectID">検索条件のObjectID</param>
		/// <returns>該当するNode</returns>
		public static Node SearchNode( NodeCollection nodes, uint uiObjectID )
		{
			// Stays null when no node carries the requested ID, so callers must handle a null
			// result.
			Node searchNode = null;

			if( nodes == null )
			{
				throw new ArgumentNullException();
			}
			//Groupクラスのチェック
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup group = null;
			foreach( Node node in nodes )
			{
				//テキストは検索対象外
				if( node is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText )
				{
					continue;
				}
				group = node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup;
				//Group化されているもの
				if( group != null )
				{
					foreach( Node curNode in group.Nodes )
					{
						// Each child is read through IBaseShapeIF to get its ObjectID, so every
						// child of a group is expected to expose that interface.
						if( ( curNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF ).BizService.PartsAttributes.ObjectID == uiObjectID )
						{
							searchNode = curNode;
							// This break exits only the group's child loop, and the scan of the
							// outer collection continues.
							break;
						}
					}
				}
				//単体のもの
				else
				{
					// A top-level match ends the scan right away.
					if( ( node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF ).BizService.PartsAttributes.ObjectID == uiObjectID )
					{
						searchNode = node;
						break;
					}
				}
			}
			return searchNode;
		}

		/// <summary>
		/// NodeCollection内からObjectIDで検索を行うメソッドです。
		/// </summary>
		/// <param name="nodes">検索対象のNodeCollection</param>
		/// <param name="scObject">検索条件のオブジェクト</param>
		/// <returns>該当するNode</returns>
		public static Node SearchNode( NodeCollection nodes, SCObject scObject )
		{
			Node searchNode = null;

			// Unlike the ID overload, this one also rejects a null scObject, because its ObjectID
			// is read on each comparison.
			if( nodes == null || scObject == null)
			{
				throw new ArgumentNullException();
			}
			//Groupクラスのチェック
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup group = null;
			foreach( Node node in nodes )
			{
				//テキストは検索対象外
				if( node is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText )
				{
					continue;
				}
				group = node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup;
				//Group化されているもの
				if( group != null )
				{
					foreach( Node curNode in group.Nodes )
					{
						// Matching uses scObject.ObjectID only, so any other field of the passed
						// object plays no part.
						if( ( curNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF ).BizService.PartsAttributes.ObjectID == scObject.ObjectID )
						{
							searchNode = curNode;
							break;
						}
					}
				}
				//単体のもの
				else
				{
					if( ( node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF ).BizService.PartsAttributes.ObjectID == scObject.ObjectID )
					{
						searchNode = node;
						break;
					}
				}
			}

			return searchNode;
		}

		#region パブリック

		/// <summary>
		/// ノード群の削除を行うメソッドです。
		/// </summary>
		/// <param name="nodes">削除対象のノード群</param>
		public void RemoveObject( SCObjNodeCollection nodes )
		{
			// Only the matches are collected, so nodes that are not in this collection are ignored
			// rather than passed to RemoveRange.
			SCObjNodeCollection removeNodeList = new SCObjNodeCollection();
			foreach( Node node in nodes )
			{
				if( this.Contains( node ) == true )
				{
					// This goes through the overriding Add, so nodes that SCObjectCompare treats
					// as equal are collected only once.
					removeNodeList.Add( node );
				}
			}
			this.RemoveRange( removeNodeList );
		}

		/// <summary>
		/// SCObject群の中から生成キーで特定のSCObjectを検索を行うメソッドです。
		/// </summary>
		/// <param name="scObjectList">検索対象のSCObjectリスト</param>
		/// <param name="uiObjectID">検索条件のオブジェクトID</param>
		/// <returns>対象SCObject</returns>
		public static SCObject SearchSCObject( List< List< SCObject > > scObjectList, uint uiObjectID )
		{
			if( scObjectList == null )
			{
				throw new ArgumentNullException();
			}

			// The outer lists are searched in order and the first object with the ID is returned,
			// even if a later list holds another one.
			foreach( List< SCObject > scObjects in scObjectList )
			{
				foreach( SCObject scObject in scObjects )
				{
					if( scObject.ObjectID == uiObjectID )
					{
						return scObject;
					}
				}
			}

			// null signals that no object in any of the lists carries the ID.
			return null;
		}

		/// <summary>
		/// SCObject群の中から生成キーで特定のSCObjectを検索を行うメソッドです。
		/// </summary>
		/// <param name="scObjects">検索対象のSCObject群</param>
		/// <param name="uiObjectID">検索条件のオブジェクトID</param>
		/// <returns>対象SCObject</returns>
		public static SCObject SearchSCObject( List< SCObject > scObjects, uint uiObjectID )
		{
			if( scObjects == null )
			{
				throw new ArgumentNullException();
			}

			// Returns the first match in list order, or null after the whole list has been
			// checked.
			foreach( SCObject scObject in scObjects )
			{
				if( scObject.ObjectID == uiObjectID )
				{
					return scObject;
				}
			}

			return null;
		}

		#endregion

		#region プライベート

		/// <summary>
		/// ノードの存在チェックです。
		/// </summary>
		/// <param name="node">ノード</param>
		/// <returns>存在フラグ</returns>
		private bool IsExist( Node node )
		{
			bool isExist = false;

			SCObjectCompare comparer = new SCObjectCompare();

			// Only the direct entries of this collection are scanned, not the children of any
			// groups it holds.
			foreach( Node n in this )
			{
				// Text nodes and groups are not compared.
				if( n is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText || n is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseGroup )
				{
					continue;
				}
				// A result of 0 from the comparer counts as a match and ends the scan.
				if( comparer.Compare( n, node ) == 0 )
				{
					isExist = true;
					break;
				}
			}

			return isExist;
		}

		#endregion

	}
}
