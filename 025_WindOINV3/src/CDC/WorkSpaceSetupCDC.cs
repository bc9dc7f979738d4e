using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    ///This class store the settings of the workspace 
    /// </summary>
    public class WorkSpaceSetupCDC : global::System.ICloneable
    {
        private bool m_bShowWorkSpace;
        private bool m_bThumbNailView;
        private global::WindOINV3.CDC.eZoomFactor m_eZoomFactor;
        private bool m_bSeparateObjectList;
        private bool m_bSeparatePartList;
        private bool m_bSeparateToolBoxList;
        private bool m_bShowImageName;
        private int m_iCurrentCombo1Selection;
        private int m_iCurrentCombo2Selection;
        private int m_iToolBoxPage;
        private List<global::WindOINV3.CDC.ObjectListDisplayItem> m_ArrObjectListDisplayItem;

        /// <summary>
        /// Get or set whether the workspace is shown or not
        /// </summary>
        public bool ShowWorkSpace
        {
            get
            {
                return m_bShowWorkSpace;
            }
            set
            {
                m_bShowWorkSpace = value;
            }
        }

        /// <summary>
        /// Get or set whether the workspace is displayed in the thumbnail view (the objects are displayed in the full picture mode) or not (the objects are displayed in miniature).
        /// </summary>
        public bool ThumbNailView
        {
            get
            {
                return m_bThumbNailView;
            }
            set
            {
                m_bThumbNailView = value;
            }
        }

        /// <summary>
        /// Get or set the zooming factor that is used when Thumbnail View is activated.
        /// </summary>
        public global::WindOINV3.CDC.eZoomFactor ZoomFactor
        {
            get
            {
                return m_eZoomFactor;
            }
            set
            {
                m_eZoomFactor = value;
            }
        }

        /// <summary>
        /// Get or set whether the Object List Panel is shown separately or not
        /// </summary>
        public bool SeparateObjectList
        {
            get
            {
                return m_bSeparateObjectList;
            }
            set
            {
                m_bSeparateObjectList = value;
            }
        }

        /// <summary>
        /// Get or set whether the Part Panel is shown separately or not
        /// </summary>
        public bool SeparatePartList
        {
            get
            {
                return m_bSeparatePartList;
            }
            set
            {
                m_bSeparatePartList = value;
            }
        }

        /// <summary>
        /// Get or set whether show the image name of the toolbox tool.
        /// </summary>
        public bool ShowImageName
        {
            get { return m_bShowImageName; }
            set { m_bShowImageName = value; }
        }

        /// <summary>
        /// Get or set whether the Tool Box Panel is shown separately or not
        /// </summary>
        public bool SeparateToolBoxList
        {
            get
            {
                return m_bSeparateToolBoxList;
            }
            set
            {
                m_bSeparateToolBoxList = value;
            }
        }

        /// <summary>
        /// Get or set the combobox1 selected index.
        /// </summary>
        public int CurrentCombo1Selection
        {
            get
            {
                return this.m_iCurrentCombo1Selection;
            }
            set
            {
                this.m_iCurrentCombo1Selection = value;
            }
        }

        /// <summary>
        /// Get or set the combobox2 selected index.
        /// </summary>
        public int CurrentCombo2Selection
        {
            get
            {
                return this.m_iCurrentCombo2Selection;
            }
            set
            {
                this.m_iCurrentCombo2Selection = value;
            }
        }

        /// <summary>
        /// Get or set toolbox page index user last time chosen. 
        /// Include position element and font element.
        /// </summary>
        public int ToolBoxPage
        {
            get
            {
                return this.m_iToolBoxPage;
            }
            set
            {
                this.m_iToolBoxPage = value;
            }
        }

        /// <summary>
        /// Get or set the ObjectList display items.
        /// </summary>
        public List<global::WindOINV3.CDC.ObjectListDisplayItem> ArrObjectListDisplayItem
        {
            get
            {
                return m_ArrObjectListDisplayItem;
            }
            set
            {
                m_ArrObjectListDisplayItem = value;
            }
        }

        /// <summary>
        /// Default view: the workspace is shown, the zoom is 100%, no panel is separate, and all 12
        /// object-list columns are listed in the order below.
        /// </summary>
        public WorkSpaceSetupCDC()
        {
            m_bShowWorkSpace = true;
            m_bThumbNailView = false;
            m_eZoomFactor = eZoomFactor.E_ZOOM_100;
            m_bSeparateObjectList = false;
            m_bSeparatePartList = false;
            m_bSeparateToolBoxList = false;
            m_bShowImageName = false;
            m_iCurrentCombo1Selection = 0;
            m_iCurrentCombo2Selection = 0;
            m_iToolBoxPage = 0;
            m_ArrObjectListDisplayItem = new List<ObjectListDisplayItem>();
            // The order of these adds is the order the object list uses for its columns, so
            // inserting a column here moves every later one.
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_NAME);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TYPE);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_DEVICE);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TRIGGER_TYPE);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TRIGGER_TYPE_VISIBLE);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TRIGGER_CONDITION_VISIBLE);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TEXTID);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_TEXT);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_SG_DISPLAY);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_SG_INPUT);
            m_ArrObjectListDisplayItem.Add(ObjectListDisplayItem.ITEM_LAYER);
        }

        /// <summary>
        /// With a null source the list stays null, and the flags and indexes keep their type
        /// defaults instead of the constructor defaults.
        /// </summary>
        public WorkSpaceSetupCDC(WorkSpaceSetupCDC a_WorkSpaceSetupCDC)
        {
            if (a_WorkSpaceSetupCDC != null)
            {
                this.m_bShowWorkSpace = a_WorkSpaceSetupCDC.m_bShowWorkSpace;
                this.m_bThumbNailView = a_WorkSpaceSetupCDC.m_bThumbNailView;
                this.m_eZoomFactor = a_WorkSpaceSetupCDC.m_eZoomFactor;
                this.m_bSeparateObjectList = a_WorkSpaceSetupCDC.m_bSeparateObjectList;
                this.m_bSeparatePartList = a_WorkSpaceSetupCDC.m_bSeparatePartList;
                this.m_bSeparateToolBoxList = a_WorkSpaceSetupCDC.m_bSeparateToolBoxList;
                this.m_bShowImageName = a_WorkSpaceSetupCDC.m_bShowImageName;
                this.m_iCurrentCombo1Selection = a_WorkSpaceSetupCDC.m_iCurrentCombo1Selection;
                this.m_iCurrentCombo2Selection = a_WorkSpaceSetupCDC.m_iCurrentCombo2Selection;
                this.m_iToolBoxPage = a_WorkSpaceSetupCDC.m_iToolBoxPage;
                // The field is always null at this point, because a constructor runs on a new
                // object, so the branch that clears it never runs.
                if (this.m_ArrObjectListDisplayItem == null)
                {
                    this.m_ArrObjectListDisplayItem = new List<ObjectListDisplayItem>();
                }
                else
                {
                    this.m_ArrObjectListDisplayItem.Clear();
                }
                if (a_WorkSpaceSetupCDC.m_ArrObjectListDisplayItem != null)
                {
                    foreach (ObjectListDisplayItem item in a_WorkSpaceSetupCDC.m_ArrObjectListDisplayItem)
                    {
                        // The items are enum values, so adding them one by one gives an
                        // independent copy of the list.
                        this.m_ArrObjectListDisplayItem.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Do deep copy of members of this class
        /// </summary>
        public virtual object Clone()
        {
            return new WorkSpaceSetupCDC(this);
        }
    }
}
