// DataSet of a PLC instruction info file. ConfigurationManager reads it by table and column name
// (InstructionInfo, MachineCodeByte), so the schema is the one ReadXml infers from the file.
using System.Data;

namespace WindLDR.ConfigurationManagement
{
    public class DSInstructionInfo : DataSet
    {
    }
}
