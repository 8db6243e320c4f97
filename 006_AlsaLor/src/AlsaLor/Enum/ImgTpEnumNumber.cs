/*
 * Turns an image-type key string into a numeric code held as a string: "1" to "8" for the eight
 * listed keys and "0" for everything else.
 */
namespace AlsaLor.Enum
{
    /// <summary>
    /// 勧告);画像区分定数
    /// </summary>
    public class ImgTpEnumNumber
    {
        public static string Cast(string key)
        {
            // "0" is the fallback for null or unlisted keys, and matching is case-sensitive, so
            // "CT" gives "2" but "ct" gives "0".
            string Ret = "0";

            switch (key)
            {
                case "MRI":
                    Ret = "1";
                    break;
                case "CT":
                    Ret = "2";
                    break;
                case "XRay":
                    Ret = "3";
                    break;
                case "Ultrasonography":
                    Ret = "4";
                    break;
                case "PET":
                    Ret = "5";
                    break;
                case "BonDensitometry":
                    Ret = "6";
                    break;
                case "Endoscopy":
                    Ret = "7";
                    break;
                case "ETC":
                    Ret = "8";
                    break;
            }
            return Ret;
        }
    }
}
