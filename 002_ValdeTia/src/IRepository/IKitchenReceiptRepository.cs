using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IKitchenReceiptRepository
    {
        /// <summary>
        /// Stores the kitchen receipt layout.
        /// </summary>
        void InitReceipt(ICollection<KitchenReceipt> receipt);
        CommonResponse GetReceipt();
    }
}
