/*
 * Steps and checks values whose digits are the 4-bit nibbles of a uint, with DATATYPE fixing how
 * many nibbles count (twice its byte size). Each nibble position has a 16-bit rule in which bit d
 * set means digit d is allowed. Inc and Dec move to the next or previous allowed value like an
 * odometer, starting at nibble 0 and carrying into higher nibbles. A run of nibbles registered
 * with LinkNibbles is stepped as one counter bounded by its Min and Max instead of digit by digit.
 * ValidateAddress uses one Inc and one Dec to check a value, so rules and links must be set before
 * any stepping or checking.
 */
using System;
using System.Runtime.InteropServices;

namespace Common.Utility
{
    public class CNibbleValidation<DATATYPE>
    {
        /// <summary>
        /// One rule mask per nibble position, index 0 being the lowest nibble; bit d set allows
        /// digit d there.
        /// </summary>
        private ushort[] m_pNibbleRule = null;
        private int m_iMaxNibbleCount = 0;

        /// <summary>
        /// Slots for linked runs, one per byte of DATATYPE; LinkNibbles fills them and the stepping
        /// methods look runs up by start nibble.
        /// </summary>
        private NIBBLELINK_DATA[] m_pNLDArray = null;
        private int m_iMaxNLDCount = 0;

        #region Properties

        public Type type
        {
            get
            {
                return typeof(DATATYPE);
            }
        }

        #endregion

        /// <summary>
        /// For DATATYPE uint, Marshal.SizeOf gives 4, so there are 8 nibble rules and 4 link slots;
        /// every rule ends as 0xffff, allowing all sixteen digits.
        /// </summary>
        public CNibbleValidation()
        {
            // Bit연산을 바이트가 아닌 니블 단위로 수행하므로, DATATYPE의 바이트 수에 2를 곱해 니블 수를 구함
            m_iMaxNibbleCount = 2 * Marshal.SizeOf(typeof(DATATYPE));

            m_pNibbleRule = new ushort[m_iMaxNibbleCount];
            for (int iTemp = 0; iTemp < m_iMaxNibbleCount; iTemp++)
            {
                m_pNibbleRule[iTemp] = 0x0000;
                m_pNibbleRule[iTemp] = 0xffff;
            }

            m_iMaxNLDCount = Marshal.SizeOf(typeof(DATATYPE));
            m_pNLDArray = new NIBBLELINK_DATA[m_iMaxNLDCount];
            for (int iTemp = 0; iTemp < m_iMaxNLDCount; ++iTemp)
            {
                m_pNLDArray[iTemp] = new NIBBLELINK_DATA();
            }
        }

        ~CNibbleValidation()
        {
            m_pNibbleRule = null;
            m_pNLDArray = null;
        }

        /// <summary>
        /// Indexes at or beyond the nibble count are ignored; a negative index throws.
        /// </summary>
        public void SetNibbleRuleAt(int a_iNibbleIndex, ushort a_wNibbleRule)
        {
            if (a_iNibbleIndex < m_iMaxNibbleCount)
            {
                m_pNibbleRule[a_iNibbleIndex] = a_wNibbleRule;
            }
        }

        /// <summary>
        /// Positions past the top read as 0, a rule that allows no digit.
        /// </summary>
        public ushort GetNibbleRuleAt(int a_iNibbleIndex)
        {
            if (a_iNibbleIndex >= m_iMaxNibbleCount)
            {
                return 0;
            }
            
            return m_pNibbleRule[a_iNibbleIndex];
        }

        public ushort this[int index]
        {
            get
            {
                return GetNibbleRuleAt(index);
            }
            // The setter writes without the bounds check of SetNibbleRuleAt, so an out-of-range
            // index throws.
            set
            {
                m_pNibbleRule[index] = value;
            }
        }

        public ushort this[uint index]
        {
            get { return this[(int)index]; }
            set { this[(int)index] = value; }
        }

        /// <summary>
        /// Advances the value by one step. Example with nibble 0 limited to 0-9 (rule 0x03FF),
        /// nibble 1 allowing all digits and no linked run there: 0x09 wraps nibble 0 to 0 with a
        /// carry, nibble 1 goes from 0 to 1, and the result is 0x10 with 0 returned. A return of 1
        /// means the carry left the top nibble and the value wrapped round.
        /// </summary>
        private int Inc(ref uint a_Data)
        {
            int iResult = 1;
            for (int i = 0; (iResult != 0) && i < m_iMaxNibbleCount; i++)
            {
                // Linked-run handling is tried first, and -1 means no run starts at i, so the
                // single nibble is stepped. A run moves i to its last nibble so the loop's
                // increment continues after it.
                if (-1 == (iResult = IncNibbleLinkData(ref i, ref a_Data)))
                {
                    iResult = IncNibble(i, ref a_Data);
                }
            }

            return iResult;
        }

        /// <summary>
        /// Repeats single steps |factor| times, stepping down for a negative factor, and stops at
        /// the first wrap with 1. A factor of 0 changes nothing and returns 1.
        /// </summary>
        public int Inc(ref uint a_Data, int a_iIncrementFactor)
        {
            int iResult = 1;
            int iIncrementCount = (a_iIncrementFactor > 0) ? a_iIncrementFactor : (-1 * a_iIncrementFactor);

            for (int i = 0; i < iIncrementCount; i++)
            {
                iResult = (a_iIncrementFactor > 0) ? Inc(ref a_Data) : Dec(ref a_Data);
                if (iResult != 0)
                {
                    break;
                }
            }
            return iResult;
        }

        /// <summary>
        /// 현재 결과가 최대치이면 최소치로 바꾸고 1을 반환
        /// 현재 결과가 최대치가 아니면 Increase시키고 0을 반환
        /// </summary>
        /// <param name="a_iIndex"></param>
        /// <param name="a_Data"></param>
        /// <returns></returns>
        public int IncNibbleLinkData(ref int a_iIndex, ref uint a_Data) // iIndex 변경되므로 ref로 처리
        {
            int iResult = -1;
            // A run is found only when a_iIndex is exactly its start nibble.
            int iNLDIndex = GetNibbleLinkDataIndex(a_iIndex);
            if (iNLDIndex != -1)
            {
                iResult = 0;

                uint wData = GetNibbles(m_pNLDArray[iNLDIndex].m_iStartNibble,
                                        m_pNLDArray[iNLDIndex].m_iCountOfNibbles,
                                        a_Data);

                // Out-of-range run values are pulled back: below Min snaps to Min without a carry,
                // and at or above Max wraps to Min with a carry. Example: run start 2, count 2,
                // Min 0x10, Max 0x31 on 0x3100 reads 0x31, wraps to 0x10 and returns 1, giving
                // 0x1000.
                if (wData < m_pNLDArray[iNLDIndex].m_Min)
                {
                    wData = m_pNLDArray[iNLDIndex].m_Min;
                }
                else if (wData >= m_pNLDArray[iNLDIndex].m_Max)
                {
                    wData = m_pNLDArray[iNLDIndex].m_Min;
                    iResult = 1;
                }
                else
                {
                    // The run is shifted back to its real position so the IncNibble indices and
                    // rule masks match it; carries move from the run's lowest nibble upward, and
                    // if every digit wraps, a carry leaves the run.
                    wData <<= m_pNLDArray[iNLDIndex].m_iStartNibble * 4;

                    iResult = 1;
                    for (int i = m_pNLDArray[iNLDIndex].m_iStartNibble;
                        (0 != iResult) &&
                        (i < m_pNLDArray[iNLDIndex].m_iStartNibble + m_pNLDArray[iNLDIndex].m_iCountOfNibbles); i++)
                    {
                        iResult = IncNibble(i, ref wData);
                    }

                    wData >>= m_pNLDArray[iNLDIndex].m_iStartNibble * 4;
                }

                // The run is written back in all three cases.
                SetNibbles(m_pNLDArray[iNLDIndex].m_iStartNibble,
                            m_pNLDArray[iNLDIndex].m_iCountOfNibbles,
                            wData, ref a_Data);

                a_iIndex += m_pNLDArray[iNLDIndex].m_iCountOfNibbles - 1; // 계산에 의해 변경되면 실제적으로 a_Index가 변경됨
            }
            return iResult;
        }

        /// <summary>
        /// Reads a_iNibbleCount nibbles from a_iNibbleStartIndex. Example: start 1, count 2 on
        /// 0x12345678 shifts to 0x01234567 and masks with 0xFF, giving 0x67.
        /// </summary>
        public uint GetNibbles(int a_iNibbleStartIndex, int a_iNibbleCount, uint a_Data)
        {
            return ((a_Data >> (a_iNibbleStartIndex * 4)) & (uint)(0xffffffff >> ((8 - a_iNibbleCount) * 4)));
        }

        /// <summary>
        /// Returns 1 when the nibble wrapped, which the callers treat as a carry into the next
        /// nibble.
        /// </summary>
        public int IncNibble(int a_iIndex, ref uint a_Data)
        {
            NIBBLE Nibble = GetNibble(a_iIndex, a_Data);
            int iResult = GetNextNibbleValue(a_iIndex, ref Nibble);
            SetNibble(a_iIndex, Nibble, ref a_Data);
            return iResult;
        }

        /// <summary>
        /// Example: index 2, data 0x1234, nibble 9: clearing gives 0x1034 and the OR gives 0x1934.
        /// The nibble value is not masked, so it must stay within 0 to 15.
        /// </summary>
        public void SetNibble(int a_iNibbleIndex, NIBBLE a_Nibble, ref uint a_Data)
        {
            a_Data &= ~((uint)(0x0f << (a_iNibbleIndex * 4))); // 해당 니블 자리를 0x0f로 마스킹하여 초기화
            a_Data |= ((uint)a_Nibble.m_Data << (a_iNibbleIndex * 4));
        }

        public NIBBLE GetNibble(int a_iNibbleIndex, uint a_Data)
        {
            NIBBLE m_Nibble = new NIBBLE();
            m_Nibble.m_Data = (byte)(((byte)(a_Data >> (a_iNibbleIndex * 4))) & 0x0f);
            return m_Nibble;
        }

        /// <summary>
        /// 0~15 Data에서 Rule을 초과하면 0으로 돌린후 반환/(1~15로 가능, 0~15는 size 체크 필요)
        /// </summary>
        /// <param name="a_iNibbleIndex"></param>
        /// <param name="a_Nibble"></param>
        /// <returns></returns>
        public int GetNextNibbleValue(int a_iNibbleIndex, ref NIBBLE a_Nibble)
        {
            int iResult = 1;

            bool bEnd = true;

            // Searches upward from the current digit for the next allowed one. If none exists, the
            // second loop wraps to the lowest allowed digit not above the current one and 1 is
            // returned; with a rule of 0 the digit stays as it is and 1 is still returned.
            for (int i = a_Nibble.m_Data + 1; i <= 0x0f; i++)
            {
                if (GetBit(i, m_pNibbleRule[a_iNibbleIndex]))
                {
                    a_Nibble.m_Data = (byte)i;
                    iResult = 0;
                    bEnd = false;
                    break;
                }
            }

            if (bEnd)
            {
                for (int i = 0x00; i <= a_Nibble.m_Data; i++)
                {
                    if (GetBit(i, m_pNibbleRule[a_iNibbleIndex]))
                    {
                        a_Nibble.m_Data = (byte)i;
                        break;
                    }
                }
            }

            return iResult;
        }

        /// <summary>
        /// Mirror of Inc: steps down one value, borrowing from higher nibbles, and returns 1 when
        /// the value wrapped below its lowest allowed value.
        /// </summary>
        public int Dec(ref uint a_Data)
        {
            int iResult = 1;
            for (int i = 0; (iResult != 0) && i < m_iMaxNibbleCount; i++)
            {
                if (-1 == (iResult = DecNibbleLinkData(ref i, ref a_Data)))
                {
                    iResult = DecNibble(i, ref a_Data);
                }
            }
            return iResult;
        }

        /// <summary>
        /// 값을 낮춰주는
        /// </summary>
        /// <param name="a_Data"></param>
        /// <param name="a_iDecrementFactor"></param>
        /// <returns></returns>
        public int Dec(ref uint a_Data, int a_iDecrementFactor)
        {
            // Negating the factor lets Inc run the loop, so a positive factor steps down; a factor
            // of 0 returns 1.
            return Inc(ref a_Data, a_iDecrementFactor * -1 );
        }

        public int DecNibbleLinkData(ref int a_iIndex, ref uint a_Data)
        {
            int iResult = -1;

            int iNLDIndex = GetNibbleLinkDataIndex(a_iIndex);
            if (iNLDIndex != -1)
            {
                iResult = 0;

                uint wData = GetNibbles(m_pNLDArray[iNLDIndex].m_iStartNibble,
                                        m_pNLDArray[iNLDIndex].m_iCountOfNibbles,
                                        a_Data);

                // Mirror of the increment case: above Max snaps to Max without a borrow, and at or
                // below Min wraps to Max with a borrow.
                if (wData > m_pNLDArray[iNLDIndex].m_Max)
                {
                    wData = m_pNLDArray[iNLDIndex].m_Max;
                }
                else if (wData <= m_pNLDArray[iNLDIndex].m_Min)
                {
                    wData = m_pNLDArray[iNLDIndex].m_Max;
                    iResult = 1;
                }
                else
                {
                    wData <<= m_pNLDArray[iNLDIndex].m_iStartNibble * 4;

                    iResult = 1;
                    for (int i = m_pNLDArray[iNLDIndex].m_iStartNibble;
                        (0 != iResult) &&
                        (i < m_pNLDArray[iNLDIndex].m_iStartNibble + m_pNLDArray[iNLDIndex].m_iCountOfNibbles); i++)
                    {
                        iResult = DecNibble(i, ref wData);
                    }

                    wData >>= m_pNLDArray[iNLDIndex].m_iStartNibble * 4;
                }

                SetNibbles(m_pNLDArray[iNLDIndex].m_iStartNibble,
                            m_pNLDArray[iNLDIndex].m_iCountOfNibbles,
                            wData, ref a_Data);

                a_iIndex += m_pNLDArray[iNLDIndex].m_iCountOfNibbles - 1;
            }
            return iResult;
        }

        public int DecNibble(int a_iIndex, ref uint a_Data)
        {
            NIBBLE nibble = GetNibble(a_iIndex, a_Data);
            int iRusult = GetPrevNibbleValue(a_iIndex, ref nibble);
            SetNibble(a_iIndex, nibble, ref a_Data);
            return iRusult;
        }

        /// <summary>
        /// Example with rule 0x03FF: digit 0 has no allowed digit below it, so the second loop
        /// searches down from 15, stops at 9 and returns 1 as a borrow.
        /// </summary>
        public int GetPrevNibbleValue(int a_iNibbleIndex, ref NIBBLE a_Nibble)
        {
            int iResult = 1;

            int i = 0;
            bool bEnd = true;

            for (i = (a_Nibble.m_Data - 1); i >= 0; i--)
            {
                if (GetBit(i, m_pNibbleRule[a_iNibbleIndex]))
                {
                    a_Nibble.m_Data = (byte)i;
                    bEnd = false;
                    iResult = 0;
                    break;
                }
            }

            if (bEnd)
            {
                for (i = 0x0f; i >= a_Nibble.m_Data; --i)
                {
                    if (GetBit(i, m_pNibbleRule[a_iNibbleIndex]))
                    {
                        a_Nibble.m_Data = (byte)i;
                        break;
                    }
                }
            }
            return iResult;
        }

        /// <summary>
        /// Tests bit a_iIndex of the rule, which says whether digit a_iIndex is allowed.
        /// </summary>
        public bool GetBit(int a_iIndex, ushort a_wData)
        {
            return ((a_wData >> a_iIndex) & 0X0001) == 1;
        }

        /// <summary>
        /// Stores the run in the first slot whose start is -1 and returns 1. Slots are scanned in
        /// order, and the search stops with 0 when an earlier slot starts inside the new run or
        /// when no free slot exists.
        /// </summary>
        public int LinkNibbles(ref NIBBLELINK_DATA a_LinkNibbleData)
        {
            int iResult = 0;
            for (int i = 0; i < m_iMaxNLDCount; i++)
            {
                if (m_pNLDArray[i].m_iStartNibble >= a_LinkNibbleData.m_iStartNibble &&
                    m_pNLDArray[i].m_iStartNibble < (a_LinkNibbleData.m_iStartNibble + a_LinkNibbleData.m_iCountOfNibbles))
                {
                    break;
                }

                if (m_pNLDArray[i].m_iStartNibble == -1)
                {
                    m_pNLDArray[i] = a_LinkNibbleData;
                    iResult = 1;
                    break;
                }
            }

            return iResult;
        }

        /// <summary>
        /// Returns the slot whose start nibble equals a_iIndex, or -1 when the scan reaches the end
        /// without a match.
        /// </summary>
        public int GetNibbleLinkDataIndex(int a_iIndex)
        {
            int iNLDIndex;
            for (iNLDIndex = 0; iNLDIndex < m_iMaxNLDCount; iNLDIndex++)
            {
                if (0xffffffff == m_pNLDArray[iNLDIndex].m_iStartNibble)
                {
                    iNLDIndex = -1;
                    break;
                }
                else if (a_iIndex == m_pNLDArray[iNLDIndex].m_iStartNibble)
                {
                    break;
                }
            }

            if (iNLDIndex != m_iMaxNLDCount)
            {
                return iNLDIndex;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Clears a_iNibbleCount nibbles from a_iNibbleStartIndex and ORs in the new bits;
        /// a_NibblesData is not masked, so it must fit in that many nibbles.
        /// </summary>
        public void SetNibbles(int a_iNibbleStartIndex, int a_iNibbleCount, uint a_NibblesData, ref uint a_Data)
        {
            a_Data &= ~(((uint)(0xffffffff >> ((8 - a_iNibbleCount) * 4))) << (a_iNibbleStartIndex * 4));
            a_Data |= (a_NibblesData << (a_iNibbleStartIndex * 4));
        }

        /// <summary>
        /// Checks an address with a round trip: one step up and then one step down must return to
        /// the start, which catches an out-of-rule low position or linked run. The round trip only
        /// touches the low positions, so every nibble is then checked against its rule; a nibble
        /// whose rule allows no digit is unused and must hold 0.
        /// </summary>
        public bool ValidateAddress(uint a_Data)
        {
            bool bValidation = false;
            uint dwTempData = a_Data;
            // Example with nibble 0 limited to 0-9 and no linked run there: 0x0A steps up to 0x10
            // and back down to 0x09, which differs from the start, so it is rejected; 0x09 goes to
            // 0x10 and back to 0x09 and passes.
            this.Inc(ref dwTempData);
            this.Dec(ref dwTempData);
            if (dwTempData == a_Data)
            {
                bValidation = true;
                // At most 8 positions are checked, as a uint holds 8 nibbles.
                for (int i = 0; i < m_iMaxNibbleCount && i < 8; i++)
                {
                    if (!GetBit(GetNibble(i, a_Data).m_Data, m_pNibbleRule[i]) &&
                        (m_pNibbleRule[i] != 0 || GetNibble(i, a_Data).m_Data != 0))
                    {
                        bValidation = false;
                        break;
                    }
                }
            }
            return bValidation;
        }
    }
}
