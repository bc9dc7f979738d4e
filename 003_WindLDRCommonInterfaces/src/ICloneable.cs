/*
 * Typed clone contract: the new Clone returns T and hides the object-returning
 * System.ICloneable.Clone.
 */
namespace WindLDR.CommonInterfaces
{
    #region public interface ICloneable<T>

    public interface ICloneable<T> : System.ICloneable where T : class
    {
		new T Clone();
    }

    #endregion
}
