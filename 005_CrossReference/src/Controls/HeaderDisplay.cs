/*
 * Lists header display choices, each with a fixed integer value.
 */
namespace CrossReference.Controls
{
    public enum HeaderDisplay
    {
        FromTCE = 0,
        FromLDR = 1,
        FromWNV = 2,
        FromWCF = 3,
        /// <summary>
        /// All is a value of its own, not a combination of flags.
        /// </summary>
        All = 4
    }
}
