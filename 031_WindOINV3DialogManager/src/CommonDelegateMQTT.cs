using System;
using GartaVan.MQTT;
using GartaVan.MQTT.Interface;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Joins the program to MQTTManager: hands its delegates the program's functions. Delegates
    /// the program holds no function for stay null.
    /// </summary>
    public class CommonDelegateMQTT
    {
        private static CommonDelegateMQTT instance;
        public static CommonDelegateMQTT Instance
        {
            get
            {
                return instance ?? (instance = new CommonDelegateMQTT());
            }
        }

        public void InitializeMQTTManager()
        {
            MQTTManager manager = MQTTManager.Instance;
            manager.FuncGetMLString = key => XMLResourceManager.Default.GetMLString(key);
            manager.FuncGetMLStringWithDefault = (key, defaultValue) => XMLResourceManager.Default.GetMLString(key, defaultValue);
            manager.FuncGetMessageBoxTitle = GlobalFunctions.GetMessageBoxTitle;
            manager.FuncIncrementOperand = GlobalFunctions.IncrementOperand;
        }
    }
}
