/*
 * Stores display settings for monitoring two channels, ch0 and ch1, of a temperature control
 * module. For each of PV, SP and MV, it keeps a flag saying whether the trace is shown and the
 * colour to draw it in. It also keeps auto scaling, upper and lower limits, a monitor interval and
 * a step count. Every property is a plain getter and setter over a field with a default, and no
 * value is checked against or tied to another.
 */
using System.Drawing;
using System.Xml.Serialization;



namespace WindLDR.DataClasses.ExpansionModules
{
    public class TemperatureControlModuleMonitorSettings
    {
        /// <summary>
        /// By default, PV and SP are monitored on both channels and MV on neither.
        /// </summary>
        private bool ch0PVMonitorEnabled= true;
        private bool ch0SPMonitorEnabled = true;
        private bool ch0MVMonitorEnabled = false;
        private bool ch1PVMonitorEnabled = true;
        private bool ch1SPMonitorEnabled = true;
        private bool ch1MVMonitorEnabled = false;
        /// <summary>
        /// Each of the six traces starts with its own colour, so all six can be told apart when
        /// shown together.
        /// </summary>
        private Color ch0PVMonitorColor = Color.Red;
        private Color ch0SPMonitorColor = Color.Green;
        private Color ch0MVMonitorColor = Color.Fuchsia;
        private Color ch1PVMonitorColor = Color.Blue;
        private Color ch1SPMonitorColor = Color.Lime;
        /// <summary>
        /// The three-argument FromArgb gives a fully opaque colour.
        /// </summary>
        private Color ch1MVMonitorColor = Color.FromArgb(128, 128, 255);
        private bool enableAutoScaling = false;
        /// <summary>
        /// The default limits give a range of 0 to 400, and the setters store any short value as
        /// given.
        /// </summary>
        private short upperLimit = 400;
        private short lowerLimit = 0;
        /// <summary>
        /// Values are numbered from 0, so Steps9000 is 1 and Steps27000 is 2.
        /// </summary>
        public enum MonitorSteps { Steps600 = 0, Steps9000, Steps27000 };
        private int monitorInterval = 1;
        /// <summary>
        /// Not initialised, so it starts at the enum's zero value, Steps600.
        /// </summary>
        private MonitorSteps stepsToMonitor;
        public TemperatureControlModuleMonitorSettings()
        {

        }

      
        public bool Ch0PVMonitorEnabled
        {
            get { return ch0PVMonitorEnabled; }
            set { ch0PVMonitorEnabled = value; }
        }

       
        public bool Ch0SPMonitorEnabled
        {
            get { return ch0SPMonitorEnabled; }
            set { ch0SPMonitorEnabled = value; }
        }

       
        public bool Ch0MVMonitorEnabled
        {
            get { return ch0MVMonitorEnabled; }
            set { ch0MVMonitorEnabled = value; }
        }

     
        public bool Ch1PVMonitorEnabled
        {
            get { return ch1PVMonitorEnabled; }
            set { ch1PVMonitorEnabled = value; }
        }


        public bool Ch1SPMonitorEnabled
        {
            get { return ch1SPMonitorEnabled; }
            set { ch1SPMonitorEnabled = value; }
        }

      
        public bool Ch1MVMonitorEnabled
        {
            get { return ch1MVMonitorEnabled; }
            set { ch1MVMonitorEnabled = value; }
        }

        
        public Color Ch0PVMonitorColor
        {
            get { return ch0PVMonitorColor; }
            set { ch0PVMonitorColor = value; }
        }

      
        public Color Ch0SPMonitorColor
        {
            get { return ch0SPMonitorColor; }
            set { ch0SPMonitorColor = value; }
        }

       
        public Color Ch0MVMonitorColor
        {
            get { return ch0MVMonitorColor; }
            set { ch0MVMonitorColor = value; }
        }

        
        public Color Ch1PVMonitorColor
        {
            get { return ch1PVMonitorColor; }
            set { ch1PVMonitorColor = value; }
        }
        
        public Color Ch1SPMonitorColor
        {
            get { return ch1SPMonitorColor; }
            set { ch1SPMonitorColor = value; }
        }

        public Color Ch1MVMonitorColor
        {
            get { return ch1MVMonitorColor; }
            set { ch1MVMonitorColor = value; }
        }

        
        public bool EnableAutoScaling
        {
            get { return enableAutoScaling; }
            set { enableAutoScaling = value; }
        }

       
        public short UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; }
        }

        
        public short LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; }
        }

      
        public int MonitorInterval
        {
            get { return monitorInterval; }
            set { monitorInterval = value; }
        }

     
        public MonitorSteps StepsToMonitor
        {
            get { return stepsToMonitor; }
            set { stepsToMonitor = value; }
        }
    }
}
