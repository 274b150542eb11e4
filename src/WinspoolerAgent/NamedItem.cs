/*
 * A value that pairs a numeric id with a name and compares on both. == needs an equal Id and an
 * ordinally equal Name, and != is its negation. Equals applies == only to a boxed NamedItem of the
 * exact type. Equal items hash alike, because the hash combines the same two fields.
 */
namespace IXVEVO.Interop.WinspoolerAgent {

    public struct NamedItem {
   public uint Id;

   public string Name;

      public NamedItem(uint id,string name)
      {
        this.Id = id;         this.Name = name;     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool Equals(object obj)
      {
        if(((obj != null) && (obj.GetType() == typeof(NamedItem))))
        {
            return this == ((NamedItem)(obj));
        }
        return false;     }

    public override int GetHashCode()
      {
          var id = this.Id;
        // A null Name hashes as 0, as Equals accepts a null Name.
        return (this.Name == null ? 0 : this.Name.GetHashCode()) ^ id.GetHashCode();     }

    public override string ToString()
      {
          // Example: Id 3 with Name "A4" prints (3: A4), and a null Name prints (3: ).
          return "(" + this.Id + ": " + this.Name + ")";     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool operator ==(NamedItem lhs,NamedItem rhs)
      {
        return ((lhs.Id == rhs.Id) && (lhs.Name == rhs.Name));     }

   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool operator !=(NamedItem lhs,NamedItem rhs)
      {
        return (((lhs.Id == rhs.Id) == false) || ((lhs.Name != rhs.Name)));     }
}
}
