/*
 * Declares a class with no members, fields or behaviour of its own.
 */
namespace FBDValidation
{
    public class TimerDeviceAddressValidation
    {
    }
}
