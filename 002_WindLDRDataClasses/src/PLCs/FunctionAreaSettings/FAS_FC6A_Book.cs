using System;
using System.Collections.Generic;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// FC6A book (CPU module) series function area setting data: the FC6A settings with the
    /// expansion interface modules of the external master and slave lines and the cartridge
    /// base module.
    /// </summary>
    public class FAS_FC6A_Book : FAS_FC6A
    {
        /// <summary>
        /// An expansion interface module and its position in its line (0 = none).
        /// </summary>
        public class InterfaceModuleSetting
        {
            public string Module = string.Empty;
            public int Position;
        }

        private InterfaceModuleSetting externalMasterModule = new InterfaceModuleSetting();
        private InterfaceModuleSetting interfaceModuleOnExternalMaster = new InterfaceModuleSetting();
        private string cartridgeBaseModule = string.Empty;

        /// <summary>
        /// The slave module heading each line; entry 0 stands for the CPU line.
        /// </summary>
        private List<string> externalSlaveModules = new List<string>() { string.Empty };
        private List<InterfaceModuleSetting> interfaceModulesOnExternalSlaves = new List<InterfaceModuleSetting>() { new InterfaceModuleSetting() };

        /// <summary>
        /// The web server of the CPU module (the HMI module holds its own): the page it opens
        /// first, whether that page lies on the CPU, and its web page editor and server settings.
        /// </summary>
        public string RedirectLocationCPU { get; set; } = string.Empty;

        public bool IsRedirectTargetCPU { get; set; }

        public bool UseWebPageEditorCPU { get; set; }

        public bool EnableWebServerCPU { get; set; }

        public override bool IsWebPageEditorUsedCPU()
        {
            return UseWebPageEditorCPU;
        }

        public override bool IsEnableWebServerCPU()
        {
            return EnableWebServerCPU;
        }

        public void SetExternalMasterModule(string module, int position)
        {
            externalMasterModule = new InterfaceModuleSetting() { Module = module, Position = position };
        }

        public void SetExpansionInterfaceModuleOnExternalMasterSettings(string module, int position)
        {
            interfaceModuleOnExternalMaster = new InterfaceModuleSetting() { Module = module, Position = position };
        }

        public void SetCartridgeBaseModule(string module)
        {
            cartridgeBaseModule = module;
        }

        public void SetExternalSlaveModule(int line, string module)
        {
            EnsureLine(line);
            externalSlaveModules[line] = module;
        }

        public void InsertExternalSlaveModule(int line, string module)
        {
            EnsureLine(line - 1);
            externalSlaveModules.Insert(line, module);
            interfaceModulesOnExternalSlaves.Insert(line, new InterfaceModuleSetting());
        }

        public void RemoveExternalSlaveModule(int line)
        {
            if (line < 1 || line >= externalSlaveModules.Count)
                return;
            externalSlaveModules.RemoveAt(line);
            interfaceModulesOnExternalSlaves.RemoveAt(line);
        }

        public void SetExpansionInterfaceModuleOnExternalSlaveSettings(int line, string module, int position)
        {
            EnsureLine(line);
            interfaceModulesOnExternalSlaves[line] = new InterfaceModuleSetting() { Module = module, Position = position };
        }

        private void EnsureLine(int line)
        {
            while (externalSlaveModules.Count <= line)
            {
                externalSlaveModules.Add(string.Empty);
                interfaceModulesOnExternalSlaves.Add(new InterfaceModuleSetting());
            }
        }
    }
}
