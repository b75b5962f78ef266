/*
 * Wraps one native detection-class bit set in a 24-byte block from Module1.@new, and forwards each
 * operation to the Tj-suffixed Module1 functions. Copying and destruction go through the shared
 * CopyConstructBits and DestructBits routines instead, with the pointer cast to Eagle.Bits*. The
 * block is owned from construction until Dispose frees it. Members other than Dispose use
 * m_pNative without a null check, so they belong to that span.
 */
using NativeTjBits = Eagle.tj;

namespace EagleClr
{
   public class DetectionClassBits : IBits, System.IDisposable
   {
      protected unsafe NativeTjBits* m_pNative;

      protected static void __ForceLinkerToLink__() { }

      /// <summary>
      /// Copy-constructs a new native set from bits; the pointer passed in is only read, never
      /// stored or freed.
      /// </summary>
      public unsafe DetectionClassBits(NativeTjBits* bits)
      {
         NativeTjBits* p = (NativeTjBits*) global::Module1.@new(24ul);
         // Becomes true unless CopyConstructBits throws; in that case the finally block returns
         // the 24 bytes and the exception propagates.
         bool constructed = false;
         try
         {
            if (p != null) { global::Module1.CopyConstructBits((Eagle.Bits*) p, (Eagle.Bits*) bits); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         // Unlike the default constructor, this stores p itself, so a null from @new leaves
         // m_pNative null.
         m_pNative = p;
      }

      public unsafe DetectionClassBits(DetectionClassBits bits)
      {
         NativeTjBits* p = (NativeTjBits*) global::Module1.@new(24ul);
         bool constructed = false;
         try
         {
            // bits.m_pNative is read inside the try, so a null bits throws there and p is still
            // freed.
            if (p != null) { var o = bits.m_pNative; global::Module1.CopyConstructBits((Eagle.Bits*) p, (Eagle.Bits*) o); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         m_pNative = p;
      }

      public unsafe DetectionClassBits()
      {
         NativeTjBits* p = (NativeTjBits*) global::Module1.@new(24ul);
         NativeTjBits* result = null;
         bool constructed = false;
         try
         {
            // The pointer AssignOperatorTj returns for the new block is what this instance owns
            // and later frees.
            if (p != null) { result = global::Module1.AssignOperatorTj(p); }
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
            global::Module1.DestructBits((Eagle.Bits*) p);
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
      /// Assigning copies value's bits into the object m_pNative already points to; the field is
      /// not repointed, and value is not taken over.
      /// </summary>
      public unsafe  NativeTjBits* Native { get { return m_pNative; } set { global::Module1.AssignBits((Eagle.Bits*) m_pNative, (Eagle.Bits*) value); } }
      public unsafe  Eagle.Bits* NativeBasic { get { return global::Module1.ToBasicTj(m_pNative); } }

      /// <summary>
      /// There is no range check here: the int is cast to Media.DetectionClass_t, so 5 addresses
      /// the bit of the native member whose value is 5.
      /// </summary>
      public virtual unsafe  bool this[int n] { get { return global::Module1.TestTj(m_pNative, (Media.DetectionClass_t) n); } set { global::Module1.SetTj(m_pNative, (Media.DetectionClass_t) n, value); } }

      public unsafe  bool this[GuiClr.App.DetectionClass n] { get { return global::Module1.TestTj(m_pNative, (Media.DetectionClass_t) n); } set { global::Module1.SetTj(m_pNative, (Media.DetectionClass_t) n, value); } }

      /// <summary>
      /// Sets every bit that is set in the other set, the same call OrWith(DetectionClassBits) makes.
      /// </summary>
      public unsafe  void Set(DetectionClassBits a) { global::Module1.OrWithTj(m_pNative, a.m_pNative); }

      public unsafe  void Set(GuiClr.App.DetectionClass n, bool val) { global::Module1.SetTj(m_pNative, (Media.DetectionClass_t) n, val); }

      public unsafe  void Reset(DetectionClassBits a) { global::Module1.ResetTj(m_pNative, a.m_pNative); }

      public virtual unsafe  void Reset() { global::Module1.ResetTj(m_pNative); }

      public unsafe  void Flip(DetectionClassBits a) { global::Module1.FlipTj(m_pNative, a.m_pNative); }

      public unsafe  void Flip(GuiClr.App.DetectionClass n) { global::Module1.FlipTj(m_pNative, (Media.DetectionClass_t) n); }

      // access
      public unsafe  bool Test(DetectionClassBits a) { return global::Module1.TestTj(m_pNative, a.m_pNative); }
      public unsafe  bool IsSubsetOf(DetectionClassBits a) { return global::Module1.IsSubsetOfTj(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSubsetOf(DetectionClassBits a) { return global::Module1.IsProperSubsetOfTj(m_pNative, a.m_pNative); }
      public unsafe  bool IsSupersetOf(DetectionClassBits a) { return global::Module1.IsSupersetOfTj(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSupersetOf(DetectionClassBits a) { return global::Module1.IsProperSupersetOfTj(m_pNative, a.m_pNative); }

      public unsafe  int Size { get { return (int) global::Module1.SizeTj(m_pNative); } }
      public unsafe  int NumBlocks { get { return (int) global::Module1.NumBlocksTj(m_pNative); } }
      public unsafe  int Count { get { return (int) global::Module1.CountTj(m_pNative); } }
      public unsafe  bool Any { get { return global::Module1.AnyTj(m_pNative); } }
      public unsafe  bool None { get { return global::Module1.NoneTj(m_pNative); } }

      /// <summary>
      /// Null, and objects that are not DetectionClassBits or a subclass, are unequal; other
      /// instances are compared by EqualsTj.
      /// </summary>
      public override unsafe  bool Equals(object other)
      { DetectionClassBits a=other as DetectionClassBits; if (a==null) { return false; } return global::Module1.EqualsTj(m_pNative, a.m_pNative); }

      /// <summary>
      /// A null other throws NullReferenceException when other.m_pNative is read, before the native
      /// call runs.
      /// </summary>
      public unsafe  void AndWith(DetectionClassBits other) { global::Module1.AndWithTj(m_pNative, other.m_pNative); }
      public unsafe  void OrWith(DetectionClassBits other) { global::Module1.OrWithTj(m_pNative, other.m_pNative); }
      public unsafe  void XorWith(DetectionClassBits other) { global::Module1.XorWithTj(m_pNative, other.m_pNative); }
      public unsafe  void Subtract(DetectionClassBits other) { global::Module1.SubtractTj(m_pNative, other.m_pNative); }
   }
}
