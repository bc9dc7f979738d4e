/*
 * Holds the entity snapshots that an undo/redo command reads when it replays an edit. Each
 * constructor fills one group: function-block entities (alone, with string-keyed source and
 * destination maps, or with a list of modified entities) or text objects (alone or with a modified
 * list). Fields a constructor does not set keep their empty initial collections. The commands read
 * FbEntities or TextObjectEntityList for undo, the modified lists for redo, and
 * CommandMoveFunctionBlocks reads MapSourceEntities for undo and MapDestinationEntities for redo.
 */
using FBCommonInterfaces;
using System.Collections.Generic;

namespace FBDDataClasses.UndoRedo.UndoRedoCommand
{
    /// <summary>
    /// This class is used to maintain the common instances of 
    /// FBEntities and Text Objct entities
    /// </summary>
    public class ActionData : IActionData
    {
        /// <summary>
        /// Replaced by every entity constructor; the text-object constructors leave it as an empty
        /// list.
        /// </summary>
        List<IFBEntity> fbEntities = new List<IFBEntity>();
        /// <summary>
        /// Keys are "number:typename" strings built by CommandMoveFunctionBlocks; for example,
        /// block 5 of type OUTPUT is looked up as "5:OUTPUT".
        /// </summary>
        Dictionary<string, IFBEntity> mapsourceEntities = new Dictionary<string, IFBEntity>();
        Dictionary<string, IFBEntity> mapdestEntities = new Dictionary<string, IFBEntity>();
        /// <summary>
        /// Redo state for property edits: CommandModifyProperties raises Update for a deep clone of
        /// each entry.
        /// </summary>
        List<IFBEntity> modifiedEntityList = new List<IFBEntity>();

        List<ITextObject> txtObjEntitiesList = new List<ITextObject>();
        List<ITextObject> modifiedtxtObjEntityList = new List<ITextObject>();

        public ActionData(List<IFBEntity> entities)
        {
            // The caller's list reference is stored, not copied, so later changes to that list
            // show through FbEntities.
            fbEntities = entities;
        }
        public ActionData(List<IFBEntity> entities, Dictionary<string, IFBEntity> mapsourceEntities, Dictionary<string, IFBEntity> mapdestEntities)
        {
            fbEntities = entities;
            this.mapsourceEntities = mapsourceEntities;
            this.mapdestEntities = mapdestEntities;
        }
        public ActionData(List<IFBEntity> entities, IFBEntity modifiedDrawingObject)
        {
            fbEntities = entities;
            // A single modified object is wrapped in the default list; a null argument becomes a
            // null element rather than an empty list.
            modifiedEntityList.Add(modifiedDrawingObject);
        }
        public ActionData(List<IFBEntity> entities, List<IFBEntity> modifiedDrawingObjectList)
        {
            fbEntities = entities;
            // Replaces the empty default list; passing null makes ModifiedDrawingEntityObj return
            // null.
            modifiedEntityList = modifiedDrawingObjectList;
        }

        public ActionData(List<ITextObject> txtEntities)
        {
            txtObjEntitiesList = txtEntities;
        }
        
        public ActionData(List<ITextObject> txtEntities,  ITextObject modifiedTextObject)
        {
            txtObjEntitiesList = txtEntities; 
            modifiedtxtObjEntityList.Add(modifiedTextObject);
        }

        public ActionData(List<ITextObject> txtEntities, List<ITextObject> modifiedTextObjectList)
        {
            txtObjEntitiesList = txtEntities;
            // As with the entity overload, a null list here makes ModifiedTextObjectEntityList
            // return null.
            modifiedtxtObjEntityList = modifiedTextObjectList;
        }

        /// <summary>
        /// This property returns the fbentities
        /// </summary>
        public List<IFBEntity> FbEntities
        {
            get
            {
                return fbEntities;
            }
        }

        /// <summary>
        /// This property returns the map of source entities.
        /// </summary>
        public Dictionary<string, IFBEntity> MapSourceEntities
        {
            get
            {
                return mapsourceEntities;
            }
        }

        /// <summary>
        /// This property returns the map of destination entities.
        /// </summary>
        public Dictionary<string, IFBEntity> MapDestinationEntities
        {
            get
            {
                return mapdestEntities;
            }
        }

        /// <summary>
        /// Empty unless one of the two modified-entity constructors was used.
        /// </summary>
        public List<IFBEntity> ModifiedDrawingEntityObj
        {
            get
            {
                return modifiedEntityList;
            }
        }

        public List<ITextObject> TextObjectEntityList
        {
            get
            {
                return txtObjEntitiesList;
            }
        }

        public List<ITextObject> ModifiedTextObjectEntityList
        {
            get
            {
                return modifiedtxtObjEntityList;
            }
        }
    }
}
