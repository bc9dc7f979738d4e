using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindLDR.Globals;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Header range of the sound setting (U2F) file: the offsets of the three ranges that follow,
    /// the option flags and the volume and mute reference devices.
    /// </summary>
    public struct U2F_HEADERRANGE_STRUCT
    {
        public uint IndexTableRangePointer;
        public uint TriggerConditionDataRangePointer;
        public uint SoundLibraryDataRangePointer;
        public uint Dummy1;
        public byte SoundOptionFlags;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] DummyArr;
        public DEVICE_STRUCT SoundVolumeReferenceDevice;
        public DEVICE_STRUCT SoundMuteReferenceDevice;

        public U2F_HEADERRANGE_STRUCT(bool dummy)
            : this()
        {
            this.DummyArr = new byte[3];
            this.SoundVolumeReferenceDevice = new DEVICE_STRUCT(true);
            this.SoundMuteReferenceDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// Index table range of the U2F file: the number of sounds set and one entry a sound.
    /// </summary>
    public struct U2F_INDEXTABLERANGE_STRUCT
    {
        public short NumberOfSetting;
        public byte Reserved;
        public byte Dummy;
        public List<SOUNDDATA_STRUCT> SoundDataList;

        public U2F_INDEXTABLERANGE_STRUCT(bool dummy)
            : this()
        {
            this.SoundDataList = new List<SOUNDDATA_STRUCT>();
        }
    }

    /// <summary>
    /// Index table entry of one sound, 12 bytes: its number, storage, options and the offsets of
    /// its trigger and of its sound data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SOUNDDATA_STRUCT
    {
        public short SoundID;
        public byte Storage;
        public byte OtherSettings;
        public uint TriggerPointer;
        public uint SoundDataPointer;

        public SOUNDDATA_STRUCT(bool dummy)
            : this()
        {
        }
    }

    /// <summary>
    /// Trigger condition parameter of one sound, 16 bytes.
    /// </summary>
    public struct TRIGGERATR_STRUCT
    {
        public short ByteNumberOfTriggerCondition;
        public short Dummy;
        public DEVICE_STRUCT TriggerDevice;
        public byte TriggerType;
        public byte Option;
        public short DataType;

        public TRIGGERATR_STRUCT(bool dummy)
            : this()
        {
            this.TriggerDevice = new DEVICE_STRUCT(true);
        }
    }

    /// <summary>
    /// One sound of the sound library range: its total size, the size of the sound, the sound
    /// bytes padded to 4, the file name, the label and the use count.
    /// </summary>
    public struct SOUNDLIBRARYDATA_STRUCT
    {
        public uint SoundTotalSize;
        public uint Size;
        public byte[] SoundData;
        public uint Reserved;
        public string FileName;
        public string SoundLabel;
        public uint SoundNumberOfTimesOfUsed;

        public SOUNDLIBRARYDATA_STRUCT(bool dummy)
            : this()
        {
            this.SoundData = new byte[0];
            this.FileName = string.Empty;
            this.SoundLabel = string.Empty;
        }
    }
}
