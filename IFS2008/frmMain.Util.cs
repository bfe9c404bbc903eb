using System;
using IFS2008_Util;
using TelveLor;

namespace IFS2008
{
    /// <summary>The utilities of 001_IFS2008Util on the main window's menu (U1, U2).</summary>
    public partial class frmMain
    {
        partial void AddMenuUtil()
        {
            AddAction("Tiện ích", "Tạo lại sổ cái từ chứng từ vật tư hàng hóa", () =>
            {
                if (!new BackupSLGocVTHH().BackupSLGoc())
                    throw new Exception("Không tạo lại được sổ cái từ chứng từ vật tư hàng hóa.");
            });
            AddAction("Tiện ích", "Tạo lại bút toán hao mòn và khấu hao tài sản cố định", () =>
            {
                BackupSLGocTSCD tscd = new BackupSLGocTSCD();
                if (!tscd.BackupSLGocHM() || !tscd.BackupSLGocKH())
                    throw new Exception("Không tạo lại được bút toán hao mòn và khấu hao tài sản cố định.");
            });
        }
    }
}
