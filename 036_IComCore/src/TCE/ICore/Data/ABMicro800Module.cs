/*
 * Holds one Micro800 module's name, type, input and output counts and its Status and Control
 * values; the copy constructor copies all nine values.
 */
using System;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A plug-in or expansion module of a Micro800 controller, from the controller catalog.
    /// </summary>
    [Serializable]
    public class ABMicro800Module
    {
        public ABMicro800Module()
        {
        }

        /// <summary>
        /// Every member is an int or a string, so the copy shares nothing that can change under it;
        /// a null module throws at the first read.
        /// </summary>
        public ABMicro800Module(ABMicro800Module module)
        {
            ID = module.ID;
            Name = module.Name;
            Type = module.Type;
            DigitalInputs = module.DigitalInputs;
            DigitalOutputs = module.DigitalOutputs;
            AnalogInputs = module.AnalogInputs;
            AnalogOutputs = module.AnalogOutputs;
            Status = module.Status;
            Control = module.Control;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public int DigitalInputs { get; set; }

        public int DigitalOutputs { get; set; }

        public int AnalogInputs { get; set; }

        public int AnalogOutputs { get; set; }

        public int Status { get; set; }

        public int Control { get; set; }
    }
}
