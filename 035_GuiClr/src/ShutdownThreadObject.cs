/*
 * Stores the SystemManagerInf pointer passed to its constructor, keeping the pointer itself rather
 * than a copy of what it points to.
 */
using CmnClient;

internal class ShutdownThreadObject
{
    private unsafe SystemManagerInf* rSystemManagerInf;

    public unsafe ShutdownThreadObject(SystemManagerInf* rInterface)
    {
        this.rSystemManagerInf = rInterface;
    }
}
