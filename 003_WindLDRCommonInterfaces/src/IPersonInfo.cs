/*
 * Contact fields of one person as strings: company, address, department, name, phone and fax.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface IPersonInfo

    public interface IPersonInfo
    {
        string Company { get; set; }
        string Address { get; set; }
        string Department { get; set; }
        string Name { get; set; }
        string Phone { get; set; }
        string Fax { get; set; }
    }

    #endregion

}
