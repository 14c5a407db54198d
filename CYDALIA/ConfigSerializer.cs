using System.IO;
using System.Xml.Serialization;

namespace CYDALIA
{
    /// <summary>
    /// The site the operators run in, handed in by their caller.
    /// </summary>
    public interface IContext
    {
        /// <summary>The file path of a site path such as "~/Config/City.config".</summary>
        string MapPath(string path);
    }

    /// <summary>
    /// Reads the XML configuration file Config/{name}.config of the site.
    /// </summary>
    public class ConfigSerializer
    {
        private readonly IContext context;

        public ConfigSerializer(IContext context)
        {
            this.context = context;
        }

        public T Load<T>(string name)
        {
            using (var file = File.OpenRead(context.MapPath("~/Config/" + name + ".config")))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(file);
            }
        }
    }
}
