/*
 * Delegates for process start and termination events, each passing the ProcessManager involved.
 */
namespace LorlaLio.BF2.Server.Util
{
    public delegate void evtProcessTerminated(ProcessManager p);
    public delegate void evtProcessStarted(ProcessManager p);
}
