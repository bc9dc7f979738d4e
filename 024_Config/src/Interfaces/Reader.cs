/*
 * Base reader whose Read does nothing and whose ReadDeviceDisplayData returns null, for subclasses
 * to override. SIFReader implements IReader on its own instead of deriving from this class.
 */
using System.Collections.Generic;
using TCE.ICore.Interfaces;
using TCE.ICore.Data;
using Common;

namespace Config.Interfaces
{
    public class Reader : IReader
    {
        protected Dictionary<string, IDeviceProperty> devices;

        protected string cfgFile = string.Empty;

        /// <summary>
        /// Never created here, so ReadableDeviceProps returns null unless a subclass assigns it.
        /// </summary>
        protected List<string> readableDeviceProps;

        public virtual void Read(Dictionary<string, IDeviceProperty> DeviceProps)
        {            
         }

        public string ConfigFile
        {
            get 
            { 
                return cfgFile;
            }
            set
            { 
                cfgFile = value;
            }
        }

        public List<string> ReadableDeviceProps
        {
            get
            {
                return readableDeviceProps;
            }
        }

        public virtual Dictionary<string, DeviceDisplayProperty> ReadDeviceDisplayData()
        {
            return null;
        }
    }
}
