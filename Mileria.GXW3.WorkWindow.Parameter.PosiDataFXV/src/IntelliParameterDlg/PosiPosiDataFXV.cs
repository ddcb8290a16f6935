/*
 * Holds one positioning data entry as plain fields behind Get/Set pairs with no validation: each
 * setter stores its argument as given and each getter returns it. GetPattern and GetCtrl return
 * uint, the argument type of the IS_CTRL_* tests in PosiCommonFXV. A new instance starts with
 * every numeric field 0 and the comment null, and the copy constructor duplicates another instance
 * field by field.
 */
#region Using_DirectiveList
#endregion

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	#region IntelliPosiData
  //##ModelId=4CBCC81F0186
	public class PosiPosiDataFXV
	{
	#region attribute
    //##ModelId=4CBCC81F0196
    private uint m_iPattern;
    //##ModelId=4CBCC81F0187
    private uint m_iCtrl;
    //##ModelId=4CBCC81F0188
    private ushort m_wAxis;
    //##ModelId=4CBCC81F0189
    private int m_iAcc;
    //##ModelId=4CBCC81F0197
    private int m_iDec;
    //##ModelId=4CBCC81F018A
    private int m_dwAddress;
    //##ModelId=4CBCC81F018B
    private int m_dwArcAddress;
    //##ModelId=4CBCC81F018C
    private int m_dwSpeed;
    //##ModelId=4CBCC81F019D
    private ushort m_wDwellTime;
    //##ModelId=4CBCC81F018E
    private ushort m_wMCode;
    /// <summary>
    /// Null until SetComment is called, so GetComment on a default-constructed instance returns
    /// null.
    /// </summary>
    private string m_szComment;
    /// <summary>
    /// No Get or Set method in this class touches these three fields; the copy constructor is the
    /// only code here that assigns them.
    /// </summary>
    private ushort m_wMCodeSigTiming;
    private ushort m_wDegreeAbsDirection;
    private ushort m_wAiteSpeed;

	#endregion
	
	#region methot
    //##ModelId=4CBCC81F019E
    public uint GetPattern() { return (m_iPattern); }
    //##ModelId=4CBCC81F019F
    public void SetPattern(uint iPattern) { m_iPattern = iPattern; }

    //##ModelId=4CBCC81F01A0
    public uint GetCtrl() { return (m_iCtrl); }
    //##ModelId=4CBCC81F01A2
    public void SetCtrl(uint iCtrl) { m_iCtrl = iCtrl; }

    //##ModelId=4CBCC81F01A3
    public ushort GetAxis() { return (m_wAxis); }
    //##ModelId=4CBCC81F01A4
    public void SetAxis(ushort wAxis) { m_wAxis = wAxis; }

    //##ModelId=4CBCC81F01A5
    public int GetAcc() { return (m_iAcc); }
    //##ModelId=4CBCC81F01A6
    public void SetAcc(int iAcc) { m_iAcc = iAcc; }

    //##ModelId=4CBCC81F01AA
    public int GetDec() { return (m_iDec); }
    //##ModelId=4CBCC81F01AE
    public void SetDec(int iDec) { m_iDec = iDec; }

    //##ModelId=4CBCC81F01B1
    public int GetAddress() { return (m_dwAddress); }
    //##ModelId=4CBCC81F01B2
    public void SetAddress(int dwAddress) { m_dwAddress = dwAddress; }

    //##ModelId=4CBCC81F01B3
    public int GetArcAddress() { return (m_dwArcAddress); }
    //##ModelId=4CBCC81F01B4
    public void SetArcAddress(int dwArcAddress) { m_dwArcAddress = dwArcAddress; }

    //##ModelId=4CBCC81F01B5
    public int GetSpeed() { return (m_dwSpeed); }
    //##ModelId=4CBCC81F01B6
    public void SetSpeed(int dwSpeed) { m_dwSpeed = dwSpeed; }

    //##ModelId=4CBCC81F01B8
    public ushort GetDwellTime() { return (m_wDwellTime); }
    //##ModelId=4CBCC81F01B9
    public void SetDwellTime(ushort wDwellTime) { m_wDwellTime = wDwellTime; }

    //##ModelId=4CBCC81F01BD
    public ushort GetMCode() { return (m_wMCode); }
    //##ModelId=4CBCC81F01BD
    public void SetMCode(ushort wMCode) { m_wMCode = wMCode; }

    public string GetComment() { return (m_szComment); }
    public void SetComment(string szComment) { m_szComment = szComment; }
	#endregion
	
	#region origin method

    //##ModelId=4CBCC81F01BF
    public PosiPosiDataFXV()
    {
    }
    //##ModelId=4CBCC81F01BE
    public PosiPosiDataFXV(PosiPosiDataFXV posiData)
    {
      // Copies every field, including the three without accessors, so the new instance matches the
      // source; a null posiData throws NullReferenceException at this first read. The argument's
      // private fields are reachable because it is the same class.
      m_iPattern = posiData.m_iPattern;
      m_iCtrl    = posiData.m_iCtrl;
      m_wAxis    = posiData.m_wAxis;
      m_iAcc     = posiData.m_iAcc;
      m_iDec     = posiData.m_iDec;
      m_dwAddress = posiData.m_dwAddress;
      m_dwArcAddress = posiData.m_dwArcAddress;
      m_dwSpeed = posiData.m_dwSpeed;
      m_wDwellTime = posiData.m_wDwellTime;
      m_wMCode = posiData.m_wMCode;
      // Strings are immutable, so sharing the reference is enough: a later SetComment on either
      // object replaces only that object's reference.
      m_szComment = posiData.m_szComment;
      m_wMCodeSigTiming = posiData.m_wMCodeSigTiming;
      m_wDegreeAbsDirection = posiData.m_wDegreeAbsDirection;
      m_wAiteSpeed = posiData.m_wAiteSpeed;
    }
		//##ModelId=4CBCC81F01C0
		~PosiPosiDataFXV()
		{
		}
	#endregion
	}
#endregion
}
