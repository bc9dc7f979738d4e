using System;
using System.Collections.Generic;
using System.ServiceModel;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    /// <summary>
    /// What the main window serves to another WindLDR instance (CommunicationManager.TCE.WindLDRCommunicator):
    /// the instance that imports calls the one it started, which calls CompleteInitializeWindLDR back.
    /// </summary>
    [ServiceContract]
    public interface IWindLDRServerToWindLDR
    {
        [OperationContract]
        void PassFocus(IntPtr hWnd);

        [OperationContract]
        bool IsFBD();

        [OperationContract]
        EnumPLCTypes GetPLCType();

        [OperationContract]
        bool IsPartProtect();

        [OperationContract]
        void CompleteInitializeWindLDR();

        [OperationContract]
        bool OpenProject(string filePath);

        [OperationContract(IsOneWay = true)]
        void ExitWindLDR();

        [OperationContract]
        string WriteMainProgram();

        [OperationContract]
        List<WINDLDR.ProgramInfo> GetProgramInfo();
    }
}
