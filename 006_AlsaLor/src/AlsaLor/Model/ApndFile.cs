using AlsaLor.Enum;

namespace AlsaLor.Model
{
    /// <summary>
    /// 첨부파일
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("BC74B850-AB18-4747-968C-66661E502EEA")]
    public class ApndFile
    {
        /// <summary>
        /// 파일구분
        /// </summary>
        public FileTpEnum FileTp { get; set; }

        /// <summary>
        /// 영상구분
        /// </summary>
        public ImgTpEnum ImgTp { get; set; }

        /// <summary>
        /// 로컬파일경로
        /// </summary>
        public string LocalFilePth { get; set; }

        /// <summary>
        /// 파일명
        /// </summary>
        public string FileNm { get; set; }

        /// <summary>
        /// 파일표시크기
        /// </summary>
        public string FileViewSz { get; set; }

        /// <summary>
        /// 파일크기
        /// </summary>
        public string FileSz { get; set; }

        /// <summary>
        /// 파일번호
        /// </summary>
        public string FileNo { get; set; }

        /// <summary>
        /// 기타영상내용
        /// </summary>
        public string EtcImgTxt { get; set; }

        /// <summary>
        /// 서버파일경로
        /// </summary>
        public string ServerFilePth { get; set; }

        /// <summary>
        /// 업로드구분
        /// </summary>
        public string UpFlag { get; set; }

        /// <summary>
        /// 모델 메모리 해제
        /// </summary>
        public void Dispose()
        {
        }
    }
}
