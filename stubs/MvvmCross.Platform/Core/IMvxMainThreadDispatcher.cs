// Stand-in for MvvmCross, which the NuGet registry here does not serve.
using System;

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        /// <summary>
        /// Asks for action to run on the main thread.
        /// </summary>
        void RequestMainThreadAction(Action action);
    }
}
