/*
 * Gives every alert service Task-based versions of the info alert, the two-button confirmation and
 * both multi-option alerts, built on the callback methods that a subclass implements. Each Async
 * method creates a TaskCompletionSource, passes callbacks that set its result, and returns its
 * Task. That Task completes when the subclass runs one of those callbacks, and stays incomplete if
 * none runs. The HTML variants and the three-button confirmation have no Task form.
 */
using System;
using System.Threading.Tasks;

namespace QuasaDex.Misc.Core.Alerts
{
	/// <summary>
	/// Base for alert services: the Task-returning methods are written here once, on the
	/// callback methods that a subclass implements, and each Task completes when the alert's
	/// callback runs.
	/// </summary>
	public abstract class NMAbstractAlertService : INMAlertService
	{
		public Task<NMInfoAlertResult> ShowInfoAlertAsync(string title, string message, string buttonText = "OK")
		{
			// TrySetResult keeps the first result, so a later callback for the same alert is
			// ignored instead of throwing. Continuations of the Task may run synchronously inside
			// that callback, on the thread that invokes it.
			var completion = new TaskCompletionSource<NMInfoAlertResult>();
			ShowInfoAlert(title, message, buttonText, () => completion.TrySetResult(NMInfoAlertResult.Confirmed), () => completion.TrySetResult(NMInfoAlertResult.DismissedWithConfirm));
			return completion.Task;
		}

		public Task<NMConfirmationAlertResult> ShowConfirmationAlertAsync(string title, string message, string buttonTextConfirm, string buttonTextDecline)
		{
			var completion = new TaskCompletionSource<NMConfirmationAlertResult>();
			// The same two actions also serve as onDismissedWithConfirm and
			// onDismissedWithDecline. The Task therefore only tells Confirmed from Declined,
			// unlike the info Task, which reports dismissal separately.
			Action confirmed = () => completion.TrySetResult(NMConfirmationAlertResult.Confirmed);
			Action declined = () => completion.TrySetResult(NMConfirmationAlertResult.Declined);
			ShowConfirmationAlert(title, message, buttonTextConfirm, buttonTextDecline, confirmed, declined, confirmed, declined);
			return completion.Task;
		}

		public Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string[] buttonTexts, string buttonTextDecline)
		{
			var completion = new TaskCompletionSource<NMMultiOptionAlertResult>();
			// Each slot gets its own delegate, but all of them complete the same source. Choosing
			// an option while dismissing still reports Confirmed with its index.
			ShowMultiOptionAlert(title, buttonTexts, buttonTextDecline, Confirmed(completion), Declined(completion), Confirmed(completion), Declined(completion));
			return completion.Task;
		}

		public Task<NMMultiOptionAlertResult> ShowMultiOptionAlertAsync(string title, string message, string[] buttonTexts, string buttonTextDecline, string continueButtonText, string choiceDialogTitle)
		{
			var completion = new TaskCompletionSource<NMMultiOptionAlertResult>();
			ShowMultiOptionAlert(title, message, buttonTexts, buttonTextDecline, Confirmed(completion), Declined(completion), Confirmed(completion), Declined(completion), continueButtonText, choiceDialogTitle);
			return completion.Task;
		}

		/// <summary>
		/// Choosing buttonTexts[2], for example, completes the Task with Result Confirmed and
		/// SelectedIndex 2.
		/// </summary>
		private static Action<int> Confirmed(TaskCompletionSource<NMMultiOptionAlertResult> completion)
		{
			return index => completion.TrySetResult(new NMMultiOptionAlertResult { Result = NMConfirmationAlertResult.Confirmed, SelectedIndex = index });
		}

		private static Action Declined(TaskCompletionSource<NMMultiOptionAlertResult> completion)
		{
			// SelectedIndex keeps its default of 0 on a decline, so it has meaning only when
			// Result is Confirmed.
			return () => completion.TrySetResult(new NMMultiOptionAlertResult { Result = NMConfirmationAlertResult.Declined });
		}

		/// <summary>
		/// The Async methods above call only ShowInfoAlert, the two-button ShowConfirmationAlert
		/// and the two ShowMultiOptionAlert overloads.
		/// </summary>
		public abstract void ShowInfoAlert(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null);

		public abstract void ShowInfoAlertWithHtmlMessage(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null);

		public abstract void ShowConfirmationAlert(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

		public abstract void ShowConfirmationAlert(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true);

		public abstract void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

		public abstract void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null);

		public abstract void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null);
	}
}
