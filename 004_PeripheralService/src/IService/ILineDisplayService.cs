/*
 * Writes two lines to, or clears, the display on a named port; LineDisplayController treats true
 * as success.
 */
namespace PeripheralService.IService
{
    public interface ILineDisplayService
    {
        bool Write(string port, string line1, string line2);

        bool Clear(string port);
    }
}
