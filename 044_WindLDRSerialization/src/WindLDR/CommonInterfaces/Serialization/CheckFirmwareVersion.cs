/*
 * Declares a check that takes a program editor and answers true or false.
 */
using CommonInterfaces;

namespace WindLDR.CommonInterfaces.Serialization
{
    public delegate bool CheckFirmwareVersion(IProgramEditor ladder);
}
