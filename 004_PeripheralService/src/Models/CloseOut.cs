namespace PeripheralService.Models
{
    /// <summary>
    /// The close-out report that 002_ValdeTia builds (ValdeTia.Models.CloseOut), as this service
    /// receives it.
    /// </summary>
    public class CloseOut : ValdeTia.Models.CloseOut { }
}
