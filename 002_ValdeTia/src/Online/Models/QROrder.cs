namespace ValdeTia.Online.Models
{
    /// <summary>
    /// QR order helpers; the repositories import it with `using static`.
    /// </summary>
    public static class QROrder
    {
    }
}
