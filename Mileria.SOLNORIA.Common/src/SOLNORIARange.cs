/*
 * Represents a set of unsigned integer values as a list of inclusive [start, end] elements and
 * answers membership, contains-a-multiple and text-formatting queries over it. Each element stores
 * its bounds as two tagged Start/End values. The static And gathers these tagged values from every
 * input, sorts them and sweeps them with a stack in Marge. It does this first for each input on
 * its own, to merge overlapping or touching elements, and then across all inputs, to keep only the
 * stretches that every input covers. Most operations report failures as SOLNORIAReturnCode values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.SOLNORIA.Utility;
using Mileria.SOLNORIA.Common.Properties;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIARange
    {
        /// <summary>
        /// Start sorts before End at equal values because GetRanbeValueList orders by the integer
        /// value of this enum, and Marge depends on that tie order.
        /// </summary>
        protected enum SOLNORIARangeValueType
        {
            Start,
            End,
        }
        /// <summary>
        /// One bound of an element, tagged as start or end so that bounds from many elements can be
        /// mixed in one sorted list and still be told apart.
        /// </summary>
        protected class SOLNORIARangeValue
        {
            public SOLNORIARangeValueType eType { get; private set; }
            public uint uiValue { get; private set; }
            public SOLNORIARangeValue( SOLNORIARangeValueType eType, uint uiValue )
            {
                this.eType = eType;
                this.uiValue = uiValue;
            }
        }
        /// <summary>
        /// One inclusive interval whose bounds must satisfy start &lt;= end; the callers in this
        /// class check that before constructing, and the constructor itself does not.
        /// </summary>
        protected class SOLNORIARangeElement
        {
            private static readonly int START_INDEX = 0;
            private static readonly int END_INDEX = 1;
            private static readonly int VALUE_LIST_COUNT = 2;
            public SOLNORIARangeValue cStart
            {
                get { return m_cRangeValueList[START_INDEX]; }
                private set { m_cRangeValueList[START_INDEX] = value; }
            }
            public SOLNORIARangeValue cEnd
            {
                get { return m_cRangeValueList[END_INDEX]; }
                private set { m_cRangeValueList[END_INDEX] = value; }
            }
            /// <summary>
            /// Holds Start at index 0 and End at index 1; GetRangeValueList returns this same array
            /// so the sweep can read both bounds.
            /// </summary>
            private SOLNORIARangeValue[] m_cRangeValueList = new SOLNORIARangeValue[VALUE_LIST_COUNT];
            private string m_strFormat = string.Empty;
            public SOLNORIARangeElement( UInt32 uiStart, UInt32 uiEnd, string strFormat )
            {
                cStart = new SOLNORIARangeValue( SOLNORIARangeValueType.Start, uiStart );
                cEnd = new SOLNORIARangeValue( SOLNORIARangeValueType.End, uiEnd );
                m_strFormat = strFormat;
            }
            public bool IsInRange( uint uiValue )
            {
                return ( cStart.uiValue <= uiValue && uiValue <= cEnd.uiValue );
            }
            /// <summary>
            /// Reports whether some multiple of uiValue lies in [start, end]. If start is itself a
            /// multiple, the answer is true; otherwise integer division counts the multiples up to
            /// each bound, and different counts mean one falls in (start, end]. With uiValue 4, [5,
            /// 12] gives counts 1 and 3, so true (8 and 12), while [5, 7] gives 1 and 1, so false.
            /// A zero uiValue throws DivideByZeroException.
            /// </summary>
            public bool IsMultipleInRange( uint uiValue )
            {
                bool bResult = false;
                if ( cStart.uiValue % uiValue == 0 )
                {
                    bResult = true;
                }
                else
                {
                    uint startMultipleCount = cStart.uiValue / uiValue;
                    uint endMultipleCount = cEnd.uiValue / uiValue;
                    bResult = ( startMultipleCount != endMultipleCount );
                }
                return bResult;
            }
            /// <summary>
            /// A single-value element prints just that value through the element's format;
            /// otherwise both bounds are formatted and combined by the RANGE_FORMAT resource.
            /// </summary>
            public override string ToString()
            {
                string strRange = string.Empty;
                if ( cStart.uiValue == cEnd.uiValue )
                {
                    strRange = string.Format( SOLNORIACultureInfo.CurrentCulture, m_strFormat, cStart.uiValue );
                }
                else
                {
                    strRange = string.Format( SOLNORIACultureInfo.CurrentCulture, Resources.RANGE_FORMAT,
                                                                             string.Format( SOLNORIACultureInfo.CurrentCulture, m_strFormat, cStart.uiValue ),
                                                                             string.Format( SOLNORIACultureInfo.CurrentCulture, m_strFormat, cEnd.uiValue ) );
                }
                return strRange;
            }
            public SOLNORIARangeValue[] GetRangeValueList()
            {
                return m_cRangeValueList;
            }
        }
        protected List<SOLNORIARangeElement> cRangeElementList
        {
            get { return m_cRangeElementList; }
        }
        private List<SOLNORIARangeElement> m_cRangeElementList = new List<SOLNORIARangeElement>();
        /// <summary>
        /// Format string given to every element this range creates, used when values are printed.
        /// </summary>
        public string strFormat { get; private set; }
        /// <summary>
        /// Enumerable.Min over an empty list throws InvalidOperationException, so check
        /// IsEmptyRange before reading this or uiMaxEnd.
        /// </summary>
        public uint uiMinStart
        {
            get
            {
                return m_cRangeElementList.Min<SOLNORIARangeElement, uint>( delegate( SOLNORIARangeElement cElement )
                {
                    return cElement.cStart.uiValue;
                } );
            }
        }
        public uint uiMaxEnd
        {
            get
            {
                return m_cRangeElementList.Max<SOLNORIARangeElement, uint>( delegate( SOLNORIARangeElement cElement )
                {
                    return cElement.cEnd.uiValue;
                } );
            }
        }
        /// <summary>
        /// Creates an empty range, for which IsEmptyRange stays true until Set adds an element.
        /// </summary>
        public SOLNORIARange( string strFormat )
        {
            this.strFormat = strFormat;
        }
        /// <summary>
        /// Unlike Set, an inverted pair throws ArgumentException here instead of returning
        /// INVALID_ARGS.
        /// </summary>
        public SOLNORIARange( UInt32 uiStart, UInt32 uiEnd, string strFormat )
        {
            this.strFormat = strFormat;
            if ( uiEnd < uiStart )
            {
                throw new ArgumentException( "SOLNORIARange uiEnd < uiStart" );
            }
            cRangeElementList.Add( new SOLNORIARangeElement( uiStart, uiEnd, strFormat ) );
        }
        /// <summary>
        /// Stops at the first element that contains the value; an empty range gives false.
        /// IsMultipleInRange below scans the same way.
        /// </summary>
        public bool IsInRange( uint uiValue )
        {
            bool bResult = false;
            foreach ( var cElement in cRangeElementList )
            {
                bResult = cElement.IsInRange( uiValue );
                if ( bResult == true )
                {
                    break;
                }
            }
            return bResult;
        }
        public bool IsMultipleInRange( uint uiValue )
        {
            bool bResult = false;
            foreach ( var cElement in cRangeElementList )
            {
                bResult = cElement.IsMultipleInRange( uiValue );
                if ( bResult == true )
                {
                    break;
                }
            }
            return bResult;
        }
        public bool IsEmptyRange()
        {
            return ( cRangeElementList.Count == 0 );
        }
        /// <summary>
        /// Replaces all elements with one interval. On INVALID_ARGS the old elements are kept,
        /// because the check runs before Clear.
        /// </summary>
        public UInt32 Set( UInt32 uiStart, UInt32 uiEnd )
        {
            try
            {
                if ( uiEnd < uiStart )
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                cRangeElementList.Clear();
                cRangeElementList.Add( new SOLNORIARangeElement( uiStart, uiEnd, strFormat ) );
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Intersects all given ranges. cResultRange is set only on SUCCESS and stays null for any
        /// failure code. The result's elements use strFormat, not the inputs' formats. An empty
        /// input array yields an empty range with SUCCESS, and a null array is caught as
        /// SYSTEM_ERROR.
        /// </summary>
        public static UInt32 And( SOLNORIARange[] cTargetRangeList, out SOLNORIARange cResultRange, string strFormat = "" )
        {
            cResultRange = null;
            try
            {
                UInt32 uiRet = SOLNORIAReturnCode.SUCCESS;
                SOLNORIARange cCheckRange = new SOLNORIARange( strFormat );
                uiRet = SOLNORIARange.And( cTargetRangeList, cCheckRange.cRangeElementList, strFormat );
                if ( SOLNORIAReturnCode.SUCCESS != uiRet )
                {
                    return uiRet;
                }
                cResultRange = cCheckRange;
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// Elements appear in list order, joined by RANGE_DELIMITER; an empty range yields an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return string.Join( Resources.RANGE_DELIMITER, cRangeElementList.Select<SOLNORIARangeElement, string>( el => el.ToString() ).ToArray() );
        }
        /// <summary>
        /// Example: inputs [1,10] and [5,15] sort to S1, S5, E10, E15. At E10 both starts are on
        /// the stack, and depth 2 equals the input count, so [5,10] is emitted; at E15 the depth is
        /// 1, so nothing more is emitted.
        /// </summary>
        protected static UInt32 And( SOLNORIARange[] cTargetRangeList, List<SOLNORIARangeElement> cResultRangeElemenetList, string strFormat )
        {
            try
            {
                // Each input is first merged into disjoint elements, so that only one element per
                // input can be open at any point of the sweep.
                SOLNORIARange[] cNormalizedRangeList = new SOLNORIARange[ cTargetRangeList.Length ];
                for ( int index = 0; index < cTargetRangeList.Length; index++ )
                {
                    cNormalizedRangeList[ index ] = new SOLNORIARange( strFormat );
                    // With a check count of 1, Marge emits an element only when the stack depth
                    // before a pop is 1. This turns the input's overlapping or touching elements
                    // into their union, so [1,5] and [3,8] become [1,8].
                    UInt32 uiNormalizeRet = Marge( GetRanbeValueList( new SOLNORIARange[] { cTargetRangeList[ index ] } ), 1, cNormalizedRangeList[ index ].cRangeElementList, strFormat );
                    if ( SOLNORIAReturnCode.SUCCESS != uiNormalizeRet )
                    {
                        return uiNormalizeRet;
                    }
                }
                SOLNORIARangeValue[] cRangeValueList = GetRanbeValueList( cNormalizedRangeList );
                return Marge( cRangeValueList, cTargetRangeList.Count(), cResultRangeElemenetList, strFormat );
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>
        /// Flattens every bound of every element and sorts by value, then Start before End. For
        /// example, [1,3] and [3,6] sort as S1, S3, E3, E6, so the shared value 3 counts as covered
        /// by both.
        /// </summary>
        private static SOLNORIARangeValue[] GetRanbeValueList( SOLNORIARange[] cTargetRangeList )
        {
            return
            (
                from cRange in cTargetRangeList
                from cElement in cRange.cRangeElementList
                from cValue in cElement.GetRangeValueList()
                select cValue
            ).OrderBy( cTargetValue => cTargetValue.uiValue ).
              ThenBy( cTargetValue => ( int )cTargetValue.eType ).ToArray();
        }
        /// <summary>
        /// Each Start pushes onto the stack and each End pops. An element [popped start, end] is
        /// kept only when the depth before the pop equals iCheckCount. An End followed directly by
        /// a Start one higher is skipped together with that Start, so [1,3] and [4,6] stay one open
        /// stretch and come out as [1,6]. The result list is cleared first and filled only on
        /// success.
        /// </summary>
        private static UInt32 Marge( SOLNORIARangeValue[] cTargetRangeValueList, int iCheckCount, List<SOLNORIARangeElement> cResultRangeElementList, string strFormat )
        {
            try
            {
                if ( ( cTargetRangeValueList == null ) || ( cResultRangeElementList == null ) || ( strFormat == null ) )
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                cResultRangeElementList.Clear();
                List<SOLNORIARangeElement> cLocalRangeElementList = new List<SOLNORIARangeElement>();
                Stack<SOLNORIARangeValue> cStartStack = new Stack<SOLNORIARangeValue>();
                for ( int index = 0; index < cTargetRangeValueList.Count(); index++ )
                {
                    if ( SOLNORIARangeValueType.Start == cTargetRangeValueList[ index ].eType )
                    {
                        // Pairs with the End-side check below: this Start is not pushed, so the
                        // start already on the stack stays open across the seamless join.
                        if ( ( 0 < index ) && ( SOLNORIARangeValueType.End == cTargetRangeValueList[ index - 1 ].eType )
                                           && ( cTargetRangeValueList[ index - 1 ].uiValue + 1 == cTargetRangeValueList[ index ].uiValue ) )
                        {
                            // スキップ
                        }
                        else
                        {
                            cStartStack.Push( cTargetRangeValueList[ index ] );
                        }
                    }
                    else if ( SOLNORIARangeValueType.End == cTargetRangeValueList[ index ].eType )
                    {
                        // Pops only when the next bound does not continue this stretch at end + 1.
                        // An End reached with an empty stack throws on Pop, and the catch reports
                        // it as SYSTEM_ERROR.
                        if ( ( ( index + 1 ) >= cTargetRangeValueList.Count() ) || ( SOLNORIARangeValueType.Start != cTargetRangeValueList[ index + 1 ].eType )
                            || ( cTargetRangeValueList[ index ].uiValue + 1 != cTargetRangeValueList[ index + 1 ].uiValue ) )
                        {
                            int iStackValueCount = cStartStack.Count();
                            SOLNORIARangeValue cStartValue = cStartStack.Pop();
                            // After normalization, the depth counts how many inputs are open at
                            // once, so equality means every input covers the values up to this
                            // end.
                            if ( iCheckCount == iStackValueCount )
                            {
                                cLocalRangeElementList.Add( new SOLNORIARangeElement( cStartValue.uiValue, cTargetRangeValueList[ index ].uiValue, strFormat ) );
                            }
                        }
                    }
                    else
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                // Leftover starts mean the bounds were unbalanced, so nothing is written to the
                // result.
                if ( cStartStack.Count() != 0 )
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                cResultRangeElementList.AddRange( cLocalRangeElementList );
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
    }
}
