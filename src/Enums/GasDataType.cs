namespace Zalvotia.Ics.Gas.Enums
{
    /// <summary>
    /// Stored as a byte and starts at 1, so a zero value means no type was set.
    /// </summary>
    public enum GasDataType :byte
    {
        /// <summary>
        /// 乙炔
        /// </summary>
        ACETYLENE=1
    }
}
