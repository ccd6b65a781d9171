using System.Threading;

namespace MusicPlayer.Common
{
    /// <summary>
    /// The UI thread's synchronization context, captured at the start, so that work from other
    /// threads (player events) can be handed to the UI thread.
    /// </summary>
    internal static class NUISynchronizationContext
    {
        private static SynchronizationContext context;

        /// <summary>
        /// Captures the context of the calling thread; called on the UI thread before any view is
        /// built.
        /// </summary>
        public static void Initialize()
        {
            context = SynchronizationContext.Current;
        }

        /// <summary>
        /// Runs the callback on the UI thread, later; at once when no context was captured.
        /// </summary>
        public static void InvokeOnNUIThread(SendOrPostCallback callback, object state)
        {
            if (context == null)
            {
                callback(state);
                return;
            }
            context.Post(callback, state);
        }
    }
}
