namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// The type of a message that clients send to each other; the message is serialized with
    /// its value, so the members keep their numbers.
    /// </summary>
    [System.Serializable]
    public enum SyncStage
    {
        /// <summary>
        /// A user starts and asks the others for their data.
        /// </summary>
        Stage1 = 1,
        /// <summary>
        /// A user sends his data and expects an answer.
        /// </summary>
        Stage2 = 2,
        /// <summary>
        /// The answer to a previous message, with the user data.
        /// </summary>
        Stage3 = 3,
        /// <summary>
        /// A user leaves.
        /// </summary>
        Stage4 = 4,
        /// <summary>
        /// The database changed and a reload is needed.
        /// </summary>
        Stage5 = 5,
        /// <summary>
        /// A chat message.
        /// </summary>
        Stage6 = 6,
        /// <summary>
        /// A sticky note.
        /// </summary>
        Stage7 = 7
    }
}
