/*
 * Keeps one shared holder, created on the first read of Instance, whose CurrentOIType carries the
 * HGHelper chosen for the device type and stays null until a caller assigns one.
 */
namespace WindOINV3.Common.MultiOIType
{
    public class CurrentOITypeHelper
    {
        private static CurrentOITypeHelper currentOIType = null;
        private HGHelper hgHelper = null;

        public static CurrentOITypeHelper Instance
        {
            get
            {
                if (currentOIType == null)
                {
                    currentOIType = new CurrentOITypeHelper();
                }
                return currentOIType;             
            }
            // Setting null here makes the next read of Instance build a new holder whose
            // CurrentOIType is null.
            set { currentOIType = value; }
        }

        public HGHelper CurrentOIType
        {
            get
            {
                return hgHelper;
            }
            set { hgHelper = value; }
        }

        public CurrentOITypeHelper()
        {
            hgHelper = null;
        }
    }//end class
}
