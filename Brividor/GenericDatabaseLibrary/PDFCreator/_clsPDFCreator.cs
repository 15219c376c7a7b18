using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PDFCreator
{
    /// <summary>
    /// COM interface for the PDFCreator printer object. The Guid and every DispId must match the
    /// type library of the installed printer, because calls are dispatched by those numbers, not by
    /// member names.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("DEA7C7BD-D84B-42DD-BF5E-C201DB5A9143")]
    public interface _clsPDFCreator
    {
        // ReSharper disable UnusedMember.Global

        /// <summary>
        /// Returns if the program is running.
        /// </summary>
        [DispId(1745027130)]
        bool cProgramIsRunning { [DispId(1745027130)] get; }

        /// <summary>
        /// This property decides if the Stop button (in the printer-dialogue)
        /// can be clicked. It can be used to stop long tasks, e.g. joining PDFs
        /// </summary>
        [DispId(1745027126)]
        bool cPrinterStop { [DispId(1745027126)] get; [DispId(1745027126)] set; }

        /// <summary>
        /// Access the options (advanced settings) of the printer.
        /// </summary>
        [IndexerName("cOption")]
        [DispId(1745027124)]
        object this[[In][MarshalAs(UnmanagedType.BStr)] string PropertyName] { [DispId(1745027124)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            // Values cross COM as VARIANTs, so anything stored must be a type that VARIANT
            // marshalling can carry; the option name is passed as a BSTR.
            [DispId(1745027124)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        /// <summary>
        /// Starts the printer.
        /// </summary>
        [DispId(1610809420)]
        bool cStart([In][Optional][MarshalAs(UnmanagedType.BStr)] string Params, [In] bool ForceInitialize = false);

        /// <summary>
        /// Clears the cache directory where PDFCreator stores temporary files.
        /// </summary>
        [DispId(1610809421)]
        void cClearCache();

        /// <summary>
        /// Saves the options in a profile.
        /// </summary>
        [DispId(1610809439)]
        void cSaveOptions([In][Optional][MarshalAs(UnmanagedType.Struct)] object Options1, [In][MarshalAs(UnmanagedType.BStr)] string ProfileName = "");

        // ReSharper restore UnusedMember.Global
    }
}
