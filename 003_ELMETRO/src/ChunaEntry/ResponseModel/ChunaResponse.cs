/*
 * Response type for single-result calls: it keeps the DataResponse fields and adds ToJson, which
 * serializes the object as indented JSON.
 */
using ELMETRO.ChunaEntry.Model;
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.ResponseModel
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("04F2323E-1CD4-4146-BC18-2DC0813DCBEE")]
    public class ChunaResponse : DataResponse
    {
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
