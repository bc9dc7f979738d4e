/*
 * Holds one shared, lazily created EDSManager with a folder path and three callback slots for
 * other code to assign; this class invokes none of them.
 */
using System;

namespace WLRNV4CommonLibraries.EDS
{
    public class EDSManager
    {
        #region Properties
        static EDSManager instance;
        public static EDSManager Instance
        {
            get
            {
                // The first read creates the instance and later reads return it, though the public
                // constructor can still make other instances.
                if (instance == null)
                {
                    instance = new EDSManager();
                }
                return instance;
            }
        }

        public String FolderPath;

        public Action<String, String> ActAddErrorLog ;
        public Func<String> FuncProjectTemporaryFolderPath;
        public Func<String, object, object> FuncGlobalParseValue;
        #endregion
        #region function

        public EDSManager()
        {

        }


        #endregion
    }
}
