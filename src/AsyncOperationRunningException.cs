/*
 * Application exception that always carries one set message saying an asynchronous operation is
 * already running.
 */
using System;
using System.Windows.Forms;

namespace pspVideo9
{
    public class AsyncOperationRunningException : System.ApplicationException
    {
        public AsyncOperationRunningException()
            : base("Asynchronous operation already running")
        {
        }

    }
}
