namespace WindOINV3.CDC
{
    using System;

    /// <summary>
    /// To maintain the host port extension properties
    /// </summary>
    public class HostPortExtensionCDC : ICloneable
    {
        /// <summary>
        /// To maintain the time out value
        /// </summary>
        private int time_Out;

        /// <summary>
        /// To maintain the port number
        /// </summary>
        private int port_No;

        /// <summary>
        /// To maintain the processing interval value
        /// </summary>
        private int processing_Interval;

        /// <summary>
        /// To maintain the client address1
        /// </summary>
        private uint clientAddress_1;

        /// <summary>
        /// To maintain the client address2
        /// </summary>
        private uint clientAddress_2;

        /// <summary>
        /// To maintain the client address3
        /// </summary>
        private uint clientAddress_3;

        /// <summary>
        /// To maintain the client address4
        /// </summary>
        private uint clientAddress_4;

        /// <summary>
        /// Initializes a new instance of the <see cref="HostPortExtensionCDC"/> class.
        /// </summary>
        public HostPortExtensionCDC()
        {
            // Every setting starts at 0. Neither this constructor nor the setters check ranges, so
            // any int or uint value is accepted.
            this.time_Out = 0;
            this.port_No = 0;
            this.processing_Interval = 0;
            this.clientAddress_1 = 0;
            this.clientAddress_2 = 0;
            this.clientAddress_3 = 0;
            this.clientAddress_4 = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HostPortExtensionCDC"/> class.
        /// </summary>
        /// <param name="a_HostPortExtension"> To maintain the object of HostPortExtensionCDC</param>
        public HostPortExtensionCDC(HostPortExtensionCDC a_HostPortExtension)
        {
            // A null source leaves every value at 0, the same as the parameterless constructor.
            // This class does not derive from BaseCDC, so there is no base copy.
            if (a_HostPortExtension != null)
            {
                // All fields are int or uint, so the copy is fully independent of the source.
                this.time_Out = a_HostPortExtension.time_Out;
                this.port_No = a_HostPortExtension.port_No;
                this.processing_Interval = a_HostPortExtension.processing_Interval;
                this.clientAddress_1 = a_HostPortExtension.clientAddress_1;
                this.clientAddress_2 = a_HostPortExtension.clientAddress_2;
                this.clientAddress_3 = a_HostPortExtension.clientAddress_3;
                this.clientAddress_4 = a_HostPortExtension.clientAddress_4;
            }
        }

        /// <summary>
        /// Gets or sets Time Out
        /// </summary>
        public int TimeOut
        {
            get { return this.time_Out; }
            set { this.time_Out = value; }
        }

        /// <summary>
        /// Gets or sets Port Number
        /// </summary>
        public int PortNo
        {
            get { return this.port_No; }
            set { this.port_No = value; }
        }

        /// <summary>
        /// Gets or sets Processing Interval
        /// </summary>
        public int ProcessingInterval
        {
            get { return this.processing_Interval; }
            set { this.processing_Interval = value; }
        }

        /// <summary>
        /// Gets or sets Client Address 1
        /// </summary>
        public uint ClientAddress1
        {
            get { return this.clientAddress_1; }
            set { this.clientAddress_1 = value; }
        }

        /// <summary>
        /// Gets or sets Client Address 2
        /// </summary>
        public uint ClientAddress2
        {
            get { return this.clientAddress_2; }
            set { this.clientAddress_2 = value; }
        }

        /// <summary>
        /// Gets or sets Client Address 3
        /// </summary>
        public uint ClientAddress3
        {
            get { return this.clientAddress_3; }
            set { this.clientAddress_3 = value; }
        }

        /// <summary>
        /// Gets or sets Client Address 4
        /// </summary>
        public uint ClientAddress4
        {
            get { return this.clientAddress_4; }
            set { this.clientAddress_4 = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// This method for clone this object.
        /// </summary>
        /// <returns>Returns the object of HostPortExtensionCDC</returns>
        public virtual object Clone()
        {
            // Clone is virtual so a derived class can return its own type. This version always
            // returns a plain HostPortExtensionCDC.
            return new HostPortExtensionCDC(this);
        }

        #endregion
    }
}
