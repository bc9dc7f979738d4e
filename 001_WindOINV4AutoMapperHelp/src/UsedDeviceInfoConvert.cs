/*
 * Converts used-device tables, which are dictionaries from an integer key to a list of used-device
 * records, between the script compiler's UsedDeviceInfo and the simulator's
 * SimulatorUsedDeviceInfo. Each converter copies every key unchanged and hands the whole list to
 * the static Mapper. The Mapper converts that list element by element using the registered item
 * map. A null context or source gives null, and an empty source gives an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AutoMapper;
using WindLDR.ScriptManager.ScriptCompiler;

using WindOINV3.CDC;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// Dictionary<int, List<UsedDeviceInfo>>  -> Dictionary<int, List<SimulatorUsedDeviceInfo>> 
    /// </summary>
    public class UsedDeviceInfoToSimulator : ITypeConverter<Dictionary<int, List<UsedDeviceInfo>>, Dictionary<int, List<SimulatorUsedDeviceInfo>>> 
    {
        /// <summary>
        /// Convert
        /// </summary>
        public Dictionary<int, List<SimulatorUsedDeviceInfo>> Convert(ResolutionContext context)
        {
            Dictionary<int, List<SimulatorUsedDeviceInfo>> to = new Dictionary<int, List<SimulatorUsedDeviceInfo>>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                Dictionary<int, List<UsedDeviceInfo>> from = (Dictionary<int, List<UsedDeviceInfo>>)context.SourceValue;

                // The source dictionary's int keys are unique, so Add cannot fail on a duplicate.
                // The new dictionary uses the default int comparer.
                foreach (KeyValuePair<int, List<UsedDeviceInfo>> kv in from)
                {
                    // What a null list becomes is decided by the static Mapper's configuration,
                    // not by this converter.
                    to.Add(kv.Key, Mapper.Map<List<SimulatorUsedDeviceInfo>>(kv.Value));
                }
                #endregion
            }
            #endregion
            return to;
        }
    }

    /// <summary>
    /// Dictionary<int, List<SimulatorUsedDeviceInfo>>  -> Dictionary<int, List<UsedDeviceInfo>>
    /// </summary>
    public class UsedDeviceInfoFromSimulator : ITypeConverter<Dictionary<int, List<SimulatorUsedDeviceInfo>>, Dictionary<int, List<UsedDeviceInfo>>>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public Dictionary<int, List<UsedDeviceInfo>> Convert(ResolutionContext context)
        {
            Dictionary<int, List<UsedDeviceInfo>> to = new Dictionary<int, List<UsedDeviceInfo>>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                Dictionary<int, List<SimulatorUsedDeviceInfo>> from = (Dictionary<int, List<SimulatorUsedDeviceInfo>>)context.SourceValue;

                foreach (KeyValuePair<int, List<SimulatorUsedDeviceInfo>> kv in from)
                {
                    // The list mapping succeeds only if the
                    // SimulatorUsedDeviceInfo-to-UsedDeviceInfo item map is registered in the
                    // static Mapper.
                    to.Add(kv.Key, Mapper.Map<List<UsedDeviceInfo>>(kv.Value));
                }
                #endregion
            }
            #endregion
            return to;
        }
    }
}
