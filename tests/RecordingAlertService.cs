/*
 * Acts as the platform by recording each main-thread alert instead of showing it. Every override
 * puts its parameters into an object array in declaration order and adds it to Shown under the
 * overriding method's name. Callbacks are kept but never invoked, so a test decides when and which
 * one runs and finds it by position. Both overloads of a method record the same name and differ
 * only in how many arguments they record.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuasaDex.Misc.Core.Alerts;

namespace QuasaDex.Misc.Core.Tests
{
    /// <summary>
    /// Plays the platform: records each alert that reaches the main thread, with its arguments.
    /// </summary>
    public class RecordingAlertService : NMMainThreadDispatchingAlertService
    {
        /// <summary>
        /// Tests read and clear this list. The two multi-option overloads record 7 or 10 arguments,
        /// and the two confirmation overloads 8 or 12.
        /// </summary>
        public List<(string Method, object[] Args)> Shown { get; } = new List<(string, object[])>();

        /// <summary>
        /// CallerMemberName fills method with the name of the calling override, such as
        /// "ShowInfoAlertOnMainThread", so no override has to spell it out.
        /// </summary>
        private void Record(object[] args, [CallerMemberName] string method = null) => Shown.Add((method, args));

        protected override void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
            => Record(new object[] { title, message, buttonText, onConfirm, onDismissedWithConfirm });

        protected override void ShowInfoAlertWithHtmlMessageOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
            => Record(new object[] { title, message, buttonText, onConfirm, onDismissedWithConfirm });

        protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => Record(new object[] { title, message, buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline });

        /// <summary>
        /// isCancelable is boxed last, at index 11, which is the value the three-button test
        /// compares.
        /// </summary>
        protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true)
            => Record(new object[] { title, message, buttonTextOption1, buttonTextOption2, buttonTextDecline, onOption1Action, onOption2Action, onDecline, onDismissedWithOption1, onDismissedWithOption2, onDismissedWithDecline, isCancelable });

        protected override void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => Record(new object[] { title, message, buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline });

        protected override void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
            => Record(new object[] { title, buttonTexts, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline });

        /// <summary>
        /// continueButtonText and choiceDialogTitle follow the callbacks at positions 8 and 9, and
        /// the tests slice them back out at those positions.
        /// </summary>
        protected override void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
            => Record(new object[] { title, message, buttonTexts, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline, continueButtonText, choiceDialogTitle });
    }
}
