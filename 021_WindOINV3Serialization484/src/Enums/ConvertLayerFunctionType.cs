/*
 * Two values choosing whether layer conversion runs step one alone or steps one and two.
 */
namespace WindOINV3.Serialization484.Enums
{
    public enum ConvertLayerFunctionType
    {
        ONLY_STEP1 = 0,
        STEP1_STEP2 = 1
    }
}
