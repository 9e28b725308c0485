/*
 * Tests that disposing a native logger handle releases its logger once and then clears it, using a
 * fake COM object whose Release counts calls, and that a Repair can be disposed twice.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Xunit;

namespace mbfix.Tests
{
    public unsafe class RepairTests
    {
        static int s_released;

        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvStdcall) })]
        static uint Release(IMBLogger* self)
        {
            return (uint)++s_released;
        }

        [UnsafeAccessor(UnsafeAccessorKind.Field, Name = "m_ptr")]
        static extern ref IMBLogger* Ptr(NativeLoggerHandle handle);

        [Fact]
        public void DisposeReleasesTheLoggerOnce()
        {
            void** vtbl = stackalloc void*[3];
            vtbl[2] = (delegate* unmanaged[Stdcall]<IMBLogger*, uint>)&Release;
            var handle = new NativeLoggerHandle();
            // The handle's pointer aims at the local holding vtbl, so the struct's table field
            // reads this array and slot 2 calls Release.
            Ptr(handle) = (IMBLogger*)&vtbl;
            handle.Dispose();
            handle.Dispose();
            // The second Dispose must not call Release again.
            Assert.Equal(1, s_released);
            Assert.True(handle.Get() == null);
        }

        [Fact]
        public void RepairCanBeDisposedTwice()
        {
            var repair = new Repair();
            repair.Reserved();
            repair.Dispose();
            repair.Dispose();
        }
    }
}
