namespace FBCommonInterfaces
{
    using System.Drawing;

    /// <summary>
    /// This manages the editor views, with each view addressed by an integer diagram ID. It routes
    /// deletion, alignment, cut, copy, paste, undo and redo to the view with that ID, and it also
    /// tracks modified flags for each diagram and for the whole project.
    /// </summary>
    public interface IFBDScreenManager
    {
        /// <summary>
        /// Adds the draw entity.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="fbInfo">The entity.</param>
        /// <param name="location">The location.</param>
        void AddDrawEntity(int diagramID, IFunctionBlockInfo fbInfo, Point location);

        /// <summary>
        /// Creates the main circuit diagram view.
        /// </summary>
        /// <param name="diagram">The circuit diagram.</param>
        ICircuitDiagramView CreateMainCircuitDiagramView(int diagramID, ICircuitDiagram diagram);

        /// <summary>
        /// Deletes the selection.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        void DeleteSelection(int diagramID);

        /// <summary>
        /// Allignment of the Selected Functional Blocks.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="menuButtonOption">The function block cell option.</param>
        void AllignSelectedFunctionBlock(int diagramID, int menuButtonOption);

        /// <summary>
        /// Gets the selected circuit element.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        IFBEntityView GetSelectedCircuitElement(int diagramID);

        /// <summary>
        /// Gets the main cirucit daigram.
        /// </summary>
        /// <returns></returns>
        ICircuitDiagram GetMainCircuitDaigram();

        /// <summary>
        /// Gets the view with the specific ID.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <returns></returns>
        ICircuitDiagramView GetSelectedView(int diagramID);

        /// <summary>
        /// Performs the cut copy paste operations.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="menuButtonOption">The function block cell option.</param>
        void PerformCutCopyPaste(int diagramID, int menuButtonOption);

        /// <summary>
        /// Executes the undo.
        /// </summary>
        void ExecuteUndo();

        /// <summary>
        /// Executes the redo.
        /// </summary>
        void ExecuteRedo();

        /// <summary>
        /// Gets the selected function block.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <returns></returns>
        IFunctionBlock GetSelectedFunctionBlock(int diagramID);

        /// <summary>
        /// Deletes all views.
        /// </summary>
        void DeleteAllViews();


        /// <summary>
        /// Sets the modified flag.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <param name="isModified">if set to <c>true</c> [is modified].</param>
        void SetModifiedFlag(int diagramID, bool isModified);

        /// <summary>
        /// Gets a value indicating whether the drawing is modified.
        /// </summary>
        /// <param name="diagramID">The diagram ID.</param>
        /// <returns>
        ///   <c>true</c> if [is modified program element] [the specified diagram ID]; 
        ///   otherwise, <c>false</c>.
        /// </returns>
        bool GetModifiedFlag(int diagramID);

        /// <summary>
        /// Determines whether [is project modified].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is project modified]; otherwise, <c>false</c>.
        /// </returns>
        bool IsProjectModified();

        /// <summary>
        /// Sets the modified flag for all programs.
        /// </summary>
        /// <param name="isModified">if set to <c>true</c> [is modified].</param>
        void SetModifiedFlagForAllPrograms(bool isModified);
    }
}
