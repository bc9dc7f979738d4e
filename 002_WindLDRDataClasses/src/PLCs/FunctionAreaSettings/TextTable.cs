/*
 * Keeps texts by numeric id, each ending in a null character, and turns them into one byte block
 * for the PLC. GenerateBinaryCodes lays out a fixed header, a one-byte text count and a two-byte
 * offset slot for each id from 1 up to the largest id, followed by the encoded texts. It then
 * fills in the offsets and the size field. CharacterSetString names the encoding and must be set
 * before generating; BinaryCodes then returns the result.
 */
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public class TextTable : ITextTable
    {
        #region Data members

        /// <summary>
        /// Header field widths add up to 2 + 2 + 3 + 1 = 8, which is where the offset table begins
        /// (firstAddr below).
        /// </summary>
        private const int LengthOfSPCode = 2;
        private const int LengthOfJumpSize = 2;
        private const int LengthOfInsCode = 3;
        private const int LengthOfTotalNumber = 1;
        private const int LengthOfOffser = 2;

        private string characterSetString;

        //The key is the id of text, and the value is the content of text.
        private SortedDictionary<int, string> textList = new SortedDictionary<int, string>();

        private List<byte> binaryCodes = new List<byte>();

        #endregion

        #region Interface methods

        /// <summary>
        /// Texts pass through AddText again but already end in a null character, so they are not
        /// extended; binaryCodes is not copied, so the clone must regenerate it.
        /// </summary>
        public ITextTable DeepClone()
        {
            TextTable clone = new TextTable();
            clone.characterSetString = this.characterSetString;
            foreach (int id in textList.Keys)
            {
                clone.AddText(id, textList[id]);
            }

            return clone;
        }

        public int GetNumberOfTexts()
        {
            return textList.Count;
        }

        /// <summary>
        /// Linear search over the keys; returns null when the id is absent.
        /// </summary>
        public string GetText(int id)
        {
            string retString = null;

            try
            {
                foreach (int key in textList.Keys)
                {
                    if (key == id)
                    {
                        retString = textList[key];
                        break;
                    }
                }
            }
            catch
            {
                retString = null;
            }

            return retString;
        }

        #endregion

        #region To Generate Binary Codes Methods

        /// <summary>
        /// Generate the binary codes for the text table (SP045).
        /// </summary>
        public void GenerateBinaryCodes()
        {
            List<int> offsetList;
            Encoding encode;

            int currentAddr = 0;
            binaryCodes.Clear();
            binaryCodes.Add(158);
            binaryCodes.Add(0x00);
            currentAddr += LengthOfSPCode;
            // Size field placeholder, filled in at the end from the final length.
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            currentAddr += LengthOfJumpSize;
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            binaryCodes.Add(0x00);
            currentAddr += LengthOfInsCode;
            int numberOfText = 0;
            // Keys enumerate in ascending order, so this leaves the largest id, or 0 when the
            // table is empty; keys { 1, 3 } give three slots. The cast below keeps only the low 8
            // bits.
            foreach (int id in textList.Keys)
            {
                numberOfText = id;
            }
            binaryCodes.Add((byte)numberOfText);
            ++currentAddr;
            for (int i = 0; i < numberOfText; i++)
            {
                binaryCodes.Add(0x00);
                binaryCodes.Add(0x00);
                currentAddr += LengthOfOffser;
            }

            GlobalFunctions.AdjustJumpSize(binaryCodes, ref currentAddr);

            offsetList = new List<int>(numberOfText);
            encode = Encoding.GetEncoding(this.characterSetString);

            // The offset is recorded before encoding so that its slot exists. An id missing from
            // textList throws KeyNotFoundException, which, like an encoding failure, leaves offset
            // 0 and writes no text bytes.
            for (int textId = 1; textId <= numberOfText; textId++)
            {
                offsetList.Add(currentAddr);
                byte[] tempChar;

                try
                {
                    tempChar = encode.GetBytes(textList[textId]);
                }
                catch
                {
                    offsetList[textId - 1] = 0;
                    continue;
                }

                binaryCodes.AddRange(tempChar);
                currentAddr += tempChar.Length;
                GlobalFunctions.AdjustJumpSize(binaryCodes, ref currentAddr);
            }

            for (int i = 0; i < offsetList.Count; i++)
            {
                // Offsets are written low byte first, so 0x012C becomes 0x2C, 0x01.
                int firstAddr = 8;

                if (offsetList[i] == 0)
                {
                    binaryCodes[firstAddr + i * 2] = 0x00;
                    binaryCodes[firstAddr + 1 + i * 2] = 0x00;
                    continue;
                }

                binaryCodes[firstAddr + i * 2] = (byte)((offsetList[i]) & 0xFF);
                binaryCodes[firstAddr + 1 + i * 2] = (byte)(((offsetList[i]) & 0xFF00) >> 8);
            }

            // The bytes after the first four, divided by four with the remainder dropped, are
            // stored low byte first; a 44-byte block gives 10.
            int totaln = (binaryCodes.Count - 2 - 2) / 4;
            binaryCodes[2] = (byte)(totaln & 0xFF);
            binaryCodes[3] = (byte)((totaln & 0xFF00) >> 8);
        }

        #endregion

        #region Access Data Member

        public List<byte> BinaryCodes
        {
            get { return binaryCodes; }
        }

        #endregion

        /// <summary>
        /// Add a new text with specific id.
        /// </summary>
        /// <param name="id">Text ID</param>
        /// <param name="text"></param>
        public void AddText(int id, string text)
        {
            // Appends a null character unless the text already ends with one, so an empty text
            // becomes a single null character. A null text throws here, and a duplicate id throws
            // from Add.
            string newText = text;
            if (text.Length == 0 || text[text.Length - 1] != 0)
            {
                newText = text + "\0";
            }

            textList.Add(id, newText);
        }

        /// <summary>
        /// Returns the live dictionary, so texts added through it skip the terminator that AddText
        /// adds.
        /// </summary>
        public SortedDictionary<int, string> GetTextList()
        {
            return textList;
        }

        public void ClearAllTexts()
        {
            textList.Clear();
        }

        public void ClearText(int id)
        {
            textList.Remove(id);
        }

        /// <summary>
        /// Must be a name that Encoding.GetEncoding accepts; if it is left unset,
        /// GenerateBinaryCodes throws at that call.
        /// </summary>
        public string CharacterSetString
        {
            set { this.characterSetString = value; }
        }
    }
}
