/*
 * Chooses, per operator-interface type, a set of yes/no answers that steer version-up conversion.
 * SetCurrentOIType maps an eOIType to one helper object kept in a static field, and callers then
 * query it through Instance. Each subclass overrides only the answers that differ from the base
 * defaults, which are false everywhere and STEP1_STEP2 for layer conversion. The helper is rebuilt
 * only when the type changes or no helper exists, and DeInitializeData drops it so the next
 * Instance or SetCurrentOIType call creates a fresh one.
 */
using WindOINV3.CDC;
using WindLDR.Globals.Functions;
using WindOINV3.Serialization484.Enums;

namespace WindOINV3.Serialization484.MultiOIType
{
    public class HG2G5F484 : HGHelper484
    {
        public override bool IsSupportSound()
        {
            return true;
        }

        public override ConvertLayerFunctionType GetConvertLayerFunctionType()
        {
            return ConvertLayerFunctionType.ONLY_STEP1;
        }
    }

    /// <summary>
    /// Derives from HG2G5T484, so it still answers true for the OI-type change, the serial
    /// interface 2 conversion and the default Ethernet interval, and turns off only the B2F extra
    /// conversion and the key button conversion.
    /// </summary>
    public class HG2G5T484FromNV3 : HG2G5T484
    {
        public override bool IsExtraConvertNeededForB2F()
        {
            return false;
        }

        public override bool IsKeyButtonConvertNeeded()
        {
            //key button is not supported.
            return false;
        }
    }

    public class HG2G5T484 : HGHelper484
    {
        public override bool IsExtraConvertNeededForB2F()
        {
            return true;
        }

        public override bool IsChangingOIType()
        {
            return true;
        }

        public override bool IsKeyButtonConvertNeeded()
        {
            return true;
        }

        public override bool IsSerialInterface2DataConvertNeeded()
        {
            return true;
        }

        public override bool IsEthernetProcessingIntervalDefault()
        {
            return true;
        }
    }

    public class HG3G484 : HGHelper484
    {
        public override bool IsSupportSound()
        {
            return true;
        }

        public override ConvertLayerFunctionType GetConvertLayerFunctionType()
        {
            return ConvertLayerFunctionType.ONLY_STEP1;
        }
    }

    public class HG3GM484 : HGHelper484
    {
        public override bool IsSupportSound()
        {
            return true;
        }

        public override ConvertLayerFunctionType GetConvertLayerFunctionType()
        {
            return ConvertLayerFunctionType.ONLY_STEP1;
        }
    }

    public class HGHelper484
    {
        private static HGHelper484 currentOITypeHelper = null;

        /// <summary>
        /// Holds -1 until the first SetCurrentOIType call or setter assignment, and
        /// DeInitializeData leaves it unchanged.
        /// </summary>
        private static eOIType currentOIType = (eOIType)(-1);

        /// <summary>
        /// Falls back to a plain HGHelper484 when no helper exists, for example before any
        /// SetCurrentOIType call or after DeInitializeData, so every query then returns the base
        /// default; it does not change currentOIType.
        /// </summary>
        public static HGHelper484 Instance
        {
            get
            {
                if (currentOITypeHelper == null)
                {
                    currentOITypeHelper = new HGHelper484();
                }
                return currentOITypeHelper;
            }

        }

        public static eOIType CurrentOIType
        {
            get { return HGHelper484.currentOIType; }
            // Assigning here does not replace the helper, so a later SetCurrentOIType with the
            // same value keeps whatever helper already exists.
            set { HGHelper484.currentOIType = value; }
        }

        public static void SetCurrentOIType(eOIType oiType)
        {
            // The NV3 flag is read only when the helper is rebuilt, so if the flag changes while
            // the type stays the same, the HG2G_5T variant chosen earlier is kept.
            if (currentOIType != oiType || currentOITypeHelper == null)
            {
                switch (oiType)
                {
                    case eOIType.E_HG2G_5F:
                        currentOITypeHelper = new HG2G5F484();
                        break;
                    case eOIType.E_HG3G:
                        currentOITypeHelper = new HG3G484();
                        break;
                    case eOIType.E_HG3GM:
                        currentOITypeHelper = new HG3GM484();
                        break;
                    case eOIType.E_HG2G_5T:
                        {
                            if (GlobalFunctions.IsConvertingOldProjectFromNV3)
                            {
                                currentOITypeHelper = new HG2G5T484FromNV3(); 
                            }
                            else
                            {
                                currentOITypeHelper = new HG2G5T484();
                            }
                        }
                        break;
                    // Any type without its own case gets the base helper with default answers.
                    default:
                        currentOITypeHelper = new HGHelper484();
                        break;
                }
            }

            currentOIType = oiType;
        }

        public virtual bool IsExtraConvertNeededForB2F()
        {
            return false;
        }

        public virtual bool IsChangingOIType()
        {
            return false;
        }

        public virtual bool IsSupportSound()
        {
            return false;
        }

        public virtual bool IsKeyButtonConvertNeeded()
        {
            return false;
        }

        public virtual ConvertLayerFunctionType GetConvertLayerFunctionType()
        {
            return ConvertLayerFunctionType.STEP1_STEP2;
        }

        public virtual bool IsSerialInterface2DataConvertNeeded()
        {
            return false;
        }

        public virtual bool IsEthernetProcessingIntervalDefault()
        {
            return false;
        }

        public void DeInitializeData()
        {
            currentOITypeHelper = null;
        }
    }
}
