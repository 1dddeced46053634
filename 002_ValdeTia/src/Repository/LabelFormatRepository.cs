/*
 * Reads and seeds label format records in the TableLabelFormat set of the shared database context.
 * GetLabelFormat returns every row, with no filter or ordering, through the base Success helper,
 * and logs any exception before passing it to Error. InitLabelFormat copies a caller's collection
 * to an array and forwards it, with that set, to the base InitData.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class LabelFormatRepository : EntityBaseRepository, ILabelFormatRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;
        public LabelFormatRepository(SolmerenDbContext dbContext)
           : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetLabelFormat()
        {
          
            try
            {
                
                var labels = _dbContext.TableLabelFormat.ToList();
                

                return Success(labels, "");
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to Label Format", ex);
                return Error(ex);
            }
        }

        public void InitLabelFormat(ICollection<LabelFormat> labelFormat)
        {
            InitData(_dbContext.TableLabelFormat, labelFormat.ToArray());
           
        }
    }
}
