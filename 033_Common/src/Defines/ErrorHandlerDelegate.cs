/*
 * Callback type that takes an Exception and returns nothing, for handing errors on.
 */
using System;

namespace Common.Defines
{
    public delegate void ErrorHandlerDelegate(Exception e);
}
