namespace ValdeTia.Models
{
    /// <summary>
    /// A variant's name in one language; the columns are PeripheralService's VariantName.
    /// </summary>
    public class VariantName : PeripheralService.Models.VariantName
    {
    }
}
