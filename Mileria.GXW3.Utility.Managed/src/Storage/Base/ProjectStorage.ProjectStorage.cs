/*
 * Rewrites the start and end block references in one comma-separated MCR record line between two
 * forms of block ID. Import and Export each parse the line into twelve fields with
 * LocalInitialize, replace the block ID and position fields through dictionary lookups, and
 * reassemble the line with Join in the same field order. Export turns a quoted _guid/ ID into an
 * upper-case braced key and, on a hit, puts the looked-up value into both the ID and the position
 * field. Import looks up the raw ID, rewrites the found value as a lower-case quoted _guid/ ID and
 * takes the position from a second dictionary. A block whose ID is not found keeps the fields the
 * line already had.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    using System;
    using System.Collections.Generic;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Standard.Managed.Globalization;

    /// <summary>
    /// ＢｌｏｃｋＳｔｏｒａｇｅ関連クラス
    /// </summary>
    public partial class BlockStorage
    {
        /// <summary>
        /// 独自圧縮　MCR,MCRArray string内の各要素の位置
        /// </summary>
        public class CMcMcrBlockInfo
        {
            /// <summary>
            /// ブロックＩＤ
            /// </summary>
            public string m_szBlockId = "";

            /// <summary>
            /// 列
            /// </summary>
            public string m_szCol = "";

            /// <summary>
            /// 行
            /// </summary>
            public string m_szRow = "";

            /// <summary>
            /// 位置
            /// </summary>
            public string m_szPos = "";
        }

        /// <summary>
        /// MCRArrayテーブル情報を取扱う
        /// </summary>
        public class CMcMcrTable
        {
            /// <summary>
            /// レコードID
            /// </summary>
            private string m_szRecordId = "";

            /// <summary>
            /// レコード種別
            /// </summary>
            private string m_szRecordType = "";

            /// <summary>
            /// 始点ブロック
            /// </summary>
            private CMcMcrBlockInfo m_cStartBlock = new CMcMcrBlockInfo();

            /// <summary>
            /// 終点ブロック
            /// </summary>
            private CMcMcrBlockInfo m_cEndBlock = new CMcMcrBlockInfo();

            /// <summary>
            /// ネスト
            /// </summary>
            private string m_szNest = "";

            /// <summary>
            /// 名称
            /// </summary>
            private string m_szName = "";

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CMcMcrTable()
            {
            }
            /// <summary>
            /// 後処理
            /// </summary>
            /// <param name="szLine">行</param>
            /// <param name="blockIdDictionary">BlockIDから圧縮後位置へのディクショナリ</param>
            /// <returns>処理結果</returns>
            public string Export( string szLine, Dictionary<string, string> blockIdDictionary)
            {
                // Loads all twelve fields into the instance and overwrites whatever the previous
                // line left there. One instance can therefore process lines one after another, but
                // not two lines at once.
                LocalInitialize( szLine );

                string temp = "";
                string positionId = "";

                // Example: '_guid/ab-cd' loses the prefix to become 'ab-cd', is upper-cased to
                // 'AB-CD', loses its quotes and is wrapped as '{AB-CD}'. The dictionary keys must
                // be in that form to match.
                temp = m_cStartBlock.m_szBlockId.Replace("_guid/", "").ToUpper(GXW3CultureInfo.CurrentCulture);
                temp = "'{" + temp.Replace("'", "") + "}'";
                if (blockIdDictionary.TryGetValue(temp, out positionId))
                {
                    // On a hit both the ID and the position field take the looked-up value; on a
                    // miss both keep what the line had.
                    m_cStartBlock.m_szBlockId = positionId;
                    m_cStartBlock.m_szPos = positionId;
                }

                temp = m_cEndBlock.m_szBlockId.Replace("_guid/", "").ToUpper(GXW3CultureInfo.CurrentCulture);
                temp = "'{" + temp.Replace("'", "") + "}'";
                if (blockIdDictionary.TryGetValue(temp, out positionId))
                {
                    m_cEndBlock.m_szBlockId = positionId;
                    m_cEndBlock.m_szPos = positionId;
                }

				return Join();
            }

            /// <summary>
            /// 前処理
            /// </summary>
            /// <param name="szLine">行</param>
            /// <param name="blockIdDictionary">BlockIDのディクショナリ</param>
            /// <param name="blockIdToPosDictionary">BlockIDから位置へのディクショナリ</param>
            /// <returns>処理結果</returns>
            public string Import( string szLine, IIdDictionary blockIdDictionary, Dictionary<string, string> blockIdToPosDictionary )
            {
                LocalInitialize(szLine);

                string key = "";
                string value = "";

                // The raw field, quotes included, is the key for both dictionaries, and the
                // position is looked up only when the ID was found.
                key = m_cStartBlock.m_szBlockId;       
                if (blockIdDictionary.TryGetValue(key, out value))
                {
                    // Drops two characters from each end of the found value and lower-cases the
                    // rest. '{AB-CD}' in quotes yields ab-cd and then '_guid/ab-cd', which
                    // reverses Export's conversion. A value shorter than four characters makes
                    // Substring throw ArgumentOutOfRangeException.
                    string temp = value.Substring(2, value.Length - 4).ToLower(GXW3CultureInfo.CurrentCulture);
                    temp = "'_guid/" + temp + "'";
                    m_cStartBlock.m_szBlockId = temp;
                    if (blockIdToPosDictionary.TryGetValue(key, out value))
                    {
                        m_cStartBlock.m_szPos = value;
                    }
                }

                // The end block goes through the same lookups and conversion as the start block.
                key = m_cEndBlock.m_szBlockId;             
                if (blockIdDictionary.TryGetValue(key, out value))
                {
                    string temp = value.Substring(2, value.Length - 4).ToLower(GXW3CultureInfo.CurrentCulture);
                    temp = "'_guid/" + temp + "'";
                    m_cEndBlock.m_szBlockId = temp;
                    if (blockIdToPosDictionary.TryGetValue(key, out value))
                    {
                        m_cEndBlock.m_szPos = value;
                    }
                }

				return Join();
            }

            private void LocalInitialize(string szLine)
            {
                // A line with fewer than twelve fields throws IndexOutOfRangeException. Fields
                // after the twelfth are not kept, because Join writes only these twelve.
                string[] saData = szLine.Split(',');

                m_szRecordId = saData[0];
                m_szRecordType = saData[1];
                m_cStartBlock.m_szBlockId = saData[2];
                m_cStartBlock.m_szCol = saData[3];
                m_cStartBlock.m_szRow = saData[4];
                m_cStartBlock.m_szPos = saData[5];
                m_cEndBlock.m_szBlockId = saData[6];
                m_cEndBlock.m_szCol = saData[7];
                m_cEndBlock.m_szRow = saData[8];
                m_cEndBlock.m_szPos = saData[9];
                m_szNest = saData[10];
                m_szName = saData[11];
            }

            private string Join()
            {
                var list = new List<string>();
                list.Add( m_szRecordId );
                list.Add( m_szRecordType );
                list.Add( m_cStartBlock.m_szBlockId );
                list.Add( m_cStartBlock.m_szCol );
                list.Add( m_cStartBlock.m_szRow );
                list.Add( m_cStartBlock.m_szPos );
                list.Add( m_cEndBlock.m_szBlockId );
                list.Add( m_cEndBlock.m_szCol );
                list.Add( m_cEndBlock.m_szRow );
                list.Add( m_cEndBlock.m_szPos );
                list.Add( m_szNest );
                list.Add( m_szName );

                // Writes the fields back in the order LocalInitialize read them, so the fields
                // that were not rewritten come out exactly as they went in.
                return String.Join( ",", list.ToArray() );
            }
        }
    }
}
