/*
 * Names the columns of the bills table and of the bill items table as string constants, one static
 * class per table, so queries and parameters share one spelling for each column. The two classes
 * reuse some member names for different columns, so a member must be read together with its class
 * name.
 */
namespace Brividor.BillingDatabaseLibrary
{
    /// <summary>
    /// Column names of the bills table, as its commands use them (each parameter is named after
    /// its column).
    /// </summary>
    public static class BillTableHandler
    {
        /// <summary>
        /// This holds the same text as BillItemsTableHandler.itemIDCol, so a query over both tables
        /// has to qualify it with the table.
        /// </summary>
        public const string IDCol = "ID";
        public const string doctorIndexCol = "dottore";
        public const string numberCol = "numero";
        public const string suffixCol = "suffisso";
        public const string dateCol = "data";
        public const string locationGroupIDCol = "idSede";
        public const string clientIDCol = "idCliente";
        public const string clientSurnameCol = "cognome";
        public const string clientNameCol = "nome";
        public const string clientNotesCol = "noteCliente";
        public const string clientAddressCol = "indirizzoResidenza";
        public const string clientPostalCodeCol = "CAP";
        public const string clientCityCol = "citta";
        public const string clientProvinceCol = "provincia";
        public const string clientBirthDateCol = "dataNascita";
        public const string clientIsSocietyCol = "cliente_ente";
        public const string clientTaxIDCol = "ClienteConCF";
        /// <summary>
        /// This name and the next one contain spaces and a slash, so any SQL text that uses them
        /// must quote them as identifiers.
        /// </summary>
        public const string clientTaxIDNumberCol = "Codice Fiscale Cliente / PIVA";
        public const string clientTaxIDNumber2Col = "Codice Fiscale Cliente / PIVA 2";
        public const string paidCol = "pagato";
        public const string totalRowsCol = "blobRighe";
        public const string paymentMethodCol = "tipoPagamento";
        public const string paymentMethodConfigCol = "tipoPagamentoConfigurazione";
        public const string dueDateCol = "dataScadenzaPagamento";
        public const string formatPresetNameCol = "rigaPreimpostata";
        public const string importIDCol = "codiceSospeso";
        public const string AdvancedPaymentCol = "acconto";
        public const string advancePaymentMethodCol = "metodoPagamentoAcconto";
        public const string suspendedCol = "sospeso";
        public const string totalSuspendedCol = "totaleSospeso";
        public const string typeCol = "tipo";
        public const string referenceIDCol = "tipoRiferimento";
    }

    /// <summary>
    /// Column names of the bill items table. IDCol is the bill an item belongs to; itemIDCol is
    /// the item's own ID.
    /// </summary>
    public static class BillItemsTableHandler
    {
        public const string itemIDCol = "ID";
        /// <summary>
        /// Links an item to its bill: an item row's idFattura matches the ID in the bill row's
        /// BillTableHandler.IDCol.
        /// </summary>
        public const string IDCol = "idFattura";
        /// <summary>
        /// This is the same column name as doctorIndexCol in the bills table, so it too needs the
        /// table name when both tables are queried together.
        /// </summary>
        public const string doctorIndexCol = "dottore";
        public const string codeCol = "codice";
        public const string descriptionCol = "descrizione";
        public const string unitNameCol = "unita";
        public const string quantityCol = "quantita";
        /// <summary>
        /// Like vatPercentCol, this name contains a space and needs quoting in SQL text.
        /// </summary>
        public const string unitPriceCol = "prezzo unitario";
        public const string amountCol = "totale";
        public const string vatPercentCol = "Importo Iva";
        public const string amountPlusVatCol = "totaleIvato";
        public const string discountedPriceIDCol = "idPrestazioneListino";
        public const string discountedPriceCompanyIDCol = "idClientePrezziListino";
    }
}
