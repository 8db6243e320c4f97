using System.Data;
using System.Linq;
using ELMETRO.ChunaEntry.Service.Library;

namespace ELMETRO.ChunaEntry.DataClass
{
    /// <summary>
    /// 표준유효성 데이터 (Doc 서버 GetStdVldData, 한 번만 읽음)
    /// TBL_KEY_DATA: 항목 규칙 (0 TBL_FOM_CZITM_CD, 3 항목명, 5 표시명, 10 정규식)
    /// TBL_COMM_ELMETRO: 메시지 (COMM_TY_CD = 'MSG_CD', COMM_CD, COMM_CD_NM)
    /// </summary>
    internal static class StdVldData
    {
        private static readonly DataSet _dsData;
        private static readonly bool _isConnected;

        static StdVldData()
        {
            DataSet dsData = new DataSet();
            string strErrMsg = string.Empty;

            _isConnected = new ChunaServiceLibrary(ChunaServiceLibrary.ContextName.EmrMgr).GetStdVldData(ref dsData, ref strErrMsg);
            _dsData = dsData ?? new DataSet();

            // 서버에 연결하지 못해도 규칙 컬럼은 있어야 Select가 동작한다.
            if (!_dsData.Tables.Contains("TBL_KEY_DATA"))
            {
                DataTable keyData = new DataTable("TBL_KEY_DATA");
                foreach (string colName in new string[] { "TBL_FOM_CZITM_CD", "SUPL_DATA_FOM_CD", "FOM_VER", "FOM_CZITM_CD", "FOM_CZITM_NM", "DISP_NM", "DATA_TP", "MIN_LEN", "MAX_LEN", "ESNT_YN", "VLD_PTRN" })
                    keyData.Columns.Add(colName);
                _dsData.Tables.Add(keyData);
            }
        }

        /// <summary>
        /// Doc 서버에서 데이터를 받았는지 여부
        /// </summary>
        public static bool IsConnected { get { return _isConnected; } }

        /// <summary>
        /// 항목 규칙 테이블
        /// </summary>
        public static DataTable TblKeyData { get { return _dsData.Tables["TBL_KEY_DATA"]; } }

        /// <summary>
        /// 코드에 해당하는 메시지 (없으면 "")
        /// </summary>
        public static string SetErrorMessage(string code, string[] args)
        {
            DataTable commData = _dsData.Tables["TBL_COMM_ELMETRO"];

            if (commData == null || !commData.Columns.Contains("COMM_TY_CD") || !commData.Columns.Contains("COMM_CD"))
                return string.Empty;

            DataRow row = commData.Rows.Cast<DataRow>().FirstOrDefault(r => r["COMM_TY_CD"].ToString() == "MSG_CD" && r["COMM_CD"].ToString() == code);

            return row == null ? string.Empty : string.Format(row["COMM_CD_NM"].ToString(), args);
        }
    }
}
