// Stand-in for the CAD host and the C++ half of the interop: native memory, 16-byte shared-pointer records and their functions.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NativeInterop
{
    /// <summary>
    /// Native memory from <see cref="Marshal.AllocHGlobal(IntPtr)"/>, with the blocks that are
    /// alive and the references that records hold to them.
    /// </summary>
    public static unsafe class NativeMemory
    {
        private static readonly Dictionary<IntPtr, int> References = new Dictionary<IntPtr, int>();

        /// <summary>
        /// How many blocks are allocated and not yet freed.
        /// </summary>
        public static int LiveBlocks
        {
            get
            {
                lock (References)
                {
                    return References.Count;
                }
            }
        }

        /// <summary>
        /// A zeroed block of the size.
        /// </summary>
        public static void* Allocate(ulong size)
        {
            var block = Marshal.AllocHGlobal(new IntPtr((long)Math.Max(size, 1ul)));
            for (ulong index = 0; index < size; index++)
            {
                ((byte*)block)[index] = 0;
            }

            lock (References)
            {
                References.Add(block, 0);
            }

            return (void*)block;
        }

        /// <summary>
        /// Frees a block; null is ignored, a block that is not allocated is an error.
        /// </summary>
        public static void Free(void* block)
        {
            if (block == null)
            {
                return;
            }

            lock (References)
            {
                if (!References.Remove((IntPtr)block))
                {
                    throw new InvalidOperationException("The block is not allocated: " + ((IntPtr)block).ToString("X"));
                }
            }

            Marshal.FreeHGlobal((IntPtr)block);
        }

        /// <summary>
        /// A new zeroed object that nothing holds yet; the first record that holds it owns it.
        /// </summary>
        public static T* New<T>() where T : unmanaged
        {
            return (T*)Allocate((ulong)sizeof(T));
        }

        /// <summary>
        /// Counts one more record that holds the block; null and memory that is not allocated
        /// here are not counted.
        /// </summary>
        internal static void AddReference(void* block)
        {
            lock (References)
            {
                if (block != null && References.TryGetValue((IntPtr)block, out var count))
                {
                    References[(IntPtr)block] = count + 1;
                }
            }
        }

        /// <summary>
        /// Counts one record less; the block is freed when the last one lets it go.
        /// </summary>
        internal static void ReleaseReference(void* block)
        {
            bool free;
            lock (References)
            {
                if (block == null || !References.TryGetValue((IntPtr)block, out var count))
                {
                    return;
                }

                References[(IntPtr)block] = count - 1;
                free = count <= 1;
            }

            if (free)
            {
                Free(block);
            }
        }
    }

    /// <summary>
    /// Objects of the host, made in native memory. The host holds one reference to each object
    /// it makes; records that hold it add theirs.
    /// </summary>
    public static unsafe class NativeHost
    {
        public static T* Create<T>() where T : unmanaged
        {
            var created = NativeMemory.New<T>();
            NativeMemory.AddReference(created);
            return created;
        }

        /// <summary>
        /// Lets the host's reference go; the object is freed when no record holds it either.
        /// </summary>
        public static void Release(void* created)
        {
            NativeMemory.ReleaseReference(created);
        }
    }

    /// <summary>
    /// A 16-byte record of a shared pointer: its first 8 bytes hold the object's address, the
    /// other 8 are unused here. A record holds one reference to its object.
    /// </summary>
    public static unsafe class NativeRecords
    {
        public const ulong Size = 16;

        /// <summary>
        /// The record of a holder whose own record has been destroyed: it holds nothing, and
        /// resetting or destroying it does nothing, so a holder may be disposed twice.
        /// </summary>
        public static readonly void* Empty = CreateEmpty();

        private static void* CreateEmpty()
        {
            var empty = (void**)Marshal.AllocHGlobal(new IntPtr((long)Size));
            empty[0] = null;
            empty[1] = null;
            return empty;
        }

        /// <summary>
        /// Makes the record hold the target.
        /// </summary>
        public static void* Construct(void* record, void* target)
        {
            *(void**)record = target;
            NativeMemory.AddReference(target);
            return record;
        }

        /// <summary>
        /// Allocates a record that holds the target.
        /// </summary>
        public static void* Create(void* target)
        {
            return Construct(NativeMemory.Allocate(Size), target);
        }

        /// <summary>
        /// Makes the record hold the target instead of its object, which it lets go; a null
        /// record is ignored.
        /// </summary>
        public static void Reset(void* record, void* target = null)
        {
            if (record == null || record == Empty)
            {
                return;
            }

            var old = *(void**)record;
            NativeMemory.AddReference(target);
            *(void**)record = target;
            NativeMemory.ReleaseReference(old);
        }

        /// <summary>
        /// Lets the object go and frees the record; a null or empty record is ignored.
        /// </summary>
        public static void Destroy(void* record)
        {
            if (record != null && record != Empty)
            {
                Reset(record);
                NativeMemory.Free(record);
            }
        }
    }
}
