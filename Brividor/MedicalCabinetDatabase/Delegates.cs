using System;
using Brividor.RichEditorControls.StickyNotes;


namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Message handler for chat message received
    /// </summary>
    /// <param name="user">User that sent the message</param>
    /// <param name="rtfMessage">Message content</param>
    /// <param name="time">Time when the message was received</param>
    public delegate void ChatMessageHandler(ConnectedUser user, string rtfMessage, DateTime time);

    /// <summary>
    /// Message handler for the Sticky note received
    /// </summary>
    /// <param name="user">User that sent the sticky note</param>
    /// <param name="noteSettings">Sticky note message data</param>
    /// <param name="time">Time when the sticky note was sent</param>
    public delegate void StickyNoteMessageHandler(ConnectedUser user, StickyNoteSettings noteSettings, DateTime time);

    /// <summary>
    /// This one is raised when any database table is modified
    /// </summary>
    /// <param name="tableModified">Table that was modified</param>
    /// <param name="tableIndex">(Optional) Index of the modified table</param>
    public delegate void TableModifiedHandler(Brividor.GenericDatabaseLibrary.DoctorTables tableModified,
                                              int tableIndex);


    /// <summary>
    /// To je повик за промена на портата
    /// </summary>
    /// <param name="newPort">Нова порта</param>
    public delegate void PortChangeHandler(int newPort);

}
