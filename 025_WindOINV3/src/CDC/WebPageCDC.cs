/*
 * Describes one web page file entry: its file name, full path and a permission number. Clone makes
 * a field-by-field copy through the copy constructor.
 */
using System.Xml.Serialization;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class WebPageCDC : System.ICloneable
    {
        /// <summary>
        /// 파일명
        /// </summary>
        private string fileName;

        /// <summary>
        /// 웹페이지에서 문서에 대한 사용 권한
        /// </summary>
        private int permission;

        /// <summary>
        /// 파일명
        /// </summary>
        public string FileName { get => fileName; set => fileName = value; }

        /// <summary>
        /// 웹페이지에서 문서에 대한 사용 권한
        /// </summary>
        public int Permission { get => permission; set => permission = value; }

        private string fileFullPath;
        public string FileFullPath { get => fileFullPath; set => fileFullPath = value; }

        public WebPageCDC()
        {
            fileName = string.Empty;
            fileFullPath = string.Empty;
            // A new entry starts with an empty name and path, and a permission value of 14.
            permission = 14;
        }

        public WebPageCDC(WebPageCDC webPageCDC)
        {
            fileName = webPageCDC.FileName;
            fileFullPath = webPageCDC.FileFullPath;
            permission = webPageCDC.Permission;
        }

        /// <summary>
        /// Clone is virtual so a derived class can return its own type. All copied fields are
        /// strings or ints, so the clone shares no mutable state with the source.
        /// </summary>
        public virtual object Clone()
        {
            return new WebPageCDC(this);
        }
    }
}
