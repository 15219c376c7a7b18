using System;

namespace Brividor.ClientClassLibrary
{
    
    //для работы с информацией о пациенте
    public delegate Patient PatientInfoHandler(string surname, string name, DateTime birthDate);
    /// <summary>
    /// Looks up the same patient by client ID instead of personal details.
    /// </summary>
    public delegate Patient PatientInfoIDHandler(int clientID);
}
