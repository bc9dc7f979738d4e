/*
 * Three maximum lengths, 116, 100 and 1500, each named after its value.
 */
namespace WindOINV3.Common
{
    public class FileNameMaxLength
    {
        public const int MAX_LENGHT_116 = 116;
        public const int MAX_LENGHT_100 = 100;
        public const int MAX_LENGHT_1500 = 1500;
    }
}
