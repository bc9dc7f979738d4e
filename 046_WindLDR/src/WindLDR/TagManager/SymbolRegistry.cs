/*
 * SymbolRegistry keeps an ordered pool of every registered symbol plus three lookup indexes: tag
 * names and allocation keys for device addresses, and a multi-value map of constants keyed by
 * allocation number. RegisterSymbol places each symbol in the pool and indexes it under keys built
 * by GetAllocationKey, which can prefix "0:", and AddDeviceIDToTagName, which can prefix a device
 * part. It also subscribes to SymbolDataChanged so that later renames and readdressing rekey the
 * indexes through Symbol_SymbolDataChanged. UnregisterSymbol and Clear undo this, and the Find
 * methods must be given keys in the same prefixed form. FindTagName resolves "prefix:address"
 * input by scanning the pool's contiguous run of symbols from one device.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WindLDR.Globals;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using Data.Core;
using WindLDR.Globals.Structures;
using WindLDR.Globals.ResourceManagement;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
namespace WindLDR.TagManager
{
    public class SymbolRegistry
    {
        /// <summary>
        /// Raised by UnregisterSymbol only for a device-address symbol whose allocation number
        /// begins with "U".
        /// </summary>
        internal event EventHandler<SymbolEventArgs> UnallocatedTagDeleted;
        //Stores the symbols
        private DictionaryEx<ISymbol> tagNameDictionary = new DictionaryEx<ISymbol>();
        /// <summary>
        /// Keyed by GetAllocationKey, so addresses of symbols whose SymbolType equals the
        /// control-device resource string are stored with a "0:" prefix.
        /// </summary>
        private DictionaryEx<ISymbol> allocationNoDictionary = new DictionaryEx<ISymbol>();
        /// <summary>
        /// Several constants can share one allocation-number key; FindConstant with a symbol type
        /// picks among them.
        /// </summary>
        private MultiValueDictionary<string, ISymbol> constantDictionary = new MultiValueDictionary<string, ISymbol>();
        private List<ISymbol> symbolPool = new List<ISymbol>();
        /// <summary>
        /// Cache for TakeExternalIDAndExternalName, mapping a program name to its parsed name and
        /// ID pair.
        /// </summary>
        private DictionaryEx<string[]> externalIDNameList = new DictionaryEx<string[]>();
        #region ISymbolRegistery Members

        internal void RegisterSymbol(ISymbol symbol)
        {
            if (symbol != null)
            {
                // The localized resource string is looked up on each call and used only for the
                // grouping below.
                string currentHmiDisplayFunc = XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");

                //Insert new symbol within same category
                // Only panel symbols (NV3Symbol) have a category; a ladder symbol goes at the end.
                global::TagManager.NV3Symbol nv3Symbol = symbol as global::TagManager.NV3Symbol;
                // Finds the last pool entry from the same device, meaning the same SymbolType and
                // ExtDeviceType and not a MICRO/I or display-function symbol. Example: with pool
                // [A1, A2, B1], a new A3 matches index 1, goes in at 2, and the pool becomes [A1,
                // A2, A3, B1]. Keeping each device's symbols next to each other is what lets
                // FindTagName take one GetRange.
                int lastSameDevice = (nv3Symbol == null) ? -1 : symbolPool.FindLastIndex(symboltmp => symboltmp is global::TagManager.NV3Symbol nv3SymbolTmp
                                                                            && nv3SymbolTmp.SymbolType != "MICRO/I"
                                                                            && nv3SymbolTmp.SymbolType != currentHmiDisplayFunc
                                                                            && nv3SymbolTmp.SymbolType == nv3Symbol.SymbolType
                                                                            && nv3SymbolTmp.ExtDeviceType == nv3Symbol.ExtDeviceType);
                if (lastSameDevice == -1)
                {
                    // A symbol with no matching group, including every non-NV3 symbol, is appended
                    // at the end.
                    symbolPool.Add(symbol);
                }
                else
                {
                    symbolPool.Insert(lastSameDevice + 1, symbol);
                }

                #region Register Symbol
                try
                {
                    if (symbol.Category == SymbolCategory.DeviceAddress)
                    {
                        // Removing before adding ensures a symbol registered twice still has only
                        // one handler attached.
                        symbol.SymbolDataChanged -= new EventHandler<global::WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs>(this.Symbol_SymbolDataChanged);
                        symbol.SymbolDataChanged += new EventHandler<global::WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs>(this.Symbol_SymbolDataChanged);
                        string tagName = symbol.GetTagName();
                        string allocationNo = symbol.GetAllocationNumber();
                        // A symbol named after its address, or with an empty name so that
                        // GetTagName falls back to the address, goes only into the allocation
                        // index.
                        if (!tagName.Equals(allocationNo))
                        {
                            string realTagName = AddDeviceIDToTagName(tagName, symbol, false);
                            tagNameDictionary.Add(realTagName, symbol);
                        }
                        // Every device-address symbol is indexed by address, whether or not it has
                        // a separate name.
                        allocationNoDictionary.Add(GetAllocationKey(allocationNo, symbol), symbol);
                    }
                    else
                    {
                        constantDictionary.Add(symbol.GetAllocationNumber(), symbol);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error in Symbol Registry: " + e.Message);
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace), e);
                }

                #endregion
            }
        }

        internal void UnregisterSymbol(ISymbol symbol)
        {
            if (symbol == null)
                return;            

            if (symbol.Category == SymbolCategory.DeviceAddress)
            {
                // The address is removed under the same key, with any "0:" prefix, that
                // registration used.
                symbol.SymbolDataChanged -= new EventHandler<global::WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs>(this.Symbol_SymbolDataChanged);
                // Name and address keys are rebuilt exactly as at registration, with the prefixes
                // included; UnregisterSymbol skips only the "tag name equals address" check that
                // RegisterSymbol makes.
                allocationNoDictionary.Remove(GetAllocationKey(symbol.GetAllocationNumber(), symbol));
                string tagName = AddDeviceIDToTagName(symbol.GetTagName(), symbol, false);
                tagNameDictionary.Remove(tagName);
                if (symbol.GetAllocationNumber().Length > 0)
                {
                    if (symbol.GetAllocationNumber().Substring(0, 1).Equals("U") && UnallocatedTagDeleted != null)
                    {
                        UnallocatedTagDeleted(this, new SymbolEventArgs(symbol));
                    }
                }
            }
            else
            {
                // Removes by key from the multi-value map.
                constantDictionary.Remove(symbol.GetAllocationNumber());
            }

            // The pool entry is removed last, after both index entries.
            symbolPool.Remove(symbol);
        }

        internal void Clear()
        {
            // Handlers are detached before the pool is emptied, because the pool is the only list
            // of subscribed symbols.
            foreach (ISymbol poolSymbol in symbolPool)
            {
                poolSymbol.SymbolDataChanged -= new EventHandler<global::WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs>(this.Symbol_SymbolDataChanged);
            }
            symbolPool.Clear();
            tagNameDictionary.Clear();
            allocationNoDictionary.Clear();
            constantDictionary.Clear();
        }

        internal ISymbol Find(string searchString, SearchField searchBy)
        {
            ISymbol symbol = null;
            // A null or empty search returns null before any index is touched.
            if (string.IsNullOrEmpty(searchString))
                return symbol;
            switch (searchBy)
            {
                case SearchField.TagName:
                    // Constants are always checked first, so a constant whose text equals a device
                    // tag name or address wins the lookup.
                    if (!constantDictionary.TryGetValue(searchString, out symbol))
                        tagNameDictionary.TryGetValue(searchString, out symbol);
                    break;
                case SearchField.AllocationNumber:
                    if (!constantDictionary.TryGetValue(searchString, out symbol))
                        allocationNoDictionary.TryGetValue(searchString, out symbol);
                    break;
                case SearchField.Both:
                    if (!constantDictionary.TryGetValue(searchString, out symbol))
                        if (!tagNameDictionary.TryGetValue(searchString, out symbol))
                            allocationNoDictionary.TryGetValue(searchString, out symbol);
                    break;
            }
            return symbol;
        }

        internal ISymbol FindDevice(string searchString, SearchField searchBy)
        {
            ISymbol symbol = null;
            if (string.IsNullOrEmpty(searchString))
                return symbol;
            switch (searchBy)
            {
                case SearchField.TagName:
                    // Unlike Find, this skips the constants and goes to the device indexes alone.
                    symbol = tagNameDictionary.Find(searchString);
                    break;
                case SearchField.AllocationNumber:
                    symbol = allocationNoDictionary.Find(searchString);
                    break;
                case SearchField.Both:
                    if ((symbol = tagNameDictionary.Find(searchString)) == null)
                        symbol = allocationNoDictionary.Find(searchString);
                    break;
            }
            return symbol;
        }

        internal ISymbol FindConstant(string searchString, EnumOperandFieldType symbolType)
        {
            // Returns the first constant with the text whose symbol type matches, or null if there
            // is none or the key is absent.
            IList<ISymbol> symbols =  constantDictionary.FindAll(searchString);
            if (symbols != null)
            {
                foreach (ISymbol symbol in symbols)
                {
                    if (symbol.GetSymbolType() == symbolType)
                        return symbol;
                }
            }
            return null;
        }

        internal ISymbol FindConstant(string searchString)
        {
            return constantDictionary.Find(searchString);
        }

        public int SymbolCount
        {
            get { return symbolPool.Count; }
        }

        public IList<ISymbol> SymbolList
        {
            // The read-only wrapper follows later changes to the pool but blocks edits through
            // this property.
            get { return symbolPool.AsReadOnly(); }
        }

        #endregion

      

        /// <summary>
        /// Two registries match when they have the same count and each symbol here is found in the
        /// other, with an equal comment, under the same key rules used at registration. Pool order
        /// does not matter, and the check runs in one direction only.
        /// </summary>
        internal bool CompareTo(SymbolRegistry otherRegistry)
        {
            if (this.SymbolCount != otherRegistry.SymbolCount)
                return false;

            for (int i = 0; i < this.symbolPool.Count; i++)
            {
                ISymbol thisSymbol = this.symbolPool[i];
                ISymbol otherSymbol;
                string thisTagName = thisSymbol.GetTagName();
                if (thisSymbol.Category != SymbolCategory.DeviceAddress)
                    otherSymbol = otherRegistry.Find(thisTagName, SearchField.TagName);
                else if (thisTagName.Equals(thisSymbol.GetAllocationNumber()))
                    otherSymbol = otherRegistry.FindDevice(GetAllocationKey(thisTagName, thisSymbol), SearchField.AllocationNumber);
                else
                    otherSymbol = otherRegistry.Find(AddDeviceIDToTagName(thisTagName, thisSymbol, false), SearchField.TagName);
                
                if (otherSymbol == null||(!thisSymbol.GetComment().Equals(otherSymbol.GetComment())))
                {
                    return false;
                }
            }
            return true;
        }
		// ISymbol Registry
        public DictionaryEx<ISymbol> TagNames
        {
            get { return this.tagNameDictionary; }
        }

        public DictionaryEx<ISymbol> AllocationNumbers
        {
            get { return this.allocationNoDictionary; }
        }

        public WindLDR.Globals.MultiValueDictionary<string, ISymbol> Constants
        {
            get { return this.constantDictionary; }
        }

        private void Symbol_SymbolDataChanged(object sender, WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs e)
        {
            switch (e.Property)
            {
                case SymbolProperty.TagName:
                    ISymbol symbol = sender as ISymbol;
                    // Passing true bases the prefix decision on the changed value rather than on
                    // the symbol's current TagName. Because the setters store the new address
                    // before raising the event, the device prefix is taken from the current
                    // address.
                    string symbolOldTagName = AddDeviceIDToTagName(e.Change.OldValue, symbol, true);
                    string symbolNewTagName = AddDeviceIDToTagName(e.Change.NewValue, symbol, true);
                    // A symbol that had no name, or its address as its name, was not in the name
                    // index, so it is added instead of renamed.
                    if (string.IsNullOrEmpty(e.Change.OldValue) || !tagNameDictionary.ContainsKey(symbolOldTagName))
                    {
                        if (!tagNameDictionary.ContainsKey(symbolNewTagName))
                            tagNameDictionary.Add(symbolNewTagName, symbol);
                    }
                    else
                    {
                        // Renaming the key keeps the same symbol under its new name instead of
                        // removing and adding it.
                        tagNameDictionary.ChangeKey(symbolOldTagName, symbolNewTagName);
                    }
                    break;
                case SymbolProperty.AllocationNumber:
                    ISymbol changedSymbol = sender as ISymbol;
                    // Both keys go through GetAllocationKey, so the "0:" prefix is applied to the
                    // old and the new address alike.
                    allocationNoDictionary.ChangeKey(GetAllocationKey(e.Change.OldValue, changedSymbol), GetAllocationKey(e.Change.NewValue, changedSymbol));
                    break;
            }
        }

        private string AddDeviceIDToTagName(string tagName, ISymbol symbol, bool isFromChange)
        {
            string newTagName = tagName;
            // The prefix comes from the symbol's allocation key, so a control-device address
            // without a colon yields the prefix "0".
            string allocationNum = GetAllocationKey(symbol.GetAllocationNumber(), symbol);


            // When called from registration the test uses the raw TagName property; from a change
            // event it uses the value passed in. Example: with key "2:D100" and name "Speed" the
            // result is "2:Speed". A key without a colon leaves the name unchanged.
            if (((isFromChange ? !string.IsNullOrEmpty(tagName) : !string.IsNullOrEmpty(symbol.TagName)) && allocationNum.Contains(":")))
            {
                newTagName = allocationNum.Split(':')[0] + ":" + tagName;
            }

            return newTagName;
        }

        private string GetAllocationKey(string allocationNo, ISymbol symbol)
        {
            string targetDevice = XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
            // Only an NV3Symbol whose SymbolType equals the control-device resource string gets
            // the prefix; "D100" becomes "0:D100". Addresses that already contain a colon, and
            // other symbols, are returned as they are.
            if (allocationNo != null && (symbol as global::TagManager.NV3Symbol)?.SymbolType == targetDevice && !allocationNo.Contains(":"))
            {
                return "0:" + allocationNo;
            }
            return allocationNo;
        }

        internal ISymbol FindTagName(string searchString, Document doc, ref bool isNeedCheckDevice)
        {
            ISymbol symbol = null;
            string inputExternalName = string.Empty;
            string inputDeviceAddress = string.Empty;
            string controlDevice = XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
            string hmiDevice = XMLResourceManager.Default.GetMLString("FT2J_WNV_DISPLAY_FUNCTION_50");
            bool needToFindTagName = true;
            // Input that starts or ends with a colon, such as ":D100" or "Unit:", is not searched,
            // and the method returns null.
            if (string.IsNullOrEmpty(searchString) || 
                (searchString.Contains(":") && (string.Equals(searchString.Substring(0, 1), ":") || string.Equals(searchString.Substring(searchString.Length - 1, 1), ":"))))
            {
                needToFindTagName = false;
            }

            if (needToFindTagName)
            {
                if (searchString.Contains(":"))
                {
                    // Splits at the first colon only: "3:Motor" gives the external name "3" and
                    // the address "Motor".
                    string[] deviceList = searchString.Split(new string[] { ":" }, 2, StringSplitOptions.RemoveEmptyEntries);
                    inputExternalName = deviceList[0];
                    inputDeviceAddress = deviceList[1];

                    string[] doclist = null;
                    // Program names of MICRO/I and the display function get no name and ID pair,
                    // which turns off the isNeedCheckDevice branch below.
                    if (doc.PrgFileName != "MICRO/I" && doc.PrgFileName != hmiDevice)
                    {
                        doclist = TakeExternalIDAndExternalName(doc.PrgFileName);
                    }

                    // Stays -1 when a control-device program is given a prefix other than "0", so
                    // no range is searched.
                    int firstSameDevice = -1;
                    if (doc.PrgFileName == controlDevice)
                    {
                        if (inputExternalName == "0")
                        {
                            firstSameDevice = symbolPool.FindIndex(symboltmp => ((global::TagManager.NV3Symbol)symboltmp).SymbolType == controlDevice);
                        }
                    }
                    else
                    {
                        firstSameDevice = symbolPool.FindIndex(symboltmp => ((global::TagManager.NV3Symbol)symboltmp).SymbolType != "MICRO/I"
                                                                                    && ((global::TagManager.NV3Symbol)symboltmp).SymbolType != hmiDevice
                                                                                    && ((global::TagManager.NV3Symbol)symboltmp).SymbolType != controlDevice
                                                                                    && ((global::TagManager.NV3Symbol)symboltmp).ExtDeviceType == inputExternalName);
                    }
                    List<ISymbol> retList = new List<ISymbol>();
                    if (firstSameDevice >= 0)
                    {
                        int lastSameDevice = 0;
                        if (doc.PrgFileName == controlDevice)
                        {
                            if (inputExternalName == "0")
                            {
                                lastSameDevice = symbolPool.FindLastIndex(symboltmp => ((global::TagManager.NV3Symbol)symboltmp).SymbolType == controlDevice);
                            }
                        }
                        else
                        {
                            lastSameDevice = symbolPool.FindLastIndex(symboltmp => ((global::TagManager.NV3Symbol)symboltmp).SymbolType != "MICRO/I"
                                                                                       && ((global::TagManager.NV3Symbol)symboltmp).SymbolType != hmiDevice
                                                                                       && ((global::TagManager.NV3Symbol)symboltmp).SymbolType != controlDevice
                                                                                       && ((global::TagManager.NV3Symbol)symboltmp).ExtDeviceType == inputExternalName);
                        }

                        // Because RegisterSymbol keeps each device's symbols contiguous, the first
                        // and last matches bound a single run that holds all of them.
                        retList = symbolPool.GetRange(firstSameDevice, (lastSameDevice - firstSameDevice) + 1);
                    }
                    if (retList.Count > 0)
                    {
                        // Matches against the raw TagName first, then falls back to the address
                        // built from the device name of the run's first symbol.
                        symbol = retList.Find(symbol1 => symbol1.TagName == inputDeviceAddress);
                        if (symbol == null)
                        {
                            string devicename = TakeExternalIDAndExternalName(((global::TagManager.NV3Symbol)retList[0]).SymbolType)[0];
                            string tmpstr = devicename + ":" + inputDeviceAddress;
                            symbol = allocationNoDictionary.Find(tmpstr);
                        }
                    }
                    else if (doclist != null && inputExternalName == doclist[0] && inputExternalName != doclist[1])
                    {
                        isNeedCheckDevice = false;
                    }
                }
                else
                {
                    // Input with no colon is treated as an address and looked up directly, without
                    // the "0:" prefix.
                    symbol = allocationNoDictionary.Find(searchString);
                }
            }

            return symbol;
        }

        private string[] TakeExternalIDAndExternalName(string programName)
        {
            string[] tmparray;
            string[] retval = new string[2];

            string targetDevice = XMLResourceManager.Default.GetMLString("FT2J_WNV_CONTROL_DEVICE_50");
            if (externalIDNameList.ContainsKey(programName))
            {
                // Cached arrays are handed out as shared instances, so callers that change one
                // also change the cache.
                retval = externalIDNameList[programName];
            }
            else
            {
                // Example: "Unit Alpha:5" splits into "Unit Alpha" and "5"; the ID is "5" and the
                // name is the last space-separated word, "Alpha". A name without a colon gets an
                // empty ID.
                tmparray = programName.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                string TagExternalIDTmp = (tmparray.Length > 1) ? tmparray[1] : string.Empty;
                string[] tmpstr = tmparray[0].Split(' ');
                string TagExternalNameTmp = tmpstr[tmpstr.Length - 1];
                // The control-device program always maps to the pair "0", "0", which matches the
                // "0:" prefix added by GetAllocationKey.
                if (programName == targetDevice)
                {
                    retval[0] = "0";
                    retval[1] = "0";
                }
                else
                {
                    retval[0] = TagExternalNameTmp;
                    retval[1] = TagExternalIDTmp;
                }
                externalIDNameList[programName] = retval;
            }
            return retval;
        }
    }
}
