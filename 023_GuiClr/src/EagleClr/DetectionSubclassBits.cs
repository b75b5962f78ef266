/*
 * Keeps one native detection-subclass bit set in a 24-byte block from Module1.@new, and forwards
 * bit tests, updates and set algebra to the Tk-suffixed Module1 functions. Construction copies
 * through CopyConstructBits, and release goes through DestructBits, both on the pointer cast to
 * Eagle.Bits*. The block is owned from construction to Dispose. Other members hand m_pNative to
 * native code unchecked, so they must not be called after Dispose.
 */
using NativeTkBits = Eagle.tk;

namespace EagleClr
{
   public class DetectionSubclassBits : IBits, System.IDisposable
   {
      protected unsafe NativeTkBits* m_pNative;

      /// <summary>
      /// Does nothing; DetectionSubclasses calls it from its method of the same name.
      /// </summary>
      protected static void __ForceLinkerToLink__() { }

      /// <summary>
      /// Builds a new native set as a copy of *bits; the caller's pointer is only read and stays
      /// the caller's to free.
      /// </summary>
      public unsafe DetectionSubclassBits(NativeTkBits* bits)
      {
         NativeTkBits* p = (NativeTkBits*) global::Module1.@new(24ul);
         // Left false only when CopyConstructBits throws; the finally block then deletes the
         // 24-byte block before the exception leaves.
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
         // p is stored directly, so if @new returned null, m_pNative is null too.
         m_pNative = p;
      }

      public unsafe DetectionSubclassBits(DetectionSubclassBits bits)
      {
         NativeTkBits* p = (NativeTkBits*) global::Module1.@new(24ul);
         bool constructed = false;
         try
         {
            // Reading bits.m_pNative inside the try lets a null bits fail after allocation, while
            // the finally block still frees p.
            if (p != null) { var o = bits.m_pNative; global::Module1.CopyConstructBits((Eagle.Bits*) p, (Eagle.Bits*) o); }
            constructed = true;
         }
         finally
         {
            if (!constructed) { global::Module1.delete((void*) p, 24ul); }
         }
         m_pNative = p;
      }

      public unsafe DetectionSubclassBits()
      {
         NativeTkBits* p = (NativeTkBits*) global::Module1.@new(24ul);
         NativeTkBits* result = null;
         bool constructed = false;
         try
         {
            // The pointer that AssignOperatorTk returns for the fresh block becomes the owned one.
            if (p != null) { result = global::Module1.AssignOperatorTk(p); }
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
         // Releases first, then tells the runtime not to finalize this object.
         Dispose(true);
         System.GC.SuppressFinalize(this);
      }

      /// <summary>
      /// Setting copies value's contents into the current native object through AssignBits;
      /// m_pNative keeps pointing where it did, and value remains the caller's.
      /// </summary>
      public unsafe  NativeTkBits* Native { get { return m_pNative; } set { global::Module1.AssignBits((Eagle.Bits*) m_pNative, (Eagle.Bits*) value); } }
      public unsafe  Eagle.Bits* NativeBasic { get { return global::Module1.ToBasicTk(m_pNative); } }

      /// <summary>
      /// This wrapper casts the int to Media.DetectionSubclass_t without a range check, so passing
      /// 4 reaches the bit of native value 4.
      /// </summary>
      public virtual unsafe  bool this[int n] { get { return global::Module1.TestTk(m_pNative, (Media.DetectionSubclass_t) n); } set { global::Module1.SetTk(m_pNative, (Media.DetectionSubclass_t) n, value); } }

      public unsafe  bool this[GuiClr.App.DetectionSubclass n] { get { return global::Module1.TestTk(m_pNative, (Media.DetectionSubclass_t) n); } set { global::Module1.SetTk(m_pNative, (Media.DetectionSubclass_t) n, value); } }

      /// <summary>
      /// Sets every bit that is set in the other set, the same call as OrWith(DetectionSubclassBits).
      /// </summary>
      public unsafe  void Set(DetectionSubclassBits a) { global::Module1.OrWithTk(m_pNative, a.m_pNative); }

      public unsafe  void Set(GuiClr.App.DetectionSubclass n, bool val) { global::Module1.SetTk(m_pNative, (Media.DetectionSubclass_t) n, val); }

      public unsafe  void Reset(DetectionSubclassBits a) { global::Module1.ResetTk(m_pNative, a.m_pNative); }

      public virtual unsafe  void Reset() { global::Module1.ResetTk(m_pNative); }

      public unsafe  void Flip(DetectionSubclassBits a) { global::Module1.FlipTk(m_pNative, a.m_pNative); }

      public unsafe  void Flip(GuiClr.App.DetectionSubclass n) { global::Module1.FlipTk(m_pNative, (Media.DetectionSubclass_t) n); }

      // access
      public unsafe  bool Test(DetectionSubclassBits a) { return global::Module1.TestTk(m_pNative, a.m_pNative); }
      public unsafe  bool IsSubsetOf(DetectionSubclassBits a) { return global::Module1.IsSubsetOfTk(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSubsetOf(DetectionSubclassBits a) { return global::Module1.IsProperSubsetOfTk(m_pNative, a.m_pNative); }
      public unsafe  bool IsSupersetOf(DetectionSubclassBits a) { return global::Module1.IsSupersetOfTk(m_pNative, a.m_pNative); }
      public unsafe  bool IsProperSupersetOf(DetectionSubclassBits a) { return global::Module1.IsProperSupersetOfTk(m_pNative, a.m_pNative); }

      public unsafe  int Size { get { return (int) global::Module1.SizeTk(m_pNative); } }
      public unsafe  int NumBlocks { get { return (int) global::Module1.NumBlocksTk(m_pNative); } }
      public unsafe  int Count { get { return (int) global::Module1.CountTk(m_pNative); } }
      public unsafe  bool Any { get { return global::Module1.AnyTk(m_pNative); } }
      public unsafe  bool None { get { return global::Module1.NoneTk(m_pNative); } }

      /// <summary>
      /// Null, and objects that are neither DetectionSubclassBits nor derived from it, give false;
      /// otherwise EqualsTk compares the two native sets.
      /// </summary>
      public override unsafe  bool Equals(object other)
      { DetectionSubclassBits a=other as DetectionSubclassBits; if (a==null) { return false; } return global::Module1.EqualsTk(m_pNative, a.m_pNative); }

      /// <summary>
      /// A null other fails with NullReferenceException on other.m_pNative before any native call.
      /// </summary>
      public unsafe  void AndWith(DetectionSubclassBits other) { global::Module1.AndWithTk(m_pNative, other.m_pNative); }
      public unsafe  void OrWith(DetectionSubclassBits other) { global::Module1.OrWithTk(m_pNative, other.m_pNative); }
      public unsafe  void XorWith(DetectionSubclassBits other) { global::Module1.XorWithTk(m_pNative, other.m_pNative); }
      public unsafe  void Subtract(DetectionSubclassBits other) { global::Module1.SubtractTk(m_pNative, other.m_pNative); }
   }
}
