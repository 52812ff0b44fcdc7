/*
 * Turns each alert into a console prompt on the calling thread. Every override reduces its alert
 * to a list of button labels, a handler for the chosen index and one dismissal action, then passes
 * them to Ask. Ask prints the alert, reads one line and calls at most one of the two before it
 * returns. The HTML variants strip tags from the message and reuse the plain variants.
 * Multi-option alerts put the decline label after the option labels, so Choose can split the
 * chosen index back into onConfirm or onDecline.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using QuasaDex.Misc.Core.Alerts;

namespace QuasaDex.Misc.Core.Example
{
    /// <summary>
    /// The platform's part, on the console: prints each alert and reads the answer from standard
    /// input. A button's number picks that button; any other line dismisses the alert.
    /// </summary>
    public class NMConsoleAlertService : NMMainThreadDispatchingAlertService
    {
        /// <summary>
        /// There is one button, at index 0, so entering 1 calls onConfirm and any other line calls
        /// onDismissedWithConfirm.
        /// </summary>
        protected override void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
            => Ask(title, message, new[] { buttonText }, button => onConfirm?.Invoke(), onDismissedWithConfirm);

        protected override void ShowInfoAlertWithHtmlMessageOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm)
            => ShowInfoAlertOnMainThread(title, WithoutTags(message), buttonText, onConfirm, onDismissedWithConfirm);

        /// <summary>
        /// Index 0 is the confirm button and index 1 the decline button. A line that picks neither
        /// calls onDismissedWithDecline.
        /// </summary>
        protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => Ask(title, message, new[] { buttonTextConfirm, buttonTextDecline }, button => (button == 0 ? onConfirm : onDecline)?.Invoke(), onDismissedWithDecline);

        /// <summary>
        /// The three actions are in the same order as the labels, so entering 2 gives index 1 and
        /// runs onOption2Action. A line that picks no button calls onDismissedWithDecline, or
        /// prints the alert again when isCancelable is false.
        /// </summary>
        protected override void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true)
            => Ask(title, message, new[] { buttonTextOption1, buttonTextOption2, buttonTextDecline }, button => new[] { onOption1Action, onOption2Action, onDecline }[button]?.Invoke(), onDismissedWithDecline, isCancelable);

        protected override void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline)
            => ShowConfirmationAlertOnMainThread(title, WithoutTags(message), buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline);

        /// <summary>
        /// With message null, Ask prints only the title and the numbered labels. For three options
        /// the decline label becomes button 4: entering 2 calls onConfirm(1) and entering 4 calls
        /// onDecline.
        /// </summary>
        protected override void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
            => Ask(title, null, buttonTexts.Append(buttonTextDecline).ToArray(), Choose(buttonTexts.Length, onConfirm, onDecline), onDismissedWithDecline);

        /// <summary>
        /// Ask prints choiceDialogTitle above the numbered labels, or the title when
        /// choiceDialogTitle is null, and shows continueButtonText in the prompt.
        /// </summary>
        protected override void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
            => Ask(title, message, buttonTexts.Append(buttonTextDecline).ToArray(), Choose(buttonTexts.Length, onConfirm, onDecline), onDismissedWithDecline, true, choiceDialogTitle ?? title, continueButtonText);

        /// <summary>
        /// The first count buttons are the options, and the decline button follows them.
        /// </summary>
        private static Action<int> Choose(int count, Action<int> onConfirm, Action onDecline)
            => button => { if (button < count) { onConfirm?.Invoke(button); } else { onDecline?.Invoke(); } };

        /// <summary>
        /// Removes every run from a '&lt;' to the next '&gt;', so "&lt;b&gt;2.0&lt;/b&gt; is out."
        /// becomes "2.0 is out.". A '&lt;' with no closing '&gt;' is kept.
        /// </summary>
        private static string WithoutTags(string html) => Regex.Replace(html, "<[^>]*>", "");

        /// <summary>
        /// Prints the alert and reads a line: a button's number calls onButton with its index from
        /// 0, another line calls onDismissed, or asks again where the alert is not cancelable. At
        /// the end of standard input the example stops.
        /// </summary>
        private static void Ask(string title, string message, string[] buttons, Action<int> onButton, Action onDismissed, bool isCancelable = true, string optionsTitle = null, string continueButtonText = null)
        {
            // Repeats only when the alert is not cancelable and the line picked no button. Each
            // pass prints the whole alert again.
            while (true)
            {
                Console.WriteLine($"== {title} ==");
                if (message != null)
                {
                    Console.WriteLine(message);
                }
                if (optionsTitle != null)
                {
                    Console.WriteLine(optionsTitle);
                }
                for (var i = 0; i < buttons.Length; i++)
                {
                    Console.WriteLine($"  {i + 1}. {buttons[i]}");
                }
                // With continueButtonText "Apply" on a cancelable alert this prints "Number, then
                // Apply (anything else dismisses):".
                Console.WriteLine((continueButtonText == null ? "Button number" : $"Number, then {continueButtonText}") + (isCancelable ? " (anything else dismisses):" : ":"));
                var line = Console.ReadLine();
                // ReadLine returns null at the end of standard input. Exiting here keeps a
                // non-cancelable alert from asking again forever.
                if (line == null)
                {
                    Environment.Exit(0);
                }
                // Numbers are 1-based on screen and 0-based for onButton. int.TryParse accepts
                // surrounding whitespace, so " 3 " picks the third button, while 0 or a number
                // past the last button counts as no button.
                if (int.TryParse(line, out var number) && number >= 1 && number <= buttons.Length)
                {
                    onButton(number - 1);
                    return;
                }
                if (isCancelable)
                {
                    onDismissed?.Invoke();
                    return;
                }
            }
        }
    }
}
