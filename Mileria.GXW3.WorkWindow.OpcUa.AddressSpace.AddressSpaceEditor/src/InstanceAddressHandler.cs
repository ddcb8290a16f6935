/*
 * Loads a tree of instance nodes for one label from the label reference data controller, indexes
 * each node by its parsed key, and answers lookups by child name relative to a current root node.
 * The constructor maps each key to its position and builds the child map for position 0.
 * SetRootInstance moves the root down to a named child, and GetAddress returns the device string
 * of a named child. Child maps are cached per root position, so returning to a root reuses its
 * map. With an empty tree no map exists: SetRootInstance does nothing and GetAddress returns null.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.ServiceBus.Managed;
using System.Collections;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// インスタンスアドレスハンドラー
    /// </summary>
    public class InstanceAddressHandler
    {
        #region プロパティ

        /// <summary>
        /// ラベル参照データコントローラー
        /// </summary>
        private ILabelReferenceDataController LabelRefController
        {
            get
            {
                // The controller is requested on first use and kept; while it stays null, each
                // access asks again.
                if (null == _labelRefController)
                {
                    new ServiceProvider().ProvideService<ILabelReferenceDataController>(
                        out _labelRefController);
                }

                return _labelRefController;
            }
        }

        /// <summary>
        /// ラベル参照データコントローラー
        /// </summary>
        private ILabelReferenceDataController _labelRefController = null;

        /// <summary>
        /// インスタンスノードツリー
        /// </summary>
        private OrderedDictionary _instanceNodeTree;

        /// <summary>
        /// ラベルRowIDキー情報
        /// </summary>
        Dictionary<ulong, int> _keyPair;

        /// <summary>
        /// 子ディクショナリー
        /// </summary>
        Dictionary<string, int> _currentChildDict;

        /// <summary>
        /// ルートインスタンスインデックス
        /// </summary>
        private int _rootInstanceIndex;

        /// <summary>
        /// ルートインスタンスインデックス
        /// </summary>
        public int RootInstanceIndex
        {
            get
            {
                return _rootInstanceIndex;
            }
            set
            {
                // Assigning the same index keeps the current child map without a lookup.
                if (_rootInstanceIndex != value)
                {
                    _rootInstanceIndex = value;
                    BuildChildDictionary();
                }
            }
        }

        #endregion

        /// <summary>
        /// Entries are never removed, so each root position's map is built at most once per
        /// handler.
        /// </summary>
        private Dictionary<int, Dictionary<string, int>> _childDicts = new Dictionary<int, Dictionary<string, int>>();

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="labelListElementId">ラベルリスト要素Id</param>
        /// <param name="rowID">ラベルデータRowID</param>
        public InstanceAddressHandler(ulong labelListElementId, ulong rowID)
        {
            // The tree is filled through the ref argument, and the Count check below reads it.
            LabelRefController.GetInstanceNodes(
                labelListElementId,
                rowID,
                true,
                ref _instanceNodeTree );

            // ディクショナリ初期化
            if (0 < _instanceNodeTree.Count)
            {
                // KeyパースKey対応付けマップ
                _keyPair = new Dictionary<ulong, int>();

                // Enumeration order of an OrderedDictionary matches its integer index, so keys
                // "10", "42", "7" map to positions 0, 1 and 2.
                int i = 0;
                foreach (DictionaryEntry pair in _instanceNodeTree)
                {
                    ulong key;
                    // The parse result is ignored: an unparsable key becomes 0, and two keys that
                    // parse to the same number make Add throw.
                    ulong.TryParse(pair.Key.ToString(), out key);

                    // インデックスと対応付ける
                    _keyPair.Add(key, i++);
                }

                // とりあえずRootは0番目
                BuildChildDictionary();
            }
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 子の名前でRootInstanceIndexを設定する
        /// </summary>
        /// <param name="childName">子の名前</param>
        public void SetRootInstance( string childName )
        {
            // 事前に設定が終わっていない場合は無視
            if( null != _currentChildDict )
            {
                int index = 0;
                // A name that is not a child of the current root leaves the root unchanged.
                if( _currentChildDict.TryGetValue( childName, out index ) )
                {
                    // Going through the property rebuilds or reuses the map, so later lookups are
                    // relative to this child, one level deeper per call.
                    RootInstanceIndex = index;
                }
            }
        }

        /// <summary>
        /// 子の名前でインスタンスアドレスを取得する
        /// </summary>
        /// <param name="childName">子の名前</param>
        /// <returns></returns>
        public string GetAddress(string childName)
        {
            // 事前に設定が終わっていない場合は無視
            if (null != _currentChildDict)
            {
                int index = 0;
                if (_currentChildDict.TryGetValue(childName, out index))
                {
                    // The int indexer reads by position, matching the positions stored in the
                    // child map.
                    return ((InstanceNode)_instanceNodeTree[index]).device;
                }
            }

            // Null means either that no tree was loaded or that the name is not a child of the
            // current root.
            return null;
        }

        private void BuildChildDictionary()
        {
            Dictionary<string, int> valueDictionary;
            if (!_childDicts.TryGetValue(_rootInstanceIndex, out valueDictionary))
            {
                valueDictionary = new Dictionary<string, int>();

                // Children are listed by key, and a key missing from _keyPair is skipped.
                foreach (ulong chileId in ((InstanceNode)_instanceNodeTree[_rootInstanceIndex]).children)
                {
                    int index = 0;
                    if (_keyPair.TryGetValue(chileId, out index))
                    {
                        InstanceNode child = (InstanceNode)_instanceNodeTree[index];
                        // Two children with the same labelName make Add throw.
                        valueDictionary.Add(child.labelName, index);
                    }
                }

                _childDicts.Add(_rootInstanceIndex, valueDictionary);
            }

            // The cached or new map becomes the one every lookup uses.
            _currentChildDict = valueDictionary;
        }
        #endregion
    }
}
