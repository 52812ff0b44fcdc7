/*
 * Checks two things through the interface. First, each callback method reaches the platform
 * subclass with its arguments in order, and only after the main-thread queue runs. Second, each
 * Async method's Task stays incomplete until one of the recorded callbacks is invoked, then
 * completes with the matching result. Each test calls the service, drains the queue registered
 * with Mvx and takes the single recorded call. It then compares or invokes that call's arguments
 * by position, which follows the parameter order that RecordingAlertService records.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using QuasaDex.Misc.Core.Alerts;
using Xunit;
using static QuasaDex.Misc.Core.NMConfirmationAlertResult;

namespace QuasaDex.Misc.Core.Tests
{
    /// <summary>
    /// Each alert goes through INMAlertService to a platform subclass, with a queue standing for
    /// the main thread registered with Mvx as a platform's setup does.
    /// </summary>
    public class AlertServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own queue
        /// and recorder.
        /// </summary>
        private readonly QueuedMainThreadDispatcher _mainThread = new QueuedMainThreadDispatcher();
        private readonly RecordingAlertService _platform = new RecordingAlertService();
        private readonly INMAlertService _alerts;
        /// <summary>
        /// Each is its own lambda, so they compare unequal and a callback passed in the wrong slot
        /// fails Assert.Equal.
        /// </summary>
        private readonly Action _a = () => { }, _b = () => { }, _c = () => { }, _d = () => { }, _e = () => { }, _f = () => { };
        private readonly Action<int> _chosen = index => { }, _dismissedWithChoice = index => { };
        private readonly string[] _options = { "Red", "Green", "Blue" };

        public AlertServiceTests()
        {
            // Mvx keeps one instance per type, so this replaces any queue that an earlier test
            // registered.
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(_mainThread);
            _alerts = _platform;
        }

        /// <summary>
        /// Nothing reaches the platform until the main thread runs its queue; then one alert does.
        /// </summary>
        private (string Method, object[] Args) RunMainThread()
        {
            // An empty list before draining proves the call queued the alert instead of showing it
            // at once.
            Assert.Empty(_platform.Shown);
            _mainThread.RunPending();
            // Single fails on zero calls or several. Clearing the list lets the next call in the
            // same test start empty.
            var shown = Assert.Single(_platform.Shown);
            _platform.Shown.Clear();
            return shown;
        }

        private void AssertShown(string method, params object[] args)
        {
            var shown = RunMainThread();
            Assert.Equal(method, shown.Method);
            Assert.Equal(args, shown.Args);
        }

        /// <summary>
        /// Runs the callback that the platform got at position callback and returns what the Task
        /// completed with, beside what the platform got; the Task stays incomplete until then.
        /// </summary>
        private (T Outcome, object[] Shown) Answer<T>(Task<T> task, int callback, params object[] callbackArgs)
        {
            var shown = RunMainThread();
            // The callback position follows the recorded argument order: 3 is onConfirm of
            // ShowInfoAlertOnMainThread and 4 its onDismissedWithConfirm. callbackArgs carries the
            // index for Action<int> callbacks.
            Assert.False(task.IsCompleted);
            ((Delegate)shown.Args[callback]).DynamicInvoke(callbackArgs);
            // Completion right after the invocation shows that the callback completes the Task
            // synchronously.
            Assert.True(task.IsCompleted);
            return (task.Result, shown.Args);
        }

        /// <summary>
        /// Pairs Result with SelectedIndex so that one Assert.Equal checks both.
        /// </summary>
        private static (NMConfirmationAlertResult, int) Selected(NMMultiOptionAlertResult result) => (result.Result, result.SelectedIndex);

        [Fact]
        public void InfoAlertsReachThePlatformUnchanged()
        {
            _alerts.ShowInfoAlert("Saved", "Done.", "Fine", _a, _b);
            AssertShown("ShowInfoAlertOnMainThread", "Saved", "Done.", "Fine", _a, _b);
            _alerts.ShowInfoAlertWithHtmlMessage("Saved", "<b>Done.</b>", "Fine", _a, _b);
            AssertShown("ShowInfoAlertWithHtmlMessageOnMainThread", "Saved", "<b>Done.</b>", "Fine", _a, _b);
        }

        [Fact]
        public void TwoButtonConfirmationsReachThePlatformUnchanged()
        {
            _alerts.ShowConfirmationAlert("Delete", "Sure?", "Yes", "No", _a, _b, _c, _d);
            AssertShown("ShowConfirmationAlertOnMainThread", "Delete", "Sure?", "Yes", "No", _a, _b, _c, _d);
            _alerts.ShowConfirmationAlertWithHtmlMessage("Delete", "<i>Sure?</i>", "Yes", "No", _a, _b, _c, _d);
            AssertShown("ShowConfirmationAlertWithHtmlMessageOnMainThread", "Delete", "<i>Sure?</i>", "Yes", "No", _a, _b, _c, _d);
        }

        [Fact]
        public void ThreeButtonConfirmationReachesThePlatformWithIsCancelable()
        {
            // isCancelable false must arrive as the last argument, since its default is true.
            _alerts.ShowConfirmationAlert("Sync", "Keep which?", "Phone", "Cloud", "Cancel", _a, _b, _c, _d, _e, _f, isCancelable: false);
            AssertShown("ShowConfirmationAlertOnMainThread", "Sync", "Keep which?", "Phone", "Cloud", "Cancel", _a, _b, _c, _d, _e, _f, false);
        }

        [Fact]
        public void MultiOptionAlertsReachThePlatformUnchanged()
        {
            _alerts.ShowMultiOptionAlert("Colour", _options, "None", _chosen, _a, _dismissedWithChoice, _b);
            AssertShown("ShowMultiOptionAlertOnMainThread", "Colour", _options, "None", _chosen, _a, _dismissedWithChoice, _b);
            _alerts.ShowMultiOptionAlert("Colour", "Pick one.", _options, "None", _chosen, _a, _dismissedWithChoice, _b, "Next", "Colours");
            AssertShown("ShowMultiOptionAlertOnMainThread", "Colour", "Pick one.", _options, "None", _chosen, _a, _dismissedWithChoice, _b, "Next", "Colours");
        }

        [Fact]
        public void InfoAndConfirmationTasksCompleteFromEachCallback()
        {
            Assert.Equal(NMInfoAlertResult.Confirmed, Answer(_alerts.ShowInfoAlertAsync("Saved", "Done."), 3).Outcome);
            Assert.Equal(NMInfoAlertResult.DismissedWithConfirm, Answer(_alerts.ShowInfoAlertAsync("Saved", "Done."), 4).Outcome);
            // Positions 4 to 7 are onConfirm, onDecline, onDismissedWithConfirm and
            // onDismissedWithDecline. Each dismissal gives the same result as the matching button.
            foreach (var (callback, expected) in new[] { (4, Confirmed), (5, Declined), (6, Confirmed), (7, Declined) })
            {
                Assert.Equal(expected, Answer(_alerts.ShowConfirmationAlertAsync("Delete", "Sure?", "Yes", "No"), callback).Outcome);
            }
        }

        [Fact]
        public void MultiOptionTasksCompleteFromEachCallback()
        {
            Func<Task<NMMultiOptionAlertResult>> plain = () => _alerts.ShowMultiOptionAlertAsync("Colour", _options, "None");
            Func<Task<NMMultiOptionAlertResult>> full = () => _alerts.ShowMultiOptionAlertAsync("Colour", "Pick one.", _options, "None", "Next", "Colours");
            // plain records title, buttonTexts and the decline text first, so its callbacks sit at
            // 3 to 6. Invoking 3 with 2 stands for choosing Blue and gives (Confirmed, 2).
            Assert.Equal((Confirmed, 2), Selected(Answer(plain(), 3, 2).Outcome));
            Assert.Equal(Declined, Answer(plain(), 4).Outcome.Result);
            Assert.Equal((Confirmed, 1), Selected(Answer(plain(), 5, 1).Outcome));
            Assert.Equal(Declined, Answer(plain(), 6).Outcome.Result);

            // full records message before buttonTexts, which shifts its callbacks to positions 4
            // to 7.
            var chosen = Answer(full(), 4, 2);
            Assert.Equal((Confirmed, 2), Selected(chosen.Outcome));
            // The slices skip the four callbacks at 4 to 7 and keep the other six arguments, which
            // must arrive unchanged.
            Assert.Equal(new object[] { "Colour", "Pick one.", _options, "None", "Next", "Colours" }, chosen.Shown[..4].Concat(chosen.Shown[8..]));
            Assert.Equal(Declined, Answer(full(), 5).Outcome.Result);
            Assert.Equal((Confirmed, 0), Selected(Answer(full(), 6, 0).Outcome));
            Assert.Equal(Declined, Answer(full(), 7).Outcome.Result);
        }
    }
}
