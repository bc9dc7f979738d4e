/*
 * Hosts a header control docked above a main cross-reference control, with a collapsible splitter
 * between them, and hands both to the shared CrossRefManager instance. The constructor calls
 * ReleaseEventHandlers on the manager, clears the data of any header and main controls it already
 * holds, registers this instance's pair and then activates it. Each splitter move stores the
 * header height in the display settings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TCE.ICore.Interfaces;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;

namespace CrossReference.Controls
{
    public partial class CRContainer : UserControl
    {
        #region Conatiner Constructor

        public CRContainer()
        {
            if(!this.DesignMode)
            {
                this.InitializeComponent();

                CrossRefManager.Instance.ReleaseEventHandlers();

                // The stored controls are null until the first container registers, so each is
                // checked before clearing.
                if(CrossRefManager.Instance.CrossRefHeader != null)
                {
                    CrossRefManager.Instance.CrossRefHeader.ClearData(true);
                }                
                if(CrossRefManager.Instance.CRMain != null)
                {
                    CrossRefManager.Instance.CRMain.ClearData(true);
                }
                CrossRefManager.Instance.CrossRefHeader = this.CRHeaderInfo;
                CrossRefManager.Instance.CRMain = this.CRMain;

                // Activate is called only after both controls are assigned, so it works on this
                // instance's pair.
                CrossRefManager.Instance.Activate();
            }
        }

        public CrossRefManager CRefManager
        {
            get
            {
                return CrossRefManager.Instance;
            }
        }


        #endregion Conatiner Constructor

        #region Private Methods

        private void CRContainer_Load(object sender, EventArgs e)
        {
            try
            {
                if(!this.DesignMode)
                {
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace),null);
            }
        }

        /// <summary>
        /// Forwards the list and index unchanged to the header control.
        /// </summary>
        public void SetUnAllocatedTagList(List<IDevice> unAllocatedTagList, int index)
        {
            this.CRHeaderInfo.SetUnAllocatedTagList(unAllocatedTagList, index);
        }

        #endregion Private Methods

        #region Public Variables

        public CRMain CrossRefMainInfo
        {
            get{return this.CRMain; }
            set { this.CRMain = value; }
        }

        public CRHeader CrossRefHeaderInfo
        {
            get { return this.CRHeaderInfo; }
            set { this.CRHeaderInfo = value; }
        }


        #endregion Public Variables

        private void SplitterOne_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // The header is docked at the top with the splitter below it, so its height
                // reflects the splitter position. Exceptions are logged, not rethrown.
                Config.ConfigManager.Instance.CRWDispSettting.CRWHeaderHeight = this.CRHeaderInfo.Height;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,ex.StackTrace),null);
            }
        }
    }
}
