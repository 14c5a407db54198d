/*
 * Province and city lists come from configuration loaded by ConfigSerializer for the given
 * context, not from the database.
 */
using System.Collections.Generic;
using System.Linq;
using CYDALIA.Model;

namespace CYDALIA.Operator
{
    /// <summary>
    /// Golbal 数据操作
    /// </summary>
    public class GolbalOperator : BaseOperator, IGolbalOperator
    {

        public List<Province> Provinces(IContext context)
        {
            ConfigSerializer s = new ConfigSerializer(context);
            return s.Load<List<Province>>("Province");
        }


        public List<City> GetCitys(IContext context, int ProvinceID)
        {
            ConfigSerializer s = new ConfigSerializer(context);
            List<City> all = s.Load<List<City>>("City");
            // The whole City list is loaded and filtered in memory, so an unknown ProvinceID
            // yields an empty list.
            return all.Where(x => x.PID == ProvinceID).ToList();
        }

    }

}
