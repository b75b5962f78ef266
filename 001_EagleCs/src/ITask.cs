using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Threading.Tasks;

namespace EagleCs
{
  // 実際の実装スレッド上で呼び出されて欲しいもののインターフェース。
  public interface ITask
  {
    bool IsInitialized { get; } // call from any thread (at least one)
    void Initialize(); // call from Task thread
    void Shutdown(); 

    void Invoke(InvokeFn fn); // thread-safe, always called from Task thread

    ITimer CreateTimer(TimeoutFn fnTimeout);
    TimeSpan ServicePeriod { get; set; }
  }

  /*
   * Timer は Invoke できない。
   * ITimer 前提の design は遅すぎるが、Thread 前提の design を思いつかない。
   */
  public interface ITimer
  {
    TimeSpan Timeout { get; set; }
    bool OneShot { get; set; }
    bool Repeat { get; set; }
  }
}
