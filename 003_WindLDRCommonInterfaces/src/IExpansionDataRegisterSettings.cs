/*
 * Settings for two expansion data register ranges that mirror each other member for member. Each
 * range has a preset-range flag, DrNo and Quantity values, and initializing and backup relay
 * numbers, each behind its own use flag. Each range also has two UInt16 arrays, one for the
 * register values and one for display values. SettingsChanged marks edits,
 * InitializeExDataRegisterRange1 and 2 take a short count, and CompareTo checks against another
 * instance.
 */
namespace WindLDR.CommonInterfaces
{
using System;
    #region public interface IExpansionDataRegisterSettings

    public interface IExpansionDataRegisterSettings
    {
        bool  UsePresetRange1 { get; set; }
        Int16 DrNoRange1 { get; set; }
        Int16 QuantityRange1 { get; set; }

        bool UseInitializingRelayRange1 { get; set; }
        Int16 InitializingRelayRange1 { get; set; }
        bool UseBackupRelayRange1 { get; set; }
        Int16 BackupRelayRange1 { get; set; }

        UInt16[] ArrExDataRegistersRange1 { get; set; }
        UInt16[] ArrDisplayExDataRegistersRange1 { get; set; }

        // Range 2

        bool UsePresetRange2 { get; set; }
        Int16 DrNoRange2 { get; set; }
        Int16 QuantityRange2 { get; set; }

        bool UseInitializingRelayRange2 { get; set; }
        Int16 InitializingRelayRange2 { get; set; }
        bool UseBackupRelayRange2 { get; set; }
        Int16 BackupRelayRange2 { get; set; }

        UInt16[] ArrExDataRegistersRange2 { get; set; }
        UInt16[] ArrDisplayExDataRegistersRange2 { get; set; }

        bool SettingsChanged { get; set; }

        void InitializeExDataRegisterRange1(short count);
        void InitializeExDataRegisterRange2(short count);
        bool CompareTo(IExpansionDataRegisterSettings otherExDataRegisterSettings);
    }
    #endregion
}
