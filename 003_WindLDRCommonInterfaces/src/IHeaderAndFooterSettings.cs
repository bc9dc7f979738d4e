/*
 * Header and footer print text, each with a nullable bool alignment, which allows true, false or
 * unset.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface IHeaderAndFooterSettings

    public interface IHeaderAndFooterSettings
    {
        string Header { get; set; }

        bool? HeaderAlignment { get; set; }
        string Footer { get; set; }
        bool? FooterAlignment { get; set; }


    }
    #endregion

}
