/*
 * Queues an action on the thread pool through Task.Run, behind a replaceable interface.
 */
using System;
using System.Threading.Tasks;

namespace GuiClr.Setup {
	public interface ITaskService {
		Task Run(Action action);
	}

	public class TaskService : ITaskService {
		public Task Run(Action action) {
			return Task.Run(action);
		}
	}
}
