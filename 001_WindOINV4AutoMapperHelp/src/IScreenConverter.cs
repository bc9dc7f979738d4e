/*
 * Turns a SimulatorScreen into an IScreen for AutoMapper by mapping it to the concrete
 * ScreenPropertyComponent through the static Mapper, which must already hold that map. A null
 * context or source gives null.
 */
using AutoMapper;
using System;
using System.Linq;
using WindOINV3.Common;
using WindOINV3.CDC;


using WindOINV3.Data.DataObjects.Screen;

namespace WindOINV4.AutoMapperHelp
{
    /// <summary>
    /// Screen Converter
    /// </summary>
    public class IScreenConverter : ITypeConverter<SimulatorScreen, IScreen>
    {
        /// <summary>
        /// Convert
        /// </summary>
        public IScreen Convert(ResolutionContext context)
        {
            IScreen to;

            #region Check Error
            if (context == null || context.IsSourceValueNull)
            {
                to = null;
            }
            else
            {
                #region Mapping
                SimulatorScreen from = (SimulatorScreen)context.SourceValue;
                // Callers receive a ScreenPropertyComponent behind the IScreen return type.
                to = Mapper.Map<ScreenPropertyComponent>(from);
                #endregion
            }
            #endregion
            return to;
        }
    }
}
