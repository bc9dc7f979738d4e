/*
 * Converts integer-keyed script lists between IScript and SimulatorScript, as AutoMapper type
 * converters in both directions. Each entry's value is mapped through the static Mapper and added
 * to a new SortedList under the same key. A null context or source gives null, and an empty source
 * gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AutoMapper;
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.ScriptClass;

using WindOINV3.CDC;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// SortedList<int , IScript>  -> SortedList<int , SimulatorScript> 
    /// </summary>
    public class SortedListSciptToSimulator : ITypeConverter<SortedList<int, IScript>, SortedList<int, SimulatorScript>>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public SortedList<int, SimulatorScript> Convert(ResolutionContext context)
        {
            SortedList<int, SimulatorScript> to = new SortedList<int, SimulatorScript>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                SortedList<int, IScript> from = (SortedList<int, IScript>)context.SourceValue;

                // The source keys are unique, so Add never throws for a duplicate. The new list
                // sorts them with the default int comparer, whatever comparer the source used.
                foreach (KeyValuePair<int, IScript> kv in from)
                {
                    // Whatever the static Mapper returns for a null script value is stored as is.
                    to.Add(kv.Key, Mapper.Map<SimulatorScript>(kv.Value));
                }
                #endregion
            }
            #endregion
            return to;
        }
    }

    /// <summary>
    /// SortedList<int , SimulatorScript>  -> SortedList<int , IScript> 
    /// </summary>
    public class SortedListSciptFromSimulator : ITypeConverter<SortedList<int, SimulatorScript>, SortedList<int, IScript>>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public SortedList<int, IScript> Convert(ResolutionContext context)
        {
            SortedList<int, IScript> to = new SortedList<int, IScript>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                SortedList<int, SimulatorScript> from = (SortedList<int, SimulatorScript>)context.SourceValue;

                foreach (KeyValuePair<int, SimulatorScript> kv in from)
                {
                    // Values are mapped to the concrete Script class and stored as IScript, so the
                    // static Mapper needs a SimulatorScript-to-Script map.
                    to.Add(kv.Key, Mapper.Map<Script>(kv.Value));
                }
                #endregion
            }
            #endregion
            return to;
        }
    }

}
