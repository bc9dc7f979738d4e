/*
 * Holds plain data records for toolbar buttons and icons. MenuToolBarButton wraps an array of
 * MenuToolBarButtonMenuToolBarButton entries, each giving a numeric id with a name, tooltip, icon
 * name and cursor name. IconList wraps an array of IconListIcon entries that pair an id with an
 * icon name. Button entries name their icon by string, not by IconId, and nothing here links or
 * checks the two lists.
 */
namespace WindLDR.ConfigurationManagement
{


    public class MenuToolBarButton
    {

        /// <summary>
        /// The property over this field is named MenuToolBarButtonList, not after the field, and
        /// its setter stores the array reference without copying it.
        /// </summary>
        private MenuToolBarButtonMenuToolBarButton[] menuToolBarButton1Field;

        public MenuToolBarButtonMenuToolBarButton[] MenuToolBarButtonList
        {
            get
            {
                return menuToolBarButton1Field;
            }
            set
            {
                menuToolBarButton1Field = value;
            }
        }


    }


    public class MenuToolBarButtonMenuToolBarButton
    {
        private int buttonIdField;

        private string buttonNameField;

        private string toolTipField;

        /// <summary>
        /// Holds only a name string; no member here resolves it against the IconList entries.
        /// </summary>
        private string iconNameField;

        /// <summary>
        /// Like IconName, this is a plain string with no lookup or check here.
        /// </summary>
        private string cursorNameField;

        public int ButtonId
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


        public string ButtonName
        {
            get
            {
                return buttonNameField;
            }
            set
            {
                buttonNameField = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return toolTipField;
            }
            set
            {
                toolTipField = value;
            }
        }

        public string IconName
        {
            get
            {
                return iconNameField;
            }
            set
            {
                iconNameField = value;
            }
        }


        public string CursorName
        {
            get
            {
                return cursorNameField;
            }
            set
            {
                cursorNameField = value;
            }
        }
    }

    public class IconList
    {

        /// <summary>
        /// Exposed as Icon even though it holds the whole array; it stays null until set.
        /// </summary>
        private IconListIcon[] iconField;

        public IconListIcon[] Icon
        {
            get
            {
                return iconField;
            }
            set
            {
                iconField = value;
            }
        }


    }

    public class IconListIcon
    {

        private int iconIdField;

        private string iconNameField;

        public int IconId
        {
            get
            {
                return iconIdField;
            }
            set
            {
                iconIdField = value;
            }
        }

        public string IconName
        {
            get
            {
                return iconNameField;
            }
            set
            {
                iconNameField = value;
            }
        }


    }
}
