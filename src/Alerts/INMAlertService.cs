/*
 * Declares the alert contract in two styles: awaitable methods that resolve to a result enum, and
 * fire-and-forget methods that report the user's choice through callbacks. Info, two-button
 * confirmation and multi-option alerts each appear in both styles, and HTML-message variants exist
 * only in the callback style.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Misc.Core.Alerts
{
    public interface INMAlertService
    {
        #region Async Methods

        /// <summary>
        /// The button text defaults to "OK", and the task resolves to Confirmed or
        /// DismissedWithConfirm.
        /// </summary>
        Task<NMInfoAlertResult> ShowInfoAlertAsync(string title, string message, string buttonText = "OK");

        /// <summary>
        /// Resolves to Declined or Confirmed, so the decline button maps to Declined.
        /// </summary>
        Task<NMConfirmationAlertResult> ShowConfirmationAlertAsync(string title, string message, string buttonTextConfirm, string buttonTextDecline);

        Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string[] buttonTexts, string buttonTextDecline);

		/// <summary>
		/// Unlike the matching callback overload, continueButtonText and choiceDialogTitle have no
		/// defaults here and must be passed.
		/// </summary>
		Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string message, string[] buttonTexts, string buttonTextDecline, string continueButtonText, string choiceDialogTitle);

        #endregion

        #region Normal Methods

        /// <summary>
        /// Confirming and dismissing-with-confirm are reported through separate callbacks; both
        /// default to null, so callers may omit them.
        /// </summary>
        void ShowInfoAlert(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null);

        void ShowInfoAlertWithHtmlMessage(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null);

        void ShowConfirmationAlert(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

		/// <summary>
		/// The three-button overload takes a separate callback per button, and isCancelable
		/// defaults to true.
		/// </summary>
		void ShowConfirmationAlert(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true);

		/// <summary>
		/// The confirm callbacks take an int rather than no argument, unlike the single-choice
		/// methods.
		/// </summary>
		void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

		void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null);

        void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

        #endregion
    }
}
