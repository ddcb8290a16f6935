/*
 * Converts a SQLite database file to an XML file and back. DbToXml writes one Body element. Body
 * holds a TableDef with the schema SQL read from sqlite_master, then one Table element per table,
 * whose Record elements carry each row's non-NULL columns as attributes named after the columns.
 * XmlToDb runs the TableDef SQL against a new database, then reads column definitions from that
 * rebuilt schema and inserts each Record through a prepared INSERT inside one transaction. Both
 * paths first call PrepareFileFolder, which deletes any existing destination, and both show
 * exceptions in a message box and return false.
 */
namespace Mileria.GXW3.Utility.Managed
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using System.Xml;

  using Mileria.GXW3.Entity.Managed;
  using Mileria.GXW3.Entity.Managed.Framework;
  using Mileria.GXW3.Exception.Managed;
  using Mileria.GXW3.Standard.Managed.Globalization;

  /// <summary>
  /// データベース変換クラス
  /// </summary>
  public class DataBaseConverter
  {
    /// <summary>
    /// データベースの拡張子
    /// </summary>
    private const string databaseExtension = "db";

    /// <summary>
    /// Returns false when the source file is missing. Otherwise it returns the result of
    /// ConvertBodyToXml, or false if a SystemException occurs while writing. The connection is
    /// disposed on every path after the writer has closed.
    /// </summary>
    public bool DbToXml( string fileSrc, string fileDst )
    {
      // ファイルチェック
      if( PrepareFileFolder( fileSrc, fileDst ) == false )
      {
        return false;
      }

      // データベース接続取得
      DataConnection connection = null;
      using( EntityProvider ep = new EntityProvider() )
      {
        connection = ep.GetDataConnection( fileSrc, databaseExtension );
      }

      try
      {
        // XML作成して開く
        XmlWriterSettings settings = new XmlWriterSettings();
        // Indentation is off, so no whitespace text nodes are written between elements.
        settings.Indent = false;
        using( XmlWriter xmlWriter = XmlWriter.Create( fileDst, settings ) )
        {
          return this.ConvertBodyToXml( xmlWriter, connection );
        }
      }
      catch( SystemException exception )
      {
        // The full exception text is shown and false is returned; the finally block still disposes
        // the connection.
        MessageBox.Show( exception.ToString(), "GX Works3" );
        return false;
      }
      finally
      {
        // データベース切断
        connection.Dispose();
      }
    }

    /// <summary>
    /// Because PrepareFileFolder deletes fileDst first, the database is always built from empty,
    /// and its schema comes only from the XML's TableDef.
    /// </summary>
    public bool XmlToDb( string fileSrc, string fileDst )
    {
      // ファイルチェック
      if( PrepareFileFolder( fileSrc, fileDst ) == false )
      {
        return false;
      }

      // データベース接続取得
      DataConnection connection = null;
      using( EntityProvider ep = new EntityProvider() )
      {
        connection = ep.GetDataConnection( fileDst, databaseExtension );
      }

      try
      {
        // トランザクション開始
        if( connection.BeginTransaction() == false )
        {
          Trace.Assert( false );
          return false;
        }

        // XMLファイルを開く
        XmlReaderSettings settings = new XmlReaderSettings();
        // Comments and whitespace are skipped, so the reading loops below only see elements and
        // end elements.
        settings.IgnoreComments = true;
        settings.IgnoreWhitespace = true;
        using( XmlReader xmlReader = XmlReader.Create( fileSrc, settings ) )
        {
          // データベースに書き込む
          if( this.ConvertBodyToDb( xmlReader, connection ) == false )
          {
            // Returning here skips Commit, so this method commits nothing from a conversion that
            // failed part way.
            return false;
          }
        }

        // トランザクションの終了
        if( connection.Commit() == false )
        {
          Trace.Assert( false );
          return false;
        }
      }
      catch( SystemException exception )
      {
        MessageBox.Show(exception.ToString(), "GX Works3");
        return false;
      }
      finally
      {
        // データベース切断
        connection.Dispose();
      }

      return true;
    }

    /// <summary>
    /// ファイル・フォルダのチェック
    /// </summary>
    private bool PrepareFileFolder( string fileSrc, string fileDst )
    {
      // ファイルのチェック
      if( File.Exists( fileSrc ) == false )
      {
        // A missing source returns false before the destination is touched.
        Trace.Assert( false );
        return false;
      }
      
      // ファイルがあれば削除する
      if( File.Exists( fileDst ) == true )
      {
        // An existing destination is deleted, so both conversions always start from a fresh file.
        File.Delete( fileDst );
      }
      // ファイルがなければフォルダを準備する
      else
      {
        // フォルダのチェック
        string dir = Path.GetDirectoryName( fileDst );
        // The directory is only checked when the destination file does not exist. The loop below
        // spins until the newly created directory is reported as existing.
        if( Directory.Exists( dir ) == false )
        {
          // フォルダなければ作る
          Directory.CreateDirectory( dir );

          // 非同期対策
          while( Directory.Exists( dir ) == false )
          {
            // 何もしない
          }
        }
      }
      
      return true;
    }

    /// <summary>
    /// SQLの識別子を引用符で囲む
    /// </summary>
    private static string QuoteIdentifier( string name )
    {
      if( name == null )
      {
        return name;
      }
      // Embedded quotes are doubled and the whole name is wrapped in quotes; for example, my"tbl
      // becomes "my""tbl". This lets names with spaces or quotes appear in generated SQL. A null
      // name is returned unchanged.
      return "\"" + name.Replace( "\"", "\"\"" ) + "\"";
    }

    /// <summary>
    /// One column of a table: its name, its declared type and the current row's value. m_hasValue
    /// false means SQL NULL, or a column absent from a Record, as distinct from an empty string.
    /// </summary>
    private class FieldData
    {
      public bool m_hasValue;
      public string m_name = string.Empty;
      public string m_type = string.Empty;
      public string m_value = string.Empty;

      private FieldData()
      {
        // The parameterless constructor is private and asserts, so every field is created with
        // both a name and a type.
        Trace.Assert( false );
      }

      public FieldData( string name, string type )
      {
        this.m_hasValue = false;
        this.m_name = name;
        // Upper-casing the declared type lets ConvertRecordToDb match it against the FieldDataType
        // constants; for example, integer becomes INTEGER.
        this.m_type = type.ToUpper( Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture );
      }
    }

    /// <summary>
    /// Holds a table definition and, during conversion, the values of the row being handled. The
    /// field order is the column order used both for SELECT result indexes and for INSERT parameter
    /// numbers.
    /// </summary>
    private class RecordData
    {
      public List<FieldData> m_fields;
      public string m_name = string.Empty;

      public RecordData()
      {
        this.m_fields = new List<FieldData>();
      }

      public RecordData( RecordData recordData )
      {
        this.m_name = recordData.m_name;
        // The field list is shared, not copied, so values set through this copy land in the
        // original definition's FieldData objects.
        this.m_fields = recordData.m_fields;
      }

      public void SetValue( string name, string value )
      {
        // Names are matched exactly. An attribute naming no column is ignored, and with duplicate
        // column names only the first receives the value.
        FieldData field = this.m_fields.FirstOrDefault( item => item.m_name == name );
        if( field == null )
        {
          return;
        }

        field.m_value = value;
        field.m_hasValue = true;
      }

      public void ClearValue()
      {
        // Only the flags are reset. Old values remain, but they are never read while m_hasValue is
        // false.
        foreach( FieldData field in this.m_fields )
        {
          field.m_hasValue = false;
        }
      }
    }

    private struct FieldDataType
    {
      /// <summary>
      /// These are compared against FieldData.m_type after it has been upper-cased.
      /// </summary>
      public const string Integer = "INTEGER";
      public const string Real = "REAL";
      public const string Text = "TEXT";
    }

    private struct XmlAttributeName
    {
      public const string Sql = "sql";
      public const string Name = "name";
    }

    private struct XmlElementName
    {
      public const string Body = "Body";
      public const string Query = "Query";
      public const string TableDef = "TableDef";
      public const string Table = "Table";
      public const string Record = "Record";
    }

    /// <summary>
    /// データベースからSQLを取得
    /// </summary>
    private bool GetQueryFromDb( DataConnection connection, out List<string> querys )
    {
      // The list is created before any check, so callers get an empty list rather than null on
      // failure.
      querys = new List<string>();

      // Table statements come first and indexes, views and triggers second, so replaying the list
      // in order creates each table before the objects that refer to it. Entries whose sql is
      // NULL, such as automatic indexes, are left out.
      string[] sqlArray = { "SELECT sql FROM sqlite_master WHERE type='table'", "SELECT sql FROM sqlite_master WHERE type<>'table' AND sql NOT NULL" };

      foreach( string sql in sqlArray )
      {
        Context context = new Context();
        if( connection.Prepare( sql, ref context ) == false )
        {
          Trace.Assert( false );
          return false;
        }

        while( connection.HasNextResultRow( ref context ) == true )
        {
          string queryTemp = null;
          if( connection.GetResult( ref context, 0, out queryTemp ) == false )
          {
            // A failed read ends this query's rows early, but the method still reports success
            // with the rows collected so far.
            break;
          }

          querys.Add( queryTemp );
        }

        connection.Finalize( ref context );
      }

      return true;
    }

    /// <summary>
    /// データベースからテーブル定義を取得
    /// </summary>
    private bool GetTableDefFromDb( DataConnection connection, out List<RecordData> tableDefList )
    {
      tableDefList = new List<RecordData>();

      // テーブルの名称を収集
      List<string> tableNameList = new List<string>();
      {
        Context context = new Context();
        // All table names are collected and this statement is finalized before the per-table
        // statements are prepared.
        if( connection.Prepare( "SELECT tbl_name FROM sqlite_master WHERE type='table'", ref context ) == false )
        {
          Trace.Assert( false );
          return false;
        }

        string resultTemp = null;
        while( connection.HasNextResultRow( ref context ) == true )
        {
          if( connection.GetResult( ref context, 0, out resultTemp ) == false )
          {
            break;
          }

          tableNameList.Add( resultTemp );
        }

        connection.Finalize( ref context );
      }

      // テーブルのレコードを収集
      foreach( string tableName in tableNameList )
      {
        // SELECT * exposes every column in declared order. Only column metadata is read here; no
        // rows are stepped.
        string sql = "SELECT * FROM " + QuoteIdentifier( tableName );

        Context context = new Context();
        if( connection.Prepare( sql, ref context ) == false )
        {
          Trace.Assert( false );
          return false;
        }

        RecordData table = new RecordData();
        table.m_name = tableName;

        int count = connection.GetResultColumnCount( ref context );
        for( int i = 0; i < count; ++i)
        {
          string fieldNameTemp = string.Empty;
          if( connection.GetResultColumnName( ref context, i, out fieldNameTemp ) == false )
          {
            Trace.Assert( false );
            return false;
          }
          
          string fieldTypeTemp = "";
          // The declared type comes from the CREATE TABLE text, for example INTEGER or TEXT, and
          // decides how ConvertRecordToDb binds the value.
          if( connection.GetResultColumnDecltype( ref context, i, out fieldTypeTemp ) == false)
          {
            Trace.Assert( false );
            return false;
          }

          // フィールドデータを作る
          table.m_fields.Add( new FieldData( fieldNameTemp, fieldTypeTemp ) );
        }

        connection.Finalize( ref context );

        // Definitions are kept in sqlite_master order, and ConvertBodyToXml writes the tables in
        // that order.
        tableDefList.Add( table );
      }

      return true;
    }

    /// <summary>
    /// SQ_insert文を作る
    /// </summary>
    private string MakeInsertQuery( RecordData tableDef )
    {
      string queryKeys = string.Empty;
      string queryValues = string.Empty;
      bool hasSpliter = false;
      foreach( FieldData field in tableDef.m_fields )
      {
        // 区切りがあると追加
        if( hasSpliter == true )
        {
          queryKeys += " , ";
          queryValues += " , ";
        }

        // 値を追加
        queryKeys += QuoteIdentifier( field.m_name );
        queryValues += "?";
        hasSpliter = true;
      }

      // For table t with columns a and b, this yields INSERT INTO "t"("a" , "b") VALUES (? , ?);
      // and ConvertRecordToDb numbers the parameters from 1 in the same field order.
      return string.Format( "INSERT INTO {0}({1}) VALUES ({2});", QuoteIdentifier( tableDef.m_name ), queryKeys, queryValues );
    }

    /// <summary>
    /// SQL_select文を作る
    /// </summary>
    private string MakeSelectQuery( RecordData tableDef )
    {
      string fields = string.Empty;
      bool hasSpliter = false;
      foreach( FieldData field in tableDef.m_fields )
      {
        // 区切りがあると追加
        if( hasSpliter == true )
        {
          fields += " , ";
        }

        // フィールド名を追加
        fields += QuoteIdentifier( field.m_name );
        hasSpliter = true;
      }

      // Listing the columns explicitly makes result index i match m_fields[i] in
      // ConvertTableToXml; for example, SELECT "a" , "b" FROM "t".
      return string.Format( "SELECT {0} FROM {1}", fields, QuoteIdentifier( tableDef.m_name ) );
    }

    /// <summary>
    /// bodyの変換
    /// </summary>
    private bool ConvertBodyToXml( XmlWriter xmlWriter, DataConnection connection )
    {
      // TableDef is written before any Table element because ConvertBodyToDb must run the schema
      // SQL before it can look up table definitions.
      xmlWriter.WriteStartElement( XmlElementName.Body );
      {
        // TableDef
        if( ConvertTableDefToXml( xmlWriter, connection ) == false )
        {
          return false;
        }

        // Table
        List<RecordData> tableDefList = null;
        if( GetTableDefFromDb( connection, out tableDefList ) == false )
        {
          Trace.Assert( false );
          return false;
        }

        foreach( RecordData tableDef in tableDefList )
        {
          if( ConvertTableToXml( xmlWriter, connection, tableDef ) == false )
          {
            return false;
          }
        }
      }
      // WriteFullEndElement writes a separate closing tag even when Body has no content.
      xmlWriter.WriteFullEndElement();
      return true;
    }

    /// <summary>
    /// bodyの変換
    /// </summary>
    private bool ConvertBodyToDb( XmlReader xmlReader, DataConnection connection )
    {
      List<RecordData> tableDefList = null;
      // Elements other than TableDef and Table, including Body itself, are passed over.
      while( xmlReader.Read() == true )
      {
        switch( xmlReader.NodeType )
        {
          case XmlNodeType.Element:
            {
              if( xmlReader.Name.Equals( XmlElementName.TableDef ) == true )
              {
                if( ConvertTableDefToDb( xmlReader, connection ) == false )
                {
                  return false;
                }
              }
              else if( xmlReader.Name.Equals( XmlElementName.Table ) == true )
              {
                // Table definitions are loaded once, at the first Table element, from the schema
                // that the TableDef queries have already created.
                if( tableDefList == null )
                {
                  if( GetTableDefFromDb( connection, out tableDefList ) == false )
                  {
                    return false;
                  }
                }

                if( this.ConvertTableToDb( xmlReader, connection, tableDefList ) == false )
                {
                  return false;
                }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              if( xmlReader.Name.Equals( XmlElementName.Body ) == true )
              {
                return true;
              }
              break;
            }
        }
      }

      // Reaching the end of the document without a closing Body tag counts as failure.
      Trace.Assert( false );
      return false;
    }

    /// <summary>
    /// queryの変換
    /// </summary>
    private bool ConvertQueryToXml( XmlWriter xmlWriter, string sql )
    {
      xmlWriter.WriteStartElement( XmlElementName.Query );
      // WriteAttributeString escapes the SQL text, so quotes and angle brackets survive inside the
      // attribute.
      xmlWriter.WriteAttributeString( XmlAttributeName.Sql, sql );
      xmlWriter.WriteEndElement();
      return true;
    }

    /// <summary>
    /// queryの変換
    /// </summary>
    private bool ConvertQueryToDb( XmlReader xmlReader, DataConnection connection )
    {
      if( xmlReader.HasAttributes == true )
      {
        // Every sql attribute is executed in document order. The result of Execute is not checked,
        // so a failing statement does not stop the conversion.
        while( xmlReader.MoveToNextAttribute() )
        {
          if( xmlReader.Name.Equals( XmlAttributeName.Sql ) == true )
          {
            // DBのデータを変更した場合、２回目以降のSQLが失敗するので状態変更のみをExecuteでやる
            connection.Execute( xmlReader.Value );
          }
        }
        // MoveToElement puts the reader back on the Query element, so the caller's next Read
        // continues after it.
        xmlReader.MoveToElement();
      }
      
      return true;
    }

    /// <summary>
    /// table_defの変換
    /// </summary>
    private bool ConvertTableDefToXml( XmlWriter xmlWriter, DataConnection connection )
    {
      xmlWriter.WriteStartElement( XmlElementName.TableDef );
      {
        List<string> querys = null;
        if( this.GetQueryFromDb( connection, out querys ) == false )
        {
          return false;
        }

        // Query
        foreach( string query in querys)
        {
          if( this.ConvertQueryToXml( xmlWriter, query ) == false )
          {
            return false;
          }
        }
      }
      xmlWriter.WriteFullEndElement();
      return true;
    }

    /// <summary>
    /// table_defの変換
    /// </summary>
    private bool ConvertTableDefToDb( XmlReader xmlReader, DataConnection connection )
    {
      // 空のときは終わり
      if( xmlReader.IsEmptyElement == true )
      {
        // An empty TableDef element has no end tag, so reading on would consume the rest of the
        // Body.
        return true;
      }

      // 終わるまで続ける
      while( xmlReader.Read() == true )
      {
        switch( xmlReader.NodeType )
        {
          case XmlNodeType.Element:
            {
              if( xmlReader.Name.Equals( XmlElementName.Query ) == true )
              {
                if( ConvertQueryToDb( xmlReader, connection ) == false )
                {
                  return false;
                }
              }
              break;
            }
          case XmlNodeType.EndElement:
            {
              if( xmlReader.Name.Equals( XmlElementName.TableDef ) == true )
              {
                return true;
              }
              break;
            }
        }
      }

      // Reaching the end of the document before the closing TableDef tag counts as failure.
      Trace.Assert( false );
      return false;
    }

    /// <summary>
    /// tableの変換
    /// </summary>
    private bool ConvertTableToXml( XmlWriter xmlWriter, DataConnection connection, RecordData tableDef )
    {
      xmlWriter.WriteStartElement( XmlElementName.Table );
      xmlWriter.WriteAttributeString( XmlAttributeName.Name, tableDef.m_name );
      {
        // selectクエリを作る
        RecordData recordData = new RecordData( tableDef );
        // recordData shares tableDef's field list, so each row's values are stored in the table
        // definition's FieldData objects.
        string queryString = this.MakeSelectQuery( recordData );

        // 実行
        Context context = new Context();
        if( connection.Prepare( queryString, ref context ) == false )
        {
          Trace.Assert( false );
          return false;
        }

        while( connection.HasNextResultRow( ref context ) == true )
        {
          // 結果を記憶
          int index = 0;
          foreach( FieldData field in recordData.m_fields )
          {
            string valueTemp = null;
            // For a NULL column valueTemp stays null, so m_hasValue becomes false and the column
            // is left out of the Record. m_value keeps the previous row's value but is not
            // written.
            if( connection.IsNullColumnType( ref context, index ) == false )
            {
              if( connection.GetResult( ref context, index, out valueTemp ) == false )
              {
                Trace.Assert( false );
                return false;
              }

              field.m_value = valueTemp;
            }
            field.m_hasValue = valueTemp != null;

            // index follows the column order of the SELECT built from the same field list.
            ++index;
          }

          // フィールドの記録
          if( ConvertRecordToXml( xmlWriter, connection, recordData ) == false )
          {
            return false;
          }
        }

        // The statement is finalized once all rows have been written.
        connection.Finalize( ref context );
      }
      xmlWriter.WriteFullEndElement();
      return true;
    }

    /// <summary>
    /// tableの変換
    /// </summary>
    private bool ConvertTableToDb( XmlReader xmlReader, DataConnection connection, List<RecordData> tableDefList )
    {
      // 空は終わり
      if( xmlReader.IsEmptyElement == true )
      {
        // An empty Table element has no end tag and no records, so there is nothing to insert.
        return true;
      }

      // テーブル取得
      RecordData tableDef = null;

      // XmlAttributeの取得
      if( xmlReader.HasAttributes == true )
      {
        while( xmlReader.MoveToNextAttribute() )
        {
          if( xmlReader.Name.Equals( XmlAttributeName.Name ) == true )
          {
            // tableDef stays null when the name attribute is missing or names no table in the
            // rebuilt schema, and the conversion then fails.
            tableDef = tableDefList.FirstOrDefault( table => table.m_name == xmlReader.Value );
          }
        }
        xmlReader.MoveToElement();
      }
      if( tableDef == null )
      {
        Trace.Assert( false );
        return false;
      }

      // queryを作る
      string queryString = this.MakeInsertQuery( tableDef );

      // 実行
      Context context = new Context();
      // One INSERT is prepared per table and reused for every Record through Reset in
      // ConvertRecordToDb.
      if( connection.Prepare( queryString, ref context ) == false )
      {
        Trace.Assert( false );
        return false;
      }
      try
      {
        // 終わるまで続ける
        while( xmlReader.Read() == true )
        {
          switch( xmlReader.NodeType )
          {
            case XmlNodeType.Element:
              {
                if( xmlReader.Name.Equals( XmlElementName.Record ) == true )
                {
                  if( ConvertRecordToDb( xmlReader, connection, ref context, tableDef ) == false )
                  {
                    return false;
                  }
                }
                break;
              }
            case XmlNodeType.EndElement:
              {
                if( xmlReader.Name.Equals( XmlElementName.Table ) == true )
                {
                  return true;
                }
                break;
              }
          }
        }
      }
      finally
      {
        // The statement is finalized on every exit from the loop, including the early returns and
        // exceptions.
        connection.Finalize( ref context );
      }

      Trace.Assert( false );
      return false;
    }

    /// <summary>
    /// recordの変換
    /// </summary>
    private bool ConvertRecordToXml( XmlWriter xmlWriter, DataConnection connection, RecordData recordData )
    {
      xmlWriter.WriteStartElement( XmlElementName.Record );
      {
        foreach( FieldData field in recordData.m_fields )
        {
          if( field.m_hasValue == true )
          {
            // Only non-NULL fields become attributes named after their column, so a NULL column is
            // expressed by the attribute's absence.
            xmlWriter.WriteAttributeString( field.m_name, field.m_value );
          }
        }
      }
      // WriteEndElement writes a self-closing Record when no attributes were written.
      xmlWriter.WriteEndElement();
      return true;
    }

    /// <summary>
    /// recordの変換
    /// </summary>
    private bool ConvertRecordToDb( XmlReader xmlReader, DataConnection connection, 
                                    ref Context context, RecordData tableDef )
    {
      if( xmlReader.HasAttributes == false )
      {
        // A Record without attributes inserts nothing.
        return true;
      }

      RecordData recordData = tableDef;
      // recordData is the table definition itself. Clearing it stops the previous Record's values
      // from being bound for columns this Record omits; those columns are bound as NULL instead.
      recordData.ClearValue();

      // データを記憶
      while( xmlReader.MoveToNextAttribute() )
      {
        recordData.SetValue( xmlReader.Name, xmlReader.Value );
      }
      xmlReader.MoveToElement();

      // 書き出し
      int parameter = 1;
      // Reset lets the prepared INSERT run again with new bindings. Parameter numbers start at 1
      // and follow the field order used by MakeInsertQuery.
      connection.Reset( ref context );
      foreach( FieldData field in recordData.m_fields )
      {
        if( field.m_hasValue == false )
        {
          connection.BindNull( ref context, parameter );
        }
        else
        {
          switch( field.m_type )
          {
            case FieldDataType.Text:
              connection.Bind( ref context, parameter, field.m_value );
              break;

            case FieldDataType.Real:
              {
                double temp = 0.0;
                if( double.TryParse( field.m_value, NumberStyles.Float, NumberFormat.DefaultInfo, out temp ) 
                            == false )
                {
                  // Text that does not parse as a floating-point number, for example abc, is bound
                  // as 0.0 rather than failing the record.
                  temp = 0.0;
                }
                connection.Bind( ref context, parameter, temp );
                break;
              }

            case FieldDataType.Integer:
              {
                long temp = 0;
                if( long.TryParse( field.m_value, out temp ) == false )
                {
                  // long.TryParse accepts whole numbers only, so a value such as 12.5, or one out
                  // of range, is bound as 0.
                  temp = 0;
                }
                connection.Bind( ref context, parameter, temp );
                break;
              }

            default:
              // Declared types other than INTEGER, REAL and TEXT, such as NUMERIC, are bound as
              // text.
              connection.Bind( ref context, parameter, field.m_value );
              break;
          }
        }

        ++parameter;
      }
      // BindStep executes the insert for this Record with the values bound above.
      connection.BindStep( ref context );

      return true;
    }
  }
}
