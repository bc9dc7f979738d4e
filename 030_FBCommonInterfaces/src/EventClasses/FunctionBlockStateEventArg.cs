namespace FBCommonInterfaces.EventClasses
{
    using System;

    /// <summary>
    /// This class holds the event arguement that is used when the state of the circuit diagram falng block changes.
    /// </summary>
    public class FunctionBlockStateEventArg : EventArgs
    {
        /// <summary>
        /// Both fields are set only in the constructor and have no setters, so the values stay
        /// fixed for the life of the event.
        /// </summary>
        private IFunctionBlock block;
        /// <summary>
        /// This flag reports whether the block's state changed; the block's own data is read
        /// through Block.
        /// </summary>
        private bool stateChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionBlockStateEventArg"/> class.
        /// </summary>
        /// <param name="block">The block.</param>
        /// <param name="state">if set to <c>true</c> [state].</param>
        public FunctionBlockStateEventArg(IFunctionBlock block, bool state)
        {
            // The block reference is stored as given, so a null block reaches handlers unchanged.
            this.block = block;
            this.stateChanged = state;
        }

        /// <summary>
        /// Gets the block.
        /// </summary>
        /// <value>The block.</value>
        public IFunctionBlock Block
        {
            get { return block; }
        }

        /// <summary>
        /// Gets a value indicating whether [state changed].
        /// </summary>
        /// <value><c>true</c> if [state changed]; otherwise, <c>false</c>.</value>
        public bool StateChanged
        {
            get { return stateChanged; }
        }
    }
}
