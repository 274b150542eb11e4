// Stand-in for the native printing engine: how a stand-in engine object lives at a native address.
// Each stand-in struct that keeps state starts with one IntPtr field holding a GCHandle to a managed
// state object; the struct's memory comes from Marshal.AllocHGlobal, so no managed reference is
// stored in it.
using System;
using System.Runtime.InteropServices;

namespace IXVEVO.Native
{
    public static unsafe class NativeObject
    {
        public static T* Create<T>(object state) where T : unmanaged
        {
            IntPtr* memory = (IntPtr*)Marshal.AllocHGlobal(Math.Max(sizeof(T), IntPtr.Size));
            *memory = GCHandle.ToIntPtr(GCHandle.Alloc(state));
            return (T*)memory;
        }

        public static TState State<TState>(void* self) where TState : class
        {
            return (TState)GCHandle.FromIntPtr(*(IntPtr*)self).Target;
        }

        public static void Destroy(void* self)
        {
            GCHandle.FromIntPtr(*(IntPtr*)self).Free();
            Marshal.FreeHGlobal((IntPtr)self);
        }

        /// <summary>
        /// The function pointer in slot <paramref name="index"/> of a callback holder: 8 bytes, then
        /// one pointer per callback.
        /// </summary>
        public static IntPtr Slot(void* holder, int index)
        {
            return *(IntPtr*)((byte*)holder + 8 + 8 * index);
        }
    }
}
