using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.Globals;
using WindLDR.Globals.Functions;
using Enums = WindLDR.Globals.Enums;

namespace CommonClasses
{
    /// <summary>
    /// This class was designed to support SaveToCache and BackupProject functions
    /// in the CE Server code without these functions needing to know the subclass of type
    /// LDRDocument. Subclassify this class to create a new bare bones document type.
    /// </summary>
    public class LDRDocument : System.Windows.Forms.Form
    {
        /// <summary>
        /// Key Assignment, TripBit Contacts, Weekly Programmer and Yearly Programmer are each
        /// instantiations of this class.
        /// </summary>
        int _tabIdentifier;
        /// <summary>
        /// Shared across every LDRDocument subclass. IDs start at 1 and only increase, so no two
        /// documents created in one process get the same ID.
        /// </summary>
        static int _nextTabID = 1;

        /// <summary>
        /// Null until FilePath is set.
        /// </summary>
        string sFilePath;
        protected Enums.EnumPLCTypes sPLCType;

        /// <summary>
        /// This is different from sFilePath even if ther are currently identicle. Because sFilePath 
        /// is really the "source" path of this document; i.e. the path to the original window file 
        /// not the objectpool path each individual document 
        /// </summary>
        string sPLCName;

        // Stores the path to a temporary folder created in the user's "temporary files" directiory.
        // Used by CE Server for creating a temporary backup project that is ultimatly stored in a passed 
        // in big byte[] variable.
        protected string temporaryFolderPath;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// On save to disk we need to know if it has been previously saved.
        /// </summary>
        private bool isNewProject = true;
        /// <summary>
        /// Stays -1 until a DiagramID is assigned.
        /// </summary>
        private int diagramID = -1;
        private string fileName = string.Empty;

        public LDRDocument()
        {
            InitializeComponent();

            // The ID is taken once per instance at construction and never changes afterwards.
            _tabIdentifier = _nextTabID++;
        }
        /// <summary>
        /// The base class reports MainProgram. Other document types override this.
        /// </summary>
        public virtual DocumentTypes DocumentType
        {
            get
            {
                return DocumentTypes.MainProgram;
            }
        }
        public int ID
        {
            get
            {
                return _tabIdentifier;
            }
        }
        public virtual string FilePath
        {
            get
            {
                return sFilePath;
            }
            set
            {
                sFilePath = value;
            }
        }
        /// <summary>
        /// Only Diagram calss is using it, so create this as a concrete member.
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }
        public virtual int DiagramID
        {
            get
            {
                return diagramID;
            }
            set
            {
                diagramID = value;
            }
        }
        public string TemporaryFolderPath
        {
            get { return temporaryFolderPath; }
            set
            {
                // The value is stored through AppendDirectorySeparator, so the getter can return a
                // different string from the one assigned.
                temporaryFolderPath = GlobalFunctions.AppendDirectorySeparator(value);
            }
        }
        /// <summary>
        /// Every new instance starts as a new project until this is set to false.
        /// </summary>
        public bool IsNewProject
        {
            get { return isNewProject; }
            set { isNewProject = value; }
        }

        /// <summary>
        /// The document ID is used to uniquely identify the document of a particular type
        /// from other documents.  For Instance this is used by the autoload register function 
        /// and the LDR Overview dialog box.  The PLC Name is generally a good candidate for 
        /// the UNIQUE ID.  This should be defined per document type, since each type of documents
        /// need not have the same concept of UNIQUE IDS and such.
        /// </summary>
        public string PLCName
        {
            get
            {
                return sPLCName;
            }
            set
            {
                sPLCName = value;
            }
        }
        /// <summary>
        /// Just for future use.
        /// </summary>
        public Enums.EnumPLCTypes PLCType
        {
            get
            {
                return sPLCType;
            }
            set
            {
                sPLCType = value;
            }
        }
        /// <summary>
        /// Clean up any resources being used. Implementing here since a nother interfering
        /// keyword.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose. The base Form is
            // disposed on both paths.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.AutoScaleMode = AutoScaleMode.Font;

            this.Text = "LDRDocument";
        }

        #endregion
    }
}
