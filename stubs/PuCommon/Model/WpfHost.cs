// Replacement for the maker's common library: tells whether WPF windows can be shown in this process.
using System;
using System.Runtime.CompilerServices;

namespace PuCommon.Model
{
    internal static class WpfHost
    {
        /// <summary>
        /// True when a WPF application object exists (inside Word the add-in makes one). False where WPF
        /// cannot even load (Mono): the WPF call sits in its own method so that its failure is caught here.
        /// </summary>
        public static bool IsRunning
        {
            get
            {
                try
                {
                    return HasApplication();
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasApplication()
        {
            return System.Windows.Application.Current != null;
        }

        /// <summary>Runs the action on the WPF application's thread and lets pending rendering happen.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Invoke(Action action)
        {
            var dispatcher = System.Windows.Application.Current.Dispatcher;
            dispatcher.Invoke(action);
            dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
        }
    }
}
