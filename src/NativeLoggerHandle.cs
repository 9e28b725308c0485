/*
 * Holds a native IMBLogger pointer that starts null and releases it through Release when the
 * handle is disposed explicitly.
 */
using System;

namespace mbfix
{
    partial class NativeLoggerHandle : IDisposable
    {
        unsafe IMBLogger* m_ptr;

        public unsafe NativeLoggerHandle()
        {
            m_ptr = null;
        }

        public unsafe IMBLogger* Get()
        {
            return m_ptr;
        }

        unsafe void ou()
        {
            IMBLogger* ptr = m_ptr;
            if (ptr != null)
            {
                // Clearing the field before calling Release means a second Dispose finds null, so
                // the same pointer is not released twice.
                m_ptr = null;
                ptr->Release();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                ou();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
