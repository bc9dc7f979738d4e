/*
 * Carries the settings and shared results of one device-address validation pass; it is the object
 * that the parts' ValidateDeviceAddress methods receive. The mode chosen at construction decides
 * which of the list and dictionary arguments are kept. The two trigger-condition dictionaries and
 * the removal flag start fresh on each instance and are open for the pass to fill in.
 * UpdateModifyFlagForCurrentScreen marks CurrentScreen as modified when a screen is set.
 */
using System.Collections.Generic;
using WindOINV3.Common;

namespace WindOINV3.CDC
{
    public class ValidateDeviceInformation
    {
        private readonly GartaVan.Constants.ValidateDeviceMode validateMode;

        /// <summary>
        /// Null unless the mode is OnlyExternalStationNumbers; it holds the caller's list itself,
        /// not a copy, so later changes by the caller show up here.
        /// </summary>
        private readonly List<string> validateExternalStationNumbers;

        /// <summary>
        /// Null unless the mode is one of the two replace modes; like the station list, it is the
        /// caller's own instance.
        /// </summary>
        private readonly List<string> validateDevices;

        private Dictionary<ulong, TriggerConditionCDC> foundInputTriggerConditionIdDict;

        private Dictionary<ulong, TriggerConditionCDC> foundVisibleTriggerConditionIdDict;

        private readonly Dictionary<string, string> replaceDeviceDict;

        /// <summary>
        /// Starts false on each new instance, and nothing in this class resets it after it is set
        /// to true.
        /// </summary>
        private bool anyDeviceRemoved;
        private IScreen currentScreen;

        public GartaVan.Constants.ValidateDeviceMode ValidateMode
        {
            get { return validateMode; }
        }

        public List<string> ValidateExternalStationNumbers
        {
            get { return validateExternalStationNumbers; }
        }

        public List<string> ValidateDevices
        {
            get { return validateDevices; }
        }

        public Dictionary<string, string> ReplaceDeviceDict
        {
            get { return replaceDeviceDict; }
        }

        public Dictionary<ulong, TriggerConditionCDC> FoundInputTriggerConditionIdDict
        {
            get { return foundInputTriggerConditionIdDict; }
            set { foundInputTriggerConditionIdDict = value; }
        }

        public Dictionary<ulong, TriggerConditionCDC> FoundVisibleTriggerConditionIdDict
        {
            get { return foundVisibleTriggerConditionIdDict; }
            set { foundVisibleTriggerConditionIdDict = value; }
        }

        public bool AnyDeviceRemoved
        {
            get { return anyDeviceRemoved; }
            set { anyDeviceRemoved = value; }
        }

        public IScreen CurrentScreen
        {
            get { return currentScreen; }
            set { currentScreen = value; }
        }

        public ValidateDeviceInformation(
            GartaVan.Constants.ValidateDeviceMode mode,
            List<string> parameter = null,
            Dictionary<string, string> replaceDeviceDict = null)
        {
            this.validateMode = mode;
            // ALL and any other mode keep neither argument, so both lists and the replacement
            // dictionary stay null; for example, mode ALL with a non-null list still leaves
            // ValidateDevices null.
            switch (mode)
            {
                case GartaVan.Constants.ValidateDeviceMode.OnlyExternalStationNumbers:
                    this.validateExternalStationNumbers = parameter;
                    break;
                case GartaVan.Constants.ValidateDeviceMode.ValidateAndReplaceDevices:
                case GartaVan.Constants.ValidateDeviceMode.RemoveAndReplaceDevices:
                    this.validateDevices = parameter;
                    this.replaceDeviceDict = replaceDeviceDict;
                    break;
                case GartaVan.Constants.ValidateDeviceMode.ALL:
                default:
                    break;
            }

            this.foundInputTriggerConditionIdDict = new Dictionary<ulong, TriggerConditionCDC>();
            this.foundVisibleTriggerConditionIdDict = new Dictionary<ulong, TriggerConditionCDC>();
            this.anyDeviceRemoved = false;
        }

        public void UpdateModifyFlagForCurrentScreen()
        {
            // With no screen set the call does nothing; it only ever sets the flag to true and
            // never clears it.
            if (currentScreen != null)
            {
                currentScreen.IsModified = true;
            }
        }
    }
}
