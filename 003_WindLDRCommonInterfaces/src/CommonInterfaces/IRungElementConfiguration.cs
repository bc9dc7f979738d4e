/*
 * Base configuration contract for a rung element; its only member returns a deep copy.
 */
namespace CommonInterfaces
{
    public interface IRungElementConfiguration
    {
        IRungElementConfiguration DeepClone();
    }
}
