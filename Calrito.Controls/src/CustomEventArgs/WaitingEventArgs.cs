using System;
using System.ComponentModel;

namespace Calrito.Controls.CustomEventArgs
{
    /// <summary>
    /// Handed to the task a waiting dialog runs in the background: the worker to report progress
    /// to, the caller's parameter, the return code the task leaves, and the abort request.
    /// </summary>
    public class WaitingEventArgs : EventArgs
    {
        /// <summary>
        /// Set when the user aborts. A field, so that the task can hand it on by reference.
        /// </summary>
        public bool IsAbort;

        public WaitingEventArgs(BackgroundWorker bkgWorkerTask, object param)
        {
            BkgWorkerTask = bkgWorkerTask;
            Param = param;
        }

        public BackgroundWorker BkgWorkerTask { get; private set; }

        public object Param { get; private set; }

        public int RetCode { get; set; }
    }
}
