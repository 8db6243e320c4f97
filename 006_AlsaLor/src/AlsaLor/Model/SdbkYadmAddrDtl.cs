namespace AlsaLor.Model
{
    /// <summary>
    /// 회송기관 읍면동
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("FCAFB2EB-62FD-4A7E-BA0D-A0C81E43D419")]
    public class SdbkYadmAddrDtl
    {
    }
}
