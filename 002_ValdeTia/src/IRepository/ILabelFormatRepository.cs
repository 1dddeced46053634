using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ILabelFormatRepository
    {
        /// <summary>
        /// Stores the label formats received from the server.
        /// </summary>
        void InitLabelFormat(ICollection<LabelFormat> labelFormat);
        CommonResponse GetLabelFormat();
    }
}
