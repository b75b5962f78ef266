/*
 * Wraps one native anomaly-type bit set in a 24-byte block from Module1.@new, and forwards each
 * bit and set operation to the Tl-suffixed Module1 functions on that pointer. Each constructor
 * allocates the block, then copies or initialises the native object in it, and frees the block if
 * that step throws. The instance owns the block until Dispose destructs and frees it. Other
 * members pass m_pNative on without a check, so they belong between construction and Dispose.
 */
using NativeTlBits = Eagle.tl;

namespace EagleClr
{
   public class AnomalyTypeBits : IBits, System.IDisposable
   {
      protected unsafe NativeTlBits* m_pNative;

      /// <summary>
      /// Empty body; AnomalyTypes calls it from its own method of the same name.
      /// </summary>
      protected static void __ForceLinkerToLink__() { }

      /// <summary>
      /// Copies the native set that bits points to into a new block; bits is neither stored nor
      /// freed, so its owner keeps it.
      /// </summary>
      public unsafe AnomalyTypeBits(NativeTlBits* bits)
      {
         NativeTlBits* p = (NativeTlBits*) global::Module1.@new(24ul);
         NativeTlBits* result = null;
         // Stays false only if the copy throws, and then the finally block frees the block before
         // the exception propagates. If @new returned null, the copy is skipped and m_pNative ends
         // up null.
         bool constructed = false;
         try
         {
            if (p != null) { result = global::Module1.CopyConstructTl(p, bits); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         // Keeps the pointer that CopyConstructTl returns, not p itself.
         m_pNative = result;
      }

      public unsafe AnomalyTypeBits(AnomalyTypeBits bits)
      {
         NativeTlBits* p = (NativeTlBits*) global::Module1.@new(24ul);
         NativeTlBits* result = null;
         bool constructed = false;
         try
         {
            // Reading bits.m_pNative inside the try means a null bits throws after allocation, and
            // the finally block still frees p.
            if (p != null) { result = global::Module1.CopyConstructTl(p, bits.m_pNative); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         m_pNative = result;
      }

      public unsafe AnomalyTypeBits()
      {
         NativeTlBits* p = (NativeTlBits*) global::Module1.@new(24ul);
         NativeTlBits* result = null;
         bool constructed = false;
         try
         {
            // MoveAssignTl sets up the fresh block, and its return value becomes the owned
            // pointer.
            if (p != null) { result = global::Module1.MoveAssignTl(p); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         m_pNative = result;
      }

      private void ReleaseManaged()
      {
      }

      private unsafe void ReleaseNative()
      {
         var p=m_pNative;
         if (p!=null)
         {
            global::Module1.DestructTl(p);
            global::Module1.delete((void*) p, 24ul);
            m_pNative = null;
         }
      }

      // Protected implementation of Dispose pattern.
      protected virtual void Dispose(bool disposing)
      {
         if (disposing)
         {
            ReleaseManaged();
         }
         ReleaseNative();
      }

      // Public implementation of Dispose pattern callable by consumers.
      public void Dispose()
      {
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The setter copies value's bits into the existing native object through AssignBits;
      /// m_pNative keeps its address, and value stays with its caller.
      /// </summary>
      public unsafe  NativeTlBits* Native { get { return m_pNative; } set { global::Module1.AssignBits((Eagle.Bits*) m_pNative, (Eagle.Bits*) value); } }
      public unsafe  Eagle.Bits* NativeBasic { get { return global::Module1.ToBasicTl(m_pNative); } }

      /// <summary>
      /// The int goes straight into Media.AnomalyType_t with no range check here, so index 2 names
      /// the same bit as the enum member of value 2.
      /// </summary>
      public virtual unsafe  bool this[int n] { get { return global::Module1.TestTl(m_pNative, (Media.AnomalyType_t) n); } set { global::Module1.SetTl(m_pNative, (Media.AnomalyType_t) n, value); } }

      public unsafe  bool this[GuiClr.App.AnomalyType n] { get { return global::Module1.TestTl(m_pNative, (Media.AnomalyType_t) n); } set { global::Module1.SetTl(m_pNative, (Media.AnomalyType_t) n, value); } }

      /// <summary>
      /// Sets every bit that is set in the other set, the same call as OrWith(AnomalyTypeBits).
      /// </summary>
      public unsafe  void Set(AnomalyTypeBits a) { global::Module1.OrWithTl(m_pNative, a.m_pNative); }

      public unsafe  void Set(GuiClr.App.AnomalyType n, bool val) { global::Module1.SetTl(m_pNative, (Media.AnomalyType_t) n, val); }

      public unsafe  void Reset(AnomalyTypeBits a) { global::Module1.ResetTl(m_pNative, a.m_pNative); }

      public virtual unsafe  void Reset() { global::Module1.ResetTl(m_pNative); }

      public unsafe  void Flip(AnomalyTypeBits a) { global::Module1.FlipTl(m_pNative, a.m_pNative); }

      public unsafe  void Flip(GuiClr.App.AnomalyType n) { global::Module1.FlipTl(m_pNative, (Media.AnomalyType_t) n); }

      // access
      public unsafe  bool Test(AnomalyTypeBits a) { return global::Module1.TestTl(m_pNative, a.m_pNative); }
      public unsafe  bool IsSubsetOf(AnomalyTypeBits a) { return global::Module1.IsSubsetOfTl(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSubsetOf(AnomalyTypeBits a) { return global::Module1.IsProperSubsetOfTl(m_pNative, a.m_pNative); }
      public unsafe  bool IsSupersetOf(AnomalyTypeBits a) { return global::Module1.IsSupersetOfTl(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSupersetOf(AnomalyTypeBits a) { return global::Module1.IsProperSupersetOfTl(m_pNative, a.m_pNative); }

      public unsafe  int Size { get { return (int) global::Module1.SizeTl(m_pNative); } }
      public unsafe  int NumBlocks { get { return (int) global::Module1.NumBlocksTl(m_pNative); } }
      public unsafe  int Count { get { return (int) global::Module1.CountTl(m_pNative); } }
      public unsafe  bool Any { get { return global::Module1.AnyTl(m_pNative); } }
      public unsafe  bool None { get { return global::Module1.NoneTl(m_pNative); } }

      /// <summary>
      /// The as cast makes null, and any object that is not this type or a subclass, unequal;
      /// otherwise the native sets decide.
      /// </summary>
      public override unsafe  bool Equals(object other)
      { AnomalyTypeBits a=other as AnomalyTypeBits; if (a==null) { return false; } return global::Module1.EqualsTl(m_pNative, a.m_pNative); }

      /// <summary>
      /// Each set operation reads other.m_pNative before the native call, so a null other throws
      /// NullReferenceException without touching this set.
      /// </summary>
      public unsafe  void AndWith(AnomalyTypeBits other) { global::Module1.AndWithTl(m_pNative, other.m_pNative); }
      public unsafe  void OrWith(AnomalyTypeBits other) { global::Module1.OrWithTl(m_pNative, other.m_pNative); }
      public unsafe  void XorWith(AnomalyTypeBits other) { global::Module1.XorWithTl(m_pNative, other.m_pNative); }
      public unsafe  void Subtract(AnomalyTypeBits other) { global::Module1.SubtractTl(m_pNative, other.m_pNative); }
   }
}
