/*
 * Declares a parameterless delegate that produces a function block serializer.
 */
namespace FBDSerialization.Factory
{
    internal delegate FunctionBlockSerializer delSerializer();
}
