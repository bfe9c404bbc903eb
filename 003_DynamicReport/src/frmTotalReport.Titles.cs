/*
 * Fills the five report title combo boxes of the total-report form with grouping choices. One
 * method builds the shared arTitle list of "label+code" strings. It picks a fixed set by module
 * code, appends a user entry, then appends any rows read from the DM_CTLQ table. It then copies
 * only the label part of each entry into every combo box, in the same order. Because the boxes are
 * unsorted and filled in list order, a position in any box points to the same position in arTitle,
 * where the code part stays available.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Controls;
using Aspose.Words;
using Microsoft.Reporting.WinForms;
using IFS2008_Util;
using System.Data.OleDb;
using System.Management;



namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// Rebuilds the title choices from scratch on each call: the boxes are cleared and arTitle
        /// is replaced, so calling it again adds no duplicate items. strPhanhe must not be null,
        /// since Equals is called on it before any other test.
        /// </summary>
        private void loadcbbTitle()
        {
            // The same local is pointed at each box in turn only to clear its items.
            ComboBox tmp;
            tmp = cbbDM_BAOCAO__TITLE1;
            tmp.Items.Clear();
            tmp = cbbDM_BAOCAO__TITLE2;
            tmp.Items.Clear();
            tmp = cbbDM_BAOCAO__TITLE3;
            tmp.Items.Clear();
            tmp = cbbDM_BAOCAO__TITLE4;
            tmp.Items.Clear();
            tmp = cbbDM_BAOCAO__TITLE5;
            tmp.Items.Clear();

            // Sorting is turned off so items keep insertion order. With sorting on, an item's
            // index would no longer match the arTitle entry it came from.
            cbbDM_BAOCAO__TITLE1.Sorted = false;
            cbbDM_BAOCAO__TITLE2.Sorted = false;
            cbbDM_BAOCAO__TITLE3.Sorted = false;
            cbbDM_BAOCAO__TITLE4.Sorted = false;
            cbbDM_BAOCAO__TITLE5.Sorted = false;
            // Each entry is the shown label, a '+', then a column or list code; some entries carry
            // a further '+' part.
            arTitle = new ArrayList();

            // The first matching branch decides the fixed entries. If none matches, arTitle holds
            // only the user entry and the rows read from DM_CTLQ.
            if (strPhanhe.Equals("VTHH"))
            {
                arTitle.Add("Nhóm vật tư hàng hóa+MA_NVTU");
                arTitle.Add("Vật tư hàng hóa+MA_VTU");
                arTitle.Add("Kho+MA_KHO");
                arTitle.Add("Phương thức nhập xuất+MA_PTNX");
                arTitle.Add("Đối tượng pháp nhân+MA_DTPN");
                arTitle.Add("Nhóm đối tượng pháp nhân+MA_NDTPN");
                arTitle.Add("Loại vật tư hàng hóa+MA_LVTU");
                arTitle.Add("Tài khoản+MA_TK");
                arTitle.Add("Chương+MA_CHUONG");
                arTitle.Add("Loại+MA_LOAI");
                arTitle.Add("Khoản+MA_LOAIKHOAN");
                arTitle.Add("Mục+MA_MUC");
                arTitle.Add("Tiểu mục+MA_KMCP");
                arTitle.Add("Khoán chi+MA_KCHI");
                arTitle.Add("Đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nhóm đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nguồn kinh phí+MA_NVON");
                arTitle.Add("Nhóm nguồn kinh phí+MA_NNVON");
                arTitle.Add("Chi phí XDCB+MA_CPXD");
                arTitle.Add("Dự án+MA_DUAN");
                arTitle.Add("Hợp Đồng+MA_HDKT");
                arTitle.Add("Đơn vị tính+MA_DVT");
                arTitle.Add("Nghiệp vụ+MA_NVU");
                arTitle.Add("Loại dự toán+MA_LOAIDT");
                arTitle.Add("Nhóm mục+MA_NTN");
                arTitle.Add("Công trình XDCB+MA_HMCT");
                arTitle.Add("Phòng ban+MA_PBAN");
            }
            else if (strPhanhe.Equals("CCDC"))
            {
                // CCDC uses the same codes in the same order as VTHH; only some labels differ.
                arTitle.Add("Nhóm công cụ, dụng cụ+MA_NVTU");
                arTitle.Add("Công cụ dụng cụ+MA_VTU");
                arTitle.Add("Kho+MA_KHO");
                arTitle.Add("Phương thức nhập xuất+MA_PTNX");
                arTitle.Add("Đối tượng pháp nhân+MA_DTPN");
                arTitle.Add("Nhóm đối tượng pháp nhân+MA_NDTPN");
                arTitle.Add("Loại công cụ dụng cụ+MA_LVTU");
                arTitle.Add("Tài khoản+MA_TK");
                arTitle.Add("Chương+MA_CHUONG");
                arTitle.Add("Loại+MA_LOAI");
                arTitle.Add("Khoản+MA_LOAIKHOAN");
                arTitle.Add("Mục+MA_MUC");
                arTitle.Add("Tiểu mục+MA_KMCP");
                arTitle.Add("Khoán chi+MA_KCHI");
                arTitle.Add("Đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nhóm đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nguồn kinh phí+MA_NVON");
                arTitle.Add("Nhóm nguồn kinh phí+MA_NNVON");
                arTitle.Add("Chi phí XDCB+MA_CPXD");
                arTitle.Add("Dự án+MA_DUAN");
                arTitle.Add("Hợp Đồng+MA_HDKT");
                arTitle.Add("Đơn vị tính+MA_DVT");
                arTitle.Add("Nghiệp vụ+MA_NVU");
                arTitle.Add("Loại dự toán+MA_LOAIDT");
                arTitle.Add("Nhóm mục+MA_NTN");
                arTitle.Add("Công trình XDCB+MA_HMCT");
                arTitle.Add("Phòng ban+MA_PBAN");
            }
            else if (strPhanhe.Equals("LUONG"))
            {
                arTitle.Add("Nhóm vật tư hàng hóa+MA_NVTU");
                arTitle.Add("Vật tư hàng hóa+MA_VTU");
                arTitle.Add("Kho+MA_KHO");
                arTitle.Add("Phương thức nhập xuất+MA_PTNX");
                arTitle.Add("Đối tượng pháp nhân+MA_DTPN");
                arTitle.Add("Nhóm đối tượng pháp nhân+MA_NDTPN");
                arTitle.Add("Loại vật tư hàng hóa+MA_LVTU");
                arTitle.Add("Tài khoản+MA_TK");
                arTitle.Add("Chương+MA_CHUONG");
                arTitle.Add("Loại+MA_LOAI");
                arTitle.Add("Khoản+MA_LOAIKHOAN");
                arTitle.Add("Mục+MA_MUC");
                arTitle.Add("Tiểu mục+MA_KMCP");
                arTitle.Add("Khoán chi+MA_KCHI");
                arTitle.Add("Đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nhóm đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nguồn kinh phí+MA_NVON");
                arTitle.Add("Nhóm nguồn kinh phí+MA_NNVON");
                arTitle.Add("Chi phí XDCB+MA_CPXD");
                arTitle.Add("Dự án+MA_DUAN");
                arTitle.Add("Hợp Đồng+MA_HDKT");
                arTitle.Add("Đơn vị tính+MA_DVT");
                arTitle.Add("Nghiệp vụ+MA_NVU");
                arTitle.Add("Loại dự toán+MA_LOAIDT");
                arTitle.Add("Nhóm mục+MA_NTN");
                arTitle.Add("Công trình XDCB+MA_HMCT");
                // Unlike the other lists, the department entry and the two staff entries after it
                // use codes with a DM_ prefix rather than MA_.
                arTitle.Add("Phòng ban+DM_PBAN");
                arTitle.Add("Cán bộ+DM_CBO");
                arTitle.Add("Nhóm cán bộ+DM_NCBO");
            }
            else if (strPhanhe.Equals("KTCB"))
            {
                // KTCB has no goods, warehouse or in-out method entries and starts with the
                // account entry. It ends with an extra MA_LQ2 entry.
                arTitle.Add("Tài khoản+MA_TK");
                arTitle.Add("Chương+MA_CHUONG");
                arTitle.Add("Loại+MA_LOAI");
                arTitle.Add("Khoản+MA_LOAIKHOAN");
                arTitle.Add("Mục+MA_MUC");
                arTitle.Add("Tiểu mục+MA_KMCP");
                arTitle.Add("Khoán chi+MA_KCHI");
                arTitle.Add("Đối tượng pháp nhân+MA_DTPN");
                arTitle.Add("Nhóm đối tượng pháp nhân+MA_NDTPN");
                arTitle.Add("Đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nhóm đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nguồn kinh phí+MA_NVON");
                arTitle.Add("Nhóm nguồn kinh phí+MA_NNVON");
                arTitle.Add("Chi phí XDCB+MA_CPXD");
                arTitle.Add("Dự án+MA_DUAN");
                arTitle.Add("Hợp Đồng+MA_HDKT");
                arTitle.Add("Đơn vị tính+MA_DVT");
                arTitle.Add("Nghiệp vụ+MA_NVU");
                arTitle.Add("Loại dự toán+MA_LOAIDT");
                arTitle.Add("Nhóm mục+MA_NTN");
                arTitle.Add("Công trình XDCB+MA_HMCT");
                arTitle.Add("Phòng ban+MA_PBAN");
                arTitle.Add("Liên quan khác+MA_LQ2");
            }
            else if(PHANHE_KT.Equals("TSCD"))
            {
                // This branch tests PHANHE_KT instead of strPhanhe, so it is reached only when
                // strPhanhe matched none of the four codes above. Several entries have a third
                // part; for example, in "Mục+MA_KMCP+MUC" the shown label is "Mục", and both code
                // parts stay in arTitle.
                arTitle.Add("Nhóm tài sản cố định+MA_NTSCD");
                arTitle.Add("Trạng thái TSCD+MA_STATE");
                arTitle.Add("Phòng ban+MA_PBAN");
                arTitle.Add("Đối tượng pháp nhân+MA_DTPN");
                arTitle.Add("Nhóm đối tượng pháp nhân+MA_DTPN+NDTPN");
                arTitle.Add("Số thẻ+TSCD");
                arTitle.Add("Lý do tăng giảm+MA_LYDOTG");
                arTitle.Add("Mục+MA_KMCP+MUC");
                arTitle.Add("Tiểu mục+MA_KMCP+TIEUMUC");

                arTitle.Add("Đối tượng tập hợp+MA_DTTH");
                arTitle.Add("Nhóm đối tượng tập hợp+MA_DTTH+NDTTH");
                arTitle.Add("Nguồn kinh phí+MA_NVON+NVON");
                arTitle.Add("Nhóm nguồn kinh phí+MA_NVON+NNVON");
                arTitle.Add("Nhóm nguồn kinh phí cấp 2+MA_NVON+NNVON2");
                arTitle.Add("Chương+MA_CHUONG");
                arTitle.Add("Loại+MA_LOAIKHOAN+LOAI");
                arTitle.Add("Khoản+MA_LOAIKHOAN+KHOAN");
                arTitle.Add("Dự án+MA_DUAN");
            }

            // Added for every module, after the fixed entries and before the database rows, so its
            // index equals the fixed-entry count. For VTHH that is 27, since that branch adds 27
            // entries at indexes 0 to 26.
            arTitle.Add("Người dùng+USER_NAME");

            // Reads extra grouping choices from DM_CTLQ. It takes rows for the frmCNCT_KT form
            // whose INCLUDE flag is true and whose DM_LQUAN matches the PostgreSQL regular
            // expression DM_LQ+, meaning DM_L followed by one or more Q anywhere in the value. The
            // rows come ordered by DM_LQUAN.
            foreach (DataRow dr in (supportDR.m_getData.GetDataTableBySql("select \"MA_LQUAN\",\"TEN_MA\" from \"DM_CTLQ\" where \"FORMNAME\" = 'frmCNCT_KT' and \"DM_LQUAN\" ~ '(DM_LQ+)' and \"INCLUDE\" = TRUE order by \"DM_LQUAN\"")).Rows)
            {
                // Stored in the same label+code form as the fixed entries. If TEN_MA itself
                // contains a '+', the label shown later stops at that '+'.
                arTitle.Add(dr["TEN_MA"].ToString() + "+" + dr["MA_LQUAN"].ToString());
            }

            // Every box gets the same list, so all five offer identical choices at identical
            // indexes.
            for(int i=0;i<arTitle.Count;i++)
            {
                // Split('+')[0] keeps only the label, so "Kho+MA_KHO" shows as "Kho" and a
                // three-part entry loses both code parts in the display. The full string is still
                // in arTitle[i].
                cbbDM_BAOCAO__TITLE1.Items.Add(arTitle[i].ToString().Split('+')[0]);
                cbbDM_BAOCAO__TITLE2.Items.Add(arTitle[i].ToString().Split('+')[0]);
                cbbDM_BAOCAO__TITLE3.Items.Add(arTitle[i].ToString().Split('+')[0]);
                cbbDM_BAOCAO__TITLE4.Items.Add(arTitle[i].ToString().Split('+')[0]);
                cbbDM_BAOCAO__TITLE5.Items.Add(arTitle[i].ToString().Split('+')[0]);
            }
        }
    }
}
