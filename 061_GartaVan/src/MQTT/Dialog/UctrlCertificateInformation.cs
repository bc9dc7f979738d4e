/*
 * Shows a certificate's type label, subject, issuer and validity dates in read-only text boxes. A
 * caller passes a type string and the raw certificate bytes to SetData, which parses them with
 * X509Certificate2 and fills the fields. A parse failure is returned as false instead of being
 * thrown.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GartaVan.Controls;

namespace GartaVan.MQTT.Dialog
{
    /// <summary>
    /// SSL/TLS 接続モードで証明書の情報を表示する画面。
    /// </summary>
    public class UctrlCertificateInformation : UserControl
    {
        #region 巨大部品

        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private IContainer components;

        #endregion

        #region 部品

        private LabelX lblValidTo;

        private LabelX lblValidFrom;

        private TextBoxX txtTo;

        private TextBoxX txtFrom;

        private TextBoxX txtIssuer;

        private TextBoxX txtSubject;

        private LabelX lblIssuer;

        private LabelX lblSubject;

        private LabelX lblCertificateType;
        #endregion

        #region 构造函数

        public UctrlCertificateInformation()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 画面に表示する証明書のデータを設定する。
        /// </summary>
        /// <param name="type">証明書の種類を表す文字列。</param>
        /// <param name="data">証明書のバイナリデータ。</param>
        /// <returns>証明書として読込みが成功した場合は true、読込みが失敗した場合は false。</returns>
        public bool SetData(string type, byte[] data)
        {
            try
            {
                // The type label is set before parsing, so it changes even when the import fails;
                // the four text boxes then keep whatever they showed before.
                this.lblCertificateType.Text = type;

                var certificate = new X509Certificate2();

                // Bytes that cannot be read as a certificate make Import throw a
                // CryptographicException, which the catch below turns into false.
                certificate.Import(data);

                this.txtSubject.Text = certificate.Subject;

                this.txtIssuer.Text = certificate.Issuer;

                // NotBefore and NotAfter are local times, and ToString formats them with the
                // current culture.
                this.txtFrom.Text = certificate.NotBefore.ToString();

                this.txtTo.Text = certificate.NotAfter.ToString();

                return true;
            }
            catch (CryptographicException)
            {
                // Only CryptographicException is caught; any other exception reaches the caller.
                return false;
            }
        }

        #endregion

        #region 重写事件
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 自动生成代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblValidTo = new DevComponents.DotNetBar.LabelX();
            this.lblValidFrom = new DevComponents.DotNetBar.LabelX();
            this.txtTo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFrom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtIssuer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtSubject = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblIssuer = new DevComponents.DotNetBar.LabelX();
            this.lblSubject = new DevComponents.DotNetBar.LabelX();
            this.lblCertificateType = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lblValidTo
            // 
            this.lblValidTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidTo.Location = new System.Drawing.Point(39, 151);
            this.lblValidTo.Name = "lblValidTo";
            this.lblValidTo.Size = new System.Drawing.Size(118, 21);
            this.lblValidTo.TabIndex = 7;
            this.lblValidTo.Tag = "TXT=MQTT_VALID_TO_0;";
            this.lblValidTo.Text = "Valid To :";
            this.lblValidTo.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblValidFrom
            // 
            this.lblValidFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValidFrom.Location = new System.Drawing.Point(39, 117);
            this.lblValidFrom.Name = "lblValidFrom";
            this.lblValidFrom.Size = new System.Drawing.Size(119, 23);
            this.lblValidFrom.TabIndex = 5;
            this.lblValidFrom.Tag = "TXT=MQTT_VALID_FROM_0;";
            this.lblValidFrom.Text = "Valid From :";
            this.lblValidFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTo
            // 
            this.txtTo.Border.Class = "TextBoxBorder";
            this.txtTo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtTo.Location = new System.Drawing.Point(164, 150);
            this.txtTo.Name = "txtTo";
            this.txtTo.ReadOnly = true;
            this.txtTo.Size = new System.Drawing.Size(337, 21);
            this.txtTo.TabIndex = 8;
            // 
            // txtFrom
            // 
            this.txtFrom.Border.Class = "TextBoxBorder";
            this.txtFrom.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFrom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFrom.Location = new System.Drawing.Point(164, 117);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.ReadOnly = true;
            this.txtFrom.Size = new System.Drawing.Size(337, 21);
            this.txtFrom.TabIndex = 6;
            // 
            // txtIssuer
            // 
            this.txtIssuer.Border.Class = "TextBoxBorder";
            this.txtIssuer.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtIssuer.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIssuer.Location = new System.Drawing.Point(164, 52);
            this.txtIssuer.Name = "txtIssuer";
            this.txtIssuer.ReadOnly = true;
            this.txtIssuer.Size = new System.Drawing.Size(337, 21);
            this.txtIssuer.TabIndex = 2;
            // 
            // txtSubject
            // 
            this.txtSubject.Border.Class = "TextBoxBorder";
            this.txtSubject.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSubject.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSubject.Location = new System.Drawing.Point(164, 85);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.ReadOnly = true;
            this.txtSubject.Size = new System.Drawing.Size(337, 21);
            this.txtSubject.TabIndex = 4;
            // 
            // lblIssuer
            // 
            this.lblIssuer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIssuer.Location = new System.Drawing.Point(40, 54);
            this.lblIssuer.Name = "lblIssuer";
            this.lblIssuer.Size = new System.Drawing.Size(118, 18);
            this.lblIssuer.TabIndex = 1;
            this.lblIssuer.Tag = "TXT=MQTT_ISSUER_0;";
            this.lblIssuer.Text = "Issuer :";
            this.lblIssuer.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblSubject
            // 
            this.lblSubject.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSubject.Location = new System.Drawing.Point(27, 82);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(131, 26);
            this.lblSubject.TabIndex = 3;
            this.lblSubject.Tag = "TXT=MQTT_SUBJECT_0;";
            this.lblSubject.Text = "Subject :";
            this.lblSubject.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblCertificateType
            // 
            this.lblCertificateType.AutoSize = true;
            this.lblCertificateType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCertificateType.Location = new System.Drawing.Point(15, 16);
            this.lblCertificateType.Name = "lblCertificateType";
            this.lblCertificateType.Size = new System.Drawing.Size(191, 17);
            this.lblCertificateType.TabIndex = 0;
            this.lblCertificateType.Text = "{Root Certificate / Client Certificate}:";
            // 
            // UctrlCertificateInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblValidTo);
            this.Controls.Add(this.lblValidFrom);
            this.Controls.Add(this.txtTo);
            this.Controls.Add(this.txtFrom);
            this.Controls.Add(this.txtIssuer);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblIssuer);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblCertificateType);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "UctrlCertificateInformation";
            this.Size = new System.Drawing.Size(521, 190);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
