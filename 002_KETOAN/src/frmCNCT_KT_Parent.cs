namespace KETOAN
{
    public partial class frmCNCT_KT : frmCNCT_KT_Parent
    {
    }
}
