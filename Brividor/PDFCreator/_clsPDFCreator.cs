/*
 * Declares the members of a COM interface, identified by its GUID, so .NET code can call them:
 * starting and closing, reading and writing options by name, saving options, clearing a cache and
 * reading running, stopped and closed states. ComImport with Guid and TypeIdentifier lets the
 * runtime treat this declaration as equivalent to any other carrying the same GUID. Every member
 * is a COM call with no managed body.
 */
namespace PDFCreator;

[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.Guid("DEA7C7BD-D84B-42DD-BF5E-C201DB5A9143")]
[global::System.Runtime.InteropServices.TypeIdentifier]
public interface _clsPDFCreator
{
    /// <summary>
    /// Each DispId must match the COM type's dispatch identifier, and accessors repeat their
    /// property's DispId; changing one sends late-bound calls to a different member or makes them
    /// fail.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(0x6803003A)]
    bool cProgramIsRunning
    {
        // InternalCall marks the accessor as implemented by the runtime's COM interop rather than
        // by managed code.
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x6803003A)]
        get;
    }

    [global::System.Runtime.InteropServices.DispId(0x68030036)]
    bool cPrinterStop
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x68030036)]
        get;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x68030036)]
        set;
    }

    /// <summary>
    /// IndexerName exposes this indexer as cOption; the key is marshaled as a BSTR and the value as
    /// a VARIANT, so any COM-compatible value can pass through object.
    /// </summary>
    [global::System.Runtime.CompilerServices.IndexerName("cOption")]
    [global::System.Runtime.InteropServices.DispId(0x68030034)]
    object this[[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string PropertyName]
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x68030034)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        get;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x68030034)]
        [param: global::System.Runtime.InteropServices.In]
        [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        set;
    }

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(0x6003004B)]
    bool cClose();

    /// <summary>
    /// Params is an optional BSTR and ForceInitialize defaults to false, so cStart() with no
    /// arguments is a valid call.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(0x6003004C)]
    bool cStart([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string Params, [global::System.Runtime.InteropServices.In] bool ForceInitialize = false);

    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(0x6003004D)]
    void cClearCache();

    /// <summary>
    /// Options1 is marshaled as an optional VARIANT and ProfileName has a default, so either
    /// argument may be left out.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [global::System.Runtime.InteropServices.DispId(0x6003005F)]
    void cSaveOptions([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Optional][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Options1, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string ProfileName = "");

    [global::System.Runtime.InteropServices.DispId(0x68030063)]
    bool cIsClosed
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x68030063)]
        get;
    }
}
