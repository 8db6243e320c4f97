/*
 * Maps a file-type key string to the FileTpEnum member of the same name, falling back to
 * FileTpEnum.None for anything it does not recognise.
 */
namespace AlsaLor.Enum
{
    /// <summary>
    /// 勧告);文書添付ファイル種別区分定数
    /// </summary>
    public class FileTpEnumStr
    {
        public static FileTpEnum Cast(string key)
        {
            // None is the starting value, so a null key, an empty string or any unlisted text
            // returns None instead of throwing.
            FileTpEnum Ret = FileTpEnum.None;

            // Matching is exact and case-sensitive: "EtcFile" gives EtcFile, while "etcfile" or "
            // EtcFile" gives None.
            switch (key)
            {
                case "Assessment":
                    Ret = FileTpEnum.Assessment;
                    break;
                case "MedicalRecordFile":
                    Ret = FileTpEnum.MedicalRecordFile;
                    break;
                case "TestResultFile":
                    Ret = FileTpEnum.TestResultFile;
                    break;
                case "ImageResultFile":
                    Ret = FileTpEnum.ImageResultFile;
                    break;
                case "EtcFile":
                    Ret = FileTpEnum.EtcFile;
                    break;
                case "DischargeSummary":
                    Ret = FileTpEnum.DischargeSummary;
                    break;
                case "OutpatientInitFile":
                    Ret = FileTpEnum.OutpatientInitFile;
                    break;
                case "OutpatientProgFile":
                    Ret = FileTpEnum.OutpatientProgFile;
                    break;
            }
            return Ret;
        }
    }
}
