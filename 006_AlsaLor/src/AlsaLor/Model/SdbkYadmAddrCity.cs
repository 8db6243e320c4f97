namespace AlsaLor.Model
{
    /// <summary>
    /// 회송기관 시군구
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("62D8F92D-B273-44A8-8CEB-946EA0C04F93")]
    public class SdbkYadmAddrCity
    {
    }
}
