/*
 * Owns a NativeLoggerHandle created empty in the constructor and disposes it when the Repair is
 * disposed, while Reserved does nothing.
 */
using System;

namespace mbfix
{
    public class Repair : IDisposable
    {
        readonly NativeLoggerHandle _mblogger;

        public Repair()
        {
            _mblogger = new NativeLoggerHandle();
        }

        public void Reserved()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    // Because this is in the finally block, the handle's disposal still runs if
                    // anything in the try block throws.
                    _mblogger.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
