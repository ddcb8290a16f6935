/*
 * Supplies the fixed element names for option settings per program language and for device
 * comments, labels and parameters; each value equals its constant's name.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option
{
    /// <summary>
    ///  要素名管理クラス。
    /// </summary>
    public class ElementName
    {
        // プログラム言語
        public const string Common					= "Common";			// コモンパートのプログラムの設定統括。
        public const string Ladder					= "Ladder";			// ラダーのプログラムの設定統括。		
        public const string St						= "St";				// ストラクチャード・テキストのプログラムの設定統括。	
        public const string DeviceComment			= "DeviceComment";	// デバイスコメントの設定統括。
        public const string Label					= "Label";			// ラベルの設定統括。
        public const string Parameter				= "Parameter";		// パラメータの設定統括。
        /// <summary>
        /// These are const, so their values are compiled into the code that uses them; changing one
        /// means rebuilding every assembly that refers to it.
        /// </summary>
        public const string Fbd = "Fbd";	            // FBのプログラムの設定統括。	        
        public const string Sfc = "Sfc";			// SFCのプログラムの設定統括。	        
    }
}
