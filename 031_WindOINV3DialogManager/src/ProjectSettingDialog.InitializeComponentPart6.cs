/*
 * Sets the layout, tab order, value ranges and "TXT=" tags of the web-server, FTP-server and
 * cyclic-script controls, and links each tab panel to its tab item.
 */
#region --- Using ---

using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using WindOINV3.ProjectDB;



using Globals;

using WindOINV3.Global;
using WindOINV3.Common;
using CommonClasses;
using UserControls;

using GartaVan;

#endregion //--- Using ---

namespace WindOINV3.DialogManager
{
    /// <summary>
    /// Class of Project Setting Dialog.
    /// </summary>
    public partial class ProjectSettingDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every control field used here must already be constructed before this runs, or the first
        /// property assignment throws a NullReferenceException.
        /// </summary>
        private void InitializeComponentPart6()
        {
            cmbDefaultShowingPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbDefaultShowingPage.TabIndex = 8;
            this.cmbDefaultShowingPage.IntegralHeight = false;
            // 
            // lblDefaultShowingPage
            // 
            this.lblDefaultShowingPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDefaultShowingPage.Location = new System.Drawing.Point(8, 278);
            this.lblDefaultShowingPage.Name = "lblDefaultShowingPage";
            this.lblDefaultShowingPage.Size = new System.Drawing.Size(124, 19);
            this.lblDefaultShowingPage.TabIndex = 8;
            this.lblDefaultShowingPage.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_DEFAULT_SHOWING_PAGE_50";
            this.lblDefaultShowingPage.Text = "Default Showing Page:";
            // 
            // chkUseCustomWebPage
            // 
            this.chkUseCustomWebPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseCustomWebPage.Location = new System.Drawing.Point(8, 202);
            this.chkUseCustomWebPage.Name = "chkUseCustomWebPage";
            this.chkUseCustomWebPage.Size = new System.Drawing.Size(196, 16);
            this.chkUseCustomWebPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseCustomWebPage.TabIndex = 5;
            this.chkUseCustomWebPage.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_USE_CUSTOM_WEB_PAGE_50";
            this.chkUseCustomWebPage.Text = "Use Custom Web Page";
            //
            // numPortNO
            //
            this.numPortNO.Increment = 1;
            this.numPortNO.Location = new System.Drawing.Point(193, 250);
            this.numPortNO.MaximumSize = new System.Drawing.Size(32768, 21);
            this.numPortNO.MaxValue = 2147483647;
            this.numPortNO.MinimumSize = new System.Drawing.Size(0, 21);
            this.numPortNO.MinValue = -2147483648;
            this.numPortNO.Name = "numPortNO";
            this.numPortNO.Size = new System.Drawing.Size(70, 21);
            this.numPortNO.TabIndex = 7;
            this.numPortNO.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.numPortNO.Value = 1;
            this.numPortNO.ShowUpDown = true;
            //
            // numExceutionInterface
            //
            this.numExceutionInterface.Increment = 1;
            this.numExceutionInterface.Location = new System.Drawing.Point(193, 223);
            this.numExceutionInterface.MaximumSize = new System.Drawing.Size(32768, 21);
            this.numExceutionInterface.MaxValue = 2147483647;
            this.numExceutionInterface.MinimumSize = new System.Drawing.Size(0, 21);
            this.numExceutionInterface.MinValue = -2147483648;
            this.numExceutionInterface.Name = "numExceutionInterface";
            this.numExceutionInterface.Size = new System.Drawing.Size(70, 21);
            this.numExceutionInterface.TabIndex = 6;
            this.numExceutionInterface.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.numExceutionInterface.Value = 1;
            this.numExceutionInterface.ShowUpDown = true;
            // 
            // lblPortNoWebServer
            // 
            this.lblPortNoWebServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNoWebServer.Location = new System.Drawing.Point(8, 251);
            this.lblPortNoWebServer.Name = "lblPortNoWebServer";
            this.lblPortNoWebServer.Size = new System.Drawing.Size(101, 19);
            this.lblPortNoWebServer.TabIndex = 7;
            this.lblPortNoWebServer.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_PORTNO_50";
            this.lblPortNoWebServer.Text = "Port &Number:";
            // 
            // lblExcecuteInterface
            // 
            this.lblExcecuteInterface.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExcecuteInterface.Location = new System.Drawing.Point(8, 226);
            this.lblExcecuteInterface.Name = "lblExcecuteInterface";
            this.lblExcecuteInterface.Size = new System.Drawing.Size(153, 19);
            this.lblExcecuteInterface.TabIndex = 6;
            this.lblExcecuteInterface.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_EXECUTIONINTERVAL_50";
            this.lblExcecuteInterface.Text = "Execution Interval (msec):";            
            // 
            // chkGoBackToHomepage
            // 
            this.chkGoBackToHomepage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkGoBackToHomepage.Location = new System.Drawing.Point(24, 103);
            this.chkGoBackToHomepage.Name = "chkGoBackToHomepage";
            this.chkGoBackToHomepage.Size = new System.Drawing.Size(480, 16);
            this.chkGoBackToHomepage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkGoBackToHomepage.TabIndex = 2;
            this.chkGoBackToHomepage.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_GOBACKTOHOMEPAGE_50";
            this.chkGoBackToHomepage.Text = "Go back to &Homepage if Operation is not performed for the following period :";
            // 
            // grpValueDevice
            // 

            this.grpValueDevice.AutoSize = true;
            this.grpValueDevice.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpValueDevice.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpValueDevice.Controls.Add(this.txtDeviceAddress);
            this.grpValueDevice.Controls.Add(this.btnDeviceAddress);
            this.grpValueDevice.Controls.Add(this.numMinutes);
            this.grpValueDevice.Controls.Add(this.lblMinutes);
            this.grpValueDevice.Controls.Add(this.rbDeviceAddress);
            this.grpValueDevice.Controls.Add(this.rbValue);
            this.grpValueDevice.DrawTitleBox = false;
            this.grpValueDevice.Location = new System.Drawing.Point(16, 119);
            this.grpValueDevice.Name = "grpValueDevice";
            this.grpValueDevice.Size = new System.Drawing.Size(367, 60);
            this.grpValueDevice.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpValueDevice.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpValueDevice.Style.BackColorGradientAngle = 90;
            this.grpValueDevice.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpValueDevice.Style.BorderBottomWidth = 0;
            this.grpValueDevice.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerBorder;
            this.grpValueDevice.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpValueDevice.Style.BorderLeftWidth = 0;
            this.grpValueDevice.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpValueDevice.Style.BorderRightWidth = 0;
            this.grpValueDevice.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpValueDevice.Style.BorderTopWidth = 0;
            this.grpValueDevice.Style.CornerDiameter = 4;
            this.grpValueDevice.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpValueDevice.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ContainerText;
            this.grpValueDevice.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpValueDevice.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpValueDevice.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpValueDevice.TabIndex = 3;
            // 
            // rbDeviceAddress
            // 
            this.rbDeviceAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDeviceAddress.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDeviceAddress.Location = new System.Drawing.Point(24, 35);
            this.rbDeviceAddress.Name = "rbDeviceAddress";
            this.rbDeviceAddress.Size = new System.Drawing.Size(120, 17);
            this.rbDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDeviceAddress.TabIndex = 0;
            this.rbDeviceAddress.TabStop = false;
            this.rbDeviceAddress.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_DEVICEADDRESS_50";
            this.rbDeviceAddress.Text = "&Device Address";
            // 
            // rbValue
            // 
            this.rbValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValue.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValue.Location = new System.Drawing.Point(24, 8);
            this.rbValue.Name = "rbValue";
            this.rbValue.Size = new System.Drawing.Size(120, 17);
            this.rbValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbValue.TabIndex = 0;
            this.rbValue.TabStop = false;
            this.rbValue.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_VALUE_50";
            this.rbValue.Text = "&Value";
            // 
            // numMinutes
            //
            this.numMinutes.Increment = 1;
            this.numMinutes.Location = new System.Drawing.Point(162, 6);
            this.numMinutes.MaximumSize = new System.Drawing.Size(32768, 21);
            this.numMinutes.MaxValue = 60;
            this.numMinutes.MinimumSize = new System.Drawing.Size(0, 21);
            this.numMinutes.MinValue = 1;
            this.numMinutes.Name = "numMinutes";
            this.numMinutes.Size = new System.Drawing.Size(70, 21);
            this.numMinutes.TabIndex = 1;
            this.numMinutes.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.numMinutes.Value = 1;
            this.numMinutes.ShowUpDown = true;
            // 
            // lblMinutes
            // 
            this.lblMinutes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinutes.Location = new System.Drawing.Point(240, 7);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(53, 19);
            this.lblMinutes.TabIndex = 1;
            this.lblMinutes.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_MINUTES_50";
            this.lblMinutes.Text = "minutes";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Border.Class = "TextBoxBorder";
            this.txtDeviceAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddress.ForeColor = System.Drawing.Color.Black;
            this.txtDeviceAddress.Location = new System.Drawing.Point(162, 33);
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceAddress.TabIndex = 1;
            // 
            // btnDeviceAddress
            // 
            this.btnDeviceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddress.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddress.Location = new System.Drawing.Point(361, 33);
            this.btnDeviceAddress.Name = "btnDeviceAddress";
            this.btnDeviceAddress.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceAddress.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAddress.TabIndex = 2;
            this.btnDeviceAddress.Text = "...";
            this.btnDeviceAddress.ThemeAware = true;
            // 
            // rbDisable
            // 
            this.rbDisable.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDisable.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDisable.Location = new System.Drawing.Point(24, 80);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.Size = new System.Drawing.Size(90, 17);
            this.rbDisable.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDisable.TabIndex = 1;
            this.rbDisable.TabStop = false;
            this.rbDisable.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_DISABLE_50";
            this.rbDisable.Text = "&Disable";
            // 
            // rbRemoteMonitorOnly
            // 
            this.rbRemoteMonitorOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRemoteMonitorOnly.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRemoteMonitorOnly.Location = new System.Drawing.Point(24, 57);
            this.rbRemoteMonitorOnly.Name = "rbRemoteMonitorOnly";
            this.rbRemoteMonitorOnly.Size = new System.Drawing.Size(195, 17);
            this.rbRemoteMonitorOnly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbRemoteMonitorOnly.TabIndex = 1;
            this.rbRemoteMonitorOnly.TabStop = false;
            this.rbRemoteMonitorOnly.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_ENABLEREMOTEMONITOR_50";
            this.rbRemoteMonitorOnly.Text = "Enable Remote Monitor only";
            // 
            // rbRemoteControlAndMonitor
            //
            this.rbRemoteControlAndMonitor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRemoteControlAndMonitor.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbRemoteControlAndMonitor.Location = new System.Drawing.Point(24, 34);
            this.rbRemoteControlAndMonitor.Name = "rbRemoteControlAndMonitor";
            this.rbRemoteControlAndMonitor.Size = new System.Drawing.Size(226, 17);
            this.rbRemoteControlAndMonitor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbRemoteControlAndMonitor.TabIndex = 1;
            this.rbRemoteControlAndMonitor.TabStop = false;
            this.rbRemoteControlAndMonitor.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_ENABLEREMOTECONTROL_50";
            this.rbRemoteControlAndMonitor.Text = "&Enable Remote Control and Monitor";
            // 
            // chkUseSystemWebPage
            // 
            this.chkUseSystemWebPage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseSystemWebPage.Location = new System.Drawing.Point(8, 12);
            this.chkUseSystemWebPage.Name = "chkDisableWebServer";
            this.chkUseSystemWebPage.Size = new System.Drawing.Size(196, 16);
            this.chkUseSystemWebPage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseSystemWebPage.TabIndex = 0;
            this.chkUseSystemWebPage.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_DISABLEWEBSERVER_50";
            this.chkUseSystemWebPage.Text = "Disable Web Server &function";
            // 
            // chkShowGotoScreenTool
            // 
            this.chkShowGotoScreenTool.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkShowGotoScreenTool.Location = new System.Drawing.Point(24, 180);
            this.chkShowGotoScreenTool.Name = "chkShowGotoScreenMenu";
            this.chkShowGotoScreenTool.Size = new System.Drawing.Size(300, 16);
            this.chkShowGotoScreenTool.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkShowGotoScreenTool.TabIndex = 4;
            this.chkShowGotoScreenTool.Tag = "TXT=WNV_PROJECT_SETTINGS_WEBSERVER_DISPLAY_GOTOSCREEN_MENU_50";
            this.chkShowGotoScreenTool.Text = "Display Goto Screen Tool on Remote Function &Page";
            //
            // tabWebServer
            // 
            this.tabWebServer.AttachedControl = this.tabControlPanel9;
            this.tabWebServer.Name = "tabWebServer";
            this.tabWebServer.Text = "Web Server";
            // 
            // tabControlPanel11
            // 
            this.tabControlPanel11.Controls.Add(this.chkenableFunction);
            this.tabControlPanel11.Controls.Add(this.lblPortNoFtpServer);
            this.tabControlPanel11.Controls.Add(this.numPortNoForFtpServer);
            this.tabControlPanel11.Controls.Add(this.lblInactivityTimeout);
            this.tabControlPanel11.Controls.Add(this.rbValueFtpServer);
            this.tabControlPanel11.Controls.Add(this.numMinutesFtpServer);
            this.tabControlPanel11.Controls.Add(this.lblMinutesFtpServer);
            this.tabControlPanel11.Controls.Add(this.rbDeviceAddressFtpServer);
            this.tabControlPanel11.Controls.Add(this.txtDeviceAddressFtpServer);
            this.tabControlPanel11.Controls.Add(this.btnDeviceAddressFtpServer);
            this.tabControlPanel11.Controls.Add(this.chkSpecifyTarget);
            this.tabControlPanel11.Controls.Add(this.comSpecifyTarget);
            this.tabControlPanel11.Controls.Add(this.lblLocation);
            this.tabControlPanel11.Controls.Add(this.txtLocation);
            this.tabControlPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel11.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel11.Name = "tabControlPanel11";
            this.tabControlPanel11.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel11.Size = new System.Drawing.Size(893, 576);
            this.tabControlPanel11.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel11.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel11.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel11.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel11.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel11.Style.GradientAngle = 90;
            this.tabControlPanel11.TabIndex = 10;
            this.tabControlPanel11.TabItem = this.tabFtpServer;
            // 
            // lblPortNoFtpServer
            // 
            this.lblPortNoFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPortNoFtpServer.Location = new System.Drawing.Point(24, 35);
            this.lblPortNoFtpServer.Name = "lblPortNoFtpServer";
            this.lblPortNoFtpServer.Size = new System.Drawing.Size(132, 19);
            this.lblPortNoFtpServer.TabIndex = 2;
            this.lblPortNoFtpServer.Tag = "TXT=WNV_PORT_NUMBER_FTP_SERVER_FUNCTION_50";
            this.lblPortNoFtpServer.Text = "&Port Number:";
            //
            // chkenableFunction
            // 
            this.chkenableFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkenableFunction.Location = new System.Drawing.Point(8, 12);
            this.chkenableFunction.Name = "chkenableFunction";
            this.chkenableFunction.Size = new System.Drawing.Size(196, 16);
            this.chkenableFunction.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkenableFunction.TabIndex = 1;
            this.chkenableFunction.Tag = "TXT=WNV_ENABLED_FTP_SERVER_FUNCTION_50";
            this.chkenableFunction.Text = "Enable &FTP Server function";
            // numPortNoForFtpServer
            // 
            this.numPortNoForFtpServer.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numPortNoForFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numPortNoForFtpServer.Increment = 1;
            this.numPortNoForFtpServer.Location = new System.Drawing.Point(162, 34);
            this.numPortNoForFtpServer.MaxValue = 65535;
            this.numPortNoForFtpServer.MinValue = 0;
            this.numPortNoForFtpServer.Name = "numPortNoForFtpServer";
            this.numPortNoForFtpServer.Size = new System.Drawing.Size(70, 21);
            this.numPortNoForFtpServer.TabIndex = 3;
            this.numPortNoForFtpServer.Value = 21;
            this.numPortNoForFtpServer.ShowUpDown = true;
            // 
            // lblInactivityTimeout
            // 
            this.lblInactivityTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInactivityTimeout.Location = new System.Drawing.Point(24, 62);
            this.lblInactivityTimeout.Name = "lblInactivityTimeout";
            this.lblInactivityTimeout.Size = new System.Drawing.Size(132, 19);
            this.lblInactivityTimeout.TabIndex = 4;
            this.lblInactivityTimeout.Tag = "TXT=WNV_INACTIVITY_TIMEOUT_FTP_SERVER_FUNCTION_50";
            this.lblInactivityTimeout.Text = "Inactivity &Timeout:";
            // 
            // rbValueFtpServer
            // 
            this.rbValueFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbValueFtpServer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbValueFtpServer.Location = new System.Drawing.Point(162, 63);
            this.rbValueFtpServer.Name = "rbValueFtpServer";
            this.rbValueFtpServer.Size = new System.Drawing.Size(120, 17);
            this.rbValueFtpServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbValueFtpServer.TabIndex = 5;
            this.rbValueFtpServer.TabStop = false;
            this.rbValueFtpServer.Tag = "TXT=WNV_VALUE_FTP_SERVER_FUNCTION_50";
            this.rbValueFtpServer.Text = "&Value";
            // numMinutesFtpServer
            // 
            this.numMinutesFtpServer.BackgroundStyle.Class = "DateTimeInputBackground";
            this.numMinutesFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.numMinutesFtpServer.Increment = 1;
            this.numMinutesFtpServer.Location = new System.Drawing.Point(293, 61);
            this.numMinutesFtpServer.MaxValue = 60;
            this.numMinutesFtpServer.MinValue = 1;
            this.numMinutesFtpServer.Name = "numMinutesFtpServer";
            this.numMinutesFtpServer.Size = new System.Drawing.Size(70, 21);
            this.numMinutesFtpServer.TabIndex = 6;
            this.numMinutesFtpServer.Value = 1;
            this.numMinutesFtpServer.ShowUpDown = true;
            // 
            // lblMinutesFtpServer
            // 
            this.lblMinutesFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMinutesFtpServer.Location = new System.Drawing.Point(369, 62);
            this.lblMinutesFtpServer.Name = "lblMinutesFtpServer";
            this.lblMinutesFtpServer.Size = new System.Drawing.Size(53, 19);
            this.lblMinutesFtpServer.TabIndex = 7;
            this.lblMinutesFtpServer.Tag = "TXT=WNV_VALUE_MIN_FTP_SERVER_FUNCTION_50";
            this.lblMinutesFtpServer.Text = "minutes";
            // 
            // rbDeviceAddressFtpServer
            // 
            this.rbDeviceAddressFtpServer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDeviceAddressFtpServer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbDeviceAddressFtpServer.Location = new System.Drawing.Point(162, 90);
            this.rbDeviceAddressFtpServer.Name = "rbDeviceAddressFtpServer";
            this.rbDeviceAddressFtpServer.Size = new System.Drawing.Size(120, 17);
            this.rbDeviceAddressFtpServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbDeviceAddressFtpServer.TabIndex = 5;
            this.rbDeviceAddressFtpServer.TabStop = false;
            this.rbDeviceAddressFtpServer.Tag = "TXT=WNV_DEVICE_FTP_SERVER_FUNCTION_50";
            this.rbDeviceAddressFtpServer.Text = "&Device Address";
            // 
            // txtDeviceAddressFtpServer
            // 
            this.txtDeviceAddressFtpServer.Border.Class = "TextBoxBorder";
            this.txtDeviceAddressFtpServer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDeviceAddressFtpServer.Location = new System.Drawing.Point(293, 88);
            this.txtDeviceAddressFtpServer.Name = "txtDeviceAddressFtpServer";
            this.txtDeviceAddressFtpServer.Size = new System.Drawing.Size(200, 21);
            this.txtDeviceAddressFtpServer.TabIndex = 8;
            // 
            // btnDeviceAddressFtpServer
            // 
            this.btnDeviceAddressFtpServer.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDeviceAddressFtpServer.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDeviceAddressFtpServer.Location = new System.Drawing.Point(492, 88);
            this.btnDeviceAddressFtpServer.Name = "btnDeviceAddressFtpServer";
            this.btnDeviceAddressFtpServer.Size = new System.Drawing.Size(20, 21);
            this.btnDeviceAddressFtpServer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDeviceAddressFtpServer.TabIndex = 9;
            this.btnDeviceAddressFtpServer.Text = "...";
            this.btnDeviceAddressFtpServer.ThemeAware = true;
            // 
            // chkSpecifyTarget
            // 
            this.chkSpecifyTarget.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSpecifyTarget.Location = new System.Drawing.Point(24, 117);
            this.chkSpecifyTarget.Name = "chkSpecifyTarget";
            this.chkSpecifyTarget.Size = new System.Drawing.Size(132, 17);
            this.chkSpecifyTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSpecifyTarget.TabIndex = 10;
            this.chkSpecifyTarget.Tag = "TXT=WNV_SPECIFY_TARGET_FTP_SERVER_FUNCTION_50";
            this.chkSpecifyTarget.Text = "&Specify Target:";
            // 
            // comSpecifyTarget
            // 
            this.comSpecifyTarget.DisplayMember = "Text";
            this.comSpecifyTarget.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comSpecifyTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSpecifyTarget.FormattingEnabled = true;
            this.comSpecifyTarget.ItemHeight = 15;
            this.comSpecifyTarget.Location = new System.Drawing.Point(162, 115);
            this.comSpecifyTarget.Name = "comSpecifyTarget";
            this.comSpecifyTarget.Size = new System.Drawing.Size(121, 21);
            this.comSpecifyTarget.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comSpecifyTarget.TabIndex = 11;
            // 
            // lblLocation
            // 
            this.lblLocation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLocation.Location = new System.Drawing.Point(60, 142);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(96, 19);
            this.lblLocation.TabIndex = 12;
            this.lblLocation.Tag = "TXT=WNV_LOCATION_FTP_SERVER_FUNCTION_50";
            this.lblLocation.Text = "&Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Border.Class = "TextBoxBorder";
            this.txtLocation.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLocation.Location = new System.Drawing.Point(162, 142);
            this.txtLocation.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLocation.MaxLength = 247;
            this.txtLocation.Size = new System.Drawing.Size(286, 21);
            this.txtLocation.TabIndex = 13;
            // 
            // tabFtpServer
            // 
            this.tabFtpServer.AttachedControl = this.tabControlPanel11;
            this.tabFtpServer.Name = "tabFtpServer";
            this.tabFtpServer.Text = "FTP Server";
            // 
            // tabControlPanel10
            // 
            this.tabControlPanel10.Controls.Add(this.lblNote);
            this.tabControlPanel10.Controls.Add(this.lblMsec);
            this.tabControlPanel10.Controls.Add(this.ipExecutionInterval);
            this.tabControlPanel10.Controls.Add(this.lblExecutionInterval);
            this.tabControlPanel10.Controls.Add(this.txtScriptName);
            this.tabControlPanel10.Controls.Add(this.lblScriptName);
            this.tabControlPanel10.Controls.Add(this.btnScriptID);
            this.tabControlPanel10.Controls.Add(this.ipScriptID);
            this.tabControlPanel10.Controls.Add(this.lblScriptID);
            this.tabControlPanel10.Controls.Add(this.chkUseCyclicScript);
            this.tabControlPanel10.Controls.Add(this.btnWLRExpansionModule);
            this.tabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel10.Location = new System.Drawing.Point(0, 24);
            this.tabControlPanel10.Name = "tabControlPanel10";
            this.tabControlPanel10.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel10.Size = new System.Drawing.Size(893, 576);
            this.tabControlPanel10.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel10.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.tabControlPanel10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel10.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel10.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanel10.Style.GradientAngle = 90;
            this.tabControlPanel10.TabIndex = 10;
            this.tabControlPanel10.TabItem = this.tabExpansionModule;
            // 
            // lblNote
            // 
            this.lblNote.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNote.Location = new System.Drawing.Point(8, 115);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(420, 19);
            this.lblNote.TabIndex = 10;
            this.lblNote.Tag = "TXT=WNV_PROJECT_SETTINGS_NOTE_50";
            this.lblNote.Text = "Note: External Devices are unavailable in Cyclic Script.";
            // 
            // lblMsec
            // 
            this.lblMsec.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMsec.Location = new System.Drawing.Point(190, 89);
            this.lblMsec.Name = "lblMsec";
            this.lblMsec.Size = new System.Drawing.Size(80, 19);
            this.lblMsec.TabIndex = 9;
            this.lblMsec.Tag = "TXT=WNV_PROJECT_SETTINGS_10MSEC_50";
            this.lblMsec.Text = "x 10msec";
            // 
            // ipExecutionInterval
            //
            this.ipExecutionInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipExecutionInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipExecutionInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipExecutionInterval.Location = new System.Drawing.Point(114, 88);
            this.ipExecutionInterval.Name = "ipExecutionInterval";
            this.ipExecutionInterval.ShowUpDown = true;
            this.ipExecutionInterval.Size = new System.Drawing.Size(70, 21);
            this.ipExecutionInterval.TabIndex = 8;
            this.ipExecutionInterval.Value = 1;
            // 
            // lblExecutionInterval
            // 
            this.lblExecutionInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExecutionInterval.Location = new System.Drawing.Point(8, 89);
            this.lblExecutionInterval.Name = "lblExecutionInterval";
            this.lblExecutionInterval.Size = new System.Drawing.Size(100, 19);
            this.lblExecutionInterval.TabIndex = 7;
            this.lblExecutionInterval.Tag = "TXT=WNV_PROJECT_SETTINGS_EXECUTION_INTERVAL_50";
            this.lblExecutionInterval.Text = "&Execution Interval:";
            // 
            // txtScriptName
            // 
            this.txtScriptName.Border.Class = "TextBoxBorder";
            this.txtScriptName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtScriptName.Multiline = false;
            this.txtScriptName.Location = new System.Drawing.Point(114, 61);
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.ReadOnly = true;
            this.txtScriptName.Size = new System.Drawing.Size(246, 21);
            this.txtScriptName.TabIndex = 6;
            // 
            // lblScriptName
            // 
            this.lblScriptName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptName.Location = new System.Drawing.Point(8, 62);
            this.lblScriptName.Name = "lblScriptName";
            this.lblScriptName.Size = new System.Drawing.Size(100, 19);
            this.lblScriptName.TabIndex = 5;
            this.lblScriptName.Tag = "TXT=WNV_PROJECT_SETTINGS_SCRIPT_NAME_50";
            this.lblScriptName.Text = "Script &Name:";
            // 
            // btnScriptID
            // 
            this.btnScriptID.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnScriptID.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnScriptID.Location = new System.Drawing.Point(183, 34);
            this.btnScriptID.Name = "btnScriptID";
            this.btnScriptID.Size = new System.Drawing.Size(20, 21);
            this.btnScriptID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnScriptID.TabIndex = 4;
            this.btnScriptID.Tag = "";
            this.btnScriptID.Text = "...";
            this.btnScriptID.ThemeAware = true;
            // 
            // ipScriptID
            // 
            this.ipScriptID.BackgroundStyle.Class = "DateTimeInputBackground";
            this.ipScriptID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ipScriptID.BringToFront();
            this.ipScriptID.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.ipScriptID.Location = new System.Drawing.Point(114, 34);
            this.ipScriptID.Name = "ipScriptID";
            this.ipScriptID.ShowUpDown = true;
            this.ipScriptID.Size = new System.Drawing.Size(70, 21);
            this.ipScriptID.TabIndex = 3;
            // 
            // lblScriptID
            // 
            this.lblScriptID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblScriptID.Location = new System.Drawing.Point(8, 35);
            this.lblScriptID.Name = "lblScriptID";
            this.lblScriptID.Size = new System.Drawing.Size(100, 19);
            this.lblScriptID.TabIndex = 2;
            this.lblScriptID.Tag = "TXT=WNV_PROJECT_SETTINGS_SCRIPT_ID_50";
            this.lblScriptID.Text = "&Script ID:";
            // 
            // chkUseCyclicScript
            // 
            this.chkUseCyclicScript.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkUseCyclicScript.Location = new System.Drawing.Point(8, 12);
            this.chkUseCyclicScript.Name = "chkUseCyclicScript";
            this.chkUseCyclicScript.Size = new System.Drawing.Size(196, 16);
            this.chkUseCyclicScript.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkUseCyclicScript.TabIndex = 1;
            this.chkUseCyclicScript.Tag = "TXT=WNV_PROJECT_SETTINGS_USE_CYCLIC_SCRIPT_50";
            this.chkUseCyclicScript.Text = "&Use Cyclic Script";
            //
            // btnWLRExpansionModule
            // 
            this.btnWLRExpansionModule.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWLRExpansionModule.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnWLRExpansionModule.Location = new System.Drawing.Point(8, 140);
            this.btnWLRExpansionModule.Name = "btnWLRExpansionModule";
        }
    }
}
