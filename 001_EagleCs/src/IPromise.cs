/*
 * Declares promise interfaces that are completed either with a result or with an exception.
 */
using System;

namespace EagleCs
{
  public interface IPromise
  {
    void Set();
    void SetException(System.Exception e);
  }

  // 値を持つもの
  public interface IPromise<T>
  {
    void Set(T value);
    void SetException(System.Exception e);
  }
}
