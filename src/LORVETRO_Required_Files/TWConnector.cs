namespace LORVETRO
{
    /// <summary>
    /// The keys of the "key=value" items of a market-watch link's scrip details (SD).
    /// </summary>
    public enum TWConnector
    {
        PQ_Market = 1,
        PQ_Token = 2,
        PQ_Exchange = 3,
        PQ_Description = 4
    }
}
