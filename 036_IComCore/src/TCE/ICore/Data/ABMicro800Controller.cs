/*
 * Holds one Micro800 controller entry: its name, series, built-in input and output counts, slot
 * counts and the modules placed in its plug-in and expansion slots. The copy constructor gives the
 * copy its own two lists, so adding or removing modules on the copy leaves the source's lists as
 * they were, while the module objects in them stay shared.
 */
using System;
using System.Collections.Generic;

namespace TCE.ICore.Data
{
    /// <summary>
    /// A Micro800 controller from the controller catalog, with the modules chosen for its slots.
    /// </summary>
    [Serializable]
    public class ABMicro800Controller
    {
        /// <summary>
        /// Both lists start empty, so a controller made with the parameterless constructor returns
        /// null from the module properties only after a setter assigns null.
        /// </summary>
        private List<ABMicro800Module> pluginModules = new List<ABMicro800Module>();
        private List<ABMicro800Module> expansionModules = new List<ABMicro800Module>();

        public ABMicro800Controller()
        {
        }

        /// <summary>
        /// A copy of a catalog entry with its own module lists.
        /// </summary>
        public ABMicro800Controller(ABMicro800Controller controller)
        {
            ID = controller.ID;
            Name = controller.Name;
            Series = controller.Series;
            DigitalInputs = controller.DigitalInputs;
            DigitalOutputs = controller.DigitalOutputs;
            AnalogInputs = controller.AnalogInputs;
            AnalogOutputs = controller.AnalogOutputs;
            PluginSlot = controller.PluginSlot;
            ExpansionSlot = controller.ExpansionSlot;
            // The List copy constructor takes the same module references, and a null list on the
            // source throws here.
            pluginModules = new List<ABMicro800Module>(controller.PluginModules);
            expansionModules = new List<ABMicro800Module>(controller.ExpansionModules);
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Series { get; set; }

        public int DigitalInputs { get; set; }

        public int DigitalOutputs { get; set; }

        public int AnalogInputs { get; set; }

        public int AnalogOutputs { get; set; }

        public int PluginSlot { get; set; }

        public int ExpansionSlot { get; set; }

        public List<ABMicro800Module> PluginModules
        {
            get { return pluginModules; }
            set { pluginModules = value; }
        }

        public List<ABMicro800Module> ExpansionModules
        {
            get { return expansionModules; }
            set { expansionModules = value; }
        }
    }
}
