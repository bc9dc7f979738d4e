/*
 * Saves and loads a whole function block diagram as one binary stream: a ushort block count and
 * the blocks, then a ushort wire count and the wires, then an int text-object count and the text
 * objects. Saving builds all three sections in one DataBuffer and writes it to the file in a
 * single call. Loading is split: ReadFunctionalBlockDiagram reads blocks and then wires, and
 * ReadTextObject must be called afterwards on the same stream to read the last section. Wires
 * refer to blocks by type and block number, so blocks have to be read before wires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.TagManager;
using System.Drawing;
using WindLDR.Globals;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using CommonInterfaces;
using FBCommonInterfaces;
using WindLDR.ScriptManager.ScriptClasses;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.Globals.Functions;
using FBDSerialization.Factory;
using FBDSerialization.Wire;
using FBD.CommonEnumerations;
using FBDDataClasses;
using FBDDataClasses.Wire;

namespace FBDSerialization
{
    /// <summary>
    /// This Class Serializes and Deserializes the Function Block Diagram.
    /// </summary>
    public class FBPSerialization
    {

        #region Fields

        private FileStream file;
        private ISymbolTable symbolTable;
        private static FBPSerialization instance;
        #endregion

        #region Methods

        #region Save Functional Block Diagram 
        /// <summary>
        /// This Method Saves the FunctionBlockDiagram element collection and the wire collection to a particular file.
        /// </summary>
        /// <param name="totalFunctionBlock">The count of function blocks in the FBelement collection</param>
        /// <param name="totalLines">The count of wires in the wire collection</param>
        /// <param name="FBElements">The collecton of FBelements</param>
        /// <param name="file">The file to which FBelements have to be saved</param>
        public void SaveFunctionBlockDiagram(int totalFunctionBlock, int totalLines, List<IFBEntity> FBElements, FileStream file,ISymbolTable symbTab, List<ITextObject> TextObjectElements)
        {
            this.file = file;
            DataBuffer buffer = new DataBuffer();
            // The sections must be written in this order because the read methods consume them in
            // this order.
            WriteFunctionBlockData(buffer, totalFunctionBlock, FBElements, symbTab);
            WriteWireData(buffer, totalLines, FBElements);
            WriteTextObjectData(buffer, TextObjectElements);
            this.file.Write(buffer.GetDataBuffer(), 0, buffer.Size);
        }

        private void WriteTextObjectData(DataBuffer buffer, List<ITextObject> TextObjectElements)
        {
            // Text objects use an int count, unlike the ushort counts of blocks and wires; each
            // entry is X, Y, width, height, then the text as a UTF-8 byte count followed by its
            // bytes.
            buffer.Add(TextObjectElements.Count);
            foreach (ITextObject textObject in TextObjectElements)
            {
                buffer.Add(textObject.Location.X);
                buffer.Add(textObject.Location.Y);
                buffer.Add(textObject.Width);
                buffer.Add(textObject.Height);
                buffer.Add(System.Text.Encoding.UTF8.GetByteCount(textObject.Text));
                buffer.Add(System.Text.Encoding.UTF8.GetBytes(textObject.Text));
            }
        }

        private void WriteFunctionBlockData(DataBuffer buffer, int totalBlocks, List<IFBEntity> FBElements, ISymbolTable symbolTable)
        {         
            FunctionBlockSerializer serializer = null;
            // The count comes from the caller, not from the loop, so it must equal the number of
            // non-wire elements that write data, or the reader will read the wrong number of
            // blocks; the ushort cast keeps the low 16 bits, so 65536 would be written as 0.
            buffer.Add((ushort)totalBlocks);
            foreach (IFBEntity element in FBElements)
            {
                if (element is IWire)
                {
                    continue;
                }
                // A type for which no serializer is returned writes no bytes, so that block is
                // absent from the file.
                serializer = FBDSerializeObjectCreator.Instance.GetSerializer(element.FunctionBlockType, symbolTable, 173);
                if (serializer != null)
                {
                    serializer.Serialize(element as IFunctionBlock, buffer);
                }
            }
        }

        private void WriteWireData(DataBuffer buffer, int totalLines, List<IFBEntity> FBPElements)
        {
            WireSerializer serializer = new WireSerializer();
            // As with blocks, totalLines must equal the number of wires that write data; a wire
            // whose source or end connector has no block writes nothing.
            buffer.Add((ushort)totalLines);
            foreach (IFBEntity element in FBPElements)
            {
                if (element is IWire)
                {
                    serializer.Serialize(element as IWire, buffer);
                }
            }
        }
        #endregion

        #region Read Functional Block Diagram 
        /// <summary>
        /// This Method Reads the FBelement collection and the wire collection from a particular file.
        /// </summary>
        /// <param name="file">The file to which FBelements have to be deserialized</param>
        public List<IFBEntity> ReadFunctionalBlockDiagram(FileStream file, ISymbolTable symbTab, int fileVersion)
        {
            List<IFBEntity> FBPElements = new List<IFBEntity>();
            this.file = file;
            // The reader is not disposed, so the stream stays open for the later ReadTextObject
            // call.
            BinaryReader reader = new BinaryReader(file);
            ReadFunctionBlockData(reader, FBPElements, symbTab, fileVersion);
            // Blocks are read first because each wire is resolved against the blocks already in
            // the list; wires are appended after the blocks.
            ReadWireData(reader, FBPElements, fileVersion);
            return FBPElements;
        }
        /// <summary>
        /// This Method Reads the text object collection from a particular file.
        /// </summary>
        /// <param name="file">The file from which text objects have to be deserialized</param>
        public List<ITextObject> ReadTextObject(FileStream file, int fileVersion)
        {
            List<ITextObject> TextObjectElements = new List<ITextObject>();
            this.file = file;
            BinaryReader reader = new BinaryReader(file);            
            // Expects the stream to be positioned at the text-object section, that is, after
            // ReadFunctionalBlockDiagram has consumed the blocks and wires.
            int count = reader.ReadInt32();
            for (int iIndex = 0; iIndex < count; iIndex++)
            {
                int locX = reader.ReadInt32();
                int locY = reader.ReadInt32();

                ITextObject txtObject = new FBDDataClasses.TextObject.TextObjectInfo(new Point(locX, locY));
                // IDs follow file order starting at 1, so the third object read gets ID 3; no ID
                // is stored in the file.
                txtObject.TextObjectID = iIndex + 1;
                int width = reader.ReadInt32();
                txtObject.Width = width;
                int height = reader.ReadInt32();
                txtObject.Height = height;

                int strLen = reader.ReadInt32();
                string text = Encoding.UTF8.GetString(reader.ReadBytes(strLen));
                txtObject.Text = text;

                TextObjectElements.Add(txtObject);
            }
            return TextObjectElements;
        }

        private void ReadFunctionBlockData(BinaryReader binaryReader, List<IFBEntity> fbEntities, ISymbolTable symbolTable, int fileVersion)
        {
            FunctionBlockSerializer serializer = null;
            ushort blockCount = binaryReader.ReadUInt16();
            for (int i = 0; i < blockCount; i++)
            {
                // The type is read here rather than in Deserialize because it selects the
                // serializer; Deserialize starts reading at the block number.
                int type = binaryReader.ReadUInt16();
                serializer = FBDSerializeObjectCreator.Instance.GetSerializer((FBType)type, symbolTable, fileVersion);
                if (serializer != null)
                {
                    fbEntities.Add(serializer.Deserialize(type, binaryReader));
                }
            }
            FBProvider.Instance.ClearFBListForUnSupportedPLC(true);
        }

        private void ReadWireData(BinaryReader binaryReader, List<IFBEntity> fbEntities, int fileVersion)
        {
            List<IFBEntity> fbEntitiesLocal = new List<IFBEntity>();
            // The snapshot holds only the blocks read so far, so lookups in Deserialize do not
            // scan the wires appended to fbEntities inside the loop.
            fbEntitiesLocal.AddRange(fbEntities);
            WireSerializer serializer = new WireSerializer();
            ushort fbCount = binaryReader.ReadUInt16();
            for (int i = 0; i < fbCount; i++)
            {
                serializer.FileVersion = fileVersion;
                fbEntities.Add(serializer.Deserialize(binaryReader, fbEntitiesLocal));
            }
        }
        #endregion

        /// <summary>
        /// Gets the FBPSerialization instance.
        /// </summary>
        public static FBPSerialization Instance 
        {
            get 
            {                
                if (instance == null)
                {
                    return new FBPSerialization();
                }
                return instance; 
            }
        }
        #endregion

        /// <summary>
        /// Writes each script of the program to its own .sip file under the Scripts folder of
        /// workingDirectory, named from its ID and name, so ID 3 named Init gives "3 Init.sip"; an
        /// existing file is overwritten, and each script's usage count is reset to 0 as it is
        /// saved.
        /// </summary>
        public void SaveScriptFilesForFBD(IProgramEditor programEditor, string workingDirectory)
        {
            var scriptTable = programEditor.ScriptTable.GetScriptList;
            IPlc plc = programEditor.GetPlc();

            foreach (KeyValuePair<int, IScript> entry in programEditor.ScriptTable.GetScriptList)
            {
                IScript script = entry.Value;
                script.NoOfTimesUsed = 0;
                String fileName = script.ScriptId.ToString() + " " + script.ScriptName;
                string filePath = workingDirectory + GlobalFunctions.AppendDirectorySeparator("Scripts") + fileName + ".sip";

                // Setting the attributes to Normal clears a read-only flag; without this,
                // FileMode.Create on a read-only file would throw UnauthorizedAccessException.
                if (System.IO.File.Exists(filePath))
                    System.IO.File.SetAttributes(filePath, System.IO.FileAttributes.Normal);
                using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write))
                {
                    ScriptSerialzer scriptSerializer = new ScriptSerialzer();
                    scriptSerializer.WriteScript(fileStream, script);
                }
            }
        }
    }
}
