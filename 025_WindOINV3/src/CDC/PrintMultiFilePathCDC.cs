/*
 * Pairs an integer id with a file path string as one plain data row; the constructor starts them
 * at 0 and string.Empty, and the setters store whatever they are given.
 */
namespace WindOINV3.CDC
{
    public class PrintMultiFilePathCDC
    {
        private int id;
        private string filePath;

        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// PrintMultiFilePathCDCコンストラクタ
        /// </summary>
        public PrintMultiFilePathCDC()
        {
            id = 0;
            filePath = string.Empty;
        }
    }
}
