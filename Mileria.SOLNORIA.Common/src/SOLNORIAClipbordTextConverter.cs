/*
 * Converts between a two-level list of cell strings and the tab-separated text that a range copy
 * from a sheet places on the Windows Forms clipboard. SetClipbordText builds the text with
 * GetConvertClipbordText and then puts it on the clipboard. GetClipbordText reads Unicode text
 * back and scans it one character at a time, splitting it into rows and cells, and passes each
 * cell through TextConverter to remove its quoting. The public methods report results through
 * SOLNORIAReturnCode values, and any exception they catch becomes SYSTEM_ERROR. Outgoing cells are
 * all wrapped in quotes, with LF inside a cell and CRLF between rows; incoming CRLF is collapsed
 * to LF first, so the scanner only needs to look for LF.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace Mileria.SOLNORIA.Common
{
  // シートのセルセレクトで範囲を選択してコピーした場合にクリップボードにセットされる文字列と、クリップボードから分割して行データに格納
  public static class SOLNORIAClipbordTextConverter
  {
    private static readonly string DOUBLEQUOTE = "\"";
    private static readonly string TAB = "\t";

    //シートのセルセレクトで範囲を選択した場合にクリップボードに改行と判定される\r\nを、\nに変換して処理する
    private static readonly string CRLF = "\r\n";
    private static readonly string CR = "\r";
    private static readonly string LF = "\n";

    /// <summary>
    /// クリップボードにdataTable表の内容を貼る(Excel等で使われるタブ区切り)
    /// </summary>
    /// <param name="dataTable">ネストが2階層のList</param>
    /// <returns>処理結果</returns>
    public static uint SetClipbordText(List<List<string>> dataTable)
    {
      try
      {
        string strClipbordText;
        // When conversion fails (null or empty table or row, or an exception), its code is
        // returned before the clipboard is touched.
        uint uiRet = GetConvertClipbordText(dataTable, out strClipbordText);

        if (SOLNORIAReturnCode.SUCCESS != uiRet)
        {
          return uiRet;
        }

        //クリップボードに文字列をセット
        Clipboard.SetText(strClipbordText);
      }
      catch
      {
        // Any exception, including one raised by Clipboard.SetText, is reported as SYSTEM_ERROR.
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }

    /// <summary>
    /// Each cell is wrapped in quotes, with inner quotes doubled and line breaks normalized to LF.
    /// Cells in a row are joined by tabs, and every row ends with CRLF. Example:
    /// [["a","b\"c"],["x"]] gives "\"a\"\t\"b\"\"c\"\r\n\"x\"\r\n". The output is null on any
    /// failure.
    /// </summary>
    public static uint GetConvertClipbordText(List<List<string>> dataTable, out string strClipbordText)
    {
      strClipbordText = null;

      try
      {
        // Every row is checked before any text is built, so a single null or empty row rejects the
        // whole table and no partial text is produced.
        if ((null == dataTable) || (0 == dataTable.Count))
        {
          return SOLNORIAReturnCode.INVALID_ARGS;
        }
        foreach (List<string> rowData in dataTable)
        {
          if ((null == rowData) || (0 == rowData.Count))
          {
            return SOLNORIAReturnCode.INVALID_ARGS;
          }
        }

        string strClipbordTextClone = string.Empty;
        foreach (List<string> rowData in dataTable)
        {
          foreach (string cellData in rowData)
          {
            //クリップボードから貼り付ける際に"をエスケープする
            StringBuilder sbTmp = new StringBuilder(cellData);
            // CRLF is replaced before a lone CR, so "\r\n" becomes one "\n" instead of two. A null
            // cell gives an empty builder and comes out as "\"\"".
            sbTmp = sbTmp.Replace(CRLF, LF);
            sbTmp = sbTmp.Replace(CR, LF);
            // Quotes are doubled before the enclosing pair is added, so the outer quotes are not
            // doubled themselves.
            sbTmp = sbTmp.Replace(DOUBLEQUOTE, DOUBLEQUOTE + DOUBLEQUOTE);
            sbTmp = sbTmp.Insert(0, DOUBLEQUOTE);
            sbTmp = sbTmp.Append(DOUBLEQUOTE);
            strClipbordTextClone += sbTmp.ToString();
            strClipbordTextClone += TAB;
          }
          // Rows are known to be non-empty here, so the character removed is the tab added after
          // the last cell.
          if (0 < rowData.Count)
          {
            strClipbordTextClone = strClipbordTextClone.Substring(0, strClipbordTextClone.Length - 1);//一番後ろのタブを削除するため
          }
          // Every row gets this terminator, including the last one.
          strClipbordTextClone += CRLF;
        }

        strClipbordText = strClipbordTextClone;
      }
      catch
      {
        strClipbordText = null;
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }

    /// <summary>
    /// クリップボードのタブ区切り表形式を取って来る
    /// </summary>
    /// <param name="dataTable">ネストが2階層のList</param>
    /// <returns>処理結果</returns>
    public static uint GetClipbordText(out List<List<string>> dataTable)
    {
      try
      {
        dataTable = null;

        IDataObject objData = Clipboard.GetDataObject();
        if (!(objData.GetDataPresent(DataFormats.UnicodeText)))
        {
          // When there is no Unicode text, the result is SUCCESS with dataTable left null, so
          // callers must check for null as well as the return code.
          return SOLNORIAReturnCode.SUCCESS;
        }
        List<List<string>> wk_dataTable = new List<List<string>>();

        //クリップボードからテキストを取得
        string strClipboardText = (string)(Clipboard.GetDataObject().GetData(DataFormats.UnicodeText));
        //行ごとに格納
        List<string> lsitCell = new List<string>();
        // Only CRLF is collapsed, so a lone CR stays part of the cell text.
        strClipboardText = strClipboardText.Replace(CRLF, LF);


        string currentCellData = string.Empty;
        // Characters pile up in currentCellData until a tab or LF appears. That delimiter ends the
        // cell only if the cell is unquoted or its quotes have closed; otherwise the delimiter is
        // kept as cell content.
        for (int cnt = 0; cnt < strClipboardText.Length; cnt++)
        {
          string currentChar = strClipboardText.Substring(cnt, 1);
          //対象文字列がタブか改行の時
          if ((TAB == currentChar) || (LF == currentChar))
          {
            //積み上げてたセルデータが空でない場合
            if (string.Empty != currentCellData)
            {
              //積み上げたセルデータが"～の場合
              if (currentCellData.StartsWith(DOUBLEQUOTE, StringComparison.Ordinal))
              {
                //対象セルが~"で終わるなら
                if (currentCellData.EndsWith(DOUBLEQUOTE, StringComparison.Ordinal))
                {
                  //"の数をカウントする
                  int doubleQuoteCount = 0;
                  // Counts trailing quotes, stopping before index 0 so the opening quote is never
                  // counted. Cell "a"" (quote, a, quote, quote) counts 2, so it is still open.
                  // Cell "a""" counts 3, so it is closed. A lone " counts 0, so it stays open.
                  for (int i = currentCellData.Length - 1; i > 0; i--)
                  {
                    if (DOUBLEQUOTE != currentCellData.Substring(i, 1))
                    {
                      break;
                    }
                    doubleQuoteCount++;
                  }

                  //偶数個なら積み上げ继续
                  if (0 == doubleQuoteCount % 2)
                  {
                    // An even count means the trailing quotes are escaped pairs, so the delimiter
                    // belongs to the cell. Clearing currentChar keeps an LF here from ending the
                    // row below.
                    currentCellData += currentChar;//""の""の後の区切り文字を追加
                    currentChar = string.Empty;//""の""の後の区切り文字
                  }
                  //奇数個なら連結して確定終了
                  else
                  {
                    // An odd count means the last quote closes the cell.
                    lsitCell.Add(currentCellData);
                    currentCellData = string.Empty;
                  }
                }
                //対象セルが~"で終わらないなら継続
                else
                {
                  currentCellData += currentChar;//まだこのセルの区切り文字が出てきていないので追加
                  currentChar = string.Empty;//まだこのセルの区切り文字が出てきていないので次ループに行く
                }
              }
              //積み上げたセルデータが"～で始まらない場合は確定終了
              else
              {
                // An unquoted cell ends at its first delimiter.
                lsitCell.Add(currentCellData);
                currentCellData = string.Empty;
              }
            }
            else//積み上げてたセルデータが空である場合
            {
              // Two delimiters in a row, or a delimiter at the start, produce an empty cell.
              lsitCell.Add(string.Empty);
            }

            //対象文字列が改行の時
            if (LF == currentChar)
            {
              // The converted cells are copied into a new list because lsitCell is cleared and
              // reused for the next row.
              List<string> lsitCellClone = new List<string>();
              foreach (string rowData in lsitCell)//普通にAddするとmnrowの中身が空になる
              {
                lsitCellClone.Add(TextConverter(rowData));
              }
              wk_dataTable.Add(lsitCellClone);
              lsitCell.Clear();
            }
          }
          //対象文字列がその他の記号や文字列の場合
          else
          {
            currentCellData += currentChar;//積み上げる
          }
        }
        // Text that does not end in LF leaves a pending row. The last cell is added only if
        // non-empty, so "a\t" gives the row ["a"]. Text ending in LF leaves nothing pending and
        // adds no empty row.
        if (0 < lsitCell.Count)
        {
          if (currentCellData != string.Empty)
          {
            lsitCell.Add(currentCellData);
          }
          List<string> lsitCellClone = new List<string>();
          foreach (string rowData in lsitCell)
          {
            lsitCellClone.Add(TextConverter(rowData));
          }
          wk_dataTable.Add(lsitCellClone);
        }
        else
        {
          // With no pending cells, only leftover text forms a one-cell row, so empty clipboard
          // text yields an empty table.
          List<string> lsitCellClone = new List<string>();
          if (currentCellData != string.Empty)
          {
            lsitCellClone.Add(TextConverter(currentCellData));
            wk_dataTable.Add(lsitCellClone);
          }
        }

        // The result is assigned only after the full scan; an exception leaves dataTable null.
        dataTable = wk_dataTable;
      }
      catch
      {
        dataTable = null;
        return SOLNORIAReturnCode.SYSTEM_ERROR;
      }

      return SOLNORIAReturnCode.SUCCESS;
    }

    /// <summary>
    /// Turns LF back into CRLF, then removes quoting from a quoted cell: "b""c" becomes b"c. The
    /// length check keeps a lone " unchanged, since stripping it would call Substring with a
    /// negative length.
    /// </summary>
    private static string TextConverter(string strSource)
    {
      string strResult = strSource.Replace(LF, CRLF);
      if ((2 <= strResult.Length) && (strResult.StartsWith(DOUBLEQUOTE, StringComparison.Ordinal)) && (strResult.EndsWith(DOUBLEQUOTE, StringComparison.Ordinal)))
      {
        strResult = strResult.Substring(1, strResult.Length - 2);//シート上でセルに入力された文字列ではないので前後のダブルクオートを削除
        strResult = strResult.Replace(DOUBLEQUOTE + DOUBLEQUOTE, DOUBLEQUOTE);//シート上でセルに入力された文字列ではないのでダブルクオートを2つから1つにする
      }
      return strResult;
    }
  }
}
