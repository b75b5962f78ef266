using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;

namespace GuiClr
{
  /// <summary>
  /// Event broker class.
  /// </summary>
  /// <typeparam name="T">Type of delegates handled by this instance.</typeparam>
  public class WeakEvent<T> : WeakEventBase<T, object, object, object>
    where T : class
  {
    public void Raise()
    {
      Raise_(null, null, null);
    }
  }

  /// <summary>
  /// Event broker class.
  /// </summary>
  /// <typeparam name="T">Type of delegates handled by this instance.</typeparam>
  public class WeakEvent<T, Arg1> : WeakEventBase<T, Arg1, object, object>
    where T : class
  {
    public void Raise(Arg1 arg)
    {
      Raise_(arg, null, null);
    }
  }

  /// <summary>
  /// Event broker class.
  /// </summary>
  /// <typeparam name="T">Type of delegates handled by this instance.</typeparam>
  public class WeakEvent<T, Arg1, Arg2> : WeakEventBase<T, Arg1, Arg2, object>
    where T : class
  {
    public void Raise(Arg1 arg1, Arg2 arg2)
    {
      Raise_(arg1, arg2, null);
    }
  }

  /// <summary>
  /// Event broker class.
  /// </summary>
  /// <typeparam name="T">Type of delegates handled by this instance.</typeparam>
  public class WeakEvent<T, Arg1, Arg2, Arg3> : WeakEventBase<T, Arg1, Arg2, Arg3>
    where T : class
  {
    public void Raise(Arg1 arg1, Arg2 arg2, Arg3 arg3)
    {
      Raise_(arg1, arg2, arg3);
    }
  }

  /// <summary>
  /// Event broker class (internal common stuff).
  /// </summary>
  /// <typeparam name="T">Type of delegates handled by this instance.</typeparam>
  public class WeakEventBase<T, Arg1, Arg2, Arg3>
    where T : class
  {
    /// <summary>
    /// The forwarder returns true when the target has been collected, which tells Raise_ to prune.
    /// </summary>
    private delegate bool ForwarderDelegate(WeakReference wr,
                                            Arg1 arg1, Arg2 arg2, Arg3 arg3);

    readonly object m_lockObject = new object();

    readonly List<Entry> m_eventEntries = new List<Entry>();

    static readonly MethodInfo k_getTargetMethodInfo = typeof(WeakReference).GetMethod("get_Target");

    /// <summary>
    /// There is one cache per closed generic type, shared by all its instances, so each method's
    /// forwarder is emitted only once.
    /// </summary>
    static readonly Dictionary<MethodInfo, ForwarderDelegate> k_forwarders = new Dictionary<MethodInfo, ForwarderDelegate>();

    static readonly Type[] k_forwarderParams = new Type[] { typeof(WeakReference), typeof(Arg1), typeof(Arg2), typeof(Arg3) };

    private struct Entry
    {
      public readonly ForwarderDelegate Forwarder;
      public readonly MethodInfo TargetMethod;
      public readonly WeakReference TargetReference;
      public Entry(ForwarderDelegate forwarder, MethodInfo targetMethod, WeakReference targetReference)
      {
        Forwarder = forwarder;
        TargetMethod = targetMethod;
        TargetReference = targetReference;
      }
    }

    protected WeakEventBase()
    {
    }

    /// <summary>
    /// Adds a delegate to the set of delegates to be executed.
    /// </summary>
    /// <param name="eventBase">WeakEvent object that holds delegates.</param>
    /// <param name="delegat">Handler delegate to add.</param>
    /// <returns>eventBase object.</returns>
    public static WeakEventBase<T, Arg1, Arg2, Arg3> operator +(WeakEventBase<T, Arg1, Arg2, Arg3> eventBase, T delegat)
    {
      eventBase.Add(delegat);

      return eventBase;
    }

    /// <summary>
    /// Removes a delegate from the set of delegates to be executed.
    /// </summary>
    /// <param name="eventBase">WeakEvent object that holds delegates.</param>
    /// <param name="delegat">Handler delegate to remove.</param>
    /// <returns>eventBase object.</returns>
    public static WeakEventBase<T, Arg1, Arg2, Arg3> operator -(WeakEventBase<T, Arg1, Arg2, Arg3> eventBase, T delegat)
    {
      eventBase.Remove(delegat);

      return eventBase;
    }

    /// <summary>
    /// Adds a delegate to the set of delegates to be executed.
    /// </summary>
    /// <param name="delegat">Handler delegate to add.</param>
    public void Add(T delegat)
    {
      if (delegat == null)
      {
        return;
      }
      var d = (Delegate)(object)delegat;
      // Dead entries are pruned only when the list is full, just before it would need to grow.
      if (m_eventEntries.Count == m_eventEntries.Capacity)
      {
        RemoveDeadEntries();
      }

      var method = d.Method;
      var instance = d.Target;
      // A static method has no target. The resulting null reference marks an entry that never
      // counts as dead.
      var instanceRef = instance != null ? new WeakReference(instance) : null;

      ForwarderDelegate forwarder = GetForwarder_(method);
      // Methods declared on compiler-generated types, such as closure classes, get no forwarder,
      // and such handlers are silently not added.
      if (forwarder == null)
        return;
      lock (m_lockObject)
      {
        m_eventEntries.Add(new Entry(forwarder, method, instanceRef));
      }
    }

    /// <summary>
    /// Removes a delegate from the set of delegates to be executed.
    /// </summary>
    /// <param name="delegat">Handler delegate to remove.</param>
    public void Remove(T delegat)
    {
      if (delegat == null)
      {
        return;
      }
      var d = (Delegate)(object)delegat;
      var targetInstance = d.Target;
      var targetMethod = d.Method;
      lock (m_lockObject)
      {
        // This removes dead entries plus every entry with the same target instance and method. A
        // static handler matches on its method alone.
        m_eventEntries.RemoveAll(entry => !(entry.TargetReference == null || entry.TargetReference.Target != null)
                                          || entry.TargetReference?.Target == targetInstance
                                             && entry.TargetMethod == targetMethod
                                          || entry.TargetReference == null && targetInstance == null && entry.TargetMethod == targetMethod
                                          );
      }
    }

    /// <summary>
    /// Removes dead entries from the event, meaning entries from objects that have been garbage collected.
    /// </summary>
    public void RemoveDeadEntries()
    {
      lock (m_lockObject)
      {
        // Entries for static handlers have a null reference and are never removed here.
        m_eventEntries.RemoveAll(entry => entry.TargetReference != null && !entry.TargetReference.IsAlive);
      }
    }

    /// <summary>
    /// Indicates whether the event is empty, meaning there are no attached handlers,
    /// or all attached objects have been garbage collected.
    /// </summary>
    public bool IsEmpty
    {
      get
      {
        lock (m_lockObject)
        {
          // Dead entries that have not yet been pruned still count, so the answer is exact only
          // after RemoveDeadEntries.
          return !m_eventEntries.Any();
        }
      }
    }

    internal void Raise_(Arg1 arg1, Arg2 arg2, Arg3 arg3)
    {
      bool removeEntries = false;
      // Iterating over a copy lets handlers add or remove subscriptions during the raise.
      Entry[] entries;
      lock (m_lockObject)
      {
        entries = m_eventEntries.ToArray();
      }
      foreach (var entry in entries)
      {
        // Any collected target sets the flag, and pruning then happens once after all calls have
        // been made.
        removeEntries |= entry.Forwarder(entry.TargetReference, arg1, arg2, arg3);
      }

      if (removeEntries)
        RemoveDeadEntries();
    }

    private static ForwarderDelegate GetForwarder_(MethodInfo method)
    {
      lock (k_forwarders)
      {
        ForwarderDelegate fwd;
        // The cache is only read under the lock. Two threads can build the same forwarder, and the
        // later one overwrites the earlier.
        if (k_forwarders.TryGetValue(method, out fwd))
          return fwd;
      }

      if (method.DeclaringType != null && method.DeclaringType.GetCustomAttributes(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute), false).Length > 0)
      {
        return null;
      }

      if (k_getTargetMethodInfo == null)
      {
        return null;
      }

      var parameters = method.GetParameters();
      // Owning the dynamic method by the handler's declaring type lets the forwarder call that
      // type's non-public methods.
      var method2 = new DynamicMethod("WeakEvent", typeof(bool), k_forwarderParams, method.DeclaringType);

      var il = method2.GetILGenerator();

      if (!method.IsStatic)
      {
        // Load WeakReference.Target. If it is null, pop it and return true without calling
        // anything. Otherwise the target stays on the stack as the instance.
        il.Emit(OpCodes.Ldarg_0);
        il.EmitCall(OpCodes.Callvirt, k_getTargetMethodInfo, null);
        il.Emit(OpCodes.Dup);
        Label valid = il.DefineLabel();
        il.Emit(OpCodes.Brtrue, valid);
        il.Emit(OpCodes.Pop);
        il.Emit(OpCodes.Ldc_I4_1);
        il.Emit(OpCodes.Ret);
        il.MarkLabel(valid);
      }

      // Only as many arguments as the handler declares are pushed. A two-parameter handler
      // receives arg1 and arg2.
      var count = parameters.Length;
      if (count > 0)
        il.Emit (OpCodes.Ldarg_1);
      if (count > 1)
        il.Emit (OpCodes.Ldarg_2);
      if (count > 2)
        il.Emit (OpCodes.Ldarg_3);

      il.EmitCall(OpCodes.Call, method, null);
      // Returning false reports that the target was alive.
      il.Emit(OpCodes.Ldc_I4_0);
      il.Emit(OpCodes.Ret);
      var forwarder = (ForwarderDelegate)method2.CreateDelegate(typeof(ForwarderDelegate));
      lock (k_forwarders)
      {
        k_forwarders[method] = forwarder;
      }
      return forwarder;
    }
  }
}
