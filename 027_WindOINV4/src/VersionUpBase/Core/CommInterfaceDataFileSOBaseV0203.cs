namespace WindOINV4.VersionUpBase.Core
{
	using System;

    using WindOINV3.Global;

    using WindOINV4.VersionUpBase.CommInterfaceData;
    /// <summary>
    /// Communication InterfaceData SO Base V0.2.0.3
    /// </summary>
    public class CommInterfaceDataFileSOBaseV0203 : CommInterfaceDataFileSOBaseV0202
	{
        #region Constructor

        /// <summary>
		/// constructor 
		/// </summary>
		public CommInterfaceDataFileSOBaseV0203(string projectName)
			: base (projectName)
		{
			// The version number is captured from the serialization manager at construction, so
			// the object keeps the format version that was current when it was created.
			oldVersionNo = SerializationManagerBase.Default.VersionNo;
		}

        #endregion

        #region Methods

        #region Serialization

        /// <summary>
        /// Add Interface Objects To List
        /// </summary>
        protected override void FillInterfaceBaseSOList()
        {
            InterfaceBaseSOBase interfaceBaseSOBase = null;

            //Add CommPort1 Object
            interfaceBaseSOBase = new Serial1InterfaceSOBase();
            // The list position is the interface's identity: entries are added in a fixed order
            // and later code relies on the index, so inserting or reordering here shifts every
            // following interface.
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add CommPort2 Object
            interfaceBaseSOBase = new Serial2InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add CommPort3 Object
            interfaceBaseSOBase = new Serial3InterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add OI-Link Object
            interfaceBaseSOBase = new OILinkInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add Ethernet Object
            interfaceBaseSOBase = new EthernetInterfaceSOBaseV0203();
            // This format version uses the V0203 Ethernet serializer in this slot; the other
            // interfaces keep their earlier serializers.
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add Wifi Object
            interfaceBaseSOBase = new WifiInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add Parallel Object
            interfaceBaseSOBase = new ParallelInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);
           
            //Add USBH Object
            interfaceBaseSOBase = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            //Add USBD Object
            interfaceBaseSOBase = new USBInterfaceSOBase();
            interfaceBaseSOList.Add(interfaceBaseSOBase);

            // Seven Ethernet protocol entries follow the nine fixed interfaces, so the list always
            // ends with 16 entries.
            for (int i = 0; i < 7; i++)
            {
                //Add Ethernet Protocol Object
                interfaceBaseSOBase = new EthernetProtocolInterfaceSOBase();
                interfaceBaseSOList.Add(interfaceBaseSOBase);
            }

        }

        #endregion

        #endregion

    }
}
