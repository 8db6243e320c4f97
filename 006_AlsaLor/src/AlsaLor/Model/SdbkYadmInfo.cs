namespace AlsaLor.Model
{
    /// <summary>
    /// 회송기관 조회조건
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F77C159F-E063-4814-82DB-6F020FAA00CA")]
    public class SdbkYadmInfo
    {
    }
}
