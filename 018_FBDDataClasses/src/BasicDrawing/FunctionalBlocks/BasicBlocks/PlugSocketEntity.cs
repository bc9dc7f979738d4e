/* @file FBPlugSocketEntity.cs 
 * \brief This file contains code related to Functional Block for Plug and Socket
 * as both are similar with small changes.
 */
using System;
using System.Drawing;
using FBCommonInterfaces;
using FBD.CommonEnumerations;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    /// <summary>
    /// Shared base for plugs and sockets, which mirror the state of the block they link through
    /// SourceFB.
    /// </summary>
    [Serializable()]
    public class PlugSocketEntity : FunctionBlock
    {
        #region Constructors
        public PlugSocketEntity(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {

        }
        #endregion

        #region Properties
        public IFunctionBlock SourceFB { get; set; }

        public IFunctionBlock DestinationFB { get; set; }

        public int ConnectorNumber { get; set; }

        public IFunctionBlock PartnerFB { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// function to return monitor type for this FB.
        /// </summary>
        /// <returns>type of monitor for this fb</returns>
        public override int GetBlockMonitorType()
        {
            // SourceFB must be set before monitoring, since it is dereferenced without a check.
            if ((this.SourceFB).FunctionBlockType.Equals(FBType.EthernetSend))
            {
                return (int)FBType.EthernetSend;
            }

            // Any source other than EthernetSend uses monitor type 1.
            return 1;
        }

        /// <summary>
        /// This function returns actual monitor type.
        /// </summary>
        /// <returns></returns>
        public override int GetActualMonitorTypeForFB()
        {
            if ((this.SourceFB).FunctionBlockType.Equals(FBType.EthernetSend))
            {
                return (int)FBType.EthernetSend;
            }

            return 1;
        }

        /// <summary>
        /// This function returns a boolean value for FB to indicate whether it is used or not.
        /// </summary>
        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // The on/off state is taken from the source block, so a connector shows the same
                // state as its source.
                return this.SourceFB.IsFunctionBlockBitOn;
            }
        }

        /// <summary>
        /// This function returns a float value of line width.
        /// </summary>
        /// <returns>Returns a float value of line width.</returns>
        public override float GetDrawingLineWidthOfOutConnenctor()
        {
            // Links from an EthernetSend source are drawn one unit wider than the base width.
            if ((this.SourceFB).FunctionBlockType.Equals(FBType.EthernetSend))
            {
                return base.GetDrawingLineWidthOfOutConnenctor() + 1;
            }
            return base.GetDrawingLineWidthOfOutConnenctor();
        }
        #endregion
    }
}
