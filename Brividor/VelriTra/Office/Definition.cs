namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// Names of the user properties that the Outlook sync writes on Outlook items. ITEMIDUDA holds
    /// the database ID that links an Outlook contact or appointment to its database record.
    /// </summary>
    public static class Definition
    {
        public const string ITEMIDUDA = "ITEMIDUDA";
        public const string GenericContactOutlookBirthPlaceProperty = "GenericContactOutlookBirthPlaceProperty";
        public const string GenericContactOutlookPersonalTaxIDProperty = "GenericContactOutlookPersonalTaxIDProperty";
        public const string GenericContactOutlookBusinessTaxIDProperty = "GenericContactOutlookBusinessTaxIDProperty";
    }
}
