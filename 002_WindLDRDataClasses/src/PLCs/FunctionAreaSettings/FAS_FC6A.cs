using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area setting data common to the FC6A series (brick and book CPU modules):
    /// expansion modules, cartridges, communication modules, Bluetooth and the HMI module network.
    /// </summary>
    public class FAS_FC6A : FAS, IFASforExpansionModule
    {
    }
}
