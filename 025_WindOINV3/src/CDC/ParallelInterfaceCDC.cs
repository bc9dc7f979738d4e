/*
 * Marks an interface as parallel and adds no settings of its own; copying and cloning pass
 * everything to the base copy constructor.
 */
using System;
using System.Xml.Serialization;
using GartaVan;
namespace WindOINV3.CDC
{
    /// <summary>
    /// Represents the parallel communication interface.
    /// </summary>  
    public class ParallelInterfaceCDC : InterfaceBaseCDC
    {
        #region <<Constructor/Destructor>>
        public ParallelInterfaceCDC()
        {
            this.CommunicationInterfaceType = eCommunicationInterfaceType.E_COMM_INTERFACE_PARALLEL;
        }
        /// <summary>
        /// The parallel type tag is not set here, so a copy keeps whatever base(...) copies.
        /// </summary>
        public ParallelInterfaceCDC(ParallelInterfaceCDC a_ParallelInterfaceCDC)
            : base(a_ParallelInterfaceCDC)
        {
        }
        #endregion << Constructor/Destructor >>
        #region <<Methods>>

        public override Object Clone()
        {
            return new ParallelInterfaceCDC(this);
        }
        #endregion
    }
}
