using System;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Интерфејс за обработка и логирање на грешки
    /// </summary>
    public interface IErrorHelper
    {
        /// <summary>
        /// Обработува фатен изјетак
        /// </summary>
        /// <param name="dataException">Фатениот изјетак</param>
        void DataExceptionCaught(Exception dataException);

        /// <summary>
        /// Ова е за логирање на грешка
        /// </summary>
        /// <param name="dataException">Изјетак кој треба да се логира</param>
        /// <param name="toWebService">True ако треба да се логира и на WEB</param>
        void LogException(Exception dataException, bool toWebService);

        /// <summary>
        /// Ова е за логирање на грешка
        /// </summary>
        /// <param name="dataException">Изјетак кој треба да се логира</param>
        void LogException(Exception dataException);


        /// <summary>
        /// Ова е за логирање на грешка без да прави преглед
        /// </summary>
        /// <param name="errorText">Текст на грешката кој треба да се логира</param>
        void LogErrorSilent(string errorText);
    }
}
