using System;
using System.Threading;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using TALVINIA.TCE.ExceptionManager.ErrorLogHandler;

namespace Common.Events
{
    /// <summary>
    /// Class EventPool, holds the event queue and manages the Event queue
    /// </summary>
    internal class EventPool : IDisposable
    {
        /// <summary>
        /// Queue<Event> evtQueue -  private variable which holds the Event.
        /// </summary>
        private Queue<Event> evtQueue = new Queue<Event>();

        /// <summary>
        /// EventWaitHandle _hQueueFlush -  private variable which signals the thread thats 
        /// waiting for the event to be inserted into the queue
        /// </summary>
        private EventWaitHandle _hQueueFlush = new EventWaitHandle(false, EventResetMode.AutoReset);

        /// <summary>
        /// Mutex _Sync -  private variable which holds the synchronization object
        /// </summary>
        private Mutex _Sync = new Mutex(false);

        /// <summary>
        /// Thread threadEvtPool -  to insert the events into the queue
        /// </summary>
        private Thread threadEvtPool;

        /// <summary>
        /// Thread threadEvt -  to handle the events 
        /// </summary>
        private Thread threadEvt;

        /// <summary>
        /// Queue EvtQueue -  property of the event queue   
        /// </summary>
        private Queue<Event> EventQueue
        {
            get
            {
                return this.evtQueue;
            }
        }

        /// <summary>
        /// Thread EventPoolThread-  property of the event thread which uses is to handle the events 
        /// </summary>
        private Thread EventPoolThread
        {
            get
            {
                return this.threadEvtPool;
            }
            set
            {
                this.threadEvtPool = value;
            }
        }

        /// <summary>
        /// Thread EventThread -  property of the event thread which uses is to handle the events 
        /// </summary>
        private Thread EventThread
        {
            get
            {
                return this.threadEvt;
            }
            set
            {
                this.threadEvt = value;
            }
        }

        /// <summary>
        /// EventWaitHandle FlushQueue -  property of the event flush queue which resets when the event is added to the queue  
        /// </summary>
        private EventWaitHandle FlushQueue
        {
            get
            {
                return this._hQueueFlush;
            }
            set
            {
                this._hQueueFlush = value;
            }
        }

        /// <summary>
        /// Mutex SyncAccess -  property of the synchronization object to guard the Queue to avoid race conditions
        /// </summary>
        private Mutex SyncAccess
        {
            get
            {
                return this._Sync;
            }
        }

        /// <summary>
        /// bTerminated - class variable while activates and ends the event pool
        /// </summary>
        private bool bTerminated;

        /// <summary>
        /// Terminated - class property variable while activates and ends the event pool
        /// </summary>
        private bool Terminated
        {
            get
            {
                return this.bTerminated;
            }
            set
            {
                this.bTerminated = value;
            }
        }

        /// <summary>
        /// public void Activate  - Activate the EventPool
        /// </summary>
        public void Activate()
        {
            try
            {
                // One dispatcher thread runs the pool's Run loop. It is not a background thread,
                // so it can keep the process alive until Stop is called.
                this.EventPoolThread = new Thread(this.Run);
                this.EventPoolThread.Start();
            }
            catch (Exception exception)
            {
                // A failure to start is only shown to the user. The pool then stays inactive and
                // queued events are never dispatched.
                MessageBoxEx.Show(exception.Message);
            }
        }

        /// <summary>
        /// public void Enqueue - Method which enqueues the event, at a high level syncronises the thread
        /// and inserts the event to queue and resets the flush queue
        /// </summary>
        /// <param name="evt"></param>
        public void Enqueue(Event evt)
        {
            // The mutex is taken only around the queue change. The signal is raised after it is
            // released, so the dispatcher can wake and take the lock at once.
            SyncAccess.WaitOne();
            EventQueue.Enqueue(evt);
            SyncAccess.ReleaseMutex();
            // The handle resets automatically, so several calls to Enqueue before the dispatcher
            // wakes collapse into one signal. Each wake-up then dequeues every queued event.
            FlushQueue.Set();
        }

        /// <summary>
        /// public void Stop, Method which stops a thread eventpool queue thread and a event thread
        /// </summary>
        public void Stop()
        {
            // Abort stops the dispatcher even while it is blocked on the signal. Setting
            // Terminated on its own would not end that wait.
            if (this.EventPoolThread != null)
                this.EventPoolThread.Abort();

            // Only the most recent worker thread is tracked, so workers started earlier keep
            // running after Stop.
            if (this.EventThread != null)
                this.EventThread.Abort();

            // The flag is set after the aborts, so it matters only if the loop is still running
            // and reaches its next check.
            this.Terminated = true;
        }

        /// <summary>
        /// private Event Dequeue, dequeue's the event and returns the event, also synchronizes the thread
        /// </summary>
        /// <returns></returns>
        private Event Dequeue()
        {
            SyncAccess.WaitOne();
            // An empty queue yields null, which ends the Run loop's drain for this wake-up.
            Event evt = EventQueue.Count > 0 ? EventQueue.Dequeue() : null;
            SyncAccess.ReleaseMutex();

            return evt;
        }

        /// <summary>
        /// private void Run, a function used to ran the thread which handles the events
        /// all events are handled at here
        /// </summary>
        private void Run()
        {
            try
            {
                Event evt = null;

                // This loop is the pool's only consumer, so events are taken in the order they
                // were queued.
                while (!bTerminated)
                {
                    FlushQueue.WaitOne();

                    while ((evt = Dequeue()) != null)
                    {
                        // Every event gets a new thread, so handlers for consecutive events may
                        // overlap or finish out of order.
                        this.EventThread = new Thread(evt.Run);
                        this.EventThread.Start();
                    }
                }
            }
            catch(Exception ex)
            {                
                // Any failure, including the abort raised by Stop, leaves the loop and is written
                // to the error log. Dispatching does not resume afterwards.
                ErrorLog error = new ErrorLog(ex.Message, ex.StackTrace);
                ErrorLogHandler.Instance.AddErrorLog(error,null);
            }
        }

        /// <summary>
        /// public void Dispose - function which enables an object to dispose resources of its own 
        /// calling this function before an object is garbage collected
        /// it cleans the Queue and other objects for memory management
        /// </summary>
        public void Dispose()
        {
            Stop();
            // The clear runs after Stop, so events queued but not yet dispatched are dropped and
            // not raised.
            EventQueue.Clear();
            if (this.EventPoolThread != null)
                this.EventPoolThread.Join();
            FlushQueue.Close();
            SyncAccess.Close();
        }
    }
}
