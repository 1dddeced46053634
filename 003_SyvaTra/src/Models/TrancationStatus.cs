namespace SyvaTra.Models
{
    /// <summary>
    /// Trancation status
    /// </summary>
    public enum TrancationStatus
    {
        /// <summary>
        /// Numbers are set explicitly and 1 has no member, so casting 1 yields an unnamed value.
        /// </summary>
        None = 0,
        /// <summary>
        /// Tip Adjust
        /// </summary>
        TipAdj = 2,
        /// <summary>
        /// Void
        /// </summary>
        Void = 3,
        /// <summary>
        /// Return
        /// </summary>
        Return = 4,
        /// <summary>
        /// Sale
        /// </summary>
        Sale = 5,
        /// <summary>
        /// Duplicated
        /// </summary>
        Dup = 6,
    }
}
