/*
 * Converts a sorted list of scripts into a list of print scripts, mapping each value in key order
 * through the static AutoMapper; a null context or null source yields null.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using WindLDR.ScriptManager.Interfaces;
using WindOINV3.CDC;

namespace WindOINV4.AutoMapperHelp
{
    using System.Collections.Generic;
    using AutoMapper;
    using WindLDR.ScriptManager.Interfaces;
    using WindOINV3.CDC;

    public class SciptToPrintScript : ITypeConverter<SortedList<int, IScript>, List<PrintScriptCDC>>
    {
        public List<PrintScriptCDC> Convert(ResolutionContext context)
        {
            List<PrintScriptCDC> Scripts = new List<PrintScriptCDC>();

            if (context == null || context.IsSourceValueNull)
                Scripts = null;
            else
            {
                SortedList<int, IScript> data = (SortedList<int, IScript>)context.SourceValue;

                foreach (var item in data)
                {
                    // The keys are dropped, so only the SortedList's ascending key order survives
                    // in the result.
                    Scripts.Add(AutoMapper.Mapper.Map<PrintScriptCDC>(item.Value));
                }
            }
            return Scripts;
        }
    }




}
