/*
 * Offers two ways to turn an Action into a Task, Run and StartNew.
 */
using System;
using System.Threading.Tasks;

namespace GuiClr.App
{
    public interface ITaskService
    {
        Task Run(Action action);

        Task StartNew(Action action);
    }
}
