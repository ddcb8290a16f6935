#region Using_DirectiveList
using Mileria.GXW3.Resource.StringTable.Managed;
#endregion

namespace Mileria.GXW3.WorkWindow.Parameter.PosiDataFXV 
{
  #region class
  //##ModelId=4CBCC81C0039
  internal class StringID
  {
    //PosiItemFXV
    // Item0
    //##ModelId=4CBCC81C0040
    public const GXW3StringID	IDS_POSI_ITEM0_ITEM0	= ((GXW3StringID)10001);
    //##ModelId=4CBCC81C0041
    public const GXW3StringID	IDS_POSI_ITEM0_ITEM1	= ((GXW3StringID)10002);
    //##ModelId=4CBCC81C0042
    public const GXW3StringID	IDS_POSI_ITEM0_ITEM2	= ((GXW3StringID)10003);

    // Item1
    //##ModelId=4CBCC81C0045
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM0	= ((GXW3StringID)10004);
    //##ModelId=4CBCC81C0046
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM1	= ((GXW3StringID)10005);
    //##ModelId=4CBCC81C0047
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM2	= ((GXW3StringID)10006);
    //##ModelId=4CBCC81C0049
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM3	= ((GXW3StringID)10007);
    //##ModelId=4CBCC81C004A
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM4	= ((GXW3StringID)10008);
    //##ModelId=4CBCC81C004B
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM5	= ((GXW3StringID)10009);
    //##ModelId=4CBCC81C004C
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM6	= ((GXW3StringID)10010);
    //##ModelId=4CBCC81C004D
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM7	= ((GXW3StringID)10011);
    //##ModelId=4CBCC81C004E
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM8	= ((GXW3StringID)10012);
    //##ModelId=4CBCC81C004F
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM9	= ((GXW3StringID)10013);
    //##ModelId=4CBCC81C0053
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM10	= ((GXW3StringID)10014);
    //##ModelId=4CBCC81C0054
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM11	= ((GXW3StringID)10015);
    //##ModelId=4CBCC81C0057
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM12	= ((GXW3StringID)10016);
    //##ModelId=4CBCC81C0058
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM13	= ((GXW3StringID)10017);
    //##ModelId=4CBCC81C0059
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM14	= ((GXW3StringID)10018);
    //##ModelId=4CBCC81C005C
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM15	= ((GXW3StringID)10019);
    //##ModelId=4CBCC81C005D
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM16	= ((GXW3StringID)10020);
    //##ModelId=4CBCC81C005E
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM17	= ((GXW3StringID)10021);
    //##ModelId=4CBCC81C005F
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM18	= ((GXW3StringID)10022);
    //##ModelId=4CBCC81C0060
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM19	= ((GXW3StringID)10023);
    //##ModelId=4CBCC81C0063
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM20	= ((GXW3StringID)10024);
    //##ModelId=4CBCC81C0064
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM21	= ((GXW3StringID)10025);
    //##ModelId=4CBCC81C0068
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM22	= ((GXW3StringID)10026);
    //##ModelId=4CBCC81C0069
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM23	= ((GXW3StringID)10027);
    //##ModelId=4CBCC81C006B
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM24	= ((GXW3StringID)10028);
    //##ModelId=4CBCC81C006C
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM25	= ((GXW3StringID)10029);
    //##ModelId=4CBCC81C006F
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM26	= ((GXW3StringID)10030);
    //##ModelId=4CBCC81C0070
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM27	= ((GXW3StringID)10031);
    //##ModelId=4CBCC81C0071
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM28	= ((GXW3StringID)10032);
    //##ModelId=4CBCC81C0074
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM29	= ((GXW3StringID)10033);
    //##ModelId=4CBCC81C0075
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM30	= ((GXW3StringID)10034);
    //##ModelId=4CBCC81C0076
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM31	= ((GXW3StringID)10035);
    //##ModelId=4CBCC81C0079
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM32	= ((GXW3StringID)10036);
    //##ModelId=4CBCC81C007A
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM33	= ((GXW3StringID)10037);
    //##ModelId=4CBCC81C007B
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM34	= ((GXW3StringID)10038);
    //##ModelId=4CBCC81C007E
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM35	= ((GXW3StringID)10039);
    //##ModelId=4CBCC81C007F
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM36	= ((GXW3StringID)10040);
    //##ModelId=4CBCC81C0081
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM37	= ((GXW3StringID)10041);
    //##ModelId=4CBCC81C0083
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM38	= ((GXW3StringID)10042);
    //##ModelId=4CBCC81C0084
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM39	= ((GXW3StringID)10043);
    //##ModelId=4CBCC81C0086
    public const GXW3StringID	IDS_POSI_ITEM1_ITEM40	= ((GXW3StringID)10044);


    //PosiEditorFXV
    //##ModelId=4CBCC81C0087
    public const GXW3StringID	IDS_ERR_EFFECT_OVER_CUT	= ((GXW3StringID)10050);
    //##ModelId=4CBCC81C009F
    public const GXW3StringID	IDS_ERR_EFFECT_CUT	= ((GXW3StringID)10051);
  }
  #endregion
}
