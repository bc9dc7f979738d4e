/*
 * Holds plain data records for errors. ErrorInfo pairs a numeric id with a name, a description and
 * an array of IButton items, and ErorrListErrorButtonList wraps an array of ButtonList entries.
 * Each property only stores or returns its backing field with no checks, so null arrays and
 * duplicate ids pass through unchanged.
 */
using WindLDR.CommonInterfaces.ConfigurationManagent;

namespace WindLDR.ConfigurationManagement
{
    public class ErrorInfo
    {
        private int errorIdField;

        private string errorNameField;

        private string errorDescriptionField;

        private IButton[] buttonListField;


        public int ErrorId
        {
            get
            {
                return errorIdField;
            }
            set
            {
                errorIdField = value;
            }
        }


        public string ErrorName
        {
            get
            {
                return errorNameField;
            }
            set
            {
                errorNameField = value;
            }
        }

        public string ErrorDescription
        {
            get
            {
                return errorDescriptionField;
            }
            set
            {
                errorDescriptionField = value;
            }
        }

        /// <summary>
        /// The setter keeps the caller's array reference rather than a copy, so later changes to
        /// that array's elements show through this property.
        /// </summary>
        public IButton[] ButtonList
        {
            get
            {
                return buttonListField;
            }
            set
            {
                buttonListField = value;
            }
        }


    }

    public class ErorrListErrorButtonList
    {
        private ButtonList[] buttonIdField;

        public ButtonList[] ButtonId
        {
            get
            {
                return buttonIdField;
            }
            set
            {
                buttonIdField = value;
            }
        }
    }
}
