// DataSet of a super tooltip file; its schema is the one ReadXml infers from the file.
using System.Data;

namespace WindLDR.ConfigurationManagement
{
    public class DSSuperToolTipList : DataSet
    {
    }
}
