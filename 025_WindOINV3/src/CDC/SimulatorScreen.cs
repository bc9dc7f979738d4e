/*
 * Describes screens for protobuf-net. SimulatorScreen holds a number, a type and a title exactly
 * as set, plus a list of SimulatorOverlayScreens entries. Each of those entries carries only a
 * screen number.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [ProtoContract]
    public class SimulatorScreen
    {
        private int number;
        private string type;
        private string title;
        /// <summary>
        /// This list has no initializer, so it is null until set. Each overlay entry stores only a
        /// screen number, not the screen itself.
        /// </summary>
        private List<SimulatorOverlayScreens> overlayScreens;

        [ProtoMember(1)]
        public int Number
        {
            get
            {
                return number;
            }

            set
            {
                number = value;
            }
        }

        [ProtoMember(2)]
        public string Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        [ProtoMember(3)]
        public string Title
        {
            get
            {
                return title;
            }

            set
            {
                title = value;
            }
        }

        [ProtoMember(4)]
        public List<SimulatorOverlayScreens> OverlayScreens
        {
            get
            {
                return overlayScreens;
            }

            set
            {
                overlayScreens = value;
            }
        }
    }

    /// <summary>
    /// This class wraps a single int. protobuf-net writes each instance as a nested message
    /// containing only tag 1.
    /// </summary>
    [ProtoContract]
    public class SimulatorOverlayScreens
    {
        private int screenNo;

        [ProtoMember(1)]
        public int ScreenNo
        {
            get
            {
                return screenNo;
            }

            set
            {
                screenNo = value;
            }
        }
    }
}
