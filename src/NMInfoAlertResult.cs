/*
 * Outcome of the awaited info alert: confirmed, or dismissed with confirm.
 */
namespace QuasaDex.Misc.Core
{
    public enum NMInfoAlertResult
    {
        Confirmed,
        DismissedWithConfirm
    }
}
