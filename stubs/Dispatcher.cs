// Stand-in for WindowsBase's System.Windows.Threading.Dispatcher: under Mono its InvokeAsync cannot be
// awaited and its queue never runs inside the WinForms message loop. This one runs the action on the
// thread whose SynchronizationContext was current when CurrentDispatcher was read (the WinForms UI thread).
using System.Threading;
using System.Threading.Tasks;

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private SynchronizationContext context;

        public static Dispatcher CurrentDispatcher
        {
            get { return new Dispatcher { context = SynchronizationContext.Current ?? new SynchronizationContext() }; }
        }

        public Task InvokeAsync(Action callback)
        {
            TaskCompletionSource<bool> done = new TaskCompletionSource<bool>();
            context.Post(state => { callback(); done.SetResult(true); }, null);
            return done.Task;
        }
    }
}
