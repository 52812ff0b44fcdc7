/*
 * Outcome of the awaited two-button confirmation alert: declined or confirmed.
 */
namespace QuasaDex.Misc.Core
{
    public enum NMConfirmationAlertResult
    {
        Declined,
        Confirmed
    }
}
