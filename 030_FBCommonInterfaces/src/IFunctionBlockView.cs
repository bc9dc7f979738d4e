namespace FBCommonInterfaces
{
    /// <summary>
    /// This interface is used by the function block view to access all information about 
    /// the function block and all its connector views.
    /// </summary>
    public interface IFunctionBlockView
    {
        /// <summary>
        /// Gets or sets the function block.
        /// </summary>
        /// <value>The function block.</value>
        IFunctionBlock FunctionBlock { get; set; }
    }
}
