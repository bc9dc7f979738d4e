using System;
using System.Collections.Generic;
using WindLDR.Globals.ResourceManagement;
using GartaVan.NV4Device;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Word write command of a multi-function button or a command part: the word button's data (a value, a device value
    /// or the result of a calculation written to a word device) under its own part name and entity type; the command
    /// handlers and ChangeCommand treat it as a WordButtonCDC.
    /// </summary>
    [Serializable]
    public class WordWriteCommandCDC : WordButtonCDC
    {
        public WordWriteCommandCDC()
        {
            Initialize();
        }

        public WordWriteCommandCDC(int entityID) : base(entityID)
        {
            Initialize();
        }

        public WordWriteCommandCDC(WordWriteCommandCDC a_WordWriteCommandCDC)
            : base(a_WordWriteCommandCDC)
        {
        }

        private void Initialize()
        {
            PartName = XMLResourceManager.Default.GetMLString("WNV_WORD_WRITE_COMMAND_DEFAULT_PART_NAME_50");
            EntityType = eEntityType.E_WORDWRITECOMMAND;
        }

        public override object Clone()
        {
            return new WordWriteCommandCDC(this);
        }
    }
}
