/*
 * Holds one set of display and editing options: a zoom factor and flags for showing part names,
 * device names, trigger conditions, security groups, popup screen frame, number and part name,
 * serial id, grid lines, overlay and CC frame. It also keeps the preview state, the user
 * selection, an entity count and the rendering API choice. The parameterless constructor gives
 * every field a value, and the copy constructor copies each of them through its property; Clone
 * builds through that copy constructor. No setter checks or converts its value.
 */
using System;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    public class RACCDC : BaseCDC
    {
        /// <summary>
        /// 1 by default; the float is stored as given, with no range enforced here.
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return m_fZoomFactor;
            }
            set
            {
                m_fZoomFactor = value;
            }
        }

        /// <summary>
        /// false by default, like every other bool here except DrawCommandObject,
        /// IsAllUsersSelected and IsFrontLayerSelected, which start true.
        /// </summary>
        public bool ShowPartName
        {
            get
            {
                return m_bShowPartName;
            }
            set
            {
                m_bShowPartName = value;
            }
        }

        /// <summary>
        /// Starts at E_OFF_IMAGE.
        /// </summary>
        public eImage EImage
        {
            get
            {
                return m_eImage;
            }
            set
            {
                m_eImage = value;
            }
        }

        /// <summary>
        /// false by default; stored apart from IsPreviewWindowOpen, so the two flags can differ.
        /// </summary>
        public bool PreviewMode
        {
            get
            {
                return m_bPreviewMode;
            }
            set
            {
                m_bPreviewMode = value;
            }
        }

        public bool ShowDeviceName
        {
            get
            {
                return m_bShowDeviceName;
            }
            set
            {
                m_bShowDeviceName = value;
            }
        }

        public bool ShowTriggerCondition
        {
            get
            {
                return m_bShowTriggerCondition;
            }
            set
            {
                m_bShowTriggerCondition = value;
            }
        }

        /// <summary>
        /// ShowSecurityGrpDisplay and ShowSecurityGrpInput are separate flags; both start false.
        /// </summary>
        public bool ShowSecurityGrpDisplay
        {
            get
            {
                return m_bShowSecurityGrpDisplay;
            }
            set
            {
                m_bShowSecurityGrpDisplay = value;
            }
        }

        public bool ShowSecurityGrpInput
        {
            get
            {
                return m_bShowSecurityGrpInput;
            }
            set
            {
                m_bShowSecurityGrpInput = value;
            }
        }

        /// <summary>
        /// Typed as eActor rather than a rendering enum of its own; starts at
        /// E_USE_SYS_RENDERING_API.
        /// </summary>
        public eActor EUseRenderingAPI
        {
            get
            {
                return m_eUseRenderingAPI;
            }
            set
            {
                m_eUseRenderingAPI = value;
            }
        }

        /// <summary>
        /// true by default, one of the three bool options that start on.
        /// </summary>
        public bool DrawCommandObject
        {
            get
            {
                return m_bDrawCommandObject;
            }
            set
            {
                m_bDrawCommandObject = value;
            }
        }

        /// <summary>
        /// The three popup screen flags, frame, number and part name, are independent and all start
        /// false.
        /// </summary>
        public bool ShowPopupScreenFrame
        {
            get
            {
                return m_bShowPopupScreenFrame;
            }
            set
            {
                m_bShowPopupScreenFrame = value;
            }
        }

        public bool ShowPopupScreenNo
        {
            get
            {
                return m_bShowPopupScreenNo;
            }
            set
            {
                m_bShowPopupScreenNo = value;
            }
        }

        public bool ShowPopupScreenPartName
        {
            get
            {
                return m_bShowPopupScreenPartName;
            }
            set
            {
                m_bShowPopupScreenPartName = value;
            }
        }

        public bool ShowSerialId
        {
            get
            {
                return m_bShowSerialId;
            }
            set
            {
                m_bShowSerialId = value;
            }
        }

        /// <summary>
        /// A short starting at 0; the value is stored as set and not counted from any list here.
        /// </summary>
        public short NoofEntities
        {
            get
            {
                return m_nNoofEntities;
            }
            set
            {
                m_nNoofEntities = value;
            }
        }

        /// <summary>
        /// false by default; copied like every other option.
        /// </summary>
        public bool IsPreviewWindowOpen
        {
            get
            {
                return m_bIsPreviewWindowOpen;
            }
            set
            {
                m_bIsPreviewWindowOpen = value;
            }
        }
        /// <summary>
        /// true by default, with SelectedUserIndex at 0.
        /// </summary>
        public bool IsAllUsersSelected
        {
            get
            {
                return m_bIsAllUsersSelected;
            }
            set
            {
                m_bIsAllUsersSelected = value;
            }
        }

        /// <summary>
        /// A short starting at 0; nothing here ties it to IsAllUsersSelected.
        /// </summary>
        public short SelectedUserIndex
        {
            get
            {
                return m_nSelectedUserIndex;
            }
            set
            {
                m_nSelectedUserIndex = value;
            }
        }

        /// <summary>
        /// true by default.
        /// </summary>
        public bool IsFrontLayerSelected
        {
            get { return isFrontLayerSelected; }
            set { isFrontLayerSelected = value; }
        }

        /// <summary>
        /// Backed by m_bGridLine, whose name differs from the property's.
        /// </summary>
        public bool ShowGridLine
        {
            get
            {
                return m_bGridLine;
            }
            set
            {
                m_bGridLine = value;
            }
        }
        /// <summary>
        /// Backed by bShowOverlay, which with isFrontLayerSelected is one of two fields without the
        /// m_ prefix.
        /// </summary>
        public bool ShowOverlay
        {
            get
            {
                return bShowOverlay;
            }
            set
            {
                bShowOverlay = value;
            }
        }
        /// <summary>
        /// Backed by m_bCCFrame; false by default.
        /// </summary>
        public bool ShowCCFrame
        {
            get
            {
                return m_bCCFrame;
            }
            set
            {
                m_bCCFrame = value;
            }
        }

        #region constructor

        /// <summary>
        /// Sets every field declared in this class; the BaseCDC part comes from its own
        /// parameterless constructor.
        /// </summary>
        public RACCDC()
        {
            m_fZoomFactor = 1;
            m_bShowPartName = false;
            m_eImage = eImage.E_OFF_IMAGE;
            m_bPreviewMode = false;
            m_bShowDeviceName = false;
            m_bShowTriggerCondition = false;
            m_bShowSecurityGrpDisplay = false;
            m_bShowSecurityGrpInput = false;
            m_bShowPopupScreenNo = false;
            m_eUseRenderingAPI = eActor.E_USE_SYS_RENDERING_API;
            m_bDrawCommandObject = true;
            m_bShowPopupScreenFrame = false;
            m_bShowPopupScreenPartName = false;
            m_bShowSerialId = false;
            m_nNoofEntities = 0;
            m_bIsPreviewWindowOpen = false;
            m_bIsAllUsersSelected = true;
            m_nSelectedUserIndex = 0;
            isFrontLayerSelected = true;
            m_bGridLine = false;
            m_bCCFrame = false;
            bShowOverlay = false;
        }

        /// <summary>
        /// No base(racCDC) is chained, so only this class's fields come from the source, and the
        /// BaseCDC part is built by its parameterless constructor; a null source throws on the
        /// first property read.
        /// </summary>
        public RACCDC(RACCDC racCDC)
        {
            m_fZoomFactor = racCDC.ZoomFactor;
            m_bShowPartName = racCDC.ShowPartName;
            m_eImage = racCDC.EImage;
            m_bPreviewMode = racCDC.PreviewMode;
            m_bShowDeviceName = racCDC.ShowDeviceName;
            m_bShowTriggerCondition = racCDC.ShowTriggerCondition;
            m_bShowSecurityGrpDisplay = racCDC.ShowSecurityGrpDisplay;
            m_bShowSecurityGrpInput = racCDC.ShowSecurityGrpInput;
            m_eUseRenderingAPI = racCDC.EUseRenderingAPI;
            m_bDrawCommandObject = racCDC.DrawCommandObject;
            m_bShowPopupScreenFrame = racCDC.ShowPopupScreenFrame;
            m_bShowPopupScreenNo = racCDC.ShowPopupScreenNo;
            m_bShowPopupScreenPartName = racCDC.ShowPopupScreenPartName;
            m_bShowSerialId = racCDC.ShowSerialId;
            m_nNoofEntities = racCDC.NoofEntities;
            m_bIsPreviewWindowOpen = racCDC.IsPreviewWindowOpen;
            m_bIsAllUsersSelected = racCDC.IsAllUsersSelected;
            m_nSelectedUserIndex = racCDC.SelectedUserIndex;
            isFrontLayerSelected = racCDC.IsFrontLayerSelected;
            m_bGridLine = racCDC.ShowGridLine;
            m_bCCFrame = racCDC.ShowCCFrame;
            bShowOverlay = racCDC.ShowOverlay;
        }

        #endregion constructor

        #region ICloneable Members

        /// <summary>
        /// Builds through the copy constructor, so the clone carries every option listed above.
        /// </summary>
        public override object Clone()
        {
            return new RACCDC(this);
        }
        #endregion

        #region variables
        /// <summary>
        /// Some field names differ from their properties: m_bGridLine backs ShowGridLine,
        /// m_bCCFrame backs ShowCCFrame, and bShowOverlay backs ShowOverlay.
        /// </summary>
        private float m_fZoomFactor;
        private bool m_bShowPartName;
        private eImage m_eImage;
        private bool m_bPreviewMode;
        private bool m_bShowDeviceName;
        private bool m_bShowTriggerCondition;
        private bool bShowOverlay;
        private bool m_bShowSecurityGrpDisplay;
        private bool m_bShowSecurityGrpInput;
        private eActor m_eUseRenderingAPI;
        private bool m_bDrawCommandObject;
        private bool m_bShowPopupScreenFrame;
        private bool m_bShowPopupScreenNo;
        private bool m_bShowPopupScreenPartName;
        private bool m_bShowSerialId;
        private short m_nNoofEntities;
        private bool m_bIsPreviewWindowOpen;
        private bool m_bIsAllUsersSelected;
        private short m_nSelectedUserIndex;
        private bool isFrontLayerSelected;
        private bool m_bGridLine;
        private bool m_bCCFrame;
        #endregion variables
    }
}
