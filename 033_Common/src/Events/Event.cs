using System;
using System.Windows.Forms;
using Common.Defines;

namespace Common.Events
{
    /// <summary>
    /// Class Event, at a highlevel presents a TCE Event, 
    /// By following these steps an event can be raised anywhere in the application code
    /// 1. Create an instance of an event / an container object to maintain the above three objects
    /// 2. Then insert into the eventpool for the Event to be raised
    /// </summary>
    internal class Event
    {
        /// <summary>
        /// int eventID, represents the id for the event being raised
        /// </summary>
        private int eventID;

        /// <summary>
        /// object evtObj, represents an object either the entity which is interested in the event or a simple object 
        /// by whose instance the event can be handled
        /// </summary>
        private object evtObj;

        /// <summary>
        /// EventArgs evtData, maintains the event data - which the event requires to be handled either by the caller or by the event handler
        /// </summary>
        private EventArgs evtData;

        /// <summary>
        /// Event - TCE Event which holds the subscribers to this Event
        /// </summary>
        public event EventHandler<EventArgs> TCEEventHandler;

        /// <summary>
        /// Event -  Event which holds the subscribers to Event Error
        /// </summary>
        public event ErrorHandlerDelegate EventError;

        /// <summary>
        /// public int EventID, represents the id for the event being raised
        /// </summary>
        public int EventID
        {
            get
            {
                return this.eventID;
            }
            set
            {
                this.eventID = value;
            }
        }

        /// <summary>
        /// public object EventObject, represents an object either the entity which is interested in the event or a simple object 
        /// by whose instance the event can be handled
        /// </summary>
        public object EventObject
        {
            get
            {
                return this.evtObj;
            }
            set
            {
                this.evtObj = value;
            }
        }

        /// <summary>
        /// EventData, maintains the event data - which the event requires to be handled either by the caller or by the event handler
        /// </summary>        
        public EventArgs EventData
        {
            get
            {
                return this.evtData;
            }
            set
            {
                this.evtData = value;
            }
        }
        
        /// <summary>
        /// public void Run, An event method which is to be called to raise an event  
        /// </summary>
        public void Run()
        {
            // Any exception thrown by a subscriber is caught here and handed to EventError, so a
            // failing handler ends only this run and never escapes the worker thread.
            try
            {
                // With no subscribers the event does nothing and EventError is not raised.
                if (this.TCEEventHandler != null)
                {
                    // Subscribers get EventObject as the sender and EventData as the arguments, so
                    // both should be set before the event is queued.
                    TCEEventHandler(EventObject, EventData); 
                }
            }
            catch (Exception ex)
            {
                // EventError is invoked with no null check, so an event that can fail should have
                // an EventError subscriber attached.
                this.EventError(ex);
            }
        }
       }
}
