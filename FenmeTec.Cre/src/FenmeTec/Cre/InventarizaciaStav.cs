namespace FenmeTec.Cre
{
    /// <summary>
    /// State of one inventory (reconciliation) page of this bailiff's executions in CRE.
    /// </summary>
    public enum InventarizaciaStav
    {
        Nova,
        Spracovava,
        Hotova,
        Chyba,
    }
}
