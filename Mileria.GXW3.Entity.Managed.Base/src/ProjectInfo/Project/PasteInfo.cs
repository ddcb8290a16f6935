/*
 * Data holders for pasted content: a block with id, script, row size, type and a Translated flag;
 * a section block with name, index and end id; a ladder range with start and end block ids, grid
 * columns and rows, nest and name; and an IST element with its old block id and position.
 */
using System;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  public class PasteBlockInfo
  {
    public string BlockId;
    public string Script; //script
    public int RowSize = 0;
    public int BlockType = 0;

    // CodeSegment操作用
    public bool Translated = false; // CodeSegmentにつめられているかどうか

    /// <summary>
    /// Sets the same values as the field initializers, so a new block has empty strings, not null.
    /// </summary>
    public PasteBlockInfo()
    {
      this.BlockId = "";
      this.Script = "";
      this.RowSize = 0;
      this.BlockType = 0;
      this.Translated = false;
    }
  }

  public class SectionBlockInfo
  {
    public string BlockId = "";
    public string Name = "";
    public string Index = "";
    public string EndId = "";
  }



  /// <summary>
  /// ラダー専用の貼り付け情報
  /// </summary>
  public class McMcrInfo
  {
    public int RecordType;
    public string StartBlockId;
    public int StartGridPosCol;
    public int StartGridPosRow;
    public string EndBlockId;
    public int EndGridPosCol;
    public int EndGridPosRow;
    public string Nest;
    public string Name;

    public McMcrInfo()
    {
      this.RecordType = 0;
      this.StartBlockId = "";
      this.StartGridPosCol = 0;
      this.StartGridPosRow = 0;
      this.EndBlockId = "";
      this.EndGridPosCol = 0;
      this.EndGridPosRow = 0;
      this.Nest = "";
      this.Name = "";
    }

  }

  public class IstInfo
  {
    public string IstElementName = "";
    public string OldBlockId = "";
    public string Pos = "";
  }
}
