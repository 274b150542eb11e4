/*
 * Gives managed code fixed-size value types whose byte sizes match native C runtime structures,
 * Windows structures and native callback objects, so values of them can be passed by pointer,
 * embedded in other native layouts or stepped through in arrays without managed code naming their
 * members. Each struct holds one private field and takes its full size from StructLayout Size, so
 * the layout attributes decide what native code sees, not the fields. A run of numbered namespaces
 * declares alternating 4- and 8-byte cells. The rest declares the delegate signatures native code
 * calls back through and the enums whose numeric values cross between the two sides.
 */
using System.Resources;
using System.Security;

/// <summary>
/// 152 bytes is the whole native size, but the one long field covers only the first 8, so nothing
/// in the type names the other 144 bytes (152 − 8); any access to them has to go through a pointer
/// to the native data.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 152)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct lconv {
    /// <summary>
    /// Private and never read in this code; it gives the type a field and a starting alignment of
    /// 8, while Size supplies the remaining bytes.
    /// </summary>
    private long storage;
}

/// <summary>
/// 16 bytes, handled only as a whole block; copying a value copies all 16 bytes even though only
/// the first 8 belong to the declared field.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct localeinfo_struct {
    private long storage;
}

/// <summary>
/// 48 bytes matches the 64-bit Windows MSG layout (window handle, message, two pointer-sized
/// parameters, time, point and padding); a 32-bit MSG is smaller, so this size lines up with native
/// code only in a 64-bit process.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagMSG {
    private long storage;
}

/// <summary>
/// Four bytes in the Windows POINTS layout of two 16-bit coordinates; the short field keeps the
/// alignment at 2, so the value can sit at any even offset inside a larger native struct.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagPOINTS {
    private short storage;
}

/// <summary>
/// The nested PropVariantUnion is a type declaration, not a field, so it adds nothing to these 24
/// bytes; the outer struct gets its size from its own Size alone.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagPROPVARIANT {
    private long storage;

    /// <summary>
    /// Explicit layout with the field at offset 0 is how a C union is written here: every union
    /// member begins at byte 0, and Size gives the size of the largest member, 24 bytes.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct PropVariantUnion {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;

        /// <summary>
        /// Same 24 bytes as the enclosing union, so this body fills the union exactly and nothing
        /// follows it.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [System.Runtime.CompilerServices.NativeCppClass]
        internal struct PropVariantBody {
            private long storage;

            /// <summary>
            /// The 16-byte payload follows the 8-byte PROPVARIANT header of a 2-byte type tag and
            /// three reserved 2-byte words: 8 + 16 = 24, the size of the body above.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [System.Runtime.CompilerServices.NativeCppClass]
            internal struct PropVariantPayload {
                [System.Runtime.InteropServices.FieldOffset(0)]
                private long storage;
            }
        }
    }
}

/// <summary>
/// 16 bytes is four 32-bit edges; the int field makes the alignment 4. An array of three takes 48
/// bytes; if Size were dropped, each element would shrink to the 4 bytes of its field and the
/// second element would be read at offset 4 instead of 16.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct tagRECT {
    private int storage;
}

/// <summary>
/// Eight bytes, two 32-bit extents in the Windows SIZE layout.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagSIZE {
    private int storage;
}

/// <summary>
/// The A and W text-metric forms differ by 4 bytes because four character fields are 1 byte each in
/// the A form and 2 bytes in the W form: 4 × (2 − 1) = 4, and 56 + 4 = 60.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct tagTEXTMETRICA {
    private int storage;
}

/// <summary>
/// The wide-character form; mixing it up with tagTEXTMETRICA would shift every later element of an
/// array by 4 bytes per element, since 60 − 56 = 4.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 60)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct tagTEXTMETRICW {
    private int storage;
}

/// <summary>
/// Like tagPROPVARIANT, the nested types add no bytes; only Size sets the 24.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagVARIANT {
    private long storage;

    /// <summary>
    /// Union layout again: one field at offset 0 and a Size equal to the largest member.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct VariantUnion {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
        [System.Runtime.CompilerServices.NativeCppClass]
        internal struct VariantBody {
            private long storage;

            /// <summary>
            /// 16 bytes, the value part after the 8-byte VARIANT header of type tag and reserved
            /// words; 8 + 16 fills the 24-byte body.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 16)]
            [System.Runtime.CompilerServices.NativeCppClass]
            internal struct VariantInner {
                [System.Runtime.InteropServices.FieldOffset(0)]
                private long storage;

                /// <summary>
                /// Sequential and 16 bytes, so it fills the whole inner union from offset 0.
                /// </summary>
                [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
                [System.Runtime.CompilerServices.NativeCppClass]
                internal struct VariantInnerPayload {
                    private long storage;
                }
            }
        }
    }
}

/// <summary>
/// 36 bytes is nine 4-byte ints, 9 × 4, the C calendar-time fields; the int field keeps the
/// alignment at 4.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct tm {
    private int storage;
}

/// <summary>
/// 24 bytes, handled only as a whole; UnsafeValueType marks it as holding a native buffer.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
[System.Runtime.CompilerServices.NativeCppClass]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct type_info {
    private long storage;
}

namespace CrtImplementationDetails {
    /// <summary>
    /// Eight bytes, one pointer-sized word in a 64-bit process.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct LanguageSupport {
        private long storage;
    }
}

namespace Slot01 {
    /// <summary>
    /// Odd-numbered slots from Slot01 to Slot69 each declare a 4-byte cell with an int at offset 0,
    /// and even-numbered ones from Slot02 to Slot70 an 8-byte cell with a long, so the namespace,
    /// not the type name, tells the sizes apart: Slot01.Cell is 4 bytes, Slot02.Cell is 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        /// <summary>
        /// A single field at explicit offset 0 gives the same layout sequential would, so the cell
        /// is exactly its field.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot02 {
    /// <summary>
    /// First of the 8-byte cells; a long field gives alignment 8, twice that of the odd-slot cells.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot03 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot04 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot05 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot06 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot07 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot08 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot09 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot10 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot11 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot12 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot13 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot14 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot15 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot16 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot17 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot18 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot19 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot20 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot21 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot22 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot23 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot24 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot25 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot26 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot27 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot28 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot29 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot30 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot31 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot32 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        /// <summary>
        /// Slot32 keeps the even-slot pattern: 8 bytes, one long at offset 0.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot33 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot34 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot35 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot36 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot37 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot38 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot39 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        /// <summary>
        /// Slot39 keeps the odd-slot pattern: 4 bytes, one int at offset 0.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot40 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot41 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot42 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot43 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot44 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot45 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot46 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot47 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot48 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot49 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot50 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot51 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot52 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot53 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot54 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot55 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot56 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot57 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot58 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot59 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot60 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot61 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot62 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot63 {
    /// <summary>
    /// The last pair runs true to form as well: Slot63 and Slot69 hold 4-byte cells, Slot64 and
    /// Slot70 8-byte cells.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot64 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot65 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot66 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot67 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot68 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace Slot69 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 4)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private int storage;
    }
}

namespace Slot70 {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct Cell {
        [System.Runtime.InteropServices.FieldOffset(0)]
        private long storage;
    }
}

namespace IXVEVO.Interop {
    /// <summary>
    /// Numbered 0 to 3 like PrinterDeviceSeverity, with Info where that one has Ok; they are
    /// separate types, so a value moves between them only by cast, which keeps the number:
    /// AlertSeverity.Warning (1) casts to PrinterDeviceSeverity.Warning.
    /// </summary>
    public enum AlertSeverity {
        Info = 0,
        Warning = 1,
        Error = 2,
        Unknown = 3
    }

    /// <summary>
    /// A 16-byte native callback object; it is public, but its contents stay unnamed on the managed
    /// side, so callers can only hold, copy or point to it.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct AlertSystemCallbackII {
        private long storage;
    }

    /// <summary>
    /// A 72-byte native callback object, handled only as a block like the other callback structs
    /// here.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct AnalysisCallbackII {
        private long storage;
    }

    /// <summary>
    /// Takes no arguments, so whatever calls it must already know which analysis finished; the
    /// native form below carries the ticket pointer instead.
    /// </summary>
    public delegate void AnalysisCompleteCallback();

    /// <summary>
    /// Cdecl tells the marshaler which convention native code uses when it calls the function
    /// pointer made from this delegate; the delegate instance must stay reachable for as long as
    /// native code may call that pointer, since a collected delegate leaves it pointing at freed
    /// code.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public unsafe delegate void AnalysisCompleteMarshallCallback(IAnalysisTicket* analysisTicketUM);

    public enum AnalysisError {
        /// <summary>
        /// None is 0, which is also default(AnalysisError), so an unset value reads as no error.
        /// </summary>
        None = 0,
        FileNotFound = 1,
        FileNoReadAccess = 2,
        FileFormatUnknown = 3,
        FileCorrupted = 4,
        FileNoTempDir = 5,
        OutOfMemory = 6,
        /// <summary>
        /// Failed (7) is a generic failure and sits in the middle of the range, not at its end;
        /// Canceled follows at 8.
        /// </summary>
        Failed = 7,
        Canceled = 8,
        FileNeedsPassword = 9,
        FileNeedsCertificate = 10,
        OutOfDisk = 11,
        /// <summary>
        /// FileInUse (12) is the highest value; the numbers run without gaps from 0.
        /// </summary>
        FileInUse = 12
    }

    /// <summary>
    /// Managed-facing signature that receives the managed AnalysisError.
    /// </summary>
    public delegate void AnalysisErrorCallback(AnalysisError error);

    /// <summary>
    /// The error parameter here is IAnalysisCallback.AnalysisError, a separate type from the
    /// AnalysisError enum in this namespace, so the two are not interchangeable without a
    /// conversion.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public unsafe delegate void AnalysisErrorMarshallCallback(IAnalysisTicket* analysisTicketUM, IAnalysisCallback.AnalysisError error);

    /// <summary>
    /// Three states, not a bool: False 0, True 1 and Default 2, so default(BooleanPlusDefault) is
    /// False, not Default.
    /// </summary>
    public enum BooleanPlusDefault {
        False = 0,
        True = 1,
        Default = 2
    }

    /// <summary>
    /// VividColors is 0 and so the default; CustomColors is 2.
    /// </summary>
    public enum ColorPreference {
        VividColors = 0,
        LegacyColors = 1,
        CustomColors = 2
    }

    /// <summary>
    /// Two members; SRGB is 0 and the default.
    /// </summary>
    public enum ColorSpace {
        SRGB = 0,
        DeviceCalibrated = 1
    }

    /// <summary>
    /// Unavailable is 0, so an unset value reads as unavailable rather than as an actual or
    /// predicted figure.
    /// </summary>
    public enum ConsumptionSource {
        Unavailable = 0,
        Actual = 1,
        Predicted = 2
    }

    /// <summary>
    /// None is 0 and the default; Blueprint 1 and Grayscale 2.
    /// </summary>
    public enum ContentOutputColorSpace {
        None = 0,
        Blueprint = 1,
        Grayscale = 2
    }

    /// <summary>
    /// A 32-byte native callback object, handled only as a block.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct CoverageCallbackII {
        private long storage;
    }

    /// <summary>
    /// None is 0 and the single other member is 1.
    /// </summary>
    public enum CropMarks {
        None = 0,
        HpCutLines = 1
    }

    /// <summary>
    /// Ok 0, Warning 1, Error 2, the same numbers as the first three members of AlertSeverity and
    /// PrinterDeviceSeverity.
    /// </summary>
    public enum DesignJetCoreManagerResult {
        Ok = 0,
        Warning = 1,
        Error = 2
    }

    /// <summary>
    /// A 16-byte native callback object, the same size as AlertSystemCallbackII but a distinct
    /// type.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct DeviceStatusCallbackII {
        private long storage;
    }

    /// <summary>
    /// NotInstalled is 0 and the default; values run without gaps up to Detected at 6.
    /// </summary>
    public enum DrawerStatus {
        NotInstalled = 0,
        Installed = 1,
        Error = 2,
        Open = 3,
        JamDoorOpen = 4,
        Busy = 5,
        Detected = 6
    }

    /// <summary>
    /// Its single member Standard is 0, also the default; any other number cast into it gives an
    /// unnamed value.
    /// </summary>
    public enum MarginSetting {
        Standard
    }

    /// <summary>
    /// Implicit numbering: None 0, Basket 1, Stacker 2, TakeUpReel 3, Folder 4.
    /// </summary>
    public enum MediaDestination {
        None,
        Basket,
        Stacker,
        TakeUpReel,
        Folder
    }

    /// <summary>
    /// Roll1 is 3, not 1: Auto 0, ManualFeed 1, Roll 2, then Roll1 through Roll6 take 3 through 8,
    /// so a roll number n maps to the value n + 2, as Roll4 = 4 + 2 = 6.
    /// </summary>
    public enum MediaSource {
        Auto,
        ManualFeed,
        Roll,
        Roll1,
        Roll2,
        Roll3,
        Roll4,
        Roll5,
        Roll6
    }

    /// <summary>
    /// ColorInvalid is 0, so a default or unset pixel format reads as invalid; the others run 1 to
    /// 7 in the order listed.
    /// </summary>
    public enum PixelFormatMN {
        ColorInvalid,
        ColorARedGreenBlue32,
        ColorRedGreenBlue32,
        ColorRedGreenBlue24,
        ColorBlueGreenRedA32,
        ColorBlueGreenRed32,
        ColorBlueGreenRed24,
        ColorGA8
    }

    /// <summary>
    /// Each flag has the bit of the native alert word that NativeModule.GetPrintAlerts reads for it.
    /// </summary>
    [System.Flags]
    public enum PrintAlerts {
        /// <summary>
        /// None is 0, so HasFlag(PrintAlerts.None) is true for every value; testing for no alerts
        /// needs == PrintAlerts.None.
        /// </summary>
        None = 0,
        /// <summary>
        /// Each member after None is the next power of two, so they combine without overlap: Busy |
        /// MediaEmpty is 2 + 8192 = 8194, and masking 8194 with MediaEmpty gives back 8192.
        /// </summary>
        System = 1,
        Busy = 2,
        Mechanical = 4,
        InkSystem = 8,
        MediaSystem = 16,
        SystemError = 32,
        Maintenance = 64,
        MediaDestination = 128,
        MediaSource = 256,
        MediaType = 512,
        MediaSize = 1024,
        MediaFit = 2048,
        MediaEstimatedFit = 4096,
        MediaEmpty = 8192,
        MediaSourceNotAvailable = 16384,
        MediaProtected = 32768,
        /// <summary>
        /// Clipping is 2^16; the finisher flags follow from 2^18 upward, Cutter sitting between at
        /// 2^17.
        /// </summary>
        Clipping = 65536,
        Cutter = 131072,
        FinisherOffline = 262144,
        FinisherFull = 524288,
        FinisherJam = 1048576,
        FinisherError = 2097152,
        FinisherNotReady = 4194304,
        FinisherProfile = 8388608,
        FinisherSize = 16777216,
        FinisherType = 33554432,
        FinisherAttendedMode = 67108864,
        WaitingUI = 134217728,
        PrinterPaused = 268435456,
        FinisherToBeEmpty = 536870912,
        /// <summary>
        /// FinisherOutOfTabs is 2^30, the highest positive bit of the int underlying type; a next
        /// flag at 2^31 would not fit as a positive int value.
        /// </summary>
        FinisherOutOfTabs = 1073741824
    }

    /// <summary>
    /// Fast 0, Normal 1, Best 2, so default(PrintQuality) is Fast.
    /// </summary>
    public enum PrintQuality {
        Fast,
        Normal,
        Best
    }

    /// <summary>
    /// Unknown is 0 and the default; InstallingAccessory is 10.
    /// </summary>
    public enum PrinterDeviceActivity {
        Unknown,
        NoActivity,
        Processing,
        Printing,
        Scanning,
        ReplacingConsumables,
        DeviceMaintenance,
        DeviceReshipping,
        DeviceOptimizing,
        Upgrading,
        InstallingAccessory
    }

    /// <summary>
    /// Ok 0 through Unknown 3; compare AlertSeverity, which uses the same numbers.
    /// </summary>
    public enum PrinterDeviceSeverity {
        Ok,
        Warning,
        Error,
        Unknown
    }

    /// <summary>
    /// Unknown is 0 and the default; NotInitialized is 9, the last.
    /// </summary>
    public enum PrinterDeviceStatus {
        Unknown,
        Ready,
        Sleep,
        Unreachable,
        Turnoff,
        LegacyTopLevelStatus,
        WithAlerts,
        WithActivities,
        WithSystemErrors,
        NotInitialized
    }

    /// <summary>
    /// None is 0, so an unset mode is neither automatic nor disabled; RasterizationForced is 4.
    /// </summary>
    public enum RasterizationMode {
        None,
        RasterizationAutomatic,
        RasterizationDisabled,
        RasterizationSelective,
        RasterizationForced
    }

    /// <summary>
    /// Perceptual 0 through AbsoluteColorimetric 3, in the order listed.
    /// </summary>
    public enum RenderIntent {
        Perceptual,
        RelativeColorimetric,
        Saturation,
        AbsoluteColorimetric
    }

    /// <summary>
    /// None 0, Color 1, Grayscale 2, TrueGrayscale 3, BlackAndWhite 4.
    /// </summary>
    public enum RenderMode {
        None,
        Color,
        Grayscale,
        TrueGrayscale,
        BlackAndWhite
    }

    /// <summary>
    /// Values are positions, not resolutions: Res150 is 0 and Res300 is 2, so casting 300 gives an
    /// unnamed value rather than Res300.
    /// </summary>
    public enum RenderingResolution {
        Res150,
        Res200,
        Res300,
        Res400,
        Res600,
        Res1200
    }

    /// <summary>
    /// MaximizeProductivity is 0 and so the default policy.
    /// </summary>
    public enum RollSwitchPolicy {
        MaximizeProductivity,
        LessRemainingPaper
    }

    /// <summary>
    /// Rot90 is 1, not 90; degrees are the value times 90, so Rot270 (3) gives 3 × 90 = 270.
    /// </summary>
    public enum Rotation {
        Rot0,
        Rot90,
        Rot180,
        Rot270
    }

    /// <summary>
    /// Same members and numbers as Rotation but a separate type; converting between them needs a
    /// cast, which keeps the number.
    /// </summary>
    public enum RotationMN {
        Rot0,
        Rot90,
        Rot180,
        Rot270
    }

    /// <summary>
    /// Ok 0, WrongKey 1, WrongValue 2, NoChange 3, so default(SettingResult) is Ok.
    /// </summary>
    public enum SettingResult {
        Ok,
        WrongKey,
        WrongValue,
        NoChange
    }

    /// <summary>
    /// NotStarted = -1 mirrors the native status that NativeModule.GetSurfaceStatus shifts onto it.
    /// </summary>
    public enum SurfaceStatus {
        /// <summary>
        /// Success is 0, not NotStarted, so default(SurfaceStatus) reads as Success; the rest count
        /// up from there, Failed 1 through WaitingToConnect 19.
        /// </summary>
        NotStarted = -1,
        Success,
        Failed,
        Canceled,
        Ripping,
        WaitingForDisk,
        WaitingToPrint,
        QueuedInEngine,
        Saving,
        Sending,
        PreparingToPrint,
        Printing,
        Drying,
        Finishing,
        Folding,
        Stacking,
        Canceling,
        HoldToRetrieve,
        Paused,
        Servicing,
        WaitingToConnect
    }

    /// <summary>
    /// Same names as several AnalysisError members but different numbers, since there is no None:
    /// FileNotFound is 0 here and 1 there, OutOfDisk 6 here and 11 there, so casting one enum to
    /// the other by number picks the wrong member.
    /// </summary>
    public enum ThumbnailError {
        FileNotFound,
        FileNoReadAccess,
        FileFormatUnknown,
        FileCorrupted,
        FileNoTempDir,
        OutOfMemory,
        OutOfDisk,
        Canceled,
        FileNeedsPassword,
        FileNeedsCertificate,
        Failed
    }

    /// <summary>
    /// AlignVCenter is 0 and the default; NoVAlignment is 3.
    /// </summary>
    public enum VerticalAlignmentMN {
        AlignVCenter,
        AlignTop,
        AlignBottom,
        NoVAlignment
    }

    /// <summary>
    /// Its single member Normal is 0, the default.
    /// </summary>
    public enum WatermarkBlendMode {
        Normal
    }

    /// <summary>
    /// Text is 0 and the default; Image is 1.
    /// </summary>
    public enum WatermarkType {
        Text,
        Image
    }
}
