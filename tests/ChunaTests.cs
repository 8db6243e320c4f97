using System;
using System.IO;
using ELMETRO.ChunaEntry.Model;
using ELMETRO.ChunaEntry.ResponseModel;
using Newtonsoft.Json;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Writes the settings file that Elmetro.Ef.Chuna reads (its Windows name, in the working folder).
    /// </summary>
    public class ChunaFixture : IDisposable
    {
        // C:\Temp\ELMETRO\ElmetroIea.config as MONO_IOMAP=all maps it
        const string ConfigPath = "C:/Temp/ELMETRO/ElmetroIea.config";

        public ChunaFixture()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            File.WriteAllText(ConfigPath, "<configuration><appSettings /></configuration>");
        }

        public void Dispose()
        {
            File.Delete(ConfigPath);
        }
    }

    public class ChunaTests : IClassFixture<ChunaFixture>
    {
        static void AssertArgumentError(Response response, string field)
        {
            Assert.False(response.Result);
            Assert.Equal("error.chuna.argument", response.ErrorCode);
            Assert.Contains(field, response.ErrorMessage);
        }

        [Fact]
        public void RepliesGiveTheirData()
        {
            ChunaResponse one = JsonConvert.DeserializeObject<ChunaResponse>(
                "{\"result\":true,\"errorCode\":\"\",\"errorMessage\":\"\",\"data\":{\"CNT\":\"2\",\"PAT_JNO\":\"12345\"}}");
            Assert.True(one.Result);
            Assert.Equal("2", one.GetDataResult("CNT"));
            Assert.Equal("12345", one.Datas.GetValueByKey("PAT_JNO"));

            ChunaListResponse list = JsonConvert.DeserializeObject<ChunaListResponse>(
                "{\"result\":true,\"data\":[{\"PAT_JNO\":\"1\",\"DIAG_DD\":\"20240105\"},{\"PAT_JNO\":\"2\",\"DIAG_DD\":\"20240106\"}]}");
            Assert.Equal(2, list.GetDataRowCnt());
            Assert.Equal(2, list.GetDataColCnt());
            Assert.Equal("20240106", list.GetDataResultByColName(1, "DIAG_DD"));
            Assert.Equal("1", list.GetDataResultByColIndex(0, 0));
            Assert.Equal("2", list.Datas.Rows[1]["PAT_JNO"].Value);
        }

        [Fact]
        public void StoredRecordBecomesARequest()
        {
            ChunaDataResponse stored = JsonConvert.DeserializeObject<ChunaDataResponse>(
                "{\"result\":true,\"data\":{\"metadata\":{\"YKIHO\":\"12345678\"}," +
                "\"elements\":{\"DIAG_YR\":\"2024\",\"APND_DATA_NO\":[{\"TYPE\":\"F\",\"FILE_NO\":\"1\",\"APND_FILE_NM\":\"x.pdf\"}]}," +
                "\"tables\":{\"TBL_TRT\":[{\"TRT_DD\":\"20240105\",\"TRT_CNT\":\"1\"},{\"TRT_DD\":\"20240106\",\"TRT_CNT\":\"2\"}]}}}");
            Assert.Equal("20240106", stored.GetTableResultByColName("TBL_TRT", 1, "TRT_DD"));
            Assert.Equal(2, stored.GetTableRowCnt("TBL_TRT"));

            ChunaRequest request = stored.DataToChunaData();
            Assert.Equal("12345678", request.Metadata.GetValueByKey("YKIHO"));
            Assert.Equal("2024", request.Elements.GetValueByKey("DIAG_YR"));
            Assert.False(request.Elements.ContainsKey("APND_DATA_NO"));
            Assert.Equal(1, request.Tables.Count);
            foreach (Table table in request.Tables)
            {
                Assert.Equal("TBL_TRT", table.Key);
                Assert.Equal("2", table.Rows[1]["TRT_CNT"].Value);
            }
            Assert.Equal("x.pdf", request.ApndDatas.Rows[0]["APND_FILE_NM"].Value);
            Assert.Equal("N", request.ApndDatas.Rows[0]["ROW_STAT"].Value);
        }

        [Fact]
        public void CountArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "2024", "9", "123456789"), "diagYr");
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "", "9", "12345678"), "acdtRcvNo");
            AssertArgumentError(request.selectPatChunaCnt("12345", "12345678", "2024", "4", "123456789"), "acdtRcvNo");
        }

        [Fact]
        public void ListArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "", "", "1", "4", "", "20240101", "20241231", "1", "301"), "recordCountPerPage");
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "", "", "1", "4", "", "20240101", "20241231", "x", "10"), "currentPage");
            AssertArgumentError(request.selectYadmChunaList("12345678", "", "", "2024", "", "1", "4", "", "20240101", "20241231", "1", "10"), "diagYr");
            AssertArgumentError(request.selectYadmChunaList("12345678", "12345", "홍길동", "2024", "", "2", "4", "", "", "", "1", "10"), "patNm");
            AssertArgumentError(request.selectYadmChunaList("12345678", "12345", "", "2024", "", "2", "4", "", "20240101", "", "1", "10"), "diagDdFrom");
        }

        [Fact]
        public void DeleteArgumentRules()
        {
            ChunaRequest request = new ChunaRequest();
            AssertArgumentError(request.deleteChunaData("12345678", "12345", "20240105", "9", "1234"), "acdtRcvNo");
            AssertArgumentError(request.deleteChunaData("12345678", "12345", "20240105", "5", "123456789"), "acdtRcvNo");
        }
    }
}
