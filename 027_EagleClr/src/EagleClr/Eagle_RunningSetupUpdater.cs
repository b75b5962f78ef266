/*
 * Callback type carrying an Error plus an unsigned 64-bit exit code.
 */
using System;

namespace EagleClr {
    public delegate void RsuErrorHandler(Error error, UInt64 exitCode);
}
