/*
 * Holds font metrics as three ints followed by eight char fields, three of which are dummies. A C#
 * char takes two bytes, not one.
 */
namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Structure for Font Data
    /// </summary>
    public struct FontDataStruct
    {
        public int Height;
        public int Width;
        public int Weight;
        public char ItalicType;
        public char PitchFamily;
        public char CharSet;
        public char Dummy1;    //Reserved
        public char CharacterPitch;
        public char SpaceBetnLines;
        public char Dummy2;
        public char Dummy3;
    }
}
