using System;
using System.Collections.Generic;

namespace FBCommonInterfaces
{
    /// <summary>
    /// Interface to hold the objects of FBD for copy - paste.
    /// </summary>
    public interface IFBDClipboardDataObject
    {
        /// <summary>
        /// These are the blocks held for paste, kept apart from the wires so that each can be
        /// re-created separately.
        /// </summary>
        List<IFunctionBlock> FunctionBlocks
        {
            get;
            set;
        }

        /// <summary>
        /// These wires are meant to connect blocks from FunctionBlocks; a wire whose end block is
        /// not in that list has nothing to attach to when pasted.
        /// </summary>
        List<IWire> Wires
        {
            get;
            set;
        }
       
        /// <summary>
        /// This list has no setter, so callers fill it through the returned list instead of
        /// replacing it.
        /// </summary>
        List<IFBEntity> Entities
        {
            get; 
        }

        /// <summary>
        /// Gets or sets the Text Object.
        /// </summary>
        /// <value>The Text Object.</value>
        List<ITextObject> TextObject
        {
            // Text notes travel in their own list because ITextObject is not an IFBEntity.
            get;
            set;
        }
    }
}
