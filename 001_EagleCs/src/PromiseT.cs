/*
 * Two ways to complete a result through IPromise. PromiseFn passes Set and SetException straight
 * to callbacks. Future holds a private, monitor-guarded promise that a producer completes while a
 * consumer blocks in Get. Future<T> and PromiseFn<T> follow the same design but carry a value
 * through Set and return it from Get.
 */
using System;
using System.Threading;

namespace EagleCs
{
  public class PromiseFn : IPromise
  {
    public delegate void SetFn();
    public delegate void ExceptionFn(System.Exception e);

    private readonly SetFn mr_fnSet;
    private readonly ExceptionFn mr_fnE;



    public PromiseFn(SetFn fnSet, ExceptionFn fnE)
    {
      mr_fnSet = fnSet;
      mr_fnE = fnE;
    }

    public void Set()
    {
      // A null callback makes the call do nothing.
      if (mr_fnSet != null) mr_fnSet();
    }

    public void SetException(System.Exception e)
    {
      if (mr_fnE != null) mr_fnE(e);
    }
  }

  public class Future
  {
    private class Promise : IPromise
    {
      public void Set()
      {
        // Works like a lock block on mr_obj; PulseAll wakes every thread blocked in Get.
        Monitor.Enter(mr_obj);
        try
        {
          m_bSet = true;
          Monitor.PulseAll(mr_obj);
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }

      public void SetException(System.Exception e)
      {
        Monitor.Enter(mr_obj);
        try
        {
          m_bSet = true;
          // Marking the promise as set lets waiting threads wake up and then throw e.
          m_exception = e;
          Monitor.PulseAll(mr_obj);
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }

      public void Get()
      {
        Monitor.Enter(mr_obj);
        try
        {
          // The loop checks the flag again after each wake. If Set has already run, Get returns
          // without waiting.
          while (!m_bSet)
            Monitor.Wait(mr_obj);

          // Once SetException has run, every Get throws, even if Set is called later.
          if (m_exception != null)
            throw m_exception;
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }
      public bool IsSet()
      {
        return m_bSet;
      }

      private bool m_bSet;
      private System.Exception m_exception;
      private readonly object mr_obj = new object();
    }

    /// <summary>
    /// Give this to the producer; completing it releases every caller blocked in Get.
    /// </summary>
    public IPromise GetPromise()
    {
      return mr_promise;
    }

    public void Get()
    {
      mr_promise.Get();
    }

    private readonly Promise mr_promise = new Promise();
  }


  public class PromiseFn<T> : IPromise<T>
  {
    public delegate void SetFn(T value);
    public delegate void ExceptionFn(System.Exception e);

    private readonly SetFn mr_fnSet;
    private readonly ExceptionFn mr_fnE;



    public PromiseFn(SetFn fnSet, ExceptionFn fnE)
    {
      mr_fnSet = fnSet;
      mr_fnE = fnE;
    }

    public void Set(T value)
    {
      if (mr_fnSet != null) mr_fnSet(value);
    }

    public void SetException(System.Exception e)
    {
      if (mr_fnE != null) mr_fnE(e);
    }
  }

  public class Future<T>
  {
    private class Promise : IPromise<T>
    {
      public void Set(T value)
      {
        Monitor.Enter(mr_obj);
        try
        {
          m_bSet = true;
          // Calling Set again replaces the value for later Get calls.
          m_value = value;
          Monitor.PulseAll(mr_obj);
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }

      public void SetException(System.Exception e)
      {
        Monitor.Enter(mr_obj);
        try
        {
          m_bSet = true;
          m_exception = e;
          Monitor.PulseAll(mr_obj);
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }

      public T Get()
      {
        Monitor.Enter(mr_obj);
        try
        {
          while (!m_bSet)
            Monitor.Wait(mr_obj);

          if (m_exception != null)
            throw m_exception;

          // Reached only when no exception has been recorded.
          return m_value;
        }
        finally
        {
          Monitor.Exit(mr_obj);
        }
      }

      public bool IsSet()
      {
        return m_bSet;
      }
      private bool m_bSet;
      private T m_value;
      private System.Exception m_exception;
      private readonly object mr_obj = new object();
    }

    public IPromise<T> GetPromise()
    {
      return mr_promise;
    }

    public T Get()
    {
      return mr_promise.Get();
    }


    private readonly Promise mr_promise = new Promise();
  }
}
