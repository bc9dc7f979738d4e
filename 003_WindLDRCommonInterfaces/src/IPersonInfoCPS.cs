/*
 * One bool per IPersonInfo field: company, address, department, name, phone and fax.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface IPersonInfoCPS

    public interface IPersonInfoCPS
    {
        bool Company { get; set; }
        bool Address { get; set; }
        bool Department { get; set; }
        bool Name { get; set; }
        bool Phone { get; set; }
        bool Fax { get; set; }
    }
    #endregion

}
