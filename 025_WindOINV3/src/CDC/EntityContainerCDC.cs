/*
 * Adds a screen ID, an actor, a group name and a Windows Forms drop effect to BaseCDC, and marks
 * the type serializable. All of it is copied through a copy constructor that chains to BaseCDC's
 * and that Clone calls.
 */
using System;
using System.Windows.Forms;
using WindOINV3.CDC;

namespace WindOINV3.CDC
{
    [Serializable]
    public class EntityContainerCDC : BaseCDC, ICloneable
    {
        private ulong m_ulScreenID;
        public ulong ScreenID
        {
            get { return m_ulScreenID; }
            set { m_ulScreenID = value; }
        }

        private eActor m_eActor;
        public eActor Actor
        {
            get { return m_eActor; }
            set { m_eActor = value; }
        }

        private String m_sGroupName;
        public String GroupName
        {
            get { return m_sGroupName; }
            set { m_sGroupName = value; }
        }

        /// <summary>
        /// DragDropEffects is a flags enum from Windows Forms, so one value can combine Copy, Move
        /// and Link; it starts at None.
        /// </summary>
        private DragDropEffects m_DropEffect;
        public DragDropEffects DropEffect
        {
            get { return m_DropEffect; }
            set { m_DropEffect = value; }
        }

        public EntityContainerCDC()
        {
            m_ulScreenID = 0;
            m_eActor = eActor.E_ACTOR_NONE;
            this.DropEffect = DragDropEffects.None;
            m_sGroupName = string.Empty;
        }

        public EntityContainerCDC(EntityContainerCDC a_EntityContainerCDC)
            : base(a_EntityContainerCDC)
        {
            m_ulScreenID = a_EntityContainerCDC.m_ulScreenID;
            m_eActor = a_EntityContainerCDC.m_eActor;
            this.DropEffect = a_EntityContainerCDC.DropEffect;
            m_sGroupName = a_EntityContainerCDC.m_sGroupName;
        }

        #region ICloneable Members
        /// <summary>
        /// As an override, this replaces a virtual Clone on BaseCDC, so a call through a BaseCDC
        /// reference returns an EntityContainerCDC.
        /// </summary>
        public override Object Clone()
        {
            return new EntityContainerCDC(this);
        }

        #endregion
    }
}
