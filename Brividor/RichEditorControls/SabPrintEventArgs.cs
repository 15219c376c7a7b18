/*
 * Event data whose settable properties carry a PrintDocument, the PrintAction to use, whether to
 * show a print dialog and whether to cancel.
 */
using System;
using System.Drawing.Printing;

namespace Brividor.RichEditorControls {
    public class SabPrintEventArgs : EventArgs {
	    PrintDocument _printDocument;
        /// <summary>
        /// Defaults: print straight to the printer, show the dialog, and do not cancel.
        /// </summary>
        PrintAction _printAction = PrintAction.PrintToPrinter;
        bool _cancel = false;
        bool _showPrintDialog = true;
        public SabPrintEventArgs () {

        }
        public PrintAction PrintAction { get { return _printAction; } set { _printAction = value; } }
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }
        public PrintDocument PrintDocument { get { return _printDocument; } set { _printDocument = value; } }
        public bool ShowPrintDialog { get { return _showPrintDialog; } set { _showPrintDialog = value; } }
    }
}
