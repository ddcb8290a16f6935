namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Device symbols, identical to GC devices enumeration
    /// </summary>
	public enum DeviceSymbol		// It's not good for a system specific type to match values with another system, but it has an advantage which will prevent a bug which might be caused by misalignment between two enums(GC[MC::DEVICE_SYMBOL] and GXW[Mileria::GXW3::Program::Managed::DeviceSymbol]).
	{
		
		/// <summary>
		/// Members take implicit values starting at 0, as the trailing comments show; inserting or
		/// reordering shifts every later number and breaks alignment with the matching enum
		/// mentioned above.
		/// </summary>
		M,				//  0 Internal relay 
		SM,				//  1 Special Internal relay 
		L,				//  2 Latch Relay 
		F,				//  3 Announce Device 
		V,				//  4 Edge relay 
		SfcS,			//  5 Step relay (S0-S999)
		SfcTR,			//  6 Step transmit bit(TR0-TR63)
		X,				//  7 Input device 
		Y,				//  8 Output device 
		FX,				//  9 at safety program
		FY,				// 10 at safety program
		B,				// 11 Link relay 
		SB,				// 12 Special Link relay 
		DX,				// 13 Direct Input device 
		DY,				// 14 Direct Output device 
		RX,				// 15 File Register Input device 
		RY,				// 16 File Register Output device 
		D,				// 17 Data relay
		SD,				// 18 Special Data relay
		FD,				// 19 at safety program
		G,				// 20 Index relay
		VD,				// 21 Index relay
		R,				// 22 R Register
		ZR,				// 23 ZR Register
		W,				// 24 Link Register
		SW,				// 25 Special Link Register
		RWr,			// 26 Link Register (reserved for link protocol)
		RWw,			// 27 Link Register (reserved for link protocol)
		TC,				// 28 Timer device(contact)
		TS,				// 29 Timer device(coil)
		TN,				// 30 Timer device(current value)
		CC,				// 31 Counter device(contact)
		CS,				// 32 Counter device(coil)
		CN,				// 33 Counter device(current value)
		STC,			// 34 Retentiveness Timer device(contact)
		STS,			// 35 Retentiveness Timer device(coil)
		STN,			// 36 Retentiveness Timer device(current value)
		LTC,			// 37 Timer device(contact)
		LTS,			// 38 Timer device(coil)
		LTN,			// 39 Timer device(current value)
		LCC,			// 40 Counter device(contact)
		LCS,			// 41 Counter device(coil)
		LCN,			// 42 at 3U
		LSTC,			// 43 Retentiveness Timer device(contact)
		LSTS,			// 44 Retentiveness Timer device(coil)
		LSTN,			// 45 Retentiveness Timer device(current value)
		Z,				// 46 Index Register
		Vi,				// 47 Flat device
		P,				// 48 Pointer
		I,				// 49 interrupt Pointer
		N,				// 50 Nest level pointer
		U,				// 51 Link directry device Input
		J,				// 52 Link directry device Course
		SfcBL,			// 53 Block device
		DummyDevice,	// 54 dummy device for FC1810
		K_1,			// 55 IMM_ARG of word
		K_2,			// 56 IMM_ARG of double word
		K_4,			// 57 IMM_ARG of quad word
		H_1,			// 58 Hexadecimal of word
		H_2,			// 59 Hexadecimal of double word
		H_4,			// 60 Hexadecimal of quad word
		E_2n,			// 61 
		E_2e,			// 62
		E_4n,			// 63
		E_4e,			// 64
		String,			// 65
		Zs,				// 66
		Vis,			// 67
		ZZs,			// 68
		Ks,				// 69
		Dots,			// 70
		Ats,			// 71
        Us,             // 72
        Js,             // 73
        SfcBLs,         // 74
        T,              // 75
        ST,             // 76
        C,              // 77
        LT,             // 78
        LST,            // 79
        LC,             // 80
        ZZ,             // 81
        RD,             // 82
        HG,             // 83
        LZ,             // 84
        /// <summary>
        /// Values run contiguously to 87, so None takes 88; append new symbols before None to keep
        /// earlier numbers fixed.
        /// </summary>
        LZs,            // 85
        RFSS,           // 86 modifier of a structure member (ladder text as block.modifier+member)
        RFSR,           // 87 modifier of a structure member (ladder text as block.modifier+member)

        /// <summary>None</summary>
        None,
        // Named by the ST translator's device dictionary (233); kept after None so the values above stay.
        SC, SCS, SCC, SCN, V2, K4, K8, LK, Dollar, RefIn, RefOut, VM, SN, M_N, SM_N, LX, LY, LM, LB, LW, LD, LIndex,
        // Named by the ST translator's assignment optimizer (126).
        RefA, RefB,
        // Named by the conditional device test dialogs (023): system structure members, bit-specific word devices and other devices of their device lists.
        TM, CM, ZM, ZRN, GM, GN, LTM, LCM, A, XA, XG, SZ, SA, Q, SQ, SP, BA, SPB,
        // Named by the ladder converter front end (123).
        DI, AnalogInputModuleBufferMemory,
		// Named by the ladder editor (089): the extended timers' symbols, the ladder's device kinds
		// (float index registers, file register, counters, coils, constants, CPU and local devices)
		// and the enumerated device symbols it checks; numbered on from the last one above.
		ExtendedTimerSym, ExtendedTimerContact, ExtendedTimerCoil, ExtendedTimerCurrentValue,
		ExtendedRetentiveTimerSym, ExtendedRetentiveTimerContact, ExtendedRetentiveTimerCoil, ExtendedRetentiveTimerCurrentValue,
		ZF, ZZF, LZF, FR, CTH, CTC, CTRH, K, H, CR, E, Coil, CONSTDEVICE, CPU, Local,
		DeviceSymbolEnum, DeviceSymbolEnum2, DeviceSymbolEnum3, DeviceSymbolEnum4, DeviceSymbolEnum5,
		DeviceSymbolEnum6, DeviceSymbolEnum7, DeviceSymbolEnum8, DeviceSymbolEnum9, DeviceSymbolEnum10, EnumNum0Device,
	}
}
