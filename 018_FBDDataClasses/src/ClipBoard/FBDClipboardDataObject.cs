using System;
using System.Collections.Generic;
using FBCommonInterfaces;

namespace FBDDataClasses.ClipBoard
{
    /// <summary>
    /// This class represents the clipboard data object, which contains text objects, visible Function Blocks
    /// and wires
    /// </summary>
    [Serializable]
    public class FBDClipboardDataObject : IFBDClipboardDataObject
    {
        #region Members

        ///List of visible Function Blocks in the circuit diagram
        private List<IFunctionBlock> functionBlockList = new List<IFunctionBlock>();

        ///List of wires in the circuit diagram
        private List<IWire> connectedWireList = new List<IWire>();

        /// List of text objects in the Function Block tab, which need to be saved
        private List<ITextObject> textObjectList = new List<ITextObject>();
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for FBDClipboardDataObject class
        /// </summary>
        public FBDClipboardDataObject()
        {                    
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// TextObject to be edited (view/save only)
        /// </summary>
        public List<ITextObject> TextObject
        {
            set { textObjectList = value; }
            get { return textObjectList; }
        }
        /// <summary>
        /// List of Visible Function Blocks (view/save only)
        /// </summary>
        public List<IFunctionBlock> FunctionBlocks
        {
            set { functionBlockList = value; }
            get { return functionBlockList; }
        }
        /// <summary>
        /// List of Wires to be copied (view/save only)
        /// </summary>
        public List<IWire> Wires
        {
            set { connectedWireList = value; }
            get { return connectedWireList; }
        }

        /// <summary>
        /// A new list is built on every read. Blocks come first, then wires. Adding to the returned
        /// list does not change the clipboard object.
        /// </summary>
        public List<IFBEntity> Entities
        {
            get 
            {
                List<IFBEntity> entities = new List<IFBEntity>();

                // Text objects are not included in this list.
                foreach (IFunctionBlock fb in functionBlockList)
                {
                    entities.Add(fb);
                }

                foreach (IWire wire in connectedWireList)
                {
                    entities.Add(wire);
                }

                return entities; 
            }
        }
        #endregion
    }
}
