using System.Runtime.InteropServices;

namespace AlsaLor.Enum
{
    /// <summary>
    /// 영상검사 종류 코드
    /// </summary>
    [ComVisible(true)]
    public enum ImgTpEnum
    {
        ///<summary>
        ///선택하지 않았음
        ///</summary>
        None = 0,
        ///<summary>
        ///자기공명영상
        ///</summary>
        MRI = 1,
        ///<summary>
        ///컴퓨터전산화단층촬영
        ///</summary>
        CT = 2,
        ///<summary>
        ///방사선투과검사
        ///</summary>
        XRay = 3,
        ///<summary>
        ///초음파
        ///</summary>
        Ultrasonography = 4,
        ///<summary>
        ///양전자 단층촬영
        ///</summary>
        PET = 5,
        ///<summary>
        ///골밀도검사
        ///</summary>
        BonDensitometry = 6,
        ///<summary>
        ///내시경
        ///</summary>
        Endoscopy = 7,
        ///<summary>
        ///기타
        ///</summary>
        ETC = 8
    }
}
