/*
 * Combines IObservable<T> push notifications with GetState, a direct pull of a T value.
 */
using System;

namespace GuiClr
{
    public interface IPublisher<T> : IObservable<T>
    {
        T GetState();
    }
}
