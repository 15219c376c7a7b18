namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Introduction shown on first use of the visit details: the same hint dialog as the billing panel's,
    /// whose Cancel tells the caller not to show it again.
    /// </summary>
    public class VisitDetailsIntroductionDialog : Brividor.Billing.BillingControlLibrary.IntroductionDialog
    {
    }
}
