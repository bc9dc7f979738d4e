/*
 * Symbol holds one tag entry (tag name, comment and allocation number) in two forms: a
 * language-independent form, which the GetLanguageIndependent getters return, and a
 * language-specific "hash key" form, which GetTagName and GetAllocationNumber return. Constructors
 * and setters fill both forms by running the input through the GlobalFunctions conversions.
 * Setters that change the name or address then raise SymbolDataChanged with a Change<string>
 * holding the old and new hash-key values. The event fires only when that change reports IsValid,
 * and a subscribed registry uses those values to rekey its indexes. Each new instance takes its ID
 * from a shared static counter.
 */
using System;
using System.ComponentModel;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Enums;
using resources = WindLDR.Globals.ResourceManagement.XMLResourceManager;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using System.Globalization;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;
using System.Text.RegularExpressions;
using Data.Core;
using TagManager;

namespace WindLDR.TagManager
{
    public class Symbol : ISymbol
    {
        #region Declarations

        /// <summary>
        /// Shared by every Symbol; each constructor call, including the one Clone makes, takes the
        /// current value and increments it, so IDs start at 1 and are not reused.
        /// </summary>
        private static int nextSymbolID = 1;
        private bool _isUsed = false;
        private int _symbolID = 0; 
        /// <summary>
        /// Usage count returned by GetUsedCount and SymbolReferenceCount; SetUsedCount also keeps
        /// _isUsed in step with it.
        /// </summary>
        private int _symbolCount = 0;
        /// <summary>Holds Normal Tag Name</summary>
        private string _tagName = string.Empty;
        /// <summary>Holds Language Dependent Tag Name</summary>
        private string _tagNameHashKey = string.Empty;
        /// <summary>Holds Comment</summary>
        private string _comment = string.Empty;
        /// <summary>Holds Normal AllocationNumber</summary>
        private string _allocationNumber = string.Empty;
        /// <summary>Holds Langauge Dependent AllocationNumber</summary>
        private string _allocatioNumberHashKey = string.Empty;

        /// <summary>
        /// Matches invariant decimals with a mandatory point and digits after it, with an optional
        /// exponent in either letter case: "3.14", ".5" and "2.0e-3" match, while "10" and "3." do
        /// not.
        /// </summary>
        private static Regex invariantFloatingPoint = new Regex(@"^\d*\.\d+(E[+-]?\d+)?$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Only SetSymbolType changes this; it also derives _category from the value, but the
        /// Category setter can later override the category on its own.
        /// </summary>
        private EnumOperandFieldType _symbolType = EnumOperandFieldType.AllocationNumberType;
        private SymbolCategory _category;
        /// <summary>
        /// Starts true and changes only through the IsValid setter.
        /// </summary>
        private bool _isValidForCurrentPLC = true;
        #endregion

        #region Constructor
        public Symbol()
        {
            // Setting the ID here runs before the body of the parameterized constructor, which
            // chains to this one.
            _symbolID = nextSymbolID++;            
        }

        public Symbol(string tagName, string comment, string allocationNumber, bool isUsed)
            : this()
        {
            // The raw name is stored first; the equality check below may replace it with the
            // converted allocation number.
            this._tagName = tagName;
            this._comment = ((comment == null) ? string.Empty : comment);
            // Only the allocation number is converted here; the hash keys are derived later by
            // SetHashKeys or SetConstantHashKeys.
            this._allocationNumber = MakeLanguageIndependent(allocationNumber);
            this._isUsed = isUsed;            

            // Compares the raw inputs, so a symbol named after its own address keeps an identical
            // name and address after conversion, and GetTagName then equals GetAllocationNumber.
            if (tagName.Equals(allocationNumber))
            {
                this._tagName = this._allocationNumber;
            }

            if (isUsed)
            {
                // The count always starts at 0, so a used symbol starts with a count of exactly 1.
                _symbolCount++;
            }

            // A decimal constant such as "1.5" bypasses the allocation-number conversions and gets
            // culture-adjusted keys instead.
            if (invariantFloatingPoint.IsMatch(_allocationNumber))
            {
                SetConstantHashKeys();
            }
            else
            {
                SetHashKeys();
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// The clone is rebuilt from the four constructor values alone. It gets a new ID and a used
        /// count of 1 or 0, and it carries over none of the symbol type, category, validity, usage
        /// count above 1 or file names. The stored allocation number is already
        /// language-independent and is converted again.
        /// </summary>
        public ISymbol Clone()
        {
            return new Symbol(this._tagName, this._comment, this._allocationNumber, this._isUsed);
        }

        #endregion

        #region ISymbol Members

        public EnumOperandFieldType GetSymbolType()
        {
            return this._symbolType;
        }

        public void SetSymbolType(EnumOperandFieldType symbolType)
        {
            this._symbolType = symbolType;
            // Every type other than AllocationNumberType counts as a constant, so this single call
            // decides which index a registry puts the symbol in.
            _category = (symbolType == EnumOperandFieldType.AllocationNumberType) ? SymbolCategory.DeviceAddress : SymbolCategory.Constant;
        }

        /// <summary>
        /// Get Tag Name associated with the symbol, if Tag Name is not provided it will return the Allocation Number
        /// </summary>        
        /// <returns>string</returns>
        public string GetTagName()
        {
            string tagName = string.Empty;
            // A name made only of whitespace counts as empty, so the allocation number's hash key
            // is returned instead.
            if (!_tagName.Trim().Equals(string.Empty))
            {
                tagName = this._tagNameHashKey;
            }
            else
            {
                tagName = this._allocatioNumberHashKey;//Return AllocationNumber if the TagName is empty
            }
            return tagName;
        }

		/// <summary>
		/// Same fallback rule as GetTagName, but it returns the stored invariant values instead of
		/// the hash keys.
		/// </summary>
		public string GetLanguageIndependentTagName()
		{
			if (!_tagName.Trim().Equals(string.Empty))
			{
				return _tagName;
			}
			else
			{
				return _allocationNumber;
			}
		}

        public void SetTagName(string tagName)
        {
            // The input is converted in both directions from the raw argument, not one from the
            // other.
            string newValue = MakeLanguageIndependent(tagName);
            Change<string> change = new Change<string>();
            // The event carries hash-key values because those are what GetTagName returns and what
            // a registry indexes by.
            change.OldValue = this._tagNameHashKey;
            _tagName = newValue;
            _tagNameHashKey = MakeLanguageSpecific(tagName);
            change.NewValue = _tagNameHashKey;
            
            if (symbolPropertyChanged != null && change.IsValid)
            {
                symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.TagName, change));
            }
        }

        /// <summary>
        /// Returns the Comment, if any otherwise just returns an empty string
        /// </summary>
        /// <returns>string</returns>
        public string GetComment()
        {
            return ((_comment == null) ? string.Empty : _comment);
        }

        /// <summary>
        /// Sets name and comment together but raises only a TagName event; the comment change alone
        /// is never announced.
        /// </summary>
        public void SetSymbol(string tagName, string comment)
        {
            Change<string> change = new Change<string>();
            change.OldValue = this._tagNameHashKey;
            _tagName = MakeLanguageIndependent(tagName);
            _tagNameHashKey = MakeLanguageSpecific(tagName);
            _comment = ((comment == null) ? string.Empty : comment);
            change.NewValue = _tagNameHashKey;
            if (symbolPropertyChanged != null && change.IsValid)
            {
                symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.TagName, change));
            }
        }
        
        public void SetComment(string comment)
        {
            // Returning early on an equal value suppresses the event. This throws if the stored
            // comment is null, which can happen when SetComment was passed a null comment.
            if (_comment.Equals(comment))
                return;
            // Unlike the name setters, the comment is stored as given, with no conversion and no
            // null replacement.
            Change<string> change = new Change<string>(this._comment, comment);
            this._comment = comment;
            if (symbolPropertyChanged != null && change.IsValid)
            {
                symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.Comment, change));
            }
        }

        /// <summary>
        /// Gets AllocationNumber is Symbol
        /// </summary>
        /// <returns>string</returns>
        public string GetAllocationNumber()
        {
            return this._allocatioNumberHashKey;
        }

		public string GetLanguageIndependentAllocationNumber()
		{
			return _allocationNumber;
		}

        /// <summary>
        /// Call when allocation number has to be updated. This method would check if the allocation number
        /// is valid as per TagManager standards. If you don't want to validate the allocation before updation
        /// then call SetAllocationNumber(newValue, false) instead.
        /// </summary>
        /// <param name="allocationNumber"></param>
        public void SetAllocationNumber(string allocationNumber)
        {
            Change<string> change = new Change<string>();
            change.OldValue = this._allocatioNumberHashKey;
            //Check if the allocation number is formatted, if not, format it
            if (GlobalFunctions.IsValidAllocationNumber(allocationNumber))
            {
                // Reformatting happens only when GlobalFunctions accepts the input; other text is
                // kept as typed and only converted to its invariant form.
                allocationNumber = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(allocationNumber);
            }
            allocationNumber = MakeLanguageIndependent(allocationNumber);

            // Here the specific key comes from the already invariant value, whereas the other two
            // overloads derive it from the raw argument.
            change.NewValue = this._allocatioNumberHashKey = MakeLanguageSpecific(allocationNumber);
            this._allocationNumber = allocationNumber;

            // The fields are updated before the event is raised, so handlers that read the symbol
            // see the new address.
            if (change.IsValid && symbolPropertyChanged != null)
            {
                symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
            }            
        }

        /// <summary>
        /// Call when allocation number has to be updated. This method would NOT check if the allocation number
        /// is valid as per TagManager standards. If you want to validate the allocation number before doing the 
        /// updation then call SetAllocationNumber(newValue) instead.
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="isValidationRequired"></param>
        public void SetAllocationNumber(string allocationNumber, bool isValidationRequired)
        {
            // Passing true makes this the same as the one-argument overload.
            if (isValidationRequired)
            {
                SetAllocationNumber(allocationNumber);
                return;
            }

            Change<string> change = new Change<string>();
            change.OldValue = this._allocatioNumberHashKey;
            change.NewValue = this._allocatioNumberHashKey = MakeLanguageSpecific(allocationNumber);
            allocationNumber = MakeLanguageIndependent(allocationNumber);
            this._allocationNumber = allocationNumber;

            if (change.IsValid && symbolPropertyChanged != null)
            {
                symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
            }
        }

        /// <summary>
        /// Call when allocation number has to be updated. When updateSource is set, the allocation number
        /// is stored without validation; otherwise SetAllocationNumber(newValue, isValidationRequired) is used.
        /// </summary>
        /// <param name="allocationNumber"></param>
        /// <param name="isValidationRequired"></param>
        /// <param name="updateSource"></param>
        public void SetAllocationNumber(string allocationNumber, bool isValidationRequired, bool updateSource)
        {
            // With updateSource set, isValidationRequired is ignored and the value is stored as in
            // the unvalidated overload.
            if (updateSource)
            {
                Change<string> change = new Change<string>();
                change.OldValue = this._allocatioNumberHashKey;
                change.NewValue = MakeLanguageSpecific(allocationNumber);
                allocationNumber = MakeLanguageIndependent(allocationNumber);
                this._allocationNumber = allocationNumber;
                this._allocatioNumberHashKey = change.NewValue;

                if (symbolPropertyChanged != null && change.IsValid)
                {
                    symbolPropertyChanged(this, new WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs(SymbolProperty.AllocationNumber, change));
                }
            }
            else
            {
                // Without updateSource the call reduces to the two-argument overload, which
                // validates only when isValidationRequired is true.
                this.SetAllocationNumber(allocationNumber, isValidationRequired);
            }
        }

        public bool GetIsUsed()
        {
            return this._isUsed;
        }

        public void SetIsUsed(bool isUsed)
        {
        }

        public void SetUsedCount(int count)
        {
            // A count of 0 or less clears the used flag and any positive count sets it.
            _symbolCount = count;
			// Changes done to fix 'BUG : The Used TagName wont be cleared from Tag Summary View when deleted'
			_isUsed = _symbolCount > 0 ? true : false;
        }

        public int GetUsedCount()
        {
            return this._symbolCount;
        }

        public void SetSymbolId(int symbolId)
        {
            // Replaces the ID taken from the counter without changing the counter, so later
            // symbols can receive an ID that is already in use.
            _symbolID = symbolId;
        }

        public int GetSymbolId()
        {
            return _symbolID;
        }

        #endregion

        #region Private methods

        private string MakeLanguageSpecific(string allocationNo)
        {
            // Culture conversion runs first and allocation-number conversion second;
            // MakeLanguageIndependent uses the same two-stage order.
            return GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(GlobalFunctions.ConvertToCultureSpecificString(allocationNo));
        }

        private string MakeLanguageIndependent(string allocationNo)
        {
            return GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(GlobalFunctions.ConvertToCultureInvariantString(allocationNo));
        }

        /// <summary>
        /// Both keys go through the same conversion, so a name that equals its address yields equal
        /// keys.
        /// </summary>
        private void SetHashKeys()
        {
            _tagNameHashKey = MakeLanguageSpecific(_tagName);
            _allocatioNumberHashKey = MakeLanguageSpecific(_allocationNumber);
        }

        private void SetConstantHashKeys()
        {
            // Replaces the invariant point with the current culture's decimal separator, so "1.5"
            // becomes "1,5" under a culture that writes decimals with a comma.
            string allocationNumber = _allocationNumber.Replace(NumberFormatInfo.InvariantInfo.NumberDecimalSeparator,
                NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            // The tag name's key is set to the constant text even when a different tag name was
            // supplied.
            _tagNameHashKey = _allocatioNumberHashKey = allocationNumber;
        }

        #endregion       

        #region ISymbol Members


        /// <summary>
        /// The setter writes the count directly and, unlike SetUsedCount, leaves the used flag
        /// unchanged.
        /// </summary>
        public int SymbolReferenceCount
        {
            get
            {
                return _symbolCount;
            }
            set
            {
                _symbolCount = value;
            }
        }

        /// <summary>
        /// Public face of the private symbolPropertyChanged event; the setters raise that event
        /// after checking it is not null.
        /// </summary>
        public event EventHandler<WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs> SymbolDataChanged
        {
            add { symbolPropertyChanged += value; }
            remove { symbolPropertyChanged -= value; }
        }

        public SymbolCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                _category = value;
            }
        }
		
		public bool IsValid
        {
            get
            {
                return _isValidForCurrentPLC;
            }
            set
            {
                _isValidForCurrentPLC = value;
            }
        }
        #endregion

        #region ISymbol Members

        private event EventHandler<WindLDR.CommonInterfaces.TagManager.PropertyChangedEventArgs> symbolPropertyChanged;

        #endregion

        private string programFileName = string.Empty;
        public string ProgramFileName
        {
            get { return programFileName; }
            set { programFileName = value; }
        }

        private string tagFileName = string.Empty;
        public string TagFileName
        {
            get { return tagFileName; }
            set { tagFileName = value; }
        }

        /// <summary>
        /// Reads and writes the raw name field directly; setting it changes neither the hash key
        /// nor raises SymbolDataChanged.
        /// </summary>
        public string TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }


    }
}
