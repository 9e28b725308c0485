namespace mbfix
{
    // The native logger's COM interface, held by pointer; slots 0-2 of its method table are IUnknown's.
    unsafe struct IMBLogger
    {
        void** m_vtbl;

        public uint Release()
        {
            fixed (IMBLogger* self = &this)
            {
                return ((delegate* unmanaged[Stdcall]<IMBLogger*, uint>)m_vtbl[2])(self);
            }
        }
    }
}
