using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Ово е изјетак кој се фрла во случај ако идат проблеми во комуникацијата со серверот.
    /// </summary>
    [Serializable]
    public class DBUpdateFailedException : Exception
    {
        /// <summary>
        /// Конструктор на изјетакот
        /// </summary>
        public DBUpdateFailedException() { }

        /// <summary>
        /// Конструктор на изјетакот со текст за грешката
        /// </summary>
        /// <param name="message">Текст за грешка</param>
        public DBUpdateFailedException(string message) : base(message) { }

        /// <summary>
        /// Конструктор на изјетакот со текст и внатрешен изјетак
        /// </summary>
        /// <param name="message">Текст со пораката</param>
        /// <param name="inner">Внатрешен изјетак</param>
        public DBUpdateFailedException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Конструктор на изјетакот со серијализациона информација
        /// </summary>
        /// <param name="info">Серијализациона информација</param>
        /// <param name="context">КОнтекст</param>
        protected DBUpdateFailedException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
    }
}
