/* @file FBPlug.cs 
 * \brief This file contains code related to Functional Block Plug.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.Functions;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Class which represents "Plug" Functional Block.
    /// </summary>
    [Serializable()]
    public class Plug : PlugSocketEntity
    {
        #region Constructors
        /// <summary>
        /// Plug behaviour is entirely inherited from the shared plug and socket base class.
        /// </summary>
        public Plug(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {

        }
        #endregion
    }
}
