/* @file FBSocket.cs 
 * \brief This file contains code related to Functional Block Socket.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using WindLDR.Globals.Functions;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Class which represents "Socket" Functional Block.
    /// </summary>
    [Serializable()]
    public class Socket : PlugSocketEntity
    {
        #region Constructors
        /// <summary>
        /// Socket behaviour is entirely inherited from the shared plug and socket base class.
        /// </summary>
        public Socket(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {

        }
        #endregion
    }
}
