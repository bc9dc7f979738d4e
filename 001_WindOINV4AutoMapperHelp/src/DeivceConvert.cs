/*
 * Converts devices between the TCE.ICore IDevice interface and the simulator's SimulatorTCEDevice
 * in both directions, as AutoMapper type converters. Each Convert returns null when the context or
 * its source value is null. Otherwise it hands the member-by-member copy to the static Mapper, so
 * the maps from Device to SimulatorTCEDevice and from SimulatorTCEDevice to Device must already be
 * registered there.
 */
using AutoMapper;
using System;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects.Screen;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;


namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// !TCE.ICore.Interfaces.IDevice -> WindOINV3.CDC.SimulatorTCEDevice
    /// </summary>
    public class DeivceConvertToSimulator : ITypeConverter<IDevice, SimulatorTCEDevice>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public SimulatorTCEDevice Convert(ResolutionContext context)
        {
            SimulatorTCEDevice to;

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                // The cast to the concrete Device throws InvalidCastException for any other
                // IDevice implementation, even though the converter is declared for IDevice.
                Device from = (Device)context.SourceValue;
                to = Mapper.Map<SimulatorTCEDevice>(from);
                #endregion
            }
            #endregion
            return to;
        }
    }


    /// <summary>
    /// WindOINV3.CDC.SimulatorTCEDevice -> !TCE.ICore.Interfaces.IDevice
    /// </summary>
    public class DeivceConvertFromSimulator : ITypeConverter<SimulatorTCEDevice, IDevice>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public IDevice Convert(ResolutionContext context)
        {
            IDevice to;

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                // Maps to the concrete Device, which is then returned through the IDevice
                // interface.
                to = Mapper.Map<Device>(context.SourceValue);
                #endregion
            }
            #endregion
            return to;
        }
    }
}
