/*
 * Defines the six concrete load-compare variants (equal, greater, greater-or-equal, less,
 * less-or-equal and not-equal). Each one inherits all operand, monitor and mnemonic behavior from
 * LoadCompare, and its constructor differs only in the coil type it assigns before looking up its
 * mnemonic symbol.
 */
using System;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class LoadCompareEqual : LoadCompare
    {
        public LoadCompareEqual(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            // coilType is assigned before RetrieveMnemonicSymbolNameInfo runs; each sibling below
            // repeats this pair with its own coil type.
            coilType = (int)CoilTypes.LoadCompareEqual;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class LoadCompareGreaterThan : LoadCompare
    {
        public LoadCompareGreaterThan(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            coilType = (int)CoilTypes.LoadCompareGreaterThan;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class LoadCompareGreaterThanOrEqual : LoadCompare
    {
        public LoadCompareGreaterThanOrEqual(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            coilType = (int)CoilTypes.LoadCompareGreaterThanOrEqual;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class LoadCompareLessThan : LoadCompare
    {
        public LoadCompareLessThan(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            coilType = (int)CoilTypes.LoadCompareLessThan;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class LoadCompareLessThanOrEqual : LoadCompare
    {
        public LoadCompareLessThanOrEqual(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            coilType = (int)CoilTypes.LoadCompareLessThanOrEqual;
            RetrieveMnemonicSymbolNameInfo();
        }
    }

    [Serializable]
    public class LoadCompareNotEqual : LoadCompare
    {
        public LoadCompareNotEqual(System.Drawing.Point startPosition)  
            : base(startPosition)
        {
            coilType = (int)CoilTypes.LoadCompareNotEqual;
            RetrieveMnemonicSymbolNameInfo();
        }
    }
}
