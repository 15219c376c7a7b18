namespace Brividor.Prestations
{
    /// <summary>
    /// What saving must do with an edited schedule or schedule task.
    /// </summary>
    public enum DatabaseAction
    {
        NONE,
        INSERT,
        UPDATE,
        DELETE
    }
}
