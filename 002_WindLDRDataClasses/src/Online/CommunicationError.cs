/*
 * Holds a shared table of 47 long counters indexed by communication error number, created once by
 * the static constructor; callers read, increment or zero them by index.
 */
using WindLDR.DataClasses;

namespace WindLDR.DataClasses.Online
{
    public class CommunicationError
    {
        static CommunicationError()
        {
            m_CommErrorData = new long[m_MaxError];            
        }
        private static long[] m_CommErrorData;
        private const string m_communicationErrorFileName = "PLCCommunicationrErrorList.xml";
        private const int m_MaxError = 47;

        /// <summary>
        /// Valid indexes run from 0 to 46; any other index throws IndexOutOfRangeException.
        /// </summary>
        public static long GetErrorCount(int index)
        {
            return m_CommErrorData[index];
        }
        public static void IncrementErrorCount(int index)
        {
            m_CommErrorData[index]++;
        }
        public static void ClearErrorCount()
        {
            for (int i = 0; i < m_MaxError; i++)
            {
                m_CommErrorData[i] = 0;
            }
        }
    }
}
