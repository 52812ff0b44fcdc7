namespace QuasaDex.Misc.Core
{
    /// <summary>
    /// Outcome of a multi-option alert: Confirmed when an entry of buttonTexts was chosen, with
    /// SelectedIndex its index into buttonTexts; Declined when the decline button was.
    /// </summary>
    public class NMMultiOptionAlertResult
    {
        public NMConfirmationAlertResult Result { get; set; }

        public int SelectedIndex { get; set; }
    }
}
