/*
 * Keeps the symbols of one table (allocation number, tag name, comment and used flag) in a
 * SymbolRegistry, which does the actual lookups, and raises events when symbols are added or
 * changed. Every symbol that enters goes through RegisterSymbol, which hooks its change event to
 * symbol_SymbolDataUpdated, so a change to any single symbol is raised again from the table. The
 * Add overloads share one counter that hands out "U" numbers to symbols that have a tag but no
 * allocation number. Each of them first looks for an existing symbol to update and creates a new
 * one only when none is found. Updating an existing symbol raises no added event, and AddRange
 * fills the registry without raising any.
 */
using System;
using System.Collections.Generic;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Structures;
using TCE.ICore.Interfaces;

namespace WindLDR.TagManager
{
    public class SymbolTable : ISymbolTable
    {
        /// <summary>
        /// Identifier of this table; CopyTo copies it to the target table.
        /// </summary>
        private int symbolTableID;
        /// <summary>
        /// Raw bytes held for callers and passed on by reference in CopyTo; nothing in this class
        /// reads or parses them.
        /// </summary>
        private List<byte> symbolFile;
        /// <summary>
        /// Next number for a "U" allocation number. It starts at 1 and is shared by the three Add
        /// overloads that assign one. For example, with the counter at 3 the next symbol gets "U3"
        /// and the counter becomes 4. CopyTo does not copy it, so a copied table numbers from its
        /// own counter.
        /// </summary>
        private int unallocatedDevicesCounter = 1;
        /// <summary>
        /// Holds the symbols and answers every search; the table never keeps a list of its own.
        /// </summary>
        private readonly SymbolRegistry _registry = new SymbolRegistry();

        public SymbolTable(int symbolTableID)
        {
            this.symbolTableID = symbolTableID;
        }

        /// <summary>
        /// Private backing events behind the public accessors below, so only this class can raise
        /// them.
        /// </summary>
        private event EventHandler<SymbolEventArgs> symbolDataAdded;
        private event EventHandler<PropertyChangedEventArgs> symbolDataUpdated;
        private event EventHandler<SymbolReplaceEventArgs> symbolDataReplaced;

        public event EventHandler<SymbolEventArgs> SymbolDataAdded
        {
            add { symbolDataAdded += value; }
            remove { symbolDataAdded -= value; }
        }

        /// <summary>
        /// Handlers are attached straight to the registry's event, so this table never raises it
        /// and the registry chooses the sender.
        /// </summary>
        public event EventHandler<SymbolEventArgs> UnallocatedTagDeleted
        {
            add { _registry.UnallocatedTagDeleted += value; }
            remove { _registry.UnallocatedTagDeleted -= value; }
        }

        public event EventHandler<PropertyChangedEventArgs> SymbolDataUpdated
        {
            add { symbolDataUpdated += value; }
            remove { symbolDataUpdated -= value; }
        }

        public event EventHandler<SymbolReplaceEventArgs> SymbolDataReplaced
        {
            add { symbolDataReplaced += value; }
            remove { symbolDataReplaced -= value; }
        }

        public int SymbolTableID
        {
            get { return symbolTableID; }
            set { symbolTableID = value; }
        }

        public List<byte> SymbolFile
        {
            get { return symbolFile; }
            set { symbolFile = value; }
        }

        /// <summary>
        /// Searches by tag name and allocation number together, so a string that is a tag of one
        /// symbol or the address of another can match either.
        /// </summary>
        public ISymbol Find(string searchString)
        {
            return _registry.Find(searchString, SearchField.Both);
        }

        public ISymbol GetSymbolFromTagName(string tagName)
        {
            return _registry.Find(tagName, SearchField.TagName);
        }

        /// <summary>
        /// Both an allocation number and a tag name are missing, or the type is Invalid: nothing is
        /// stored. Because of this early return, the Invalid test in the "U" branch below always
        /// passes.
        /// </summary>
        public void Add(ISymbol newSymbol)
        {
            if ((string.IsNullOrEmpty(newSymbol.GetAllocationNumber()) && string.IsNullOrEmpty(newSymbol.GetTagName())) ||
                newSymbol.GetSymbolType() == Globals.Enums.EnumOperandFieldType.Invalid)
            {
                return;
            }

            bool isUnallocatedDevice = false;
            string allocationNumber = newSymbol.GetAllocationNumber();
            ISymbol symbol;

            // A symbol with a tag only is given the next "U" number, which is written back to the
            // symbol itself. The counter advances here, before the type test further down decides
            // whether the symbol is kept.
            if (string.IsNullOrEmpty(allocationNumber))
            {
                allocationNumber = "U" + unallocatedDevicesCounter++;
                isUnallocatedDevice = true;
                newSymbol.SetAllocationNumber(allocationNumber);
            }
            else if (allocationNumber.StartsWith("U") && newSymbol.GetSymbolType() != Globals.Enums.EnumOperandFieldType.Invalid)
            {
                isUnallocatedDevice = true;
            }

            symbol = null;
            // Only device-type symbols are looked up for merging. A device whose number is neither
            // valid nor a "U" number is turned into a constant and stored as new.
            if (newSymbol.GetSymbolType() == Globals.Enums.EnumOperandFieldType.AllocationNumberType)
            {
                if (Globals.Functions.GlobalFunctions.IsValidAllocationNumber(allocationNumber) || isUnallocatedDevice)
                {
                    // Short valid numbers are reformatted before the lookup so that they match the
                    // form stored in the registry. Only the local copy changes: the incoming
                    // symbol keeps the number it came with.
                    if (!isUnallocatedDevice && allocationNumber.Length < 4)
                    {
                        allocationNumber = Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
                    }

                    if (!string.IsNullOrEmpty(allocationNumber))
                    {
                        symbol = GetSymbolFromAllocationNumber(allocationNumber);
                    }
                    else
                    {
                        symbol = GetSymbolFromTagName(newSymbol.GetTagName());
                    }

                    // An existing symbol with this number takes the new tag, comment and used
                    // flag, then the method returns without registering anything or raising an
                    // event. A tag that is itself a valid allocation number, but not this one, is
                    // replaced by this symbol's number. An empty tag also becomes the number.
                    if (symbol != null)
                    {
                        if (!string.IsNullOrEmpty(newSymbol.GetTagName()))
                        {
                            string currentSymbolTagName = newSymbol.GetTagName();
                            if (!allocationNumber.Equals(currentSymbolTagName) && Globals.Functions.GlobalFunctions.IsValidAllocationNumber(currentSymbolTagName))
                            {
                                symbol.SetTagName(allocationNumber);
                            }
                            else
                            {
                                symbol.SetTagName(newSymbol.GetTagName());
                            }
                        }
                        else
                        {
                            symbol.SetTagName(allocationNumber);
                        }

                        symbol.SetComment(newSymbol.GetComment());
                        symbol.SetIsUsed(newSymbol.GetIsUsed());

                        return;
                    }
                    else
                    {
                        string newSymbolTagName = newSymbol.GetTagName();
                        // Same tag rule for a new symbol: a tag that looks like some other address
                        // is replaced by this symbol's own number.
                        if (!allocationNumber.Equals(newSymbolTagName) && Globals.Functions.GlobalFunctions.IsValidAllocationNumber(newSymbolTagName))
                        {
                            newSymbol.SetTagName(allocationNumber);
                        }

                        symbol = newSymbol;
                    }
                }
                else
                {
                    newSymbol.SetSymbolType(Globals.Enums.EnumOperandFieldType.ConstantType);
                    symbol = newSymbol;
                }
            }
            else if (!isUnallocatedDevice)
            {
                symbol = newSymbol;
            }

            // A "U" number is kept for device symbols only: any other symbol with one is not added.
            if (symbol == null)
            {
                return;
            }

            // Only the new-symbol paths reach this point. RegisterSymbol hooks the change event
            // before the added event goes out.
            RegisterSymbol(symbol);
            symbolDataAdded?.Invoke(this, new SymbolEventArgs(symbol));
        }

        /// <summary>
        /// Same merge as Add(ISymbol), with two differences: the type is not checked for Invalid,
        /// and a device-type number is not checked for validity, so it is never turned into a
        /// constant.
        /// </summary>
        public void Add(global::TagManager.NV3Symbol newSymbol)
        {
            if ((string.IsNullOrEmpty(newSymbol.GetAllocationNumber()) && string.IsNullOrEmpty(newSymbol.GetTagName())))
            {
                return;
            }

            bool isUnallocatedDevice = false;
            string allocationNumber = newSymbol.GetAllocationNumber();
            ISymbol symbol;
            
            if (string.IsNullOrEmpty(allocationNumber))
            {
                allocationNumber = "U" + unallocatedDevicesCounter++;
                isUnallocatedDevice = true;
                newSymbol.SetAllocationNumber(allocationNumber);
            }
            else if (allocationNumber.StartsWith("U"))
            {
                isUnallocatedDevice = true;
            }


            symbol = null;
            if (newSymbol.GetSymbolType() == Globals.Enums.EnumOperandFieldType.AllocationNumberType)
            {
                if (!isUnallocatedDevice && allocationNumber.Length < 4)
                {
                    allocationNumber = Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
                }

                if (!string.IsNullOrEmpty(allocationNumber))
                {
                    symbol = GetSymbolFromAllocationNumber(allocationNumber);
                }
                else
                {
                    symbol = GetSymbolFromTagName(newSymbol.GetTagName());
                }

                if (symbol != null)
                {
                    if (!string.IsNullOrEmpty(newSymbol.GetTagName()))
                    {
                        string currentSymbolTagName = newSymbol.GetTagName();
                        if (!allocationNumber.Equals(currentSymbolTagName) && Globals.Functions.GlobalFunctions.IsValidAllocationNumber(currentSymbolTagName))
                        {
                            symbol.SetTagName(allocationNumber);
                        }
                        else
                        {
                            symbol.SetTagName(newSymbol.GetTagName());
                        }
                    }
                    else
                    {
                        symbol.SetTagName(allocationNumber);
                    }

                    symbol.SetComment(newSymbol.GetComment());
                    symbol.SetIsUsed(newSymbol.GetIsUsed());

                    return;
                }
                else
                {
                    string newSymbolTagName = newSymbol.GetTagName();
                    if (!allocationNumber.Equals(newSymbolTagName) && Globals.Functions.GlobalFunctions.IsValidAllocationNumber(newSymbolTagName))
                    {
                        newSymbol.SetTagName(allocationNumber);
                    }

                    symbol = newSymbol;
                }
            }
            else if (!isUnallocatedDevice)
            {
                symbol = newSymbol;
            }

            // A "U" number is kept for device symbols only: any other symbol with one is not added.
            if (symbol == null)
            {
                return;
            }

            RegisterSymbol(symbol);
            symbolDataAdded?.Invoke(this, new SymbolEventArgs(symbol));
        }
        
       /// <summary>
       /// Converts the number to its language-specific form and, when no tag name is found for it,
       /// adds a symbol whose tag equals the number. It returns the number the stored symbol holds.
       /// Any exception is swallowed, and the method then returns the value the variable held at
       /// that moment, converted or not.
       /// </summary>
       public string CheckAndAdd(string newAllocationNumber)
        {
            try
            {
              
                newAllocationNumber = MakeLanguageSpecific(newAllocationNumber);
                if (string.IsNullOrEmpty(GetTagName(newAllocationNumber)))
                {
                    // GetTagName is also empty when a symbol exists with an empty tag. In that
                    // case Add finds it, sets its tag to the number and clears its comment.
                    ISymbol symbol = Add(newAllocationNumber, string.Empty, newAllocationNumber);
                    if (symbol != null)
                        newAllocationNumber = symbol.GetAllocationNumber();
                }
            }
            catch (Exception)
            {
               
            }
            return newAllocationNumber;
        }
        /// <summary>
        /// Builds the symbol from strings and returns the stored instance, new or existing. It
        /// returns null only when both the tag and the number are empty.
        /// </summary>
        public ISymbol Add(string tagName, string comment, string allocationNumber)
        {
            if (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(allocationNumber))
            {
                return null;
            }

            bool isUnallocatedDevice = false;
            Globals.Enums.EnumOperandFieldType symbolType;
            ISymbol symbol;

            if (string.IsNullOrEmpty(allocationNumber))
            {
                allocationNumber = "U" + unallocatedDevicesCounter++;
                isUnallocatedDevice = true;
            }
            else if (allocationNumber.StartsWith("U"))
            {
                isUnallocatedDevice = true;
            }

            // The type chosen here is applied only when a new symbol is created. An existing
            // symbol keeps its type.
            symbolType = Globals.Enums.EnumOperandFieldType.AllocationNumberType;
            // A valid number is treated as a device and reformatted when short. An invalid number
            // that is not a "U" number becomes a constant. A "U" number stays a device.
            if (Globals.Functions.GlobalFunctions.IsValidAllocationNumber(allocationNumber))
            {
                if (allocationNumber.Length < 4)
                {
                    allocationNumber = Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
                }
            }
            else if (!isUnallocatedDevice)
            {
                symbolType = Globals.Enums.EnumOperandFieldType.ConstantType;
            }

            symbol = null;
            if (!string.IsNullOrEmpty(allocationNumber))
            {
                symbol = GetSymbolFromAllocationNumber(allocationNumber);
            }
            else
            {
                symbol = GetSymbolFromTagName(tagName);
            }

            // An existing symbol gets the given tag, or its number when no tag is given. Its
            // comment is always overwritten, even with an empty string.
            if (symbol != null)
            {
                if (!string.IsNullOrEmpty(tagName))
                {
                    symbol.SetTagName(tagName);
                }
                else
                {
                    symbol.SetTagName(allocationNumber);
                }

                symbol.SetComment(comment);
            }
            else
            {
                // The "U" number given above reaches the symbol only through this constructor. An
                // existing symbol found on the other path keeps its own number.
                symbol = new Symbol(tagName, comment, allocationNumber, false);
                symbol.SetSymbolType(symbolType);
                RegisterSymbol(symbol);
                symbolDataAdded?.Invoke(this, new SymbolEventArgs(symbol));
            }

            return symbol;
        }

        /// <summary>
        /// Mirrors a device into the table. A device with a tag is stored under its allocation
        /// number, or under "U" plus its key when it has none. A device that has lost both its tag
        /// and its number removes its "U" symbol. Every exception is swallowed, so a failing device
        /// leaves the table as it was at the point of failure.
        /// </summary>
        public void Add(IDevice device)
        {
            try
            {
                // Without a tag or a number there is nothing to store unless a "U" symbol already
                // exists for this key, which must then be removed below.
                if (string.IsNullOrEmpty(device.AllocationNo) && string.IsNullOrEmpty(device.Tag) && GetSymbolFromAllocationNumber("U" + device.Key) == null)
                {
                    return;
                }

                string symbolAllocNumber = string.Empty;
                if (!string.IsNullOrEmpty(device.AllocationNo))
                {
                    symbolAllocNumber = device.AllocationNo;
                }
                else
                {
                    symbolAllocNumber = "U" + device.Key;
                }

                ISymbol comparableSymbol = GetSymbolFromAllocationNumber(symbolAllocNumber);
                string comment = device.Comment;
                // Single line feeds become CR LF, unless the text already holds a CR LF, in which
                // case it is kept as it is. A null comment throws here, and the catch below
                // swallows it.
                if (!comment.Contains("\r\n"))
                {
                    comment = comment.Replace("\n", "\r\n");
                }

                if (comparableSymbol != null)
                {
                    if (string.IsNullOrEmpty(device.Tag))
                    {
                        // A device with neither tag nor number deletes its "U" symbol. The updated
                        // event below still fires with that removed symbol.
                        if (string.IsNullOrEmpty(device.AllocationNo))
                        {
                            comparableSymbol.SetTagName(string.Empty);
                            UnregisterSymbol(symbolAllocNumber);
                        }
                        else
                        {
                            // Writes the number back into the device as its tag, so a device with
                            // no tag is named after its address.
                            device.Tag = device.AllocationNo;
                            comparableSymbol.SetSymbol(device.Tag, comment);
                        }
                    }
                    else
                    {
                        comparableSymbol.SetSymbol(device.Tag, comment);
                    }

                    // The change is reported as a comment change from WindConfigure and passed
                    // through symbol_SymbolDataUpdated, which fills in the changed symbol.
                    if (symbolDataUpdated != null)
                    {
                        PropertyChangedEventArgs eventArgs = new PropertyChangedEventArgs(Globals.Enums.SymbolProperty.Comment, new Change<string>());
                        ((SymbolEventArgs)eventArgs).SourceApplication = Globals.Enums.TALVINIAApplications.WindConfigure;
                        symbol_SymbolDataUpdated(comparableSymbol, eventArgs);
                    }
                }
                else
                {
                    // New device symbols take the address as their tag when the device has none.
                    // The added event names WindConfigure as its source.
                    comparableSymbol = new Symbol(string.IsNullOrEmpty(device.Tag) ? symbolAllocNumber : device.Tag, comment, symbolAllocNumber, false);
                    RegisterSymbol(comparableSymbol);
                    if (symbolDataAdded != null)
                    {
                        symbolDataAdded(this, new SymbolEventArgs(comparableSymbol, Globals.Enums.TALVINIAApplications.WindConfigure));
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// The validation flag is ignored; the call is the same as Add(ISymbol).
        /// </summary>
        public void Add(ISymbol newSymbol, bool isValidationRequired)
        {
            Add(newSymbol);
        }

        /// <summary>
        /// Replaces the whole contents. The registry is emptied first, and the symbols are
        /// registered as given, without the merging or renaming done by Add and without added
        /// events.
        /// </summary>
        public void AddRange(IList<ISymbol> symbols)
        {
            _registry.Clear();
            foreach (ISymbol symbol in symbols)
            {
                RegisterSymbol(symbol);
            }
        }

        /// <summary>
        /// An empty tag, or no match on either field, gives an empty string rather than null.
        /// </summary>
        public string GetComment(string tagName)
        {
            if (string.IsNullOrEmpty(tagName))
            {
                return string.Empty;
            }
            ISymbol symbol = null;
            if ((symbol = Find(tagName)) != null)
            {
                return symbol.GetComment();
            }
            return string.Empty;
        }

        public string GetCommentUsingAllocationNumber(string allocationNumber)
        {
            ISymbol symbol = _registry.Find(allocationNumber, SearchField.AllocationNumber);
            if (symbol != null)
            {
                return symbol.GetComment();
            }
            return string.Empty;
        }

        /// <summary>
        /// With no match, a new symbol is created with this tag, the comment and a fresh "U"
        /// number.
        /// </summary>
        public void SetComment(string tagName, string comment)
        {
            if (string.IsNullOrEmpty(tagName))
            {
                return;
            }
            ISymbol symbol = Find(tagName);
            if (symbol != null)
            {
                symbol.SetComment(comment);
            }
            else
            {
                Add(tagName, comment, string.Empty);
            }
        }

        /// <summary>
        /// The match may be on either field, but removal goes through the found symbol's allocation
        /// number.
        /// </summary>
        public void Delete(string tagName)
        {
            ISymbol symbol = Find(tagName);
            if (symbol != null)
            {
                UnregisterSymbol(symbol.GetAllocationNumber());
            }
        }

        public string GetAllocationNumber(string tagName)
        {
            if (string.IsNullOrEmpty(tagName))
            {
                return string.Empty;
            }
            ISymbol symbol = null;
            // Only this lookup trims the input; the other lookups use the string as given.
            if ((symbol = Find(tagName.Trim())) != null)
            {
                return symbol.GetAllocationNumber();
            }
            return string.Empty;
        }

        public string GetTagName(string allocationNumber)
        {
            ISymbol symbol = _registry.Find(allocationNumber, SearchField.AllocationNumber);
            if (symbol != null)
            {
                return symbol.GetTagName();
            }
            return string.Empty;
        }

        /// <summary>
        /// An unknown tag counts as used: only a symbol that is found and flagged as unused gives
        /// false.
        /// </summary>
        public bool GetIsUsed(string tagName)
        {
            ISymbol symbol = Find(tagName);
            return (symbol == null || symbol.GetIsUsed());
        }

        public void SetIsUsed(string tagName, bool isUsed)
        {
            ISymbol symbol = Find(tagName);
            if (symbol != null)
            {
                symbol.SetIsUsed(isUsed);
            }
        }

        public ISymbol GetSymbol(string searchString)
        {
            return Find(searchString);
        }

        /// <summary>
        /// Returns 1 when a symbol is found, -1 when the registry cleared isNeedCheckDevice without
        /// finding one, and 0 otherwise. A name with no colon, or with only empty parts around it,
        /// is tried first as a plain tag or number. For example, "A:B" splits into two parts and
        /// goes straight to the registry, while ":A" leaves one part and is tried directly first.
        /// </summary>
        public int IsDeviceExisted(string tagName, Data.Core.Document doc, ref ISymbol symbol)
        {
            int deviceType = 0;
            bool isNeedCheckDevice = true;

            var splits = tagName.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
            if (splits.Length < 2)
            {
                symbol = this.GetSymbol(tagName);
                deviceType = symbol != null ? 1 : 0;
            }

            // Reached when there was a colon or the direct lookup failed. In both cases the symbol
            // argument is overwritten by the registry's result, which may be null.
            if (deviceType == 0)
            {
                symbol = this.GetTagNameFromValue(tagName, doc, ref isNeedCheckDevice);
                if (symbol != null)
                {
                    deviceType = 1;
                }
                else
                {
                    if (!isNeedCheckDevice)
                    {
                        deviceType = -1;
                    }
                }
            }

            return deviceType;
        }

        public ISymbol GetSymbolFromAllocationNumber(string allocationNumber)
        {
            return _registry.Find(allocationNumber, SearchField.AllocationNumber);
        }

        /// <summary>
        /// Renames the symbol at this number, or creates one with the tag and an empty comment when
        /// none exists.
        /// </summary>
        public void ChangeTagName(string tagName, string allocationNumber)
        {
            ISymbol symbol = _registry.Find(allocationNumber, SearchField.AllocationNumber);
            if (symbol != null)
            {
                symbol.SetTagName(tagName);
            }
            else
            {
                Add(tagName, string.Empty, allocationNumber);
            }
        }

        /// <summary>
        /// Does nothing without an allocation number, or when both the tag and the comment are
        /// empty.
        /// </summary>
        public void ChangeTagNameAndComment(string allocationNumber, string tagName, string comment)
        {
            if (string.IsNullOrEmpty(allocationNumber) ||
                (string.IsNullOrEmpty(tagName) && string.IsNullOrEmpty(comment)))
            {
                return;
            }

            // The tag is looked up before the number, so a symbol that already carries this tag is
            // updated even if its address differs. The comment is always overwritten, even with an
            // empty one.
            ISymbol symbol = GetSymbolFromTagName(tagName);

            if (symbol == null)
            {
                symbol = GetSymbolFromAllocationNumber(allocationNumber);
            }

            if (symbol != null)
            {
                symbol.SetTagName(tagName);
                symbol.SetComment(comment);
            }
            else
            {
                Add(tagName, comment, allocationNumber);
            }
        }

        /// <summary>
        /// The other table must be a SymbolTable, or the cast throws InvalidCastException. The
        /// comparison itself is left to the two registries.
        /// </summary>
        public bool CompareTo(ISymbolTable otherSymbolTable)
        {
            return _registry.CompareTo(((SymbolTable)otherSymbolTable).Registry);
        }

        /// <summary>
        /// Device types are searched by tag or by address, as isTagValue selects. Every other type
        /// is searched among the constants of that type.
        /// </summary>
        public ISymbol Find(string tagNameOrAllocationNumber, Globals.Enums.EnumOperandFieldType operandFieldType, bool isTagValue)
        {
            if (operandFieldType == Globals.Enums.EnumOperandFieldType.AllocationNumberType)
            {
                return _registry.FindDevice(tagNameOrAllocationNumber, isTagValue ? SearchField.TagName : SearchField.AllocationNumber);
            }
            return _registry.FindConstant(tagNameOrAllocationNumber, operandFieldType);
        }

        public ISymbol GetSymbolFromTagName(string tagName, Globals.Enums.EnumOperandFieldType operandFieldType)
        {
            return Find(tagName, operandFieldType, true);
        }

        /// <summary>
        /// Fills the target with clones of this table's symbols through its AddRange, which empties
        /// it first. It also copies the ID and the same byte list reference. It returns false only
        /// for a null target.
        /// </summary>
        public bool CopyTo(ISymbolTable symbolTable)
        {
            if (symbolTable != null)
            {
                List<ISymbol> symbols = new List<ISymbol>();
                foreach (ISymbol symbol in _registry.SymbolList)
                {
                    symbols.Add(symbol.Clone());
                }

                symbolTable.AddRange(symbols);
                symbolTable.SymbolTableID = this.symbolTableID;
                symbolTable.SymbolFile = this.symbolFile;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the tag stored at this allocation number and converts that tag to its
        /// language-independent form. An unknown number gives an empty tag to convert.
        /// </summary>
        public string GetLanguageIndependentTagName(string operand)
        {
            return MakeLanguageIndependent(GetTagName(operand));
        }

        /// <summary>
        /// Keeps only the symbols whose tag name is itself a valid allocation number, and orders
        /// them by their allocation number with the default string comparer. Two such symbols with
        /// the same number would make SortedList.Add throw an ArgumentException.
        /// </summary>
        public IList<ISymbol> GetSortedSymbolsOnAllocationNo()
        {
            SortedList<string, ISymbol> sortedSymbols = new SortedList<string, ISymbol>(_registry.SymbolList.Count);
            foreach (ISymbol symbol in _registry.SymbolList)
            {
                if (Globals.Functions.GlobalFunctions.IsValidAllocationNumber(symbol.GetTagName()))
                {
                    sortedSymbols.Add(symbol.GetAllocationNumber(), symbol);
                }
            }
            return sortedSymbols.Values;
        }

        /// <summary>
        /// Raises the table's updated event for a change in one symbol, with the table as sender
        /// and the symbol placed in the event arguments. Nothing is done when no handler is
        /// attached.
        /// </summary>
        void symbol_SymbolDataUpdated(object sender, PropertyChangedEventArgs e)
        {
            if (symbolDataUpdated != null)
            {
                if (sender is ISymbol)
                {
                    ((SymbolEventArgs)e).ChangedSymbol = sender as ISymbol;
                }

                symbolDataUpdated(this, e);
            }
        }

        private void RegisterSymbol(ISymbol symbol)
        {
            // Removing the handler first keeps a single subscription when the same symbol is
            // registered twice, as AddRange can do.
            symbol.SymbolDataChanged -= symbol_SymbolDataUpdated;
            symbol.SymbolDataChanged += symbol_SymbolDataUpdated;
            _registry.RegisterSymbol(symbol);
        }

        /// <summary>
        /// The symbol is found again by allocation number only, and the registry receives whatever
        /// that lookup returns.
        /// </summary>
        private void UnregisterSymbol(string searchString)
        {
            _registry.UnregisterSymbol(_registry.Find(searchString, SearchField.AllocationNumber));
        }

        /// <summary>
        /// Returns the symbol named by the device's tag only when that symbol has no allocation
        /// number at all; otherwise it returns null.
        /// </summary>
        private ISymbol IsUnallocatedTagName(IDevice device)
        {
            if (string.IsNullOrEmpty(device.Tag))
            {
                return null;
            }

            ISymbol symbol = GetSymbolFromTagName(device.Tag);
            if (symbol == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(symbol.GetAllocationNumber()))
            {
                return symbol;
            }

            return null;
        }

        private int GetSymbolCount()
        {
            return _registry.SymbolCount;
        }

        public IList<ISymbol> GetSymbolList()
        {
            return _registry.SymbolList;
        }

        /// <summary>
        /// Marks each symbol whose allocation number is not a valid device of the current PLC;
        /// tags with no address (the "U" numbers) stay valid.
        /// </summary>
        public void UpdateInvalidAllocationNumbersForCurrentPLC()
        {
            foreach (ISymbol symbol in _registry.SymbolList)
            {
                string allocationNumber = symbol.GetAllocationNumber();
                // An empty number also counts as valid.
                symbol.IsValid = string.IsNullOrEmpty(allocationNumber) || allocationNumber.StartsWith("U")
                    || Globals.Functions.GlobalFunctions.IsValidAllocationNumber(allocationNumber);
            }
        }

        private string MakeLanguageSpecific(string allocationNo)
        {
            return Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(allocationNo);
        }

        private string MakeLanguageIndependent(string allocationNo)
        {
            return Globals.Functions.GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(allocationNo);
        }

        /// <summary>
        /// The string is handed to the registry together with the document; the registry decides
        /// how to match it and whether to clear isNeedCheckDevice.
        /// </summary>
        public ISymbol GetTagNameFromValue(string allocationNumber, Data.Core.Document doc, ref bool isNeedCheckDevice)
        {
            return _registry.FindTagName(allocationNumber, doc, ref isNeedCheckDevice);
        }

        /// <summary>
        /// Exposed so that CompareTo can reach another table's registry.
        /// </summary>
        public SymbolRegistry Registry
        {
            get { return _registry; }
        }

        /// <summary>
        /// The table keeps no tag info of its own for the panel editor: the NV4 communicator builds
        /// it from the symbols each time it is asked. So there is nothing to empty.
        /// </summary>
        public void ClearOriginalTagInfoNV4()
        {
        }

        /// <summary>
        /// As ClearOriginalTagInfoNV4: the table keeps no tag info for the panel editor.
        /// </summary>
        public void ClearTagInfoNV4()
        {
        }
    }
}
