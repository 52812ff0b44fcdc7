/*
 * Calls every INMAlertService method once against the console service and prints which callback
 * ran or what each Task completed with. It registers its queued dispatcher with Mvx before it
 * creates the service. After each call it drains that queue on this thread, so whatever the call
 * queued runs before the result is printed.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core.Alerts;

namespace QuasaDex.Misc.Core.Example
{
    /// <summary>
    /// Does a platform's part: registers its main-thread dispatcher with Mvx, shows each alert that
    /// INMAlertService offers and prints what reached the caller.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The same instance is registered and drained, so RunPending empties the queue that Mvx
        /// hands out.
        /// </summary>
        private static readonly QueuedMainThreadDispatcher MainThread = new QueuedMainThreadDispatcher();
        private static readonly string[] Colours = { "Red", "Green", "Blue" };
        /// <summary>
        /// Written by whichever callback runs last, and reset for each alert by Show.
        /// </summary>
        private static string _outcome;

        public static void Main()
        {
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(MainThread);
            INMAlertService alerts = new NMConsoleAlertService();

            Show("ShowInfoAlert", () => alerts.ShowInfoAlert("Saved", "List saved.", "OK", Said("onConfirm"), Said("onDismissedWithConfirm")));
            Show("ShowInfoAlertWithHtmlMessage", () => alerts.ShowInfoAlertWithHtmlMessage("News", "<b>2.0</b> is out.", "OK", Said("onConfirm"), Said("onDismissedWithConfirm")));
            Show("ShowConfirmationAlert", () => alerts.ShowConfirmationAlert("Delete", "Delete it?", "Yes", "No", Said("onConfirm"), Said("onDecline"), Said("onDismissedWithConfirm"), Said("onDismissedWithDecline")));
            Show("ShowConfirmationAlertWithHtmlMessage", () => alerts.ShowConfirmationAlertWithHtmlMessage("Log out", "<i>Now</i>?", "Yes", "No", Said("onConfirm"), Said("onDecline"), Said("onDismissedWithConfirm"), Said("onDismissedWithDecline")));
            // isCancelable is false here, so a line that picks no button asks again rather than
            // dismissing the alert.
            Show("ShowConfirmationAlert", () => alerts.ShowConfirmationAlert("Sync", "Keep which?", "Phone", "Cloud", "Cancel", Said("onOption1Action"), Said("onOption2Action"), Said("onDecline"), Said("onDismissedWithOption1"), Said("onDismissedWithOption2"), Said("onDismissedWithDecline"), false));
            Show("ShowMultiOptionAlert", () => alerts.ShowMultiOptionAlert("Colour", Colours, "None", Chose("onConfirm"), Said("onDecline"), Chose("onDismissedWithConfirm"), Said("onDismissedWithDecline")));
            // "Apply" goes into the prompt, and "Colours" is printed above the options.
            Show("ShowMultiOptionAlert", () => alerts.ShowMultiOptionAlert("Theme", "Pick one.", Colours, "None", Chose("onConfirm"), Said("onDecline"), Chose("onDismissedWithConfirm"), Said("onDismissedWithDecline"), "Apply", "Colours"));

            // Each Async call runs before Show is entered, so its Task already exists when Show
            // drains the queue.
            Show("ShowInfoAlertAsync", alerts.ShowInfoAlertAsync("Sent", "Message sent."));
            Show("ShowConfirmationAlertAsync", alerts.ShowConfirmationAlertAsync("Share", "Share it?", "Yes", "No"));
            Show("ShowMultiOptionAlertAsync", alerts.ShowMultiOptionAlertAsync("Size", new[] { "Small", "Large" }, "Cancel"));
            Show("ShowMultiOptionAlertAsync", alerts.ShowMultiOptionAlertAsync("Font", "Pick one.", new[] { "Serif", "Sans" }, "Cancel", "Use", null));
        }

        /// <summary>
        /// A callback records only its own name, so the printed outcome is the last callback that
        /// ran.
        /// </summary>
        private static Action Said(string callback) => () => _outcome = callback;

        private static Action<int> Chose(string callback) => index => _outcome = $"{callback} {index}";

        private static void Show(string method, Action show)
        {
            // Resetting here makes an alert that runs no callback print "nothing" instead of the
            // previous outcome.
            _outcome = "nothing";
            show();
            MainThread.RunPending();
            Console.WriteLine($"{method}: {_outcome}");
        }

        private static void Show<T>(string method, Task<T> alert)
        {
            // The queue is drained before Result is read, because Result waits until the Task has
            // completed.
            MainThread.RunPending();
            var result = alert.Result as NMMultiOptionAlertResult;
            // Info and confirmation results print their enum name. A multi-option result prints
            // "Confirmed" with its index, such as "Confirmed 1" for Green, or else "Declined".
            Console.WriteLine($"{method}: {(result == null ? alert.Result.ToString() : result.Result == NMConfirmationAlertResult.Confirmed ? $"Confirmed {result.SelectedIndex}" : "Declined")}");
        }
    }
}
