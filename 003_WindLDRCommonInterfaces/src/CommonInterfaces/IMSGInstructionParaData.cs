/*
 * Parameter data contract whose only member returns a deep copy.
 */
namespace CommonInterfaces
{

    #region public interface IMSGInstructionParaData

    public interface IMSGInstructionParaData
    {
        IMSGInstructionParaData DeepClone();
    }
    #endregion
}
