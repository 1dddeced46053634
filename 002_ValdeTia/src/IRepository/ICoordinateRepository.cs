/*
 * Declares terminal naming and listing, taking and releasing order ownership, base64 image lookup,
 * IP updates and UDP client loading.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ICoordinateRepository
    {
        CommonResponse GetTerminalName(string terminal_id, string ip);

        CommonResponse SetTerminalName(string terminalID, string name);

        CommonResponse GetTerminals();

        CommonResponse ReleaseOwnershipOfOrder(string terminalID);

        CommonResponse TakeOwnershipOfOrder(string terminalID, string orderID);

        /// <summary>
        /// Overloads the terminal-ID version above; the int second argument selects this one.
        /// </summary>
        CommonResponse ReleaseOwnershipOfOrder(string orderid, int staffid);

        CommonResponse GetImageBase64(string image_name);

        bool UpdateIP(string posID, string v);

        void LoadUDPClientList();
    }
}
