/*
 * Defines a print-command part on top of PrintButtonCDC. The two creating constructors call
 * InitializeMemberVariables after the base constructor, so its localized part name, entity type
 * and trigger type replace the base defaults. The copy constructor leaves every value to the base
 * copy, which Clone relies on.
 */
using System;
using WindLDR.Globals.ResourceManagement;
namespace WindOINV3.CDC
{
    [Serializable]
    public class PrintCommandCDC : PrintButtonCDC
    {
        public PrintCommandCDC()
            : base()
        {
            InitializeMemberVariables();
        }

        public PrintCommandCDC(int entityID)
            : base(entityID)
        {
            InitializeMemberVariables();
        }

        public PrintCommandCDC(PrintCommandCDC printCommandCDC)
            : base(printCommandCDC)
        {
        }

        private void InitializeMemberVariables()
        {
            PartName = XMLResourceManager.Default.GetMLString("WNV_PRINT_COMMAND_DEFAULT_PART_NAME_50");
            EntityType = eEntityType.E_PRINTCOMMAND;
            TriggerConditionCDC.InputSelectedTriggerType = eTriggerType.E_RISING_EDGE; //Rising Edge
        }

        public override object Clone()
        {
            return new PrintCommandCDC(this);
        }
    }
}
