/*
 * Shows one tab per certificate byte array, each holding a certificate view filled by SetData with
 * the shared type string. The designer-built first tab serves the first array and is the template
 * CloneTab copies for each later one; the tab strip appears only when more than one tab results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace GartaVan.MQTT.Dialog
{
    public partial class CertificateInformation : Form
    {
        public CertificateInformation(string type, List<byte[]> data)
        {
            InitializeComponent();

            if (DesignMode) return;

            // For three arrays, index 0 reuses the designer tab " 1 " and indexes 1 and 2 add
            // clones labelled " 2 " and " 3 "; an empty list leaves the first tab unfilled.
            for (int i = 0; i < data.Count; i++)
            {
                int idx = 0;

                if (i > 0)
                    idx = tabCertificateInformation.Tabs.Add(CloneTab(tabCertificateInformation.Tabs[0], (i + 1).ToString()));

                // Every matching view in the tab's panel gets the same array, so a clone must
                // already hold its copied view.
                foreach (var ctrl in tabCertificateInformation.Tabs[idx].AttachedControl.Controls)
                {
                    var uctrlCertificateInformation = ctrl as UctrlCertificateInformation;

                    if (uctrlCertificateInformation != null)
                        uctrlCertificateInformation.SetData(type, data[i]);
                }
            }

            if (tabCertificateInformation.Tabs.Count == 1)
                tabCertificateInformation.TabsVisible = false;
            else
                tabCertificateInformation.TabsVisible = true;
            
            MQTTManager.Instance.ActionUpdateFormString(this);
        }

        /// <summary>
        /// Copies only readable, writable value-type properties from the panel and each child;
        /// reference-valued settings such as Style or Font keep their defaults, and children come
        /// from parameterless constructors.
        /// </summary>
        private TabItem CloneTab(TabItem originalTab, string tabText)
        {
            TabItem tabCloned = new TabItem();
            TabControlPanel panelCloned = new TabControlPanel();

            tabCloned.AttachedControl = panelCloned;

            tabCloned.Text = " " + tabText + " ";

            TabControlPanel panelOriginal = (TabControlPanel)originalTab.AttachedControl;

            foreach (var propCP in typeof(TabControlPanel).GetProperties())
            {
                var propertyInfo = typeof(TabControlPanel).GetProperty(propCP.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                if (propertyInfo.PropertyType.IsValueType == true && propertyInfo.CanWrite == true && propertyInfo.CanRead == true)
                    propertyInfo.SetValue(panelCloned, propertyInfo.GetValue(panelOriginal));
            }

            foreach (var ctrl in panelOriginal.Controls)
            {
                var ctrlCloned = (Control)Activator.CreateInstance(ctrl.GetType());

                foreach (var propCTRL in ctrl.GetType().GetProperties())
                {
                    var propertyInfo = ctrl.GetType().GetProperty(propCTRL.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                    if (propertyInfo.PropertyType.IsValueType == true && propertyInfo.CanWrite == true && propertyInfo.CanRead == true)
                        propertyInfo.SetValue(ctrlCloned, propertyInfo.GetValue(ctrl));
                }

                // Forced on because the copied Visible value reflects whether the original was
                // shown at copy time.
                ctrlCloned.Visible = true;

                panelCloned.Controls.Add(ctrlCloned);
            }

            return tabCloned;
        }

        #region Property
        protected bool DesignMode
        {
            get
            {
                // When true, the constructor skips filling tabs and updating strings.
                return AppDomain.CurrentDomain.FriendlyName == "DefaultDomain";
            }
        }
        #endregion
    }
}
