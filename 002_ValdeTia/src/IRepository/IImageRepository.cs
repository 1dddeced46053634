/*
 * Declares loading images and reading a company's images with an optional nullable type filter.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IImageRepository
    {
        void InitImages(ICollection<Image> images);

        CommonResponse GetImages(string companyId, int? type);
    }
}
