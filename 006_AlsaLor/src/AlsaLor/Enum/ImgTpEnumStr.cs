/*
 * Maps the same image-type key strings as ImgTpEnumNumber to ImgTpEnum members instead of numeric
 * strings, with ImgTpEnum.None as the fallback.
 */
namespace AlsaLor.Enum
{
    /// <summary>
    /// 勧告);画像区分定数
    /// </summary>
    public class ImgTpEnumStr
    {
        public static ImgTpEnum Cast(string key)
        {
            // Any key that matches no case exactly leaves None as the result, including null and
            // differently cased text such as "xray".
            ImgTpEnum Ret = ImgTpEnum.None;

            switch (key)
            {
                // The keys are the same as in ImgTpEnumNumber, so "PET" yields ImgTpEnum.PET here
                // and "5" there.
                case "MRI":
                    Ret = ImgTpEnum.MRI;
                    break;
                case "CT":
                    Ret = ImgTpEnum.CT;
                    break;
                case "XRay":
                    Ret = ImgTpEnum.XRay;
                    break;
                case "Ultrasonography":
                    Ret = ImgTpEnum.Ultrasonography;
                    break;
                case "PET":
                    Ret = ImgTpEnum.PET;
                    break;
                case "BonDensitometry":
                    Ret = ImgTpEnum.BonDensitometry;
                    break;
                case "Endoscopy":
                    Ret = ImgTpEnum.Endoscopy;
                    break;
                case "ETC":
                    Ret = ImgTpEnum.ETC;
                    break;
            }
            return Ret;
        }
    }
}
