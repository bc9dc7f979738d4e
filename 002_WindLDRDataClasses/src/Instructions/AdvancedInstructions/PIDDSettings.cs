using System;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// Settings of a PIDD instruction: a placed PIDD starts with them (LadderEditorPage), and the
    /// allocation list reads its PIDD number from them (MainController).
    /// </summary>
    [Serializable]
    public class PIDDSettings : IRungElementConfiguration
    {
        private int piddNumber;

        /// <summary>
        /// Number of the PIDD instruction.
        /// </summary>
        public int PiddNumber
        {
            get { return piddNumber; }
            set { piddNumber = value; }
        }

        public IRungElementConfiguration DeepClone()
        {
            PIDDSettings aObjPIDDSettings = new PIDDSettings();
            aObjPIDDSettings.PiddNumber = this.PiddNumber;
            return aObjPIDDSettings;
        }
    }
}
