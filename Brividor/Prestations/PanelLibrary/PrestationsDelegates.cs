namespace Brividor.Prestations.PanelLibrary
{
    /// <summary>
    /// Raised with the prestation of the list item that was clicked or selected.
    /// </summary>
    public delegate void PrestationEventHandler(Prestation prestation);

    /// <summary>
    /// Asks the value of one parameter of a prestation's name; null cancels.
    /// </summary>
    public delegate string ParameterValueHandler(string parameterName);

    /// <summary>
    /// Supplies the prestations database to a control or dialog.
    /// </summary>
    public delegate IPrestationsDatabase PrestationsDBHandler();
}
