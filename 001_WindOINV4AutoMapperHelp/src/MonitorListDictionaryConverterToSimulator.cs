/*
 * Converts per-screen monitor tables, which are dictionaries from a screen to a name-keyed
 * dictionary of monitors, between the IScreen/MonitorCDC side and the simulator side. Both
 * converters walk the outer dictionary and map each screen key and each monitor value through the
 * static Mapper. They rebuild new dictionaries with the same string keys. A null context or source
 * gives null, an empty source gives an empty dictionary, and a null inner dictionary becomes an
 * empty one.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Data.DataObjects.Screen;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// Monitor List Converter
    /// </summary>
    public class MonitorListDictionaryTypeConverterToSimulator : ITypeConverter<Dictionary<IScreen, Dictionary<String, MonitorCDC>>, Dictionary<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>>>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>> Convert(ResolutionContext context)
        {
            Dictionary<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>> to = new Dictionary<SimulatorScreen, Dictionary<string, SimulatorMonitorCDC>>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                Dictionary<IScreen, Dictionary<String, MonitorCDC>> from = (Dictionary<IScreen, Dictionary<String, MonitorCDC>>)context.SourceValue;

                foreach (KeyValuePair<IScreen, Dictionary<String, MonitorCDC>> monitorListKeyValue in from)
                {
                    // Each IScreen key is cast to ScreenPropertyComponent, so a key of any other
                    // IScreen type throws InvalidCastException.
                    SimulatorScreen screen = Mapper.Map<SimulatorScreen>((ScreenPropertyComponent)monitorListKeyValue.Key);
                    Dictionary<String, SimulatorMonitorCDC> monitorList = new Dictionary<string, SimulatorMonitorCDC>();

                    // A screen with no monitor dictionary still gets an entry, holding an empty
                    // inner dictionary.
                    if (monitorListKeyValue.Value != null)
                    {
                        foreach (KeyValuePair<String, MonitorCDC> kv in monitorListKeyValue.Value)
                        {
                            SimulatorMonitorCDC monitor = Mapper.Map<SimulatorMonitorCDC>(kv.Value);
                            // The new inner dictionary uses the default string comparer rather
                            // than any comparer the source dictionary had, so lookups by name may
                            // behave differently from the source.
                            monitorList.Add(kv.Key, monitor);
                        }
                    }
                    // Dictionary.Add throws ArgumentException if two source screens map to keys
                    // that compare equal in the new dictionary.
                    to.Add(screen, monitorList);
                }
                #endregion
            }
            #endregion
            return to;
        }
    }

    /// <summary>
    /// Monitor List Converter
    /// </summary>
    public class MonitorListDictionaryTypeConverterFromSimulator : ITypeConverter<Dictionary<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>>, Dictionary<IScreen, Dictionary<String, MonitorCDC>>>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public Dictionary<IScreen, Dictionary<string, MonitorCDC>> Convert(ResolutionContext context)
        {
            Dictionary<IScreen, Dictionary<String, MonitorCDC>> to = new Dictionary<IScreen, Dictionary<string, MonitorCDC>>();

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                Dictionary<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>> from = (Dictionary<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>>)context.SourceValue;

                foreach (KeyValuePair<SimulatorScreen, Dictionary<String, SimulatorMonitorCDC>> monitorListKeyValue in from)
                {
                    // The reverse direction maps each SimulatorScreen key to the concrete
                    // ScreenPropertyComponent, matching the cast the converter above expects.
                    IScreen screen = Mapper.Map<ScreenPropertyComponent>(monitorListKeyValue.Key);
                    Dictionary<String, MonitorCDC> monitorList = new Dictionary<string, MonitorCDC>();

                    // As in the other direction, a null inner dictionary yields an empty one, so
                    // every value in the result is a non-null dictionary.
                    if (monitorListKeyValue.Value != null)
                    {
                        foreach (KeyValuePair<String, SimulatorMonitorCDC> kv in monitorListKeyValue.Value)
                        {
                            MonitorCDC monitor = Mapper.Map<MonitorCDC>(kv.Value);
                            monitorList.Add(kv.Key, monitor);
                        }
                    }
                    to.Add(screen, monitorList);
                }
                #endregion
            }
            #endregion
            return to;
        }
    }
}
