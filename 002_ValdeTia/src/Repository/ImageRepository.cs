/*
 * Returns a company's images, optionally narrowed to one type, and seeds images through the base
 * InitData helper. The type filter is composed onto the query before ToList, so filtering happens
 * in one database query.
 */
using ValdeTia;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class ImageRepository : EntityBaseRepository, IImageRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public ImageRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse GetImages(string companyId, int? type)
        {
            try
            {
                var images = _dbContext.TableImage.Where(o => o.CompanyID == companyId).AsNoTracking().AsQueryable();
                // A null type returns all of the company's images.
                if (type.HasValue)
                {
                    images = images.Where(o => o.Type == type);
                }
                return Success(images.ToList());
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Images", e);
                return Error(e);
            }
        }

        public void InitImages(ICollection<Image> images)
        {
            // A null collection is skipped, so nothing is seeded.
            if (images != null)
            {
                InitData(_dbContext.TableImage, images.ToArray());
            }
        }
    }
}
