using System.Runtime.InteropServices;

namespace ELMETRO.ChunaEntry.Model
{
    /// <summary>
    /// Ajax Request Json Class
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6417F4FC-F6F4-4C02-A351-50E922764DE9")]
    public class ApndDatas : Table
    {
        /// <summary>
        /// 서명데이터 테이블 초기화
        /// </summary>
        public ApndDatas()
        {
            // Column order must match the positional string array built in
            // ChunaDataResponse.DataToChunaData, which fills rows by index; reorder both together.
            this.Columns.AddColumns(new string[] { "TYPE", "FORM_TYPE", "APND_DATA_NO", "FILE_NO", "APND_FILE_NM", "APND_FILE_SZ", "LOCAL_FILE_PTH", "INSUP_TP_CD", "FOM_REF_BIZ_TP_CD", "APND_FILE_TBL_CZITM_CD", "APND_FILE_FOM_CZITM_CD", "ROW_STAT" });
            this._key = "APND_DATA_NO";
        }

        /// <summary>
        /// APND 전체삭제 ex)CHUNA_SAVE(chartSave) 성공 후에 초기화
        /// </summary>
        public override void Clear()
        {
            this._rows.Clear();
        }

        /// <summary>
        /// APND 값 Row 단위로 Copy
        /// </summary>
        /// <param name="copyApndData"></param>
        public void Copy(ApndDatas copyApndData)
        {
            // Appends the source rows after any existing rows, so copying the same source twice
            // duplicates every row.
            for (int i = 0; i < copyApndData.Rows.Count; i++)
            {
                AddRow();

                for (int j = 0; j < copyApndData.Columns.Count; j++)
                {
                    // Copies by column index, so both tables must share this constructor's column
                    // order.
                    this.Rows[this.Rows.Count - 1][j].Value = copyApndData.Rows[i][j].Value;
                }
            }
        }
    }
}
