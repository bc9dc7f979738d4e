using System;
using GartaVan.BACNet;
using GartaVan.BACNet.DataClasses;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindOINV3.Serialization;

namespace WindOINV3.DialogEventHandlers
{
    /// <summary>
    /// Joins the program to BACNetManager: hands its delegates the program's functions and passes
    /// it the tag manager. Delegates the program holds no function for stay null.
    /// </summary>
    public class CommonDelegateBACnet
    {
        private static CommonDelegateBACnet instance;
        public static CommonDelegateBACnet Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateBACnet());
            }
        }

        public void InitializeBACNetManager()
        {
            BACNetManager manager = BACNetManager.Instance;
            manager.GetXMLResource = (id, defaultText) => XMLResourceManager.Default.GetMLString(id, defaultText);
            manager.GetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.IncrementOperand = GlobalFunctions.IncrementOperand;
        }

        public void InitializeBACNetUsingDelegate()
        {
            InitializeBACNetManager();
        }

        public void InitializeBACNetTagAndLadder(object tagManager, object ladder)
        {
            BACNetManager.Instance.TagManagerWLR = tagManager;
        }

        public void InitialMachineTypeForBACNet()
        {
            // No function of the program maps the current OI type to BACnet's machine types, so
            // BACNetManager.MachineType keeps its value.
        }
    }
}
