/*
 * Builds the recipient list for a MAPI mail and turns it into the unmanaged array the interop call
 * expects. Recipient holds address, optional display name and type; the Add overloads of
 * RecipientCollection each create one. GetInteropRepresentation returns an
 * InteropRecipientCollection, which allocates the native array in its constructor and must be
 * disposed after the call to free it and its marshaled strings.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace raltaVia.Utilities
{
    public class Recipient
    {
        public string Address;
        public string DisplayName;
        public MapiMailMessage.RecipientType RecipientType = MapiMailMessage.RecipientType.To;

        public Recipient(string address)
        {
            this.Address = address;
        }

        public Recipient(string address, string displayName)
        {
            this.Address = address;
            this.DisplayName = displayName;
        }

        public Recipient(string address, MapiMailMessage.RecipientType recipientType)
        {
            this.Address = address;
            this.RecipientType = recipientType;
        }

        public Recipient(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            this.Address = address;
            this.DisplayName = displayName;
            this.RecipientType = recipientType;
        }

        /// <summary>
        /// Returns a M.A.P.I. compatible version of the data for use in interop calls
        /// </summary>
        internal MapiMailMessage.MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = new MapiMailMessage.MAPIHelperInterop.MapiRecipDesc();
            // Without a display name the address goes into Name and Address stays unset; with one,
            // Name carries the display name and Address the address.
            if (DisplayName == null)
            {
                interop.Name = Address;
            }
            else
            {
                interop.Name = DisplayName;
                interop.Address = Address;
            }
            // The enum's numeric value becomes RecipientClass.
            interop.RecipientClass = (int)RecipientType;
            return interop;
        }

    }
    public class RecipientCollection : CollectionBase
    {
        public void Add(Recipient value)
        {
            this.List.Add(value);
        }
        public void Add(string address)
        {
            // Every overload funnels into Add(Recipient), so the type stays To unless given.
            Add(new Recipient(address));
        }
        public void Add(string address, string displayName)
        {
            Add(new Recipient(address, displayName));
        }
        public void Add(string address, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, recipientType));
        }
        public void Add(string address, string displayName, MapiMailMessage.RecipientType recipientType)
        {
            Add(new Recipient(address, displayName, recipientType));
        }

        public Recipient this[int index]
        {
            get { return (Recipient)List[index]; }
        }

        /// <summary>
        /// Returns a M.A.P.I. compatible version of the data for use in interop calls
        /// </summary>
        internal InteropRecipientCollection GetInteropRepresentation()
        {
            return new InteropRecipientCollection(this);
        }

        /// <summary>
        /// Owns one HGlobal block of Count consecutive MapiRecipDesc structures, Handle pointing at
        /// the first. As a struct, each copy keeps its own _handle, and after one copy is disposed
        /// the others still hold the freed address, so exactly one copy may be disposed.
        /// </summary>
        internal struct InteropRecipientCollection : IDisposable
        {
            private IntPtr _handle;
            private int _count;

            public InteropRecipientCollection(RecipientCollection outer)
            {

                // An empty collection allocates nothing and Handle stays IntPtr.Zero, which also
                // makes Dispose do nothing.
                _count = outer.Count;
                if (_count == 0)
                {
                    _handle = IntPtr.Zero;
                    return;
                }

                int size = Marshal.SizeOf(typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc));

                // Allocate the space we need for our native array of structures
                _handle = Marshal.AllocHGlobal(_count * size);
                // Example: three recipients of S bytes each take 3·S bytes, recipient i written at
                // offset i·S.
                long ptr = _handle.ToInt64();

                // Walk our collection and copy each one of them to our destination structure
                //  in the unmanaged array we just allocated
                foreach (Recipient recipient in outer)
                {
                    MapiMailMessage.MAPIHelperInterop.MapiRecipDesc interop = recipient.GetInteropRepresentation();
                    // false because the memory is freshly allocated and holds no earlier structure
                    // to release.
                    Marshal.StructureToPtr(interop, (IntPtr)ptr, false);
                    ptr += size;
                }
            }

            public IntPtr Handle
            {
                get { return _handle; }
            }

            #region Implementation of IDisposable

            public void Dispose()
            {
                // Guarded so a second Dispose on the same value does nothing.
                if (_handle != IntPtr.Zero)
                {
                    Type destType = typeof(MapiMailMessage.MAPIHelperInterop.MapiRecipDesc);
                    int size = Marshal.SizeOf(destType);
                    long ptr = _handle.ToInt64();
                    // Uses the count saved at construction, so it matches what was written even if
                    // the collection changed since.
                    for (int i = 0; i < _count; i++)
                    {
                        // Frees the strings StructureToPtr marshaled for each entry before the
                        // block itself is released.
                        Marshal.DestroyStructure((IntPtr)ptr, destType);
                        ptr += size;
                    }
                    Marshal.FreeHGlobal(_handle);
                    _handle = IntPtr.Zero;
                    _count = 0;
                }
            }

            #endregion
        }
    }
}
