/*
 * Defines the basic logic blocks. Each subclass decides in its constructor which connectors may be
 * inverted and which start inverted, and supplies its symbol and connector names. NAND, NOR and
 * XNOR reuse the AND, OR and XOR symbols with the output inverted from the start. TruthTable also
 * keeps 16 output bits, packs them into a 2-byte word for the code file, unpacks that word when
 * reading, and copies the bits when cloned. FBSOTD and FBSOTU have one input that may be inverted,
 * and each adds 2 reserve bytes.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using FBCommonInterfaces;
using FBDDataClasses.BasicDrawing.FunctionalBlocks;

namespace FBDDataClasses.FunctionaBlocks.BasicBlocks
{
    [Serializable]
    public class FBSOTD : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBSOTD(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            InputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// Two zero bytes of reserve data follow this block.
        /// </summary>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];

        }

        /// <summary>
        /// Every input index gives IN, because the block has a single input.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index) { return "IN"; }
        public override string GetParameterNameForOutPutConnector() { return "OUT"; }

        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("INPUT_0");
        }
    }

    [Serializable]
    public class FBSOTU : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBSOTU(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            InputConnectors[0].IsInversionPossible = true;
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }

        /// <summary>
        /// Same single-input naming and reserve bytes as FBSOTD.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index) { return "IN"; }
        public override string GetParameterNameForOutPutConnector() { return "OUT"; }
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            return XMLResourceManager.Default.GetMLString("INPUT_0");
        }
    }

    [Serializable]
    public class NAND : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public NAND(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            OutputConnectors[0].IsInverted = true;
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }

        }

        public override string BlockSymbol
        {
            get { return "&"; }
        }

        /// <summary>
        /// Indexes 1 to 4 map to IN1 to IN4. Any other index, including 0, gives an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            else if (index == 3)
            {
                parameterName = "IN3";
            }
            else if (index == 4)
            {
                parameterName = "IN4";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class TruthTable : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        /// <summary>
        /// Holds 16 entries, each expected to be 0 or 1. Entry i becomes bit i of the word written
        /// by GetFunctionBlockSpecificBinaryData.
        /// </summary>
        private byte[] binaryparameters = new byte[16];

        public TruthTable(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
            // Unlike the other logic blocks here, the truth table's output may also be inverted.
            OutputConnectors[0].IsInversionPossible = true;

        }

        public override string BlockSymbol
        {
            // The symbol shown is the block's own name.
            get { return this.FunctionBlockName; }
        }

        public byte[] Binaryparameters
        {
            get { return binaryparameters; }
            set { binaryparameters = value; }
        }

        public override byte[] GetReserveDataForFunctionBlock()
        {
            return new byte[2];
        }
        /// <summary>
        /// Builds a binary string with the last entry first, so entry i becomes bit i of the word.
        /// For example, entries 0 and 2 set to 1 give the string ...0101, which is 5, written as 05
        /// 00 on a little-endian host. The entries must be 0 or 1, or Convert.ToInt32 cannot parse
        /// the string.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            byte[] lengbytes = new byte[2];
            StringBuilder binaryString = new StringBuilder();
            for (int i = Binaryparameters.Count() - 1; i >= 0; i--)
            {
                binaryString.Append(Binaryparameters[i]);
            }
            byte[] byteArray = BitConverter.GetBytes((ushort)Convert.ToInt32(binaryString.ToString(), 2));
            lengbytes[0] = byteArray[0];
            lengbytes[1] = byteArray[1];
            return lengbytes;
        }

        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            else if (index == 3)
            {
                parameterName = "IN3";
            }
            else if (index == 4)
            {
                parameterName = "IN4";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Reads the first two buffer bytes as a word, low byte first. Swapping them into intvalue
        /// lets the hex string read high byte first: bytes 05 00 become "0005", which is 5.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, WindLDR.CommonInterfaces.TagManager.ISymbolTable symboltable)
        {
            ushort functionBlockData = 0;
            byte[] intvalue = new byte[2];
            intvalue[0] = codeFileData[1];
            intvalue[1] = codeFileData[0];

            //Delete the BIT operand's binary data
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            functionBlockData = ushort.Parse(BitConverter.ToString(intvalue, 0).Replace("-", ""), System.Globalization.NumberStyles.AllowHexSpecifier);
            char[] functionTableBitPattern = new char[16];

            int index = 0;
            // Collects the bits least significant first. The loop stops once the remaining value
            // is 0, and the next loop fills the rest with '0'.
            while (functionBlockData != 0 && index < 16)
            {
                functionTableBitPattern[index++] = (functionBlockData & 1) == 1 ? '1' : '0';
                functionBlockData >>= 1;
            }

            while (index < 16)
            {
                functionTableBitPattern[index++] = '0';
            }

            // After both loops index is 16, so the whole array is reversed and holds the most
            // significant bit first.
            Array.Reverse(functionTableBitPattern, 0, index);


            // The bits go into the block passed by reference, not into this instance. The cast
            // throws if that block is not a TruthTable.
            TruthTable truthTable = (TruthTable)block;
            // Reading from the end undoes the reverse, so entry i gets bit i, as
            // GetFunctionBlockSpecificBinaryData expects. The value 5 sets entries 0 and 2.
            for (int i = 0; i < functionTableBitPattern.Count(); i++)
                truthTable.Binaryparameters[i] = (functionTableBitPattern[functionTableBitPattern.Count() - 1 - i].ToString() != "0") ? (byte)1 : (byte)0;
        }

        /// <summary>
        /// Copies the entries into a new array so the clone and the original do not share one truth
        /// table. The base class then copies the remaining properties.
        /// </summary>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            byte[] temp = new byte[Binaryparameters.Length];
            for (int i = 0; i < Binaryparameters.Length; i++)
                temp[i] = Binaryparameters[i];
            ((TruthTable)newFunctionBlock).Binaryparameters = temp;
            return base.DeepCloneParameterAndAddtionalProperties(newFunctionBlock);
        }
    }

    [Serializable]
    public class XNOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public XNOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            OutputConnectors[0].IsInverted = true;
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        public override string BlockSymbol
        {
            get { return "=1"; }
        }

        /// <summary>
        /// Only IN1 and IN2 are named. Any other index gives an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class FBAND : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBAND(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        public override string BlockSymbol
        {
            get { return "&"; }
        }

        /// <summary>
        /// Indexes 1 to 4 map to IN1 to IN4. Any other index gives an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            else if (index == 3)
            {
                parameterName = "IN3";
            }
            else if (index == 4)
            {
                parameterName = "IN4";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class FBNOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBNOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has  inversion
            OutputConnectors[0].IsInverted = true;
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        public override string BlockSymbol
        {
            get { return ">=1"; }
        }

        /// <summary>
        /// Same mapping as the OR block: IN1 to IN4 for indexes 1 to 4, empty otherwise.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            else if (index == 3)
            {
                parameterName = "IN3";
            }
            else if (index == 4)
            {
                parameterName = "IN4";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class FBOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        public override string BlockSymbol
        {
            get { return ">=1"; }
        }

        /// <summary>
        /// Indexes 1 to 4 map to IN1 to IN4. Any other index gives an empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            else if (index == 3)
            {
                parameterName = "IN3";
            }
            else if (index == 4)
            {
                parameterName = "IN4";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }

    [Serializable]
    public class FBXOR : FBDDataClasses.BasicDrawing.FunctionalBlocks.FunctionBlock
    {
        public FBXOR(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            //intially the block has no inversion
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
        }

        public override string BlockSymbol
        {
            get { return "=1"; }
        }

        /// <summary>
        /// Like XNOR, only IN1 and IN2 are named.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string parameterName = string.Empty;
            if (index == 1)
            {
                parameterName = "IN1";
            }
            else if (index == 2)
            {
                parameterName = "IN2";
            }
            return parameterName;
        }

        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
    }
}
