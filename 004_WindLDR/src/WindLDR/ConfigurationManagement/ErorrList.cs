/*
 * Holds an array of ErrorInfo entries behind a read-write Error property, which stores the array
 * reference as given.
 */
namespace WindLDR.ConfigurationManagement
{
    public class ErorrList
    {
        private ErrorInfo[] errorField;

        public ErrorInfo[] Error
        {
            get
            {
                return errorField;
            }
            set
            {
                errorField = value;
            }
        }


    }
}
