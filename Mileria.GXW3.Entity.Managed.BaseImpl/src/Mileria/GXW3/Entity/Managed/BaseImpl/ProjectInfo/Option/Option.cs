/*
 * Defines an option element base and eight option kinds derived from it, each of which also
 * implements its own option interface. Every constructor here chains to its base, so creating any
 * option runs Element's constructor, then Option's, then its own. The classes marked partial may
 * be extended by other declarations of the same class. SfcOption, StOption, ParameterOption and
 * FbdOption are not partial, so their constructor is their whole body.
 */
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Option
{
    #region オプション要素

    /// <summary>オプション要素</summary>
    public partial class Option : Framework.Element, IOption
    {
        #region コンストラクタ
        /// <summary>
        /// Shared base for every option kind below; this constructor runs before each derived one.
        /// </summary>
        public Option() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // オプション要素

    #region 共通オプション要素

    /// <summary>共通オプション要素</summary>
    public partial class CommonOption : Option, ICommonOption
    {
        #region コンストラクタ
        /// <summary>
        /// CommonOption adds nothing to Option beyond its own interface.
        /// </summary>
        public CommonOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // 共通オプション要素

    #region デバイスコメントオプション要素

    /// <summary>デバイスコメントオプション要素</summary>
    public partial class DeviceCommentOption : Option, IDeviceCommentOption
    {
        #region コンストラクタ
        public DeviceCommentOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // デバイスコメントオプション要素

    #region ラダーオプション要素

    /// <summary>ラダーオプション要素</summary>
    public partial class LadderOption : Option, ILadderOption
    {
        #region コンストラクタ
        public LadderOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // ラダーオプション要素

    #region ＳＦＣオプション要素

    /// <summary>ＳＦＣオプション要素</summary>
    public class SfcOption : Option, ISfcOption
    {
        #region コンストラクタ
        /// <summary>
        /// Not partial, so this constructor is the class's only member.
        /// </summary>
        public SfcOption() : base() { }
        #endregion // コンストラクタ
    }
    #endregion // ＳＦＣオプション要素

    #region ＳＴオプション要素

    /// <summary>ＳＴオプション要素</summary>
    public class StOption : Option, IStOption
    {
        #region コンストラクタ
        public StOption() : base() { }
        #endregion // コンストラクタ
    }
    #endregion // ＳＴオプション要素

    #region ラベルオプション要素

    /// <summary>ラベルオプション要素</summary>
    public partial class LabelOption : Option, ILabelOption
    {
        #region コンストラクタ
        public LabelOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // ラベルオプション要素

    #region パラメータオプション要素

    /// <summary>パラメータオプション要素</summary>
    public class ParameterOption : Option, IParameterOption
    {
        #region コンストラクタ
        public ParameterOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // パラメータオプション要素

    #region ＦＢＤオプション要素

    /// <summary>ファンクションブロックダイアグラムオプション要素</summary>
    public class FbdOption : Option, IFbdOption
    {
        #region コンストラクタ
        public FbdOption() : base() {}
        #endregion // コンストラクタ
    }
    #endregion // ＦＢＤオプション要素
}
