using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace DalnoZa.Data.Http
{
    public static class HttpContentExtensions
    {
        /// <summary>
        /// The model as a JSON request body.
        /// </summary>
        public static StringContent ToStringContent(this object model)
        {
            return new StringContent(JsonConvert.SerializeObject(model), Encoding.UTF8, "application/json");
        }
    }
}
