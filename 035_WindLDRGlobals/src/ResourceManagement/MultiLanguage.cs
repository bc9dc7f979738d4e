/*
 * Applies translated text to a Windows Forms window and its DevComponents items through one shared
 * instance. UpdateStrings initializes the XML resources, sets the form caption, then hands each
 * top-level control to UpdateControlText, which recurses through child controls. For a form,
 * ribbon bar, item or tool strip item, the Tag string is reduced by GetTextPart to its
 * DISPLAY_TEXT part, and GetMLString turns that part into the new Text. Every method catches and
 * discards any exception, so a failure stops only the update that threw and never reaches the
 * caller.
 */
using System;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.Globals.ResourceManagement
{
    /// <summary>
    /// This class takes care of updating the Language on the form
    /// </summary>
    public sealed partial class MultiLanguage
    {
        
        #region Members
        
        /// <summary>
        /// Taken from XMLResourceManager.Default when the single instance is built; every
        /// initialization and string lookup in this class goes through it.
        /// </summary>
        XMLResourceManager xmlResourceManager;
        /// <summary>
        /// Backing field for Default; null until Default is first read.
        /// </summary>
        private static MultiLanguage _MultiLangInst = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Private, so the only way to get an instance is through Default.
        /// </summary>
        private MultiLanguage()
        {
                xmlResourceManager = XMLResourceManager.Default;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Builds the instance on the first read and returns that same instance on every later
        /// read.
        /// </summary>
        public static MultiLanguage Default
        {
            get
            {
                if (_MultiLangInst == null)
                {
                    _MultiLangInst = new MultiLanguage();
                }
                return _MultiLangInst;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resources are initialized on every call, before any lookup; with a null form the call
        /// does nothing but that initialization.
        /// </summary>
        public void UpdateStrings(Form MainForm)
        {
            try
            {
                xmlResourceManager.InitializeWindLDRResources();
                
                if(MainForm != null)
                {
                // The caption changes only when Tag is set and its display-text part is non-empty;
                // otherwise the form keeps its current Text.
                if ((MainForm.Tag != null) && (!string.IsNullOrEmpty(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT)) == true))
                {
                    MainForm.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(MainForm.Tag.ToString(), TextPart.DISPLAY_TEXT));
                }

                // Only direct children are listed here; UpdateControlText descends into the nested
                // ones.
                foreach (Control Ctrl in MainForm.Controls)
                {
                    UpdateControlText(Ctrl);
                }
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Runs UpdateDevControlsText on the control first and then repeats itself on every child,
        /// so a whole subtree is handled depth-first with each parent before its children.
        /// </summary>
        public void UpdateControlText(Control Ctrl)
        {
            try
            {
                UpdateDevControlsText(Ctrl);
                

                if (Ctrl.Controls.Count > 0)
                {
                    foreach (Control CCntrl in Ctrl.Controls)
                    {
                        UpdateControlText(CCntrl);
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Handles every sub-item before the item itself, to any depth of nesting. An item whose
        /// Tag is null, empty or has an empty display-text part keeps its text; a changed item is
        /// refreshed at once.
        /// </summary>
        private void UpdateBaseItems(BaseItem baseItem)
        {
            string tagValue = string.Empty;
            try
            {
                if (baseItem.SubItems.Count > 0)
                {
                    foreach (BaseItem subItem in baseItem.SubItems)
                    {
                        UpdateBaseItems(subItem);
                    }
                }
                if ((baseItem.Tag != null) && (baseItem.Tag.ToString().Equals(string.Empty) == false))
                {
                    tagValue = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                    if (string.IsNullOrEmpty(tagValue) == false)
                    {
                        baseItem.Text = xmlResourceManager.GetMLString(tagValue);
                        baseItem.Refresh();
                    }
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Updates every top-level item, and through UpdateBaseItems their sub-items, before the
        /// bar's own caption. Unlike the item methods, only a null Tag is skipped here, so a Tag
        /// with an empty display-text part is still passed to GetMLString.
        /// </summary>
        private void UpdateRibbonBar(RibbonBar ribbonBar)
        {
            try
            {
                if (ribbonBar.Items.Count > 0)
                {
                    foreach (BaseItem item in ribbonBar.Items)
                    {
                        UpdateBaseItems(item);
                    }
                }

                if (ribbonBar.Tag != null)
                {
                    ribbonBar.Text = xmlResourceManager.GetMLString(GlobalFunctions.GetTextPart(ribbonBar.Tag.ToString(), TextPart.DISPLAY_TEXT));
                    ribbonBar.Refresh();
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Follows the same Tag rules as UpdateBaseItems but handles a single ToolStripItem: it
        /// does not descend into drop-down items and calls no Refresh.
        /// </summary>
        private void UpdateBaseItemsForToolStrip(ToolStripItem baseItem)
        {
            string tagValue = string.Empty;
            try
            {
                if((baseItem.Tag != null) && (baseItem.Tag.ToString().Equals(string.Empty) == false))
                {
                tagValue = GlobalFunctions.GetTextPart(baseItem.Tag.ToString(), TextPart.DISPLAY_TEXT);
                if (string.IsNullOrEmpty(tagValue) == false)
                {
                    baseItem.Text = xmlResourceManager.GetMLString(tagValue);
                }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
