/*
 * A value that ties a numeric id and a name to a Size and compares on all three. == needs an equal
 * Id, an equal Size and an ordinally equal Name, and != is its negation. Equals applies == only to
 * a boxed SizedItem of the exact type.
 */
namespace IXVEVO.Interop.WinspoolerAgent {
using System.Windows;


    public struct SizedItem {
   public uint Id;

   public string Name;

   public Size Size;

      public SizedItem(uint id,string name,Size size)
      {
        this.Id = id;         this.Name = name;         this.Size = size;     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
      {
        if(((obj != null) && (obj.GetType() == typeof(SizedItem))))
        {
            return this == ((SizedItem)(obj));
        }
        return false;     }

    public override int GetHashCode()
      {
        var id = this.Id;
          // Masking the name and size hashes with AND drops bits, so more items share a hash;
          // equal items still hash alike. A null Name hashes as 0.
          var hash = (this.Name == null ? 0 : this.Name.GetHashCode()) & this.Size.GetHashCode();
          return id.GetHashCode() ^ hash;
      }

    public override string ToString()
      {
          // Prints the Size with its own ToString between the id and the name, in the form (Id:
          // Size - Name).
          return "(" + this.Id + ": " + this.Size + " - " + this.Name + ")";     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool operator ==(SizedItem lhs,SizedItem rhs)
      {
        // Size equality compares Width and Height exactly, so sizes that differ by any fraction
        // make the items unequal.
        return ((lhs.Id == rhs.Id) && (lhs.Size == rhs.Size) && (lhs.Name == rhs.Name));     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool operator !=(SizedItem lhs,SizedItem rhs)
      {
        return (((lhs.Id == rhs.Id) == false) || ((lhs.Size != rhs.Size)) || ((lhs.Name != rhs.Name)));     }
}
}
