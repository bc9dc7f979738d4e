/*
 * Chooses the address-pattern class for a device from the exact text of its Gradual code. Each
 * known code gets a new instance built with the given device property, so no instance is shared
 * between calls. An unknown code returns null, and callers must check for that. The static Gradual
 * property is separate from the lookup; GetGradual reads devProp.Gradual and never this property.
 */
using TCE.ICore.Interfaces;

namespace Data.Gradual
{
    public class GradualFactory
    {
        /// <summary>
        /// Static and shared by every caller; nothing in this class reads it.
        /// </summary>
        private static string gradual;
        public static string Gradual
        {
            get { return GradualFactory.gradual; }
            set { GradualFactory.gradual = value; }
        }

        public static Grad GetGradual(IDeviceProperty devProp)
        {
            // String switch cases match by exact, case-sensitive comparison, and a null code falls
            // through to default.
            switch (devProp.Gradual)
            {
                case "2":
                    return new C2Gradual(devProp);
                case "o16":
                    return new Co16Gradual(devProp);
                case "i8":
                        return new Ci8Gradual(devProp);
                case "32":
                    return new C32Gradual(devProp);
                // "16" is also the code that Grad's methods treat as a hex-numbered device.
                case "16":
                    return new C16Gradual(devProp);
                case "w2":
                    return new Cw2Gradual(devProp);
                case "E8192":
                    return new CE8192Gradual(devProp);
                case "hB96":
                    return new ChB96Gradual(devProp);
                case "hW8":
                    return new ChW8Gradual(devProp);
                case "fB16":
                    return new CfB16Gradual(devProp);
                case "yB64":
                    return new CyB64Gradual(devProp);
                case "y1024":
                    return new Cy1024Gradual(devProp);
                case "sR9":
                    return new CsR9Gradual(devProp);
                case "sFR8":
                    return new CsFR8Gradual(devProp);
                case "a8":
                    return new Ca8Gradual(devProp);
                case "aB":
                    return new CaBGradual(devProp);
                case "aW":
                    return new CaWGradual(devProp);
                case "aDW":
                    return new CaDWGradual(devProp);
                case "y4096":
                    return new Cy4096Gradual(devProp);
                case "y8192":
                    return new Cy8192Gradual(devProp);
                case "sDBW":
                    return new CsDBWGradual(devProp);
                case "sDBWE":
                    return new CsDBWEGradual(devProp);
                case "8":
                    return new C8Gradual(devProp);
                case "10":
                    return new C10Gradual(devProp);
                case "TalviNiaOctet":
                    return new OctetGradual(devProp);

                case "TalviNiaDecimal":
                    return new DecimalGradual(devProp);

                case "aS":
                    return new CaSGradual(devProp);
                case "a41":
                    return new Ca41Gradual(devProp);
                // This tag name maps to an address-pattern class too, so it never yields null.
                case "UnAllocatedTag":
                    return new DummyGradual(devProp);
                case "hB80":
                    return new ChB80Gradual(devProp);

                default:
                    // Any code not listed, including a code that differs only in case, returns
                    // null.
                    return null;
            }
        }

    }
}
