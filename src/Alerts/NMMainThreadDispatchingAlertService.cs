/*
 * Moves every synchronous alert call onto the UI thread. Each public override resolves
 * IMvxMainThreadDispatcher from the MvvmCross container at call time. It then queues a lambda that
 * passes all arguments unchanged to a matching protected abstract OnMainThread method. Subclasses
 * supply only those abstract methods and can rely on them running through the dispatcher. Because
 * the work is queued, a public method may return before the alert appears, so callers learn the
 * outcome only through the callbacks. The async methods are not overridden here.
 */
using System;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;

namespace QuasaDex.Misc.Core.Alerts
{
	/// <summary>
	/// Holds no state; each public alert method is a pass-through to the main-thread dispatcher.
	/// </summary>
	public abstract class NMMainThreadDispatchingAlertService : NMAbstractAlertService
	{
		/// <summary>
		/// The dispatcher is not taken here but resolved on each call, so it must be registered
		/// with Mvx before the first alert is requested.
		/// </summary>
		public NMMainThreadDispatchingAlertService()
		{
		}

		public override void ShowInfoAlert(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null)
		{
			// The dispatcher is resolved afresh on each call rather than cached, as in every other
			// override below.
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			// The lambda captures the arguments, so the abstract method later receives exactly the
			// values given here.
			dispatcher.RequestMainThreadAction(() => ShowInfoAlertOnMainThread(title, message, buttonText, onConfirm, onDismissedWithConfirm));
		}

		public override void ShowInfoAlertWithHtmlMessage(string title, string message, string buttonText = "OK", Action onConfirm = null, Action onDismissedWithConfirm = null)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowInfoAlertWithHtmlMessageOnMainThread(title, message, buttonText, onConfirm, onDismissedWithConfirm));
		}

		/// <summary>
		/// Implementers present the alert; in this class it is invoked only from the lambda queued
		/// by ShowInfoAlert.
		/// </summary>
		protected abstract void ShowInfoAlertOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm);

		protected abstract void ShowInfoAlertWithHtmlMessageOnMainThread(string title, string message, string buttonText, Action onConfirm, Action onDismissedWithConfirm);

		public override void ShowConfirmationAlert(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowConfirmationAlertOnMainThread(title, message, buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline));
		}

		/// <summary>
		/// The three-button variant also forwards isCancelable, whose default of true applies only
		/// when callers omit it.
		/// </summary>
		public override void ShowConfirmationAlert(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowConfirmationAlertOnMainThread(title, message, buttonTextOption1, buttonTextOption2, buttonTextDecline, onOption1Action, onOption2Action, onDecline, onDismissedWithOption1, onDismissedWithOption2, onDismissedWithDecline, isCancelable));
		}

		public override void ShowConfirmationAlertWithHtmlMessage(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowConfirmationAlertWithHtmlMessageOnMainThread(title, message, buttonTextConfirm, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline));
		}

		protected abstract void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline);

		/// <summary>
		/// The defaults on this abstract signature never take effect from the forwarding override,
		/// which passes every argument explicitly.
		/// </summary>
		protected abstract void ShowConfirmationAlertOnMainThread(string title, string message, string buttonTextOption1, string buttonTextOption2, string buttonTextDecline, Action onOption1Action, Action onOption2Action, Action onDecline, Action onDismissedWithOption1 = null, Action onDismissedWithOption2 = null, Action onDismissedWithDecline = null, bool isCancelable = true);

		protected abstract void ShowConfirmationAlertWithHtmlMessageOnMainThread(string title, string message, string buttonTextConfirm, string buttonTextDecline, Action onConfirm, Action onDecline, Action onDismissedWithConfirm, Action onDismissedWithDecline);

		public override void ShowMultiOptionAlert(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowMultiOptionAlertOnMainThread(title, buttonTexts, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline));
		}

		/// <summary>
		/// continueButtonText ("OK") and choiceDialogTitle (null) are forwarded exactly as the
		/// caller supplied or defaulted them.
		/// </summary>
		public override void ShowMultiOptionAlert(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null)
		{
			var dispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();
			dispatcher.RequestMainThreadAction(() => ShowMultiOptionAlertOnMainThread(title, message, buttonTexts, buttonTextDecline, onConfirm, onDecline, onDismissedWithConfirm, onDismissedWithDecline, continueButtonText, choiceDialogTitle));
		}

		/// <summary>
		/// As with the other abstract overloads, these defaults are bypassed because the override
		/// passes all seven arguments.
		/// </summary>
		protected abstract void ShowMultiOptionAlertOnMainThread(string title, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null);

		/// <summary>
		/// The defaults here are bypassed too, since all ten arguments are passed from the
		/// override.
		/// </summary>
		protected abstract void ShowMultiOptionAlertOnMainThread(string title, string message, string[] buttonTexts, string buttonTextDecline, Action<int> onConfirm, Action onDecline, Action<int> onDismissedWithConfirm = null, Action onDismissedWithDecline = null, string continueButtonText = "OK", string choiceDialogTitle = null);
	}
}
