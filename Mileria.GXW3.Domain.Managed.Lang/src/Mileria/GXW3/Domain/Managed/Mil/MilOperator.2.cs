namespace Mileria.GXW3.Domain.Managed.Mil
{
	/// <summary>
	/// Melsec IL operator
	/// </summary>
	public enum MilOperator
	{
		/// <summary>
		/// Each member takes its position as its value, because none is assigned explicitly: NOP is
		/// 0, A is 1, and so on down the list. Inserting, removing or reordering any member shifts
		/// the value of every member after it, so new members go only at the end of the enum.
		/// </summary>
		NOP,					// No Operation
		A,						// Load Address 
		B,						// Load with Conductive Rise
		INV,					// Invert
		ME,						// Make Edge
		EG,						// Edge Generate
		ANB,					// And Load Bit Type
		ORB,					// Or Load Bit Type
		MPS,					// Memory Push
		MRD,					// Memory Read
		MPP,					// Memory Pop
		OUT,					// Output to Bit Type
		OUTH,					// Change Bit Operand ON
		SET,					// Set Bit Type
		RST,					// Reset Bit Type
		FF,						// Bit Flag F/F Control
		DELTA,					// Measure Pulse
		SFT,					// Shift Bit Type
		MC,						// Master Control Start
		MCR,					// Master Control End
		PHASE,					// Phase Start
		PHASERST,				// Phase Reset End
		PHASECHG,				// Phase Change End
		PHASEEND,				// All Phase End
		FEND,					// FEND
		END,					// END
		QMSEND,					// QMSEND
		STOP,					// STOP
		Pointer,				// Define Pointer
		NOPLF,					// NOPLF
		/// <summary>
		/// InvalidInstruction has the value 30. It is an ordinary member, not the default, so code
		/// that wants it must set it explicitly.
		/// </summary>
		InvalidInstruction,		// Invalid Instruction
		User,					// Instruction Invoking User-Defined Function
		Extension,				// Instruction form converted from extension to IL code
		Special,				// Special Instructions
		Link,					// Link Unit Specific
		Macro,					// Macro
		UnitMacro,				// Unit Macro
		Statement,				// Control Syntax Specific
		PIStatement,			// Control Syntax Specific ('PROCESS' Instruction Block)
		Note,					// Note

		// These order must not change
		BitAndOp,				// '&' Binary Operator
		/// <summary>
		/// With NOP at 0, BitAndOp is 40 and NeOp is 52. These thirteen members are contiguous, so
		/// a range test from BitAndOp to NeOp covers exactly these binary operators. Anything
		/// inserted inside that range would fall into it.
		/// </summary>
		BitOrOp,				// '|' Binary Operator
		BitXorOp,				// '^' Binary Operator
		AddOp,					// '+' Binary Operator
		MulOp,					// '*' Binary Operator
		SubOp,					// '-' Binary Operator
		DivOp,					// '/' Binary Operator
		/// <summary>
		/// EqOp, StEqOp and EQ are separate members with separate values even though their comments
		/// show the same comparison. Code that maps between the groups has to name each one; they
		/// cannot be merged.
		/// </summary>
		EqOp,					// '==' Binary Operator
		GeOp,					// '>=' Binary Operator
		GtOp,					// '>' Binary Operator
		LeOp,					// '<=' Binary Operator
		LtOp,					// '<' Binary Operator
		NeOp,					// '<>' Binary Operator

		/// <summary>
		/// StIf is 53, the first value after the binary operator range. The St members that follow
		/// are the separate tokens of each control statement. For example, an IF statement uses
		/// StIf, StThen, optional StElsIf and StElse, and then StEndIf.
		/// </summary>
		StIf,					// Control Syntax 'IF ... THEN ... [ELSIF ... THEN ...] [ELSE ...] END_IF'
		StThen,					// Control Syntax 'THEN'
		StElsIf,				// Control Syntax 'ELSIF ... THEN ...'
		StElse,					// Control Syntax 'ELSE'
		StEndIf,				// Control Syntax 'END_IF'
		StCase,					// Control Syntax 'CASE'
		StCaseOf,				// Control Syntax 'OF'
		/// <summary>
		/// StCaseThen and StThen both carry a 'THEN' comment, but they are different members. Which
		/// one applies depends on whether the keyword sits inside a CASE or an IF.
		/// </summary>
		StCaseThen,				// Control Syntax 'THEN'
		StCaseIf,				// Control Syntax 'IF ... [ELSIF ... THEN ...] [ELSE ...] END_IF'
		StCaseElse,				// Control Syntax 'ELSE'
		StEndCase,				// Control Syntax 'END_CASE'
		/// <summary>
		/// Per the comments, StFor stands for the loop head without TO, and StForTo, StForBy and
		/// StForDo are emitted as separate tokens.
		/// </summary>
		StFor,					// Control Syntax 'FOR' without TO
		StForBy,				// Control Syntax 'BY'
		StForTo,				// Control Syntax 'TO'
		StForDo,				// Control Syntax 'DO'
		StEndFor,				// Control Syntax 'END_FOR'
		StWhile,				// Control Syntax 'WHILE'
		StWhileDo,				// Control Syntax 'DO'
		StEndWhile,				// Control Syntax 'END_WHILE'
		StRepeat,				// Control Syntax 'REPEAT'
		StUntil,				// Control Syntax 'UNTIL'
		StEndRepeat,			// Control Syntax 'END_REPEAT'
		StExit,					// Control Syntax 'EXIT'

		/// <summary>
		/// StAndOp and StNotOp are the Boolean forms. The earlier BitAndOp is the bitwise '&amp;'
		/// and is a different value.
		/// </summary>
		StAndOp,				// '&' Boolean Binary Operator
		StNotOp,				// '!' Boolean Unary Operator
		StAddOp,				// '+' Arithmetic Binary Operator
		StMulOp,				// '*' Arithmetic Binary Operator
		StSubOp,				// '-' Arithmetic Binary Operator
		StDivOp,				// '/' Arithmetic Binary Operator
		StPowerOp,				// '**' Arithmetic Binary Operator
		StModOp,				// 'MOD' Arithmetic Binary Operator
		/// <summary>
		/// StLeftBraceOp and StRightBraceOp hold grouping tokens, not operations. Code that
		/// evaluates the St operators has to expect them in the same sequence.
		/// </summary>
		StLeftBraceOp,			// '(' Left Brace
		StRightBraceOp,			// ')' Right Brace
		StEqOp,					// '==' Comparison Operator
		StLeOp,					// '<=' Comparison Operator
		StLtOp,					// '<' Comparison Operator
		StGeOp,					// '>=' Comparison Operator
		StGtOp,					// '>' Comparison Operator
		/// <summary>
		/// StNeOp is commented '!=' while NeOp is commented '&lt;&gt;'. They are still separate
		/// members; the comment text only records the spelling used for each group.
		/// </summary>
		StNeOp,					// '!=' Comparison Operator

		FBCALL,					// 'FBCALL'
		FUNCALL,				// 'FUNCALL'

		// only for intermediate file
		// $17528 ->
		StIfCond,				// Control Syntax 'IF (Cond)' $[RSM]01i
		StCaseElseIf,			// Control Syntax 'ELSIF'     $[RSM]01i
		StCaseOperand,			// Control Syntax 'CASE OF (operand)'
		StWhileCond,			// Control Syntax 'WHILE (Cond)'
		StUntilCond,			// Control Syntax 'UNTIL (Cond)'
		StContinue,				// Control Syntax 'Continue'
		StReturn,				// Control Syntax 'Return'
		// $17528 <-

		FUN,					// Define FUN
		FB,						// Define FB

		/// <summary>
		/// EQ through LE are a separate comparison group. They are not the EqOp range above, nor
		/// the St comparison operators.
		/// </summary>
		EQ,						// =
		NE,						// <>
		GT,						// >
		GE,						// >=
		LT,						// <
		LE,						// <=

		/// <summary>
		/// In each BKCMP, DBKCMP and IBLKCMP block, the six comparisons come in the order =,
		/// &lt;&gt;, &lt;, &lt;=, &gt;, &gt;=. The later BKCMPN blocks use a different order, so an
		/// offset taken from one block does not carry over to another.
		/// </summary>
		BKCMP_EQ,				// BKCMP=
		BKCMP_NE,				// BKCMP<>
		BKCMP_LT,				// BKCMP<
		BKCMP_LE,				// BKCMP<=
		BKCMP_GT,				// BKCMP>
		BKCMP_GE,				// BKCMP>=
		DBKCMP_EQ,				// DBKCMP=
		DBKCMP_NE,				// DBKCMP<>
		DBKCMP_LT,				// DBKCMP<
		DBKCMP_LE,				// DBKCMP<=
		DBKCMP_GT,				// DBKCMP>
		DBKCMP_GE,				// DBKCMP>=
		IBLKCMP_EQ,				// IBLKCMP=
		IBLKCMP_NE,				// IBLKCMP<>
		IBLKCMP_LT,				// IBLKCMP<
		IBLKCMP_LE,				// IBLKCMP<=
		IBLKCMP_GT,				// IBLKCMP>
		IBLKCMP_GE,				// IBLKCMP>=
		BLKLIMIT,				// BLKLIMIT

		/// <summary>
		/// AddOpe to DivOpe are separate from AddOp to DivOp. Per the comments, these take two
		/// operands and produce a result operand. Their order is Add, Sub, Mul, Div, while the
		/// AddOp group runs Add, Mul, Sub, Div.
		/// </summary>
		AddOpe,					// '+' Binary Operator '::operand,operand->operand'
		SubOpe,					// '-' Binary Operator '::operand,operand->operand'
		MulOpe,					// '*' Binary Operator '::operand,operand->operand'
		DivOpe,					// '/' Binary Operator '::operand,operand->operand'

		ADD,					// ADD (+ Addition)
		SUB,					// SUB (- Subtraction)
		MUL,					// MUL (* Multiplication)
		DIV,					// DIV (/ Division)
		INC,					// INC (Add 1)
		DEC,					// DEC (Subtract 1)
		BCD,					// BCD (BIN >> BCD)
		BIN,					// BIN (BCD >> BIN)
		INT,					// INT (Float >> Integer)
		FLT,					// FLT (Integer >> Float)
		DBL,					// DBL (Integer >> Double)
		WORD,					// WORD (INT:-32,768~32,767 >> WORD:0~65535)
		GRY,					// GRY (BIN >> GRAY)
		GBIN,					// GBIN (GRAY >> BIN)
		NEG,					// NEG (2's Complement)
		BKBCD,					// BKBCD(BIN >> BCD)
		BKBIN,					// BKBIN(BCD >> BIN)
		DEBCD,					// DEBCD
		DEBIN,					// DEBIN
		DENEG,					// DENEG
		FLTD,					// FLTD
		INTD,					// INTD
		EDNEG,					// EDNEG
		ECON,					// ECON

		/// <summary>
		/// Each name reads source, then "2", then target; for example, INT2BCD converts INT to BCD.
		/// The quoted text gives the instruction together with its operand type.
		/// </summary>
		INT2BCD,				// INT >> BCD: "BCD Instruction::INT"
		BCD2INT,				// BCD >> INT: "INT Instruction::BCD"
		FLT2INT,				// FLT >> INT: "INT Instruction::FLT"
		DBL2INT,				// DBL >> INT: "INT Instruction::DBL"
		INT2INT,				// INT >> INT: "INT Instruction::INT"
		INT2GRY,				// INT >> GRY: "GRY Instruction::INT"
		GRY2INT,				// GRY >> INT: "INT Instruction::GRY"
		/// <summary>
		/// These two keep the "Insert:" marker in their comments. It is carried here as written and
		/// is not part of the member name.
		/// </summary>
		BKINT2BCD,				// Insert:BKINT >> BCD: "BCD Instruction::BKINT"
		BKBCD2INT,				// Insert:BKBCD >> INT: "BKINT Instruction::BKBCD"
		INT2FLT,				// INT >> FLT: "FLT Instruction::INT"
		DBL2FLT,				// DBL >> FLT: "FLT Instruction::DBL"
		INT2DBL,				// INT >> DBL: "DBL Instruction::INT"
		FLT2DBL,				// FLT >> DBL: "DBL Instruction::FLT"

		MOV,					// Move
		CML,					// Complement
		BMOV,					// Data Block Move
		FMOV,					// Fill Move
		XCH,					// 16-bit Data Swap
		DXCH,					// 32-bit Data Swap
		BXCH,					// Data Block Swap
		SWAP,					// Byte Swap
		DFMOV,					// DFMOV
		BXCHL,					// BXCHL
		BLKMOV,					// Block Data Move
		QMOV,					// QMOV

		CJ,						// Conditional Jump Instruction
		SCJ,					// Conditional Subroutine Jump Instruction
		GOEND,					// Unconditional END Processing
		RFS,					// RFS

		AND,					// AND
		OR,						// OR
		XOR,					// XOR
		XNR,					// XNR
		BKAND,					// BKAND
		BKOR,					// BKOR
		BKXOR,					// BKXOR
		BKXNR,					// BKXNR

		ROR,					// Rotate Right
		RCR,					// Rotate Right through Carry
		ROL,					// Rotate Left
		RCL,					// Rotate Left through Carry
		DROR,					// DROR
		DRCR,					// DRCR
		DROL,					// DROL
		DRCL,					// DRCL
		SFR,					// SFR
		SFL,					// SFL
		BSFR,					// BSFR
		BSFL,					// BSFL
		DSFR,					// DSFR
		DSFL,					// DSFL
		DDSFR,					// DDSFR
		DDSFL,					// DDSFL
		ESFR,					// ESFR
		ESFL,					// ESFL
		EDSFR,					// EDSFR
		EDSFL,					// EDSFL

		SFTDWR,					// SFTDWR
		DWSFTR,					// DWSFTR
		SFTDWL,					// SFTDWL
		DWSFTL,					// DWSFTL
		SFTER,					// SFTER
		ESFTR,					// ESFTR
		SFTEL,					// SFTEL
		ESFTL,					// ESFTL
		SFTEDR,					// SFTEDR
		EDSFTR,					// EDSFTR
		SFTEDL,					// SFTEDL
		EDSFTL,					// EDSFTL

		SFTR,					// SFTR
		SFTL,					// SFTL
		SFTBR,					// SFTBR
		SFTBL,					// SFTBL
		SFTWR,					// SFTWR
		SFTWL,					// SFTWL
		SFTR_D,					// SFTR_D
		SFTL_D,					// SFTL_D

		BSET,					// Bit SET
		BRST,					// Bit RESET
		TEST,					// TEST
		BKRST,					// Block RESET

		SERDATA,				// Searching Data
		SUM,					// Sum
		DECO,					// Decode
		ENCO,					// Encode
		SEG,					// SEG
		DIS,					// DIS
		UNI,					// UNI
		NDIS,					// NDIS
		NUNI,					// NUNI
		WTOB,					// Word -> Byte
		BTOW,					// Byte -> Word
		MAX,					// MAX
		MIN,					// MIN
		SORTD,					// Sorting Word Data
		WSUM,					// Sum (16-bit)
		MEAN,					// MEAN
		/// <summary>
		/// Each SER and SERL block lists =, &lt;&gt;, &lt;, &gt;=, &gt;, &lt;=, which is a
		/// different order from the BKCMP blocks.
		/// </summary>
		SER_EQ,					// SER=
		SER_NE,					// SER<>
		SER_LT,					// SER<
		SER_GE,					// SER>=
		SER_GT,					// SER>
		SER_LE,					// SER<=
		SERL_EQ,				// SERL=
		SERL_NE,				// SERL<>
		SERL_LT,				// SERL<
		SERL_GE,				// SERL>=
		SERL_GT,				// SERL>
		SERL_LE,				// SERL<=
		MAXL,					// MAXL
		MINL,					// MINL
		SORTL,					// Sorting Double Word Data
		WSUML,					// Sum (32-bit)
		MEANL,					// MEANL
		/// <summary>
		/// The member is CRCL while its comment reads CRCCAL, so the enum name is not always the
		/// instruction mnemonic.
		/// </summary>
		CRCL,					// CRCCAL

		EMAX,					// EMAX	"MAXE ::两数求大"
		EMIN,					// EMIN	"MINE ::两数求小"


		BREAK,					// BREAK
		CALL,					// CALL
		FCALL,					// FCALL
		ECALL,					// ECALL
		EFCALL,					// EFCALL
		XCALL,					// XCALL
		CCOM,					// CCOM
		FIFW,					// FIFW
		FIFR,					// FIFR
		FPOP,					// FPOP
		FINS,					// FINS
		FDEL,					// FDEL
		FOVWR,					// FOVWR
		FROM,					// FROM
		TO,						// TO
		LEDR,					// LEDR
		TIMCHK,					// TIMCHK
		ABORT,					// ABORT
		BINDA,					// BINDA
		BINHA,					// BINHA
		BCDDA,					// BCDDA
		DABIN,					// DABIN
		HABIN,					// HABIN
		DABCD,					// DABCD
		COMRD,					// COMRD

		LEN,					// Step
		STR,					// STR
		VAL,					// VAL
		EVAL,					// EVAL
		INT2ASC,				// INT >> BCD: "Step Instruction::INT"

		ASC2INT,				// BCD >> INT: "INT Instruction::BCD"
		RIGHT,					// Step : "Step Instruction::used"
		LEFT,					// Step : "Step Instruction::used"
		MIDR,					// MIDR
		MIDW,					// MIDW
		INSTR,					// Step

		EMOD,					// EMOD
		EREXP,					// EREXP
		STRINS,					// STRINS
		STRDEL,					// STRDEL

		DASC2INT,				// Step : "INT Instruction::Step"
		HASC2UINT,				// Step : "INT Instruction::Step"
		DASC2BCD,				// Step : "BCD Instruction::Step"
		/// <summary>
		/// STR2INT and STR2FLT carry comments describing a chain of conversions rather than a
		/// single step.
		/// </summary>
		STR2INT,				// stemstem STR2INT()->INT2STR()->INT
		HASC2HEX,				// Step : "BCD Instruction::Step"
		FLT2BCDEXP,				// Step : "BCD Instruction::Step"
		INT2DASC,				// Step : "Step Instruction::INT"
		UINT2HASC,				// Step : "Step Instruction::INT"
		BCD2DASC,				// Step : "Step Instruction::BCD"
		INT2STR,				// Step : "Step Instruction::INT"
		FLT2STR,				// Step : "Step Instruction::FLT"
		HEX2HASC,				// Step : "Step Instruction::BCD"
		STR2FLT,				// stemstem STR2FLT()->INT2STR()->INT
		BCDEXP2FLT,				// Step : "Step Instruction::BCD"

		WS2SJIS,				// Step : "Step Instruction::Step"
		SJIS2WS,				// Step : "Step Instruction::Step"
		SJIS2WSB,				// Step : "Step Instruction::Step"

		SIN,					// Step
		COS,					// Step
		TAN,					// Step
		ASIN,					// Step
		ACOS,					// Step
		ATAN,					// Step
		RAD,					// Step
		DEG,					// Step
		ESQRT,					// Step
		EXP,					// Step
		LOG,					// Step
		RND,					// Step
		SRND,					// Step
		BSQRT,					// Step
		BSIN,					// Step
		BCOS,					// Step
		BTAN,					// Step
		BASIN,					// Step
		BACOS,					// Step
		BATAN,					// Step

		POW,					// Step
		LOG10,					// Step

		LIMIT,					// Step
		BAND,					// Step
		ZONE,					// Step

		RSET,					// "RSET (Step) :It's ok"

		QDRSET,					// QDRSET
		QCDSET,					// QCDSET
		DATERD,					// DATERD
		DATEWR,					// DATEWR
		/// <summary>
		/// DATEPlus and DATEMinus stand for DATE+ and DATE-, because '+' and '-' are not allowed in
		/// identifiers. ToString() returns the member name, not the mnemonic.
		/// </summary>
		DATEPlus,				// DATE+
		DATEMinus,				// DATE-
		TIME2SEC,				// TIME2SEC
		SEC2TIME,				// SEC2TIME
		DATE2SEC,				// DATE2SEC
		SEC2DATE,				// SEC2DATE
		TCMP,					// step : "/////CMP step condition"

		/// <summary>
		/// S_DATERD, S_DATEPlus and S_DATEMinus are separate values from DATERD, DATEPlus and
		/// DATEMinus, even though their comments match.
		/// </summary>
		S_DATERD,				// DATERD
		S_DATEPlus,				// DATE+
		S_DATEMinus,			// DATE-

		PIDINIT,				// PIDINIT
		PIDCONT,				// PIDCONT
		PIDSTOP,				// PIDSTOP
		PIDRUN,					// PIDRUN
		PIDPRMW,				// PIDPRMW

		/// <summary>
		/// The S_PID members are distinct from PIDINIT to PIDPRMW. The comments mark them as the
		/// S(P) forms.
		/// </summary>
		S_PIDINIT,				// S(P)_PIDINIT
		S_PIDCONT,				// S(P)_PIDCONT
		S_PIDSTOP,				// S(P)_PIDSTOP
		S_PIDRUN,				// S(P)_PIDRUN
		S_PIDPRMW,				// S(P)_PIDPRMW

		TKY,					// NO Step
		HKY,					// P_HKY compler
		PSTOP,					// PSTOP	"PSTOP ::粗略为NO Step几种指令"
		POFF,					// POFF	"POFF ::粗略为NO Step几种指令"
		PSCAN,					// PSCAN	"PSCAN ::粗略为NO Step几种指令"
		PLOW,					// PLOW	"PLOW ::粗略为NO Step几种指令"
		WDT,					// WDT
		DUTY,					// DUTY	"DUTY ::粗略为NO Step几种指令"

		ZRRDB,					// ZRRDB
		ZRWRB,					// ZRWRB
		ADRSET,					// ADRSET
		PAUSE,					// NO Step
		RSTART,					// NO Step
		BRSET,					// "BRSET ::BRSET"
		ZPUSH,					// ZPUSH
		/// <summary>
		/// ZPUSHP and ZPOPP are separate values from ZPUSH and ZPOP. Per the comments, they stand
		/// for the "#P" forms.
		/// </summary>
		ZPUSHP,					// "ZPUSH#P ::S_ZPUSHP"
		ZPOP,					// ZPOP
		ZPOPP,					// "ZPOP#P ::S_ZPOPP"
		TYPERD,					// NO Step
		S_DEVLD,				// DEVLD
		S_DEVLDL,				// DEVLDL
		SP_DEVST,				// "DEVST:: SP_DEVST"
		SP_FREAD,				// "FREAD compiler:'only two Step'"

		SP_FWRITE,				// "FWRITE:: SP_FWRITE"
		SP_FDELETE,				// "FDELETE ::SP_FDELETE"
		SP_FCOPY,				// "FCOPY :: SP_FCOPY"
		SP_FMOVE,				// "FMOVE :: SP_FMOVE"
		SP_FRENAME,				// "FRENAME :: SP_FRENAME  the S just means the opration of memory (usually RAM)"
		SP_FSTATUS,				// FSTATUS ::SP_FSTATUS

		S_ZCOM,					// ZCOM
		SP_ZCOM,				// P_ZCOM

		S_RTREAD,				// RTREAD
		/// <summary>
		/// S_RTREAD and SP_RTREAD are separate values, and SP_RTREAD covers both the plain and the
		/// P form, per its comment. S_RTWRITE and SP_RTWRITE follow the same pattern.
		/// </summary>
		SP_RTREAD,				// Step and P_Step
		S_RTWRITE,				// RTWRITE
		SP_RTWRITE,				// Step and P_Step

		SP_SOCOPEN,				// SU_SOCOPEN
		SP_SOCCLOSE,			// S(P)_SOCCLOSE

		SP_SOCRCV,				// P_SOCRCV
		S_SOCRCVS,				// SOCRCVS
		SP_SOCSND,				// S(P)_SOCSND :: it's SP_SOCSND
		SP_SOCCINF,				// S(P)_SOCCINF :: it's SP_SOCCINF with many interfaces
		SP_SOCCSET,				// S(P)_SOCCSET :: it's SP_SOCCSET with one interface
		SP_SOCRMODE,			// S(P)_SOCRMODE with S P
		S_SOCRDATA,				// SOCRDATA

		S_SFCSCOMR,				// compiler' S_SFCSCOMR
		S_SFCTCOMR,				// compiler' S_SFCTCOMR

		/// <summary>
		/// D_DDRD and M_DDRD both carry the comment DDRD, and the same holds for DDWR. The D_ and
		/// M_ prefixes tell the values apart.
		/// </summary>
		D_DDRD,					// DDRD
		D_DDWR,					// DDWR
		M_DDRD,					// DDRD
		M_DDWR,					// DDWR

		S_READ,					// S_READ

		S_WRITE,				// S_WRITE

		S_ECPRTCL,				// ECPRTCL
		S_FTPPUT,				// FTPPUT
		S_FTPGET,				// FTPGET

		S_ACTVT, 				// ACTVT
		S_SLMPSND,				// SLMPSND

		S_CPRTCL,				// CPRTCL

		TRACE,					// TRACE
		TRACER,					// TRACER
		UDCNT1,					// UDCNT1
		UDCNT2,					// UDCNT2
		TTMR,					// TTMR
		STMR,					// STMR

		ROTC,					// ROTC

		RAMPQ,					// RAMPQ
		SPD,					// SPD
		PLSY,					// PLSY
		PWM,					// PWM
		MTR,					// MTR
		DPLSY,					// DPLSY
		SCL,					// SCL
		SCL2,					// SCL2
		DSCL2,					// DSCL2
		WORKR,					// WORKR
		WORKW,					// WORKW
		BWORKR,					// BWORKR
		BWORKW,					// BWORKW
		UNIRD,					// UNIRD

		LOGTRG,					// LOGTRG
		LOGTRGR,				// LOGTRGR
		DATATRG,				// DATATRG
		DBOPEN,					// DBOPEN
		DBCLOSE,				// DBCLOSE
		DBINSERT,				// DBINSERT
		DBUPDATE,				// DBUPDATE
		DBSELECT,				// DBSELECT
		DBDELETE,				// DBDELETE
		DBIMPORT,				// DBIMPORT
		DBEXPORT,				// DBEXPORT
		DBTRANS,				// DBTRANS
		DBCOMMIT,				// DBCOMMIT
		DBROLBAK,				// DBROLBAK

		//$17528 -> Add from MELDAS C5
		JMP,					// JMP
		DI,						// DI
		EI,						// EI
		IMASK,					// IMASK
		IRET,					// IRET
		CDI,					// CDI
		CEI,					// CEI
		CIMASK,					// CIMASK
		SIMASK,					// SIMASK
		FOR,					// FOR
		NEXT,					// NEXT
		RET,					// RET
		COM,					// COM
		SRET,					// SRET
		FORL,					// FORL
		UNIINFRD,				// UNIINFRD
		E_SHIPTES,				// E_SHIPTES

		E_AXFROM,				// E_AXFROM
		E_AXTO,					// E_AXTO


		/// <summary>
		/// These conversion members have no comments. Each conversion is listed first in its plain
		/// form, followed directly by the variant ending in _E.
		/// </summary>
		BCD_TO_DINT,
		BCD_TO_DINT_E,
		BCD_TO_INT,
		BCD_TO_INT_E,
		BCD_TO_STR,
		BCD_TO_STR_E,

		BOOL_TO_DINT,
		BOOL_TO_DINT_E,
		BOOL_TO_DWORD,
		BOOL_TO_DWORD_E,
		BOOL_TO_INT,
		BOOL_TO_INT_E,
		BOOL_TO_STR,
		BOOL_TO_STR_E,
		BOOL_TO_TIME,
		BOOL_TO_TIME_E,
		BOOL_TO_WORD,
		BOOL_TO_WORD_E,

		DINT_TO_BCD,
		DINT_TO_BCD_E,
		DINT_TO_BOOL,
		DINT_TO_BOOL_E,
		DINT_TO_DWORD,
		DINT_TO_DWORD_E,
		DINT_TO_INT,
		DINT_TO_INT_E,
		DINT_TO_LREAL,
		DINT_TO_LREAL_E,
		DINT_TO_REAL,
		DINT_TO_REAL_E,
		DINT_TO_STR,
		DINT_TO_STR_E,
		DINT_TO_TIME,
		DINT_TO_TIME_E,
		DINT_TO_WORD,
		DINT_TO_WORD_E,

		DWORD_TO_BOOL,
		DWORD_TO_BOOL_E,
		DWORD_TO_DINT,
		DWORD_TO_DINT_E,
		DWORD_TO_INT,
		DWORD_TO_INT_E,
		DWORD_TO_STR,
		DWORD_TO_STR_E,
		DWORD_TO_TIME,
		DWORD_TO_TIME_E,
		DWORD_TO_WORD,
		DWORD_TO_WORD_E,

		INT_TO_BCD,
		INT_TO_BCD_E,
		INT_TO_BOOL,
		INT_TO_BOOL_E,
		INT_TO_DINT,
		INT_TO_DINT_E,
		INT_TO_DWORD,
		INT_TO_DWORD_E,
		INT_TO_LREAL,
		INT_TO_LREAL_E,
		INT_TO_REAL,
		INT_TO_REAL_E,
		INT_TO_STR,
		INT_TO_STR_E,
		INT_TO_TIME,
		INT_TO_TIME_E,
		INT_TO_WORD,
		INT_TO_WORD_E,

		LREAL_TO_DINT,
		LREAL_TO_DINT_E,
		LREAL_TO_INT,
		LREAL_TO_INT_E,
		LREAL_TO_REAL,
		LREAL_TO_REAL_E,

		REAL_TO_DINT,
		REAL_TO_DINT_E,
		REAL_TO_INT,
		REAL_TO_INT_E,
		REAL_TO_LREAL,
		REAL_TO_LREAL_E,
		REAL_TO_STR,
		REAL_TO_STR_E,

		STR_TO_BCD,
		STR_TO_BCD_E,
		STR_TO_BOOL,
		STR_TO_BOOL_E,
		STR_TO_DINT,
		STR_TO_DINT_E,
		STR_TO_DWORD,
		STR_TO_DWORD_E,
		STR_TO_INT,
		STR_TO_INT_E,
		STR_TO_REAL,
		STR_TO_REAL_E,
		STR_TO_TIME,
		STR_TO_TIME_E,
		STR_TO_WORD,
		STR_TO_WORD_E,

		TIME_TO_BOOL,
		TIME_TO_BOOL_E,
		TIME_TO_DINT,
		TIME_TO_DINT_E,
		TIME_TO_DWORD,
		TIME_TO_DWORD_E,
		TIME_TO_INT,
		TIME_TO_INT_E,
		TIME_TO_STR,
		TIME_TO_STR_E,
		TIME_TO_WORD,
		TIME_TO_WORD_E,

		WORD_TO_BOOL,
		WORD_TO_BOOL_E,
		WORD_TO_DINT,
		WORD_TO_DINT_E,
		WORD_TO_DWORD,
		WORD_TO_DWORD_E,
		WORD_TO_INT,
		WORD_TO_INT_E,
		WORD_TO_STR,
		WORD_TO_STR_E,
		WORD_TO_TIME,
		WORD_TO_TIME_E,

		/// <summary>
		/// The LINT and LWORD conversions have no _E variants, so the pairing used above does not
		/// hold from here on.
		/// </summary>
		BOOL_TO_LINT,
		BOOL_TO_LWORD,

		INT_TO_LINT,
		INT_TO_LWORD,

		DINT_TO_LINT,
		DINT_TO_LWORD,

		LINT_TO_INT,
		LINT_TO_DINT,
		LINT_TO_WORD,
		LINT_TO_DWORD,
		LINT_TO_LWORD,
		LINT_TO_REAL,
		LINT_TO_LREAL,

		WORD_TO_LINT,
		WORD_TO_LWORD,

		DWORD_TO_LINT,
		DWORD_TO_LWORD,

		LWORD_TO_INT,
		LWORD_TO_DINT,
		LWORD_TO_LINT,
		LWORD_TO_WORD,
		LWORD_TO_DWORD,
		LWORD_TO_REAL,
		LWORD_TO_LREAL,
		//$17528 <- Add from MELDAS C5

		G_READ,					// G_READ	
		/// <summary>
		/// The G_, J_ and Z_ prefixes mark separate members of the same family, and each one keeps
		/// its own value. For example, G_READ and J_READ are never the same value.
		/// </summary>
		J_READ,					// J_READ	
		G_SREAD,				// G_SREAD	
		J_SREAD,				// J_SREAD	

		G_WRITE,				// G_WRITE	
		J_WRITE,				// J_WRITE	
		G_SWRITE,				// G_SWRITE 
		J_SWRITE,				// J_SWRITE 

		J_ZNRD,					// J_ZNRD	
		J_ZNWR,					// J_ZNWR	

		G_RECV,					// G_RECV	
		J_RECV,					// J_RECV	
		G_RECVS,				// G_RECVS	
		Z_RECVS,				// Z_RECVS	

		G_SEND,					// G_SEND	
		J_SEND,					// J_SEND	
		G_REQ,					// G_REQ	
		J_REQ,					// J_REQ	

		J_RIRD,					// J_RIRD	
		G_RIRD,					// G_RIRD	
		J_RIWT,					// J_RIWT	
		G_RIWT,					// G_RIWT	

		G_CCREQ,				// G_CCREQ	
		J_CCREQ,				// J_CCREQ	
		G_RIRCV,				// G_RIRCV	
		G_RISEND,				// G_RISEND	
		G_RIFR,					// G_RIFR	
		G_RITO,					// G_RITO	
		G_SEMIREQ,				// G_SEMIREQ
		G_RDMSG,				// G_RDMSG	
		G_RLPASET,				// G_RLPASET

		G_UINI,					// G_UINI	
		Z_UINI,					// Z_UINI	

		G_SLMPREQ,				// G_SLMPREQ
		J_SLMPREQ,				// J_SLMPREQ

		G_OPEN,					// G_OPEN	
		Z_OPEN,					// Z_OPEN	
		G_CONOPEN,				// G_CONOPEN
		G_CLOSE,				// G_CLOSE	
		Z_CLOSE,				// Z_CLOSE	
		G_CONCLOSE,				// G_CONCLOSE
		G_BUFRCV,				// G_BUFRCV	
		Z_BUFRCV,				// Z_BUFRCV	
		G_BUFRCVS,				// G_BUFRCVS
		Z_BUFRCVS,				// Z_BUFRCVS
		G_BUFSND,				// G_BUFSND	
		Z_BUFSND,				// Z_BUFSND	

		G_SOCRCV,				// G_SOCRCV	
		G_SOCRCVS,				// G_SOCRCVS
		G_SOCSND,				// G_SOCSND	
		G_SOCCINF,				// G_SOCCINF
		G_SOCCSET,				// G_SOCCSET
		G_SOCRMODE,				// G_SOCRMODE
		G_SOCRDATA,				// G_SOCRDATA

		G_ERRCLEAR,				// G_ERRCLEAR
		Z_ERRCLEAR,				// Z_ERRCLEAR
		Z_ERRCLR,				// Z_ERRCLR
		G_ERRRD,				// G_ERRRD	
		Z_ERRRD,				// Z_ERRRD	

		G_ECPRTCL,				// G_ECPRTCL

		G_RRUN,					// G_RRUN	
		J_RRUN,					// J_RRUN	
		Z_RRUN,					// Z_RRUN	

		G_RSTOP,				// G_RSTOP	
		J_RSTOP,				// J_RSTOP	
		Z_RSTOP,				// Z_RSTOP	

		G_RTMRD,				// G_RTMRD	
		J_RTMRD,				// J_RTMRD	
		Z_RTMRD,				// Z_RTMRD	

		G_RTMWR,				// G_RTMWR	
		J_RTMWR,				// J_RTMWR	
		Z_RTMWR,				// Z_RTMWR	

		J_REMFR,				// J_REMFR
		Z_REMFR,				// Z_REMFR
		J_REMTO,				// J_REMTO
		Z_REMTO,				// Z_REMTO
		G_CCPASET,				// G_CCPASET

		J_REMFRD,				// J_REMFRD
		J_REMTOD,				// J_REMTOD
		G_REMFRIP,				// G_REMFRIP
		G_REMFRDIP,				// G_REMFRDIP
		G_REMTOIP,				// G_REMTOIP
		G_REMTODIP,				// G_REMTODIP
		G_SLMPSND,				// G_SLMPSND
		J_SLMPSND,				// J_SLMPSND
		G_CCPASETX,				// G_CCPASETX
		G_CCPASETR,				// G_CCPASETR

		/// <summary>
		/// From here the Z_ and G_ forms alternate within each numbered group. Per the names, the 1
		/// to 4 suffix is part of each instruction name.
		/// </summary>
		Z_ABRST1,				// Z_ABRST1	
		G_ABRST1,				// G_ABRST1	
		Z_ABRST2,				// Z_ABRST2	
		G_ABRST2,				// G_ABRST2	
		Z_ABRST3,				// Z_ABRST3	
		G_ABRST3,				// G_ABRST3	
		Z_ABRST4,				// Z_ABRST4	
		G_ABRST4,				// G_ABRST4	

		Z_PFWRT,				// Z_PFWRT	
		G_PFWRT,				// G_PFWRT	

		Z_PINIT,				// Z_PINIT	
		G_PINIT,				// G_PINIT	

		Z_PSTRT1,				// Z_PSTRT1	
		G_PSTRT1,				// G_PSTRT1	
		Z_PSTRT2,				// Z_PSTRT2	
		G_PSTRT2,				// G_PSTRT2	
		Z_PSTRT3,				// Z_PSTRT3	
		G_PSTRT3,				// G_PSTRT3	
		Z_PSTRT4,				// Z_PSTRT4	
		G_PSTRT4,				// G_PSTRT4	

		Z_TEACH1,				// Z_TEACH1	
		G_TEACH1,				// G_TEACH1	
		Z_TEACH2,				// Z_TEACH2	
		G_TEACH2,				// G_TEACH2	
		Z_TEACH3,				// Z_TEACH3	
		G_TEACH3,				// G_TEACH3	
		Z_TEACH4,				// Z_TEACH4	
		G_TEACH4,				// G_TEACH4	

		G_OFFGAN,				// G_OFFGAN
		G_OGLOAD,				// G_OGLOAD
		G_OGSTOR,				// G_OGSTOR
		G_SNOGET,				// G_SNOGET
		G_SNOSET,				// G_SNOSET

		Z_DSTRT1,				// Z_DSTRT1	
		Z_DSTRT2,				// Z_DSTRT2	
		Z_DSTRT3,				// Z_DSTRT3	

		Z_SPCHG1,				// Z_SPCHG1	
		Z_SPCHG2,				// Z_SPCHG2	
		Z_SPCHG3,				// Z_SPCHG3	

		G_PPCVRD1,				// G_PPCVRD1	
		G_PPCVRD2,				// G_PPCVRD2	
		G_PPCVRD3,				// G_PPCVRD3	
		G_PPCVRD4,				// G_PPCVRD4	
		G_PPCVRD5,				// G_PPCVRD5	
		G_PPCVRD6,				// G_PPCVRD6	

		G_IDINIT1,				// G_IDINIT1	
		G_IDINIT2,				// G_IDINIT2	

		G_IDRD1,				// G_IDRD1	
		G_IDRD2,				// G_IDRD2	
		G_IDARD1,				// G_IDARD1	
		G_IDARD2,				// G_IDARD2	
		G_IDCRD1,				// G_IDCRD1	
		G_IDCRD2,				// G_IDCRD2	
		G_IDSRD1,				// G_IDSRD1	
		G_IDSRD2,				// G_IDSRD2	
		G_IDWD1,				// G_IDWD1	
		G_IDWD2,				// G_IDWD2	
		G_IDAWD1,				// G_IDAWD1	
		G_IDAWD2,				// G_IDAWD2	
		G_IDCWD1,				// G_IDCWD1	
		G_IDCWD2,				// G_IDCWD2	
		G_IDSWD1,				// G_IDSWD1	
		G_IDSWD2,				// G_IDSWD2	
		G_IDFILL1,				// G_IDFILL1
		G_IDFILL2,				// G_IDFILL2
		G_IDCM1,				// G_IDCM1	
		G_IDCM2,				// G_IDCM2	
		G_IDCOPY1,				// G_IDCOPY1
		G_IDCOPY2,				// G_IDCOPY2
		G_IDCLR1,				// G_IDCLR1	
		G_IDCLR2,				// G_IDCLR2	

		G_IDMW,					// G_IDMW	
		G_IDLW,					// G_IDLW	
		G_IDMD,					// G_IDMD	

		G_DNTSRD,				// G_DNTSRD	
		G_DNTMRD,				// G_DNTMRD	
		G_DNTSWR,				// G_DNTSWR	
		G_DNTMWR,				// G_DNTMWR	

		G_BBLKRD,				// G_BBLKRD	
		G_BBLKWR,				// G_BBLKWR	

		Z_FTPGET,				// Z_FTPGET	
		G_FTPGET,				// G_FTPGET	
		Z_FTPPUT,				// Z_FTPPUT	
		G_FTPPUT,				// G_FTPPUT	
		Z_LOG,					// Z_LOG	
		G_LOG,					// G_LOG	
		Z_LOGDEL,				// Z_LOGDEL	
		G_LOGDEL,				// G_LOGDEL	

		Z_TAG,					// Z_TAG	
		G_TAG,					// G_TAG	

		Z_WFDEL,				// Z_WFDEL	
		G_WFDEL,				// G_WFDEL	
		Z_WFREAD,				// Z_WFREAD	
		G_WFREAD,				// G_WFREAD	
		Z_WFWRITE,				// Z_WFWRITE
		G_WFWRITE,				// G_WFWRITE
		Z_WMSEND,				// Z_WMSEND	
		G_WMSEND,				// G_WMSEND	
		Z_YCHECK,				// Z_YCHECK	

		G_ONDEMAND,				// G_ONDEMAND
		G_OUTPUT,				// G_OUTPUT	
		G_INPUT,				// G_INPUT	
		G_BIDOUT,				// G_BIDOUT	
		G_BIDIN,				// G_BIDIN	
		G_SPBUSY,				// G_SPBUSY	
		G_CPRTCL,				// G_CPRTCL	

		Z_CSET,					// Z_CSET	

		G_PRR,					// G_PRR	
		G_GETE,					// G_GETE
		G_PUTE,					// G_PUTE	

		Z_MBRW,					// Z_MBRW	
		Z_MBREQ,				// Z_MBREQ	

		G_MBRW,					// G_MBRW	
		G_MBREQ,				// G_MBREQ	

		D_GINT,					// D_GINT	
		M_GINT,					// M_GINT	

		D_SFCS,					// D_SFCS	
		M_SFCS,					// M_SFCS	
		D_SVST,					// D_SVST	
		M_SVST,					// M_SVST	
		D_SVSTD,				// D_SVSTD	
		M_SVSTD,				// M_SVSTD	

		D_CHGV,					// D_CHGV	
		D_CHGVS,				// D_CHGVS	
		D_CHGT,					// D_CHGT	
		D_CHGA,					// D_CHGA	
		D_CHGAS,				// D_CHGAS	

		M_CHGV,					// M_CHGV	
		M_CHGVS,				// M_CHGVS	
		M_CHGT,					// M_CHGT	
		M_CHGA,					// M_CHGA	
		M_CHGAS,				// M_CHGAS	

		D_BITWR,				// D_BITWR	
		M_BITWR,				// M_BITWR	
		D_MCNST,				// D_MCNST	
		M_MCNST,				// M_MCNST	


		//$17528 -> Add from MELDAS C6
		ABS,					// ABS
		ABSD,					// ABSD
		ADPRW,					// ADPRW
		ALT,					// ALT
		ANR,					// ANR
		ASCI,					// ASCI
		BON,					// BON
		CCD,					// CCD
		CMP,					// CMP
		CRC,					// CRC
		DHCMOV,					// DHCMOV
		DRVA,					// DRVA
		DRVI,					// DRVI
		DRVMUL,					// DRVMUL
		DRVTBL,					// DRVTBL
		DSZR,					// DSZR
		DVIT,					// DVIT
		EBCD,					// EBCD
		EBIN,					// EBIN
		EMOV,					// EMOV
		ENEG,					// ENEG
		ESQR,					// ESQR
		ESTR,					// ESTR
		F_ACOS,					// F_ACOS
		F_ASIN,					// F_ASIN
		F_ATAN,					// F_ATAN
		F_COS,					// F_COS
		F_DEG,					// F_DEG
		F_EVAL,					// F_EVAL
		F_EXP,					// F_EXP
		F_LOG10,				// F_LOG10
		F_PLSY,					// F_PLSY
		F_PWM,					// F_PWM
		F_RAD,					// F_RAD
		F_SER,					// F_SER
		F_SIN,					// F_SIN
		F_SQR,					// F_SQR
		F_STMR,					// F_STMR
		F_TAN,					// F_TAN
		F_TTMR,					// F_TTMR
		HCMOV,					// HCMOV
		HIOEN,					// HIOEN
		HSCR,					// HSCR
		HSCS,					// HSCS
		HSZ,					// HSZ
		HTOS,					// HTOS
		INCD,					// INCD
		IVBWR,					// IVBWR
		IVCK,					// IVCK
		IVDR,					// IVDR
		IVMC,					// IVMC
		IVRD,					// IVRD
		IVWR,					// IVWR
		LOGE,					// LOGE
		OUTHS,					// OUTHS
		PID,					// PID
		PLSV,					// PLSV
		POP,					// POP
		PRUN,					// PRUN
		RBFM,					// RBFM
		REF,					// REF
		RS2,					// RS2
		SFRD,					// SFRD
		SFWR,					// SFWR
		SORT2,					// SORT2
		STL,					// STL
		STLRET,					// STLRET
		STOH,					// STOH
		SYSCTRLFF,				// SYSCTRLFF
		TADD,					// TADD
		TBL,					// TBL
		TRD,					// TRD
		TSUB,					// TSUB
		TWR,					// TWR
		WBFM,					// WBFM
		WSFL,					// WSFL
		WSFR,					// WSFR
		ZCP,					// ZCP
		ANS,					// ANS
		HEXA,					// HEXA
		SERMM,					// SERMM
		SORTTBL,				// SORTTBL
		SORTTBL2,				// SORTTBL2
		SQRT,					// SQRT
		HOURM,					// HOURM
		DFROM,					// DFROM
		DHSCS,					// DHSCS
		DHSCR,					// DHSCR
		DHSZ,					// DHSZ
		RETSTL,					// RETSTL
		RAMPF,					// RAMPF
		F_DECO,					// F_DECO
		IST,					// IST
		DSW,					// DSW
		SEGD,					// SEGD
		SEGL,					// SEGL
		UDCNTF,					// UDCNTF
		ERREAD,					// ERREAD
		ERWRITE,				// ERWRITE
		ERINIT,					// ERINIT
		RTM,					// RTM
		DITRG,					// DITRG
		/// <summary>
		/// The members prefixed S_ here have their own values, separate from ordinary members with
		/// similar names. For example, S_ADD is not ADD.
		/// </summary>
		S_IN,					// S_IN
		S_OUT1,					// S_OUT1
		S_OUT2,					// S_OUT2
		S_MOUT,					// S_MOUT
		S_DUTY,					// S_DUTY
		S_BC,					// S_BC
		S_PSUM,					// S_PSUM
		S_PID,					// S_PID
		S_2PID,					// S_2PID
		S_PIDP,					// S_PIDP
		S_SPI,					// S_SPI
		S_IPD,					// S_IPD
		S_BPI,					// S_BPI
		S_R,					// S_R
		S_PHPL,					// S_PHPL
		S_PHPL2,				// S_PHPL2
		S_LLAG,					// S_LLAG
		S_I,					// S_I
		S_D,					// S_D
		S_DED,					// S_DED
		S_HS,					// S_HS
		S_LS,					// S_LS
		S_MID,					// S_MID
		S_AVE,					// S_AVE
		S_LIMT,					// S_LIMT
		S_VLMT1,				// S_VLMT1
		S_VLMT2,				// S_VLMT2
		S_ONF2,					// S_ONF2
		S_ONF3,					// S_ONF3
		S_DBND,					// S_DBND
		S_PGS,					// S_PGS
		S_SEL,					// S_SEL
		S_BUMP,					// S_BUMP
		S_AMR,					// S_AMR
		S_FG,					// S_FG
		S_IFG,					// S_IFG
		S_FLT,					// S_FLT
		S_SUM,					// S_SUM
		S_TPC,					// S_TPC
		S_ENG,					// S_ENG
		S_IENG,					// S_IENG
		S_ADD,					// S_ADD
		S_SUB,					// S_SUB
		S_MUL,					// S_MUL
		S_DIV,					// S_DIV
		S_SQR,					// S_SQR
		S_ABS,					// S_ABS
		S_GT,					// S_GT
		S_LT,					// S_LT
		S_EQ,					// S_EQ
		S_GE,					// S_GE
		S_LE,					// S_LE
		S_AT1,					// S_AT1
		LBLINFRD,				// LBLINFRD
		SFCP,					// SFCP
		SFCPEND,				// SFCPEND
		BLOCK,					// BLOCK
		BEND,					// BEND
		TRANL,					// TRANL
		TRANO,					// TRANO
		TRANA,					// TRANA

		TRANC,					// TRANC
		TRANCA,					// TRANCA
		TRANOA,					// TRANOA
		SEND,					// SEND
		TRANOC,					// TRANOC
		TRANOCA,				// TRANOCA
		TRANCO,					// TRANCO
		TRANCOC,				// TRANCOC
		STEPN,					// STEPN
		STEPD,					// STEPD
		STEPSC,					// STEPSC
		STEPSE,					// STEPSE
		STEPST,					// STEPST
		STEPR,					// STEPR
		STEPC,					// STEPC
		STEPG,					// STEPG
		STEPI,					// STEPI
		STEPID,					// STEPID
		STEPISC,				// STEPISC
		STEPISE,				// STEPISE
		STEPIST,				// STEPIST
		STEPIR,					// STEPIR

		TRANJ,					// TRANJ
		TRANOJ,					// TRANOJ
		TRANOCJ,				// TRANOCJ
		TRANCJ,					// TRANCJ
		TRANCOJ,				// TRANCOJ
		TRANCOCJ,				// TRANCOCJ
		TSET,					// TSET
		TAND,					// TAND
		ANDTAND,				// ANDTAND
		TANDO,					// TANDO
		ANDTANDO,				// ANDTANDO
		TRAN,					// TRAN
		ZOOMSTR,				// ZOOMSTR
		S_CONTSW,				// S_CONTSW
		S_FRCONTSW,				// S_FRCONTSW
		DCONTSW,				// DCONTSW
		ECONTSW,				// ECONTSW
		CONTWR,					// CONTWR
		PALERT,					// PALERT
		PABORT,					// PABORT
		//$17528 <- Add from MELDAS C6


		//$17528 -> Add From MELDAS C7

		J_SINFTYRD,				// J_SINFTYRD
		G_SINFTYRD,				// G_SINFTYRD
		J_SINFSTRD,				// J_SINFSTRD
		G_SINFSTRD,				// G_SINFSTRD
		Z_RCPREAD,				// Z_RCPREAD
		Z_RCPWRITE,				// Z_RCPWRITE
		G_CEXECUTE,				// G_CEXECUTE
		G_DIGIFLTR,				// G_DIGIFLTR
		G_ENVCALC,				// G_ENVCALC
		G_FFTSPECT,				// G_FFTSPECT
		G_LEASTSQ,				// G_LEASTSQ

		G_MTUNIT,				// G_MTUNIT
		G_MTMD,					// G_MTMD
		G_MULTIRG,				// G_MULTIRG

		S_SIDRD,				// S_SIDRD
		IPPSTRT1,				// IPPSTRT1
		IPPSTRT2,				// IPPSTRT2
		IPDSTRT1,				// IPDSTRT1
		IPDSTRT2,				// IPDSTRT2
		IPSIMUL,				// IPSIMUL
		IPJOG1,					// IPJOG1
		IPJOG2,					// IPJOG2
		IPOPR1,					// IPOPR1
		IPOPR2,					// IPOPR2
		IPSTOP1,				// IPSTOP1
		IPSTOP2,				// IPSTOP2
		IPSPCHG1,				// IPSPCHG1
		IPSPCHG2,				// IPSPCHG2
		IPTPCHG1,				// IPTPCHG1
		IPTPCHG2,				// IPTPCHG2
		IPABRST1,				// IPABRST1
		IPABRST2,				// IPABRST2
		ICCNTRD1,				// ICCNTRD1
		ICCNTRD2,				// ICCNTRD2
		ICRNGWR1,				// ICRNGWR1
		ICRNGWR2,				// ICRNGWR2
		ICPREWR1,				// ICPREWR1
		ICPREWR2,				// ICPREWR2
		ICLTHRD1,				// ICLTHRD1
		ICLTHRD2,				// ICLTHRD2
		ICSMPRD1,				// ICSMPRD1
		ICSMPRD2,				// ICSMPRD2
		ICCOVWR1,				// ICCOVWR1
		ICCOVWR2,				// ICCOVWR2
		ICFCNT1,				// ICFCNT1
		ICFCNT2,				// ICFCNT2
		ICRCNT1,				// ICRCNT1
		ICRCNT2,				// ICRCNT2
		ICPLSRD1,				// ICPLSRD1
		ICPLSRD2,				// ICPLSRD2
		ICPWM1,					// ICPWM1
		ICPWM2,					// ICPWM2

		ECMP,					// ECMP
		EDCMP,					// EDCMP
		EZCP,					// EZCP
		EDZCP,					// EDZCP

		CSSYNC,					// CSSYNC
		ECSSYNC,				// ECSSYNC
		CSJMP,					// CSJMP
		ECSJMP,					// ECSJMP

		/// <summary>
		/// Per its comment, ADDONEXE is compiled without producing an instruction, but it still
		/// takes a value in the sequence.
		/// </summary>
		ADDONEXE,				// ADD_ON_EXE : "/////ADD_ON_EXE compile with no instruction"
		G_SOCOPEN,				// G_SOCOPEN
		G_SOCCLOSE,				// G_SOCCLOSE
		G_SLMPSNDC,				// G_SLMPSNDC
		//$17528 <- Add From MELDAS C7

		BKCMPN_EQ,				// BKCMPND=
		/// <summary>
		/// The BKCMPN blocks list =, &lt;&gt;, &gt;, &lt;=, &lt;, &gt;=. This order differs from
		/// BKCMP_EQ to BKCMP_GE, so the two families cannot be mapped by offset.
		/// </summary>
		BKCMPN_NE,				// BKCMPND<>
		BKCMPN_GT,				// BKCMPND>
		BKCMPN_LE,				// BKCMPND<=
		BKCMPN_LT,				// BKCMPND<
		BKCMPN_GE,				// BKCMPND>=
		DBKCMPN_EQ,				// DBKCMPD=
		DBKCMPN_NE,				// DBKCMPD<>
		DBKCMPN_GT,				// DBKCMPD>
		DBKCMPN_LE,				// DBKCMPD<=
		DBKCMPN_LT,				// DBKCMPD<
		DBKCMPN_GE,				// DBKCMPD>=

		// C8
		SFRC,					// SFRC
		SFLC,					// SFLC
		BSFRC,					// BSFRC
		BSFLC,					// BSFLC
		SFTBRC,					// SFTBRC
		SFTBLC,					// SFTBLC
		RORC,					// RORC
		RCRC,					// RCRC
		DRORC,					// DRORC
		DRCRC,					// DRCRC
		ROLC,					// ROLC
		RCLC,					// RCLC
		DROLC,					// DROLC
		DRCLC,					// DRCLC

		IPRIGET,				// IPRIGET
		DIPRIGET,				// DIPRIGET
		DMB,					// DMB
		MEMRD,					// MEMRD
		MEMWR,					// MEMWR
		SCLN,					// SCLN
		DSCLN,					// DSCLN
		SCL2N,					// SCL2N
		DSCL2N,					// DSCL2N
		SERDATAN,				// SERDATAN
		DSERDATAN,				// DSERDATAN
		SORTDN,					// SORTDN
		DSORTDN,				// DSORTDN
		PRGNOGET,				/* PRGNOGET */
		G_FTPCGET,				/* G_FTPCGET */
		/// <summary>
		/// G_FTPCPUT is the last member and has the highest value. The trailing comma is legal in
		/// C#, so a new member can be appended after it without shifting any existing value.
		/// </summary>
		G_FTPCPUT,				/* G_FTPCPUT */
		// Members below were added at the end so that no earlier value moves; the ladder list
		// translators (220) name them.
		UnspecifiedAssist,		// PROGRAM command that names the function of an assist block
		Loa,					// LDA: load of a device handed to the assist function
		LdFall,					// LDFALL: falling-edge load inside an assist block
		PiNop,					// PINOP: no operation inside a PROCESS block
		MovB,					// MOVB: bit move
		mlTransCopy,			// row assignment (MIL) that 258's LdBody seeds a new ladder program's END row with
		// Named by the ladder converter front end (123) as another version of the MIL spelled its
		// ladder tokens, argument-block and SFC commands; appended so that no earlier value moves.
		TOKEN_DF, INVOKE_POINTER, FBTOKEN_PT_COM, TRANSITION, InputLinkAnd, InputLinkOr,
		IntroduceLabel, IntroducePo, Assign, GetOperator, PutOperator, NopConnection, PowerAtInput,
	}
}
