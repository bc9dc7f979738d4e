/*
 * Extends Exception with two values set once by the constructors: the Facility that raised it and
 * a short error number. The overloads differ only in whether a message, a context string and an
 * inner exception are passed on; the message and inner exception go to the base Exception
 * constructor.
 */
using System;

namespace WindLDR.CommonExceptions
{
    /// <summary>
    /// Root of the application's own exceptions: the module that raised it, its error number and
    /// what was being done when it was raised.
    /// </summary>
    public class BaseException : Exception
    {
        public enum Severities
        {
            Information = 0,
            Critical = 1
        }

        public enum FaultCodes
        {
            XmlLoadException = 1007
        }

        private readonly Facility facility;
        private readonly short errorNo;
        /// <summary>
        /// Starts empty and is replaced only by the two constructors that take a context, so
        /// Context is never null unless null is passed in.
        /// </summary>
        private readonly string context = string.Empty;

        /// <summary>
        /// No message is passed to the base, so Message is the framework's default text.
        /// </summary>
        public BaseException(Facility facility, short errorNo)
        {
            this.facility = facility;
            this.errorNo = errorNo;
        }

        public BaseException(Facility facility, short errorNo, string message)
            : base(message)
        {
            this.facility = facility;
            this.errorNo = errorNo;
        }

        public BaseException(Facility facility, short errorNo, string message, Exception inner)
            : base(message, inner)
        {
            this.facility = facility;
            this.errorNo = errorNo;
        }

        public BaseException(Facility facility, short errorNo, string message, string context)
            : base(message)
        {
            this.facility = facility;
            this.errorNo = errorNo;
            this.context = context;
        }

        public BaseException(Facility facility, short errorNo, string message, string context, Exception inner)
            : base(message, inner)
        {
            this.facility = facility;
            this.errorNo = errorNo;
            this.context = context;
        }

        public Facility Facility
        {
            get { return facility; }
        }

        public short ErrorNo
        {
            get { return errorNo; }
        }

        public string Context
        {
            get { return context; }
        }
    }
}
