using System;
using System.Windows.Forms;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using System.Globalization;


namespace BillPrinting
{
    /// <summary>
    /// Classe base che descrive il funzionamento di una riga di fatturazione
    /// basata su una tabella di caselle di testo.
    /// </summary>
    abstract class BillingSheetBase
    {
        #region impl
        protected TableLayoutPanel LayoutPanel;
        protected BillConfigurationOptions ConfigOptions;
        protected BillingControl ParentBillingControl;

        public abstract void ApplyBill(Bill b);

        protected NumberStyles NumberParseStyles = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
        protected string DecimalFormat = "0.00";

        /// <summary>
        /// Costruttore per la classe della riga.
        /// </summary>
        /// <param name="layoutPanel">Layout della tabella della riga</param>
        /// <param name="configOptions">Opzioni di fatturazione.</param>
        public BillingSheetBase(TableLayoutPanel layoutPanel, BillConfigurationOptions configOptions)
        {
            this.LayoutPanel = layoutPanel;
            this.ConfigOptions = configOptions;
        }

        /// <summary>
        /// These are static and public, so changing them affects every row instance that reads
        /// them.
        /// </summary>
        public static int DefaultCellWidth = 30;
        public static int DefaultCellHeight = 36;

        /// <summary>
        /// Setta il BillConfigurationOptions, che contiene i valori di riferimento
        /// per la riga (provenienti dalle impostazioni).
        /// </summary>
        public BillConfigurationOptions Configuration
        {
            set { ConfigOptions = value; }
        }

        /// <summary>
        /// Restituisce il testo della casella nella colonna e nella riga specificate.
        /// </summary>
        /// <param name="rowIndex">indice della riga.</param>
        /// <param name="columnIndex">indice della colonna.</param>
        /// <returns>Stringa della casella</returns>
        public string GetCellText(int rowIndex, int columnIndex)
        {
            // GetControlFromPosition takes column first, then row, which is the reverse of this
            // method's parameter order; a cell that is empty or not a TextBox yields null.
            TextBox tb = LayoutPanel.GetControlFromPosition(columnIndex, rowIndex) as TextBox;
            if (tb == null)
                return null;
            else
                return tb.Text.Trim();
        }

        /// <summary>
        /// Imposta il testo di una casella specificata tramite le coordinate.
        /// </summary>
        /// <param name="rowIndex">indice della riga.</param>
        /// <param name="columnIndex">indice della colonna.</param>
        /// <param name="value">Valore da impostare.</param>
        /// <returns>falso se non è stato possibile impostare il testo</returns>
        public bool SetCellText(int rowIndex, int columnIndex, string value)
        {
            TextBox tb = LayoutPanel.GetControlFromPosition(columnIndex, rowIndex) as TextBox;
            if (tb == null)
                return false;
            else
                tb.Text = value;
            return true;
        }

        /// <summary>
        /// Restituisce il double che riferisce la casella specificata tramite indici.
        /// </summary>
        /// <param name="rowIndex">indice della riga.</param>
        /// <param name="columnIndex">indice della colonna.</param>
        /// <returns>il double alla posizione data</returns>
        public double GetCellDouble(int rowIndex, int columnIndex)
        {
            TextBox tb = LayoutPanel.GetControlFromPosition(columnIndex, rowIndex) as TextBox;
            if (tb == null)
                return 0;

            string text = tb.Text.Trim();
            if (string.IsNullOrEmpty(text))
                return 0;

            // A single leading separator is read as the decimal separator of the current culture,
            // so ",5" parses to 0.5.
            if (text[0] == '.' || text[0] == ',')
                text = "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + text.Substring(1);

            try
            {
                // No format provider is passed, so the current culture decides the decimal and
                // thousands separators: under an Italian culture "1.234,5" parses to 1234.5. Text
                // that cannot be parsed returns 0, so 0 cannot be told apart from invalid input.
                return double.Parse(text, NumberParseStyles);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Imposta il double riferito alla casella specificata tramite indici
        /// </summary>
        /// <param name="rowIndex">indice della riga.</param>
        /// <param name="columnIndex">indice della colonna.</param>
        /// <param name="value">double da impostare</param>
        /// <returns>true se è andato a buon fine</returns>
        public bool SetCellDouble(int rowIndex, int columnIndex, double value)
        {
            TextBox tb = LayoutPanel.GetControlFromPosition(columnIndex, rowIndex) as TextBox;
            if (tb == null)
                return false;
            else
                tb.Text = value.ToString(DecimalFormat);
            return true;
        }

        /// <summary>
        /// Restituisce o imposta <see cref="BillingControl"/> che riferiscono la classe.
        /// </summary>
        public BillingControl ParentControl
        {
            get { return ParentBillingControl; }
            set { ParentBillingControl = value; }
        }

        #endregion
    }
}
