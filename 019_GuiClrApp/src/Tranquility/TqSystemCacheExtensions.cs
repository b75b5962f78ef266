/*
 * Starts one Tranquility request per cached system, all running concurrently, and collects an
 * outcome for each. Requests that throw while being built are recorded at once; the rest are
 * awaited together and then read in start order. An empty cache yields an empty list.
 */
using EagleClr;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Tranquility.Net;

namespace GuiClr.App.Tranquility
{
    public static class TqSystemCacheExtensions
    {
        public static async Task<IEnumerable<QueryResult<T>>> GetForEachSystem<T>(this ITqSystemCache systemCache, Func<TqSystem, TqRequest> systemCall) where T : TqResource
        {
            if (systemCall == null)
            {
                throw new ArgumentNullException(nameof(systemCall));
            }

            List<QueryResult<T>> results = new List<QueryResult<T>>();
            List<Task<T>> tasks = new List<Task<T>>();

            foreach (var system in systemCache.List())
            {
                try
                {
                    tasks.Add(systemCall(system).GetAsync<T>());
                }
                catch (Exception ex)
                {
                    k_logger.Warning("Exception during tranquility query", ex);
                    // Synchronous failures are added before any task result: for systems A, B and
                    // C where only B throws here, the order is B, A, C.
                    results.Add(new QueryResult<T>(ex));
                }
            }

            try
            {
                // The WhenAll exception is only logged; each task's outcome is read individually
                // below, so one failure does not hide the others.
                await Task.WhenAll(tasks);
            }
            catch (Exception ex)
            {
                k_logger.Warning("Exception during tranquility query", ex);
            }

            foreach (var task in tasks)
            {
                // For a faulted task, Exception is its AggregateException, which is stored in
                // place of a result.
                results.Add(task.Exception == null ? new QueryResult<T>(task.Result) : new QueryResult<T>((Exception)task.Exception));
            }

            return results;
        }

        private static readonly Logger k_logger = new Logger(typeof(TqSystemCacheExtensions).FullName);
    }
}
