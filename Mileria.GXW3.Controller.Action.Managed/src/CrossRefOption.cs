using System;

namespace Mileria.GXW3.Controller.Action.Managed {
    /// <summary>
    /// Values are fixed at 0 and 1, so a caller that stores or passes the raw number keeps its
    /// meaning only while these stay as they are.
    /// </summary>
    public enum SearchType {
        CrossReferenceSearch = 0,
        AutoSynchro = 1,
        /// <summary>The used-device list search the ST window asks for (it shows no error for it).</summary>
        Used,
        /// <summary>The search by the label's prefix (the ST window's FB instance member search).</summary>
        Prefix,
    }

    public class CrossRefOption {
        #region フィールド定義
        private bool _isActivateWindow;
        private SearchType _type;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Defaults make a new option a plain cross reference search that leaves window activation
        /// to the caller.
        /// </summary>
        public CrossRefOption() {
            this._isActivateWindow = false;
            this._type = SearchType.CrossReferenceSearch;
        }
        #endregion

        #region プロパティ定義

        public bool IsActivateWindow {
            get { return this._isActivateWindow; }
            set { this._isActivateWindow = value; }
        }
        public SearchType Type {
            get { return this._type; }
            set { this._type = value; }
        }
        #endregion
    }
}
