namespace FBCommonInterfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// This interface contains the information that stores what and for which general actions are performed.
    /// </summary>
    public interface IActionData
    {
        /// <summary>
        /// Gets the fb entities.
        /// </summary>
        /// <value>The fb entities.</value>
        List<IFBEntity> FbEntities { get; }

        /// <summary>
        /// Gets the map source entities.
        /// </summary>
        /// <value>The map source entities.</value>
        Dictionary<string, IFBEntity> MapSourceEntities { get; }

        /// <summary>
        /// Gets the map destination entities.
        /// </summary>
        /// <value>The map destination entities.</value>
        Dictionary<string, IFBEntity> MapDestinationEntities { get; }

        /// <summary>
        /// Gets the modified drawing entity obj.
        /// </summary>
        /// <value>The modified drawing entity obj.</value>
        List<IFBEntity> ModifiedDrawingEntityObj { get; }

        /// <summary>
        /// Gets the text object entity list.
        /// </summary>
        /// <value>The text object entity list.</value>
        List<ITextObject> TextObjectEntityList { get; }

        /// <summary>
        /// Gets the modified text object entity list.
        /// </summary>
        /// <value>The modified text object entity list.</value>
        List<ITextObject> ModifiedTextObjectEntityList { get; }
    } 
}
