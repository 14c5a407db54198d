using System.Configuration;
using System.Data.Common;

namespace CYDALIA.Operator
{
    public class BaseOperator
    {
        /// <summary>
        /// A new data context over the "CHSNSDB" connection string, through the provider that
        /// its providerName names.
        /// </summary>
        protected CHSNSDBDataContext DBExtInstance
        {
            get
            {
                ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["CHSNSDB"];
                DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
                connection.ConnectionString = setting.ConnectionString;
                return new CHSNSDBDataContext(connection);
            }
        }
    }
}
