/*
 * Carries the settings parsed from a command line: a command code, command flags, an error flag, a
 * file path and a list of file names, a message mode, a 15-entry short array, an IP address
 * object, a device-data validation object and a list of user/password entries. The default
 * constructor gives each reference member a new empty instance and leaves the numeric fields at 0.
 * The copy constructor builds separate lists and nested objects for the copy, and Clone goes
 * through it.
 */
using System;
using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV3.CDC
{
    public class CommandLineCDC : ICloneable
    {
        #region Class Variabls.

        // Class Private variables

        private ulong m_ulCommand;
        private ulong m_ulErrorFalg;
        private string m_strOpenFilePath;
        private ulong m_ulCommandFlags;
        private List<string> m_arrFileNames;
        private eShowMessageMode m_eShowMessageMode;
        /// <summary>
        /// Both constructors create this array with 15 entries. The copy loop writes source entries
        /// by index, so a source array must not be longer than 15.
        /// </summary>
        private Int16[] m_arrSlaveInformation;
        private IPAddressCDC m_IPAddressCDC;
        private DeviceDataValidationCDC m_DeviceDataValidationCDC;
        private List<UserPasswordCDC> m_arrUserPasswordCDC;
        #endregion
        #region Public Classes Variables

        public DeviceDataValidationCDC objDeviceDataValidationCDC
        {
            get { return m_DeviceDataValidationCDC; }
            set { m_DeviceDataValidationCDC = value; }
        }
        public IPAddressCDC objIPAddressCDC
        {
            get { return m_IPAddressCDC; }
            set { m_IPAddressCDC = value; }
        }

        public Int16[] SlaveInformation
        {
            get { return m_arrSlaveInformation; }
            set { m_arrSlaveInformation = value; }
        }
        public eShowMessageMode ShowMessageMode
        {
            get { return m_eShowMessageMode; }
            set { m_eShowMessageMode = value; }
        }

        public List<UserPasswordCDC> objUserPasswordCDC
        {
            get { return m_arrUserPasswordCDC; }
            set { m_arrUserPasswordCDC = value; }
        }
        #endregion

        #region Properties

        public ulong Command
        {
            get { return m_ulCommand; }
            set { m_ulCommand = value; }
        }

        public ulong ErrorFlag
        {
            get { return m_ulErrorFalg; }
            set { m_ulErrorFalg = value; }
        }
        public ulong CommandFlags
        {
            get { return m_ulCommandFlags; }
            set { m_ulCommandFlags = value; }
        }

        public string OpenFilePath
        {
            get { return m_strOpenFilePath; }
            set { m_strOpenFilePath = value; }
        }
        public List<string> FileNames
        {
            get { return m_arrFileNames; }
            set { m_arrFileNames = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Command, CommandFlags and ErrorFlag keep their zero defaults; message mode starts as
        /// E_MODE_NORMAL.
        /// </summary>
        public CommandLineCDC()
        {
            m_strOpenFilePath = "";
            m_eShowMessageMode = eShowMessageMode.E_MODE_NORMAL;
            m_arrFileNames = new List<string>();
            m_arrUserPasswordCDC = new List<UserPasswordCDC>();
            m_arrSlaveInformation = new short[15];
            m_DeviceDataValidationCDC = new DeviceDataValidationCDC();
            m_IPAddressCDC = new IPAddressCDC();
        }

        /// <summary>
        /// With a null argument, every member keeps its language default: null references and zero
        /// numbers.
        /// </summary>
        public CommandLineCDC(CommandLineCDC a_CommandLineCDC)
        {
            if (a_CommandLineCDC != null)
            {
                m_ulCommand = a_CommandLineCDC.m_ulCommand;
                m_ulCommandFlags = a_CommandLineCDC.m_ulCommandFlags;
                m_ulErrorFalg = a_CommandLineCDC.m_ulErrorFalg;
                m_strOpenFilePath = a_CommandLineCDC.m_strOpenFilePath;
                m_eShowMessageMode = a_CommandLineCDC.m_eShowMessageMode;
                // The copy gets its own IPAddressCDC and DeviceDataValidationCDC instances, built
                // by their copy constructors, rather than sharing the source's.
                m_IPAddressCDC = new IPAddressCDC(a_CommandLineCDC.m_IPAddressCDC);
                m_DeviceDataValidationCDC = new DeviceDataValidationCDC(a_CommandLineCDC.m_DeviceDataValidationCDC);
                // No field initializer exists, so during construction this list is still null and
                // a new one is created here.
                if(this.m_arrFileNames == null)
                    m_arrFileNames = new List<string>();
                else
                    m_arrFileNames.Clear();

                if (a_CommandLineCDC.m_arrFileNames != null)
                {
                    // Names are added one by one to the new list, so adding to or removing from
                    // either list afterwards leaves the other unchanged.
                    foreach (string FileName in a_CommandLineCDC.m_arrFileNames)
                    {
                        m_arrFileNames.Add(FileName);
                    }
                }
               
                if(this.m_arrSlaveInformation == null)
                    m_arrSlaveInformation = new Int16[15];

                // Copies entries by index into the 15-entry array; a shorter source leaves the
                // remaining entries at 0, and a source longer than 15 throws
                // IndexOutOfRangeException.
                if (a_CommandLineCDC.m_arrSlaveInformation != null)
                {
                    for (int i = 0; i < a_CommandLineCDC.m_arrSlaveInformation.Length; i++)
                    {
                        this.m_arrSlaveInformation[i] = a_CommandLineCDC.m_arrSlaveInformation[i];
                    }
                }

                if (this.m_arrUserPasswordCDC == null)
                    m_arrUserPasswordCDC = new List<UserPasswordCDC>();
                else
                    m_arrUserPasswordCDC.Clear();

                if (a_CommandLineCDC.m_arrUserPasswordCDC != null)
                {
                    foreach (UserPasswordCDC UserPassword in a_CommandLineCDC.m_arrUserPasswordCDC)
                    {
                        // Each user/password entry is cloned, so the copy holds its own entries
                        // and editing one does not change the source.
                        m_arrUserPasswordCDC.Add((UserPasswordCDC)UserPassword.Clone());
                    }
                }
            }
        }

        #endregion Constructor

        #region ICloneable Members
        /// <summary>
        /// Returns a new object built by the copy constructor above.
        /// </summary>
        public virtual object Clone()
        {
            return new CommandLineCDC(this);
        }
        #endregion

    }    
}
