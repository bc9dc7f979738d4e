// DataSet of a script instruction resource file; ConfigurationManager copies its first table, so
// the schema is the one ReadXml infers from the file.
using System.Data;

namespace WindLDR.ConfigurationManagement
{
    public class ScriptInstructionList : DataSet
    {
    }
}
