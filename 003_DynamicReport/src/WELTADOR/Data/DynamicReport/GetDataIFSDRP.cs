/*
 * Builds the in-memory tables a dynamic report designer binds to: code-and-name lists of grouping
 * keys per subsystem code, numbered lists of report field IDs per subsystem and report type,
 * period filter expressions, and the subsystem list itself. Almost every table is assembled from
 * constants with either two string columns or a four-column field layout. Four of the five
 * grouping lists also append the DM_CTLQ rows for form frmCNCT_KT whose INCLUDE reads true,
 * fetched through a CGetData built from frmParent.m_strCon. The report-tree walk instead queries
 * through the accessor given to the constructor, so it needs an instance built with that
 * constructor.
 */
using System;
using System.Data;

namespace WELTADOR.Data.DynamicReport
{
    /// <summary>
    /// Holds no state besides the optional data accessor. Each builder creates and returns a new
    /// DataTable on every call, so a caller can change a result without affecting later calls or
    /// other callers.
    /// </summary>
    public class GetDataIFSDRP
    {
        /// <summary>
        /// Assigned only by the one-argument constructor and read only by
        /// DM_BAOCAO_GetNhomChaBy_PARENT. It stays null when the parameterless constructor is used.
        /// </summary>
        IFS2008_DataAccess.CGetData m_getData;

        /// <summary>
        /// Leaves m_getData null. Instances made this way can use every builder and GetDM_CTLQ,
        /// which opens its own accessor. DM_BAOCAO_GetNhomChaBy_PARENT needs the other constructor
        /// because it calls through m_getData.
        /// </summary>
        public GetDataIFSDRP()
        {

        }

        /// <summary>
        /// Stores the accessor as given, with no null check. It is used for the DM_BAOCAO tree
        /// query and not for GetDM_CTLQ.
        /// </summary>
        public GetDataIFSDRP(IFS2008_DataAccess.CGetData getData)
        {
            this.m_getData = getData;
        }

        /// <summary>
        /// Goi group tuong ung voi PHANHE
        /// </summary>
        /// <param name="phanHe"></param>
        /// <returns></returns>
        public DataTable GetDataTableNhom(String phanHe)
        {
            // The match is exact and case-sensitive, so "vthh" or "VTHH " falls to the default
            // list. So do null, an empty string, any unknown code and KTCB, which GetDM_PHAN_HE
            // lists but which has no case here. A null phanHe does not throw, because a string
            // switch compares null against the labels and goes to default.
            switch (phanHe)
            {
                // VTHH and CCDC give the same 29 leading codes in the same order. Only three
                // labels differ between them.
                case "VTHH":
                    return GetDataTableNhomVTHH();
                case "CCDC":
                    return GetDataTableNhomCCDC();
                // LUONG reuses the inventory codes and labels and adds the staff codes after the
                // configured DM_CTLQ rows.
                case "LUONG":
                    return GetDataTableNhomLUONG();
                // TSCD is the only grouping list that does not query DM_CTLQ, so it needs no
                // database.
                case "TSCD":
                    return GetDataTableNhomTSCD();
                default:
                    return GetDataTableNhom();
            }
        }

        /// <summary>
        /// Builds the general accounting grouping list in this order: 31 fixed codes from MA_TK
        /// through MA_THANG, then every included DM_CTLQ row, then MA_PBAN, MA_CTMT, MA_LQ2 and
        /// MA_NLQ2, and finally MA_KHAC. With no included DM_CTLQ rows the table has 36 rows. The
        /// table has no primary key, so a DM_CTLQ row whose DM_LQUAN repeats a fixed code, such as
        /// MA_PBAN, shows up twice.
        /// </summary>
        public DataTable GetDataTableNhom()
        {
            // Both columns are added without a type, so they default to string. Values copied from
            // DM_CTLQ are stored as text.
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("MA");
            dtKQ.Columns.Add("TEN");

            // Every entry follows the same three steps. NewRow makes a detached row with the
            // table's columns, the two cells are filled, and Rows.Add attaches the row. A row that
            // is created but never added is not part of the result.
            DataRow dr = dtKQ.NewRow();
            dr["MA"] = "MA_TK";
            dr["TEN"] = "Tài khoản";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TKDU";
            dr["TEN"] = "Tài khoản đối ứng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTPN";
            dr["TEN"] = "Đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTPN";
            dr["TEN"] = "Nhóm đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DONVI";
            dr["TEN"] = "Mã Đơn Vị";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_MUC";
            dr["TEN"] = "Mã mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TMUC";
            dr["TEN"] = "Mã tiểu mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTTH";
            dr["TEN"] = "Đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTTH";
            dr["TEN"] = "Nhóm đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON";
            dr["TEN"] = "Nhóm nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON2";
            dr["TEN"] = "Nhóm nguồn kinh phí cấp 2";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVON";
            dr["TEN"] = "Nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CHUONG";
            dr["TEN"] = "Chương";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LOAI";
            dr["TEN"] = "Mã loại";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHOAN";
            dr["TEN"] = "Mã khoản";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KCHI";
            dr["TEN"] = "Khoán chi";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NCPHI";
            dr["TEN"] = "Nhóm chi phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMCT";
            dr["TEN"] = "Hạng mục công trình";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NTN";
            dr["TEN"] = "Nhóm tiểu nhóm";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CPXD";
            dr["TEN"] = "Chi phí xây dựng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DUAN";
            dr["TEN"] = "Dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HDKT";
            dr["TEN"] = "Hợp đồng kinh tế";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DVT";
            dr["TEN"] = "Đơn vị tính";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVU";
            dr["TEN"] = "Nghiệp vụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMDA";
            dr["TEN"] = "Hạng mục dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMGN";
            dr["TEN"] = "Hạng mục giải ngân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HTCV";
            dr["TEN"] = "Hình thức cấp vốn";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TNB";
            dr["TEN"] = "Mã tài khoản ngoài bảng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LOAIDT";
            dr["TEN"] = "Mã loại dự toán";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_QUY";
            dr["TEN"] = "Mã quý";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_THANG";
            dr["TEN"] = "Mã tháng";
            dtKQ.Rows.Add(dr);

            #region Add Cac Mo Ta Chi Tieu
            // Each call to this builder runs a database query through GetDM_CTLQ. The form name is
            // fixed, so the default, VTHH, CCDC and LUONG lists all receive the same configured
            // rows. Here those rows fall between MA_THANG and MA_PBAN.
            foreach (DataRow dr1 in GetDM_CTLQ("frmCNCT_KT").Rows)
            {
                // INCLUDE is compared after ToString and ToLower, so a boolean true (which prints
                // as "True") and the text "TRUE" both pass. DBNull gives an empty string and is
                // skipped. For example, the values True, "true", "1" and DBNull add only the first
                // two rows.
                if (dr1["INCLUDE"].ToString().ToLower() == "true")
                {
                    dr = dtKQ.NewRow();
                    // DM_LQUAN becomes the group code and TEN_MA becomes its label. A DBNull in
                    // either source cell stays DBNull in the new row, because the columns allow
                    // nulls by default.
                    dr["MA"] = dr1["DM_LQUAN"];
                    dr["TEN"] = dr1["TEN_MA"];
                    dtKQ.Rows.Add(dr);
                }
            }
            #endregion

            // These four codes and MA_KHAC are added after the configured rows. They stay at the
            // end no matter how many DM_CTLQ rows were included.
            dr = dtKQ.NewRow();
            dr["MA"] = "MA_PBAN";
            dr["TEN"] = "Mã phòng ban";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CTMT";
            dr["TEN"] = "Mã chương trình mục tiêu";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LQ2";
            dr["TEN"] = "Mã liên quan khác";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NLQ2";
            dr["TEN"] = "Nhóm liên quan khác";
            dtKQ.Rows.Add(dr);

            // MA_KHAC closes all five grouping lists with an empty TEN. It is the only fixed row
            // with a blank label.
            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHAC";
            dr["TEN"] = "";
            dtKQ.Rows.Add(dr);

            // The caller receives a fresh table on each call.
            return dtKQ;

        }

        /// <summary>
        /// Builds the inventory grouping list. It starts with MA_KHO, MA_VTU, MA_NVTU, MA_LVTU and
        /// MA_PBAN, continues with the shared object, funding, budget and project codes through
        /// MA_HTCV (29 fixed codes), then adds the included DM_CTLQ rows and MA_KHAC. Unlike the
        /// default list, it has no MA_TK, MA_TKDU, MA_DONVI, MA_TNB, MA_LOAIDT, MA_QUY, MA_THANG,
        /// MA_CTMT, MA_LQ2 or MA_NLQ2. MA_PBAN sits near the top instead of after the configured
        /// rows.
        /// </summary>
        public DataTable GetDataTableNhomVTHH()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("MA");
            dtKQ.Columns.Add("TEN");


            // The MA values are the keys returned to callers, and TEN values are only labels.
            // Renaming a label changes only what is displayed, while changing a code changes what
            // callers receive.
            DataRow dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHO";
            dr["TEN"] = "Mã kho";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_VTU";
            dr["TEN"] = "Mã vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVTU";
            dr["TEN"] = "Mã nhóm vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LVTU";
            dr["TEN"] = "Mã loại vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_PBAN";
            dr["TEN"] = "Mã phòng ban";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTPN";
            dr["TEN"] = "Đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTPN";
            dr["TEN"] = "Nhóm đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_MUC";
            dr["TEN"] = "Mã mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TMUC";
            dr["TEN"] = "Mã tiểu mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTTH";
            dr["TEN"] = "Đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTTH";
            dr["TEN"] = "Nhóm đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON";
            dr["TEN"] = "Nhóm nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON2";
            dr["TEN"] = "Nhóm nguồn kinh phí cấp 2";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVON";
            dr["TEN"] = "Nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CHUONG";
            dr["TEN"] = "Chương";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LOAI";
            dr["TEN"] = "Mã loại";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHOAN";
            dr["TEN"] = "Mã khoản";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KCHI";
            dr["TEN"] = "Khoán chi";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NCPHI";
            dr["TEN"] = "Nhóm chi phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMCT";
            dr["TEN"] = "Hạng mục công trình";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NTN";
            dr["TEN"] = "Nhóm tiểu nhóm";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CPXD";
            dr["TEN"] = "Chi phí xây dựng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DUAN";
            dr["TEN"] = "Dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HDKT";
            dr["TEN"] = "Hợp đồng kinh tế";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DVT";
            dr["TEN"] = "Đơn vị tính";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVU";
            dr["TEN"] = "Nghiệp vụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMDA";
            dr["TEN"] = "Hạng mục dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMGN";
            dr["TEN"] = "Hạng mục giả ngân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HTCV";
            dr["TEN"] = "Hình thức cấp vốn";
            dtKQ.Rows.Add(dr);

            #region Add Cac Mo Ta Chi Tieu
            // Uses the same DM_CTLQ query and INCLUDE test as the default list. Here the
            // configured rows come directly before MA_KHAC, so anything appended after this block
            // lands between them and MA_KHAC.
            foreach (DataRow dr1 in GetDM_CTLQ("frmCNCT_KT").Rows)
            {
                if (dr1["INCLUDE"].ToString().ToLower() == "true")
                {
                    dr = dtKQ.NewRow();
                    dr["MA"] = dr1["DM_LQUAN"];
                    dr["TEN"] = dr1["TEN_MA"];
                    dtKQ.Rows.Add(dr);
                }
            }
            #endregion

            // Added last, after any configured rows, as in every other grouping list.
            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHAC";
            dr["TEN"] = "";
            dtKQ.Rows.Add(dr);

            return dtKQ;

        }

        /// <summary>
        /// Builds the tool-and-instrument list. It has the same 29 fixed codes in the same order as
        /// the inventory list, followed by the DM_CTLQ rows and MA_KHAC. Only the labels of MA_VTU,
        /// MA_NVTU and MA_LVTU differ. The two lists are separate copies, so a code added to one
        /// does not appear in the other.
        /// </summary>
        public DataTable GetDataTableNhomCCDC()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("MA");
            dtKQ.Columns.Add("TEN");

            DataRow dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHO";
            dr["TEN"] = "Mã kho";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            // The code stays MA_VTU even though the label names tools and instruments. Consumers
            // therefore key both subsystems on the same code.
            dr["MA"] = "MA_VTU";
            dr["TEN"] = "Mã công cụ, dụng cụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVTU";
            dr["TEN"] = "Mã nhóm công cụ, dụng cụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LVTU";
            dr["TEN"] = "Mã loại công cụ, dụng cụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_PBAN";
            dr["TEN"] = "Mã phòng ban";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTPN";
            dr["TEN"] = "Đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTPN";
            dr["TEN"] = "Nhóm đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_MUC";
            dr["TEN"] = "Mã mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TMUC";
            dr["TEN"] = "Mã tiểu mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTTH";
            dr["TEN"] = "Đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTTH";
            dr["TEN"] = "Nhóm đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON";
            dr["TEN"] = "Nhóm nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON2";
            dr["TEN"] = "Nhóm nguồn kinh phí cấp 2";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVON";
            dr["TEN"] = "Nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CHUONG";
            dr["TEN"] = "Chương";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LOAI";
            dr["TEN"] = "Mã loại";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHOAN";
            dr["TEN"] = "Mã khoản";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KCHI";
            dr["TEN"] = "Khoán chi";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NCPHI";
            dr["TEN"] = "Nhóm chi phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMCT";
            dr["TEN"] = "Hạng mục công trình";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NTN";
            dr["TEN"] = "Nhóm tiểu nhóm";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CPXD";
            dr["TEN"] = "Chi phí xây dựng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DUAN";
            dr["TEN"] = "Dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HDKT";
            dr["TEN"] = "Hợp đồng kinh tế";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DVT";
            dr["TEN"] = "Đơn vị tính";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVU";
            dr["TEN"] = "Nghiệp vụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMDA";
            dr["TEN"] = "Hạng mục dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMGN";
            dr["TEN"] = "Hạng mục giả ngân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HTCV";
            dr["TEN"] = "Hình thức cấp vốn";
            dtKQ.Rows.Add(dr);

            #region Add Cac Mo Ta Chi Tieu
            // Uses the same configured-row block as the other lists. Its position, just before
            // MA_KHAC, matches the inventory list.
            foreach (DataRow dr1 in GetDM_CTLQ("frmCNCT_KT").Rows)
            {
                if (dr1["INCLUDE"].ToString().ToLower() == "true")
                {
                    dr = dtKQ.NewRow();
                    dr["MA"] = dr1["DM_LQUAN"];
                    dr["TEN"] = dr1["TEN_MA"];
                    dtKQ.Rows.Add(dr);
                }
            }
            #endregion

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHAC";
            dr["TEN"] = "";
            dtKQ.Rows.Add(dr);

            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll list. It copies the inventory list's 29 codes and labels in order,
        /// then adds the included DM_CTLQ rows, then MA_CBO and MA_NCBO, and finally MA_KHAC. With
        /// no configured rows it returns 32 rows.
        /// </summary>
        public DataTable GetDataTableNhomLUONG()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("MA");
            dtKQ.Columns.Add("TEN");

            DataRow dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHO";
            dr["TEN"] = "Mã kho";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_VTU";
            dr["TEN"] = "Mã vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVTU";
            dr["TEN"] = "Mã nhóm vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LVTU";
            dr["TEN"] = "Mã loại vật tư";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_PBAN";
            dr["TEN"] = "Mã phòng ban";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTPN";
            dr["TEN"] = "Đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTPN";
            dr["TEN"] = "Nhóm đối tượng pháp nhân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_MUC";
            dr["TEN"] = "Mã mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_TMUC";
            dr["TEN"] = "Mã tiểu mục";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DTTH";
            dr["TEN"] = "Đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NDTTH";
            dr["TEN"] = "Nhóm đối tượng tập hợp";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON";
            dr["TEN"] = "Nhóm nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NNVON2";
            dr["TEN"] = "Nhóm nguồn kinh phí cấp 2";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVON";
            dr["TEN"] = "Nguồn kinh phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CHUONG";
            dr["TEN"] = "Chương";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_LOAI";
            dr["TEN"] = "Mã loại";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHOAN";
            dr["TEN"] = "Mã khoản";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KCHI";
            dr["TEN"] = "Khoán chi";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NCPHI";
            dr["TEN"] = "Nhóm chi phí";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMCT";
            dr["TEN"] = "Hạng mục công trình";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NTN";
            dr["TEN"] = "Nhóm tiểu nhóm";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CPXD";
            dr["TEN"] = "Chi phí xây dựng";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DUAN";
            dr["TEN"] = "Dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HDKT";
            dr["TEN"] = "Hợp đồng kinh tế";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_DVT";
            dr["TEN"] = "Đơn vị tính";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NVU";
            dr["TEN"] = "Nghiệp vụ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMDA";
            dr["TEN"] = "Hạng mục dự án";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HMGN";
            dr["TEN"] = "Hạng mục giả ngân";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_HTCV";
            dr["TEN"] = "Hình thức cấp vốn";
            dtKQ.Rows.Add(dr);

            #region Add Cac Mo Ta Chi Tieu
            // The DM_CTLQ rows are inserted before the staff codes, so they separate MA_HTCV from
            // MA_CBO.
            foreach (DataRow dr1 in GetDM_CTLQ("frmCNCT_KT").Rows)
            {
                if (dr1["INCLUDE"].ToString().ToLower() == "true")
                {
                    dr = dtKQ.NewRow();
                    dr["MA"] = dr1["DM_LQUAN"];
                    dr["TEN"] = dr1["TEN_MA"];
                    dtKQ.Rows.Add(dr);
                }
            }
            #endregion

            // The staff codes come after the configured rows, so only MA_KHAC follows them.
            dr = dtKQ.NewRow();
            dr["MA"] = "MA_CBO";
            dr["TEN"] = "Mã cán bộ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_NCBO";
            dr["TEN"] = "Mã nhóm cán bộ";
            dtKQ.Rows.Add(dr);

            dr = dtKQ.NewRow();
            dr["MA"] = "MA_KHAC";
            dr["TEN"] = "";
            dtKQ.Rows.Add(dr);


            return dtKQ;
        }

        /// <summary>
        /// Builds the fixed-asset list entirely from constants: 19 codes plus MA_KHAC, 20 rows in
        /// all, with no DM_CTLQ query. It uses the single code MA_LOAIKHOAN where the other lists
        /// carry MA_LOAI and MA_KHOAN separately. It adds the asset-specific codes MA_NTSCD,
        /// MA_STATE, MA_LYDOTG, SO_THE and the five TK account codes, and it omits the
        /// funding-group and project codes of the other lists.
        /// </summary>
        public DataTable GetDataTableNhomTSCD()
        {
            // The collection initializer calls Columns.Add(string) once for each name. This gives
            // the same two untyped string columns as the other grouping lists.
            var dt = new DataTable { Columns = { "MA", "TEN" } };

            var dr = dt.NewRow();
            dr["MA"] = "MA_NTSCD";
            dr["TEN"] = "Mã nhóm tài sản cố định";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_STATE";
            dr["TEN"] = "Mã trạng thái";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_PBAN";
            dr["TEN"] = "Mã phòng ban";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_DTPN";
            dr["TEN"] = "Mã đối tượng pháp nhân";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_NDTPN";
            dr["TEN"] = "Nhóm đối tượng pháp nhân";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_MUC";
            dr["TEN"] = "Mã mục";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_TMUC";
            dr["TEN"] = "Mã tiểu mục";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_DTTH";
            dr["TEN"] = "Mã đối tượng tập hợp";
            dt.Rows.Add(dr);

            // MA_NDTTH, the aggregation-object group, follows MA_DTTH here.
            dr = dt.NewRow();
            dr["MA"] = "MA_NDTTH";
            dr["TEN"] = "Nhóm đối tượng tập hợp";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_NVON";
            dr["TEN"] = "Mã nguồn vốn";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_CHUONG";
            dr["TEN"] = "Mã chương";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_LOAIKHOAN";
            dr["TEN"] = "Mã loại khoản";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_LYDOTG";
            dr["TEN"] = "Mã lý do tăng giảm";
            dt.Rows.Add(dr);

            // SO_THE and the five TK codes do not follow the MA_ prefix used by the other grouping
            // codes. Among the grouping lists, they appear only in this one.
            dr = dt.NewRow();
            dr["MA"] = "SO_THE";
            dr["TEN"] = "Số thẻ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "TK_NGIA";
            dr["TEN"] = "Tài khoản nguyên giá";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "TKNO_GTHM";
            dr["TEN"] = "Tài khoản nợ giá trị hao mòn";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "TKCO_GTHM";
            dr["TEN"] = "Tài khoản có giá trị hao mòn";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "TKNO_KH";
            dr["TEN"] = "Tài khoản nợ khấu hao";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "TKCO_KH";
            dr["TEN"] = "Tài khoản có khấu hao";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = "MA_KHAC";
            dr["TEN"] = "";
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Reads all DM_CTLQ rows for one form name, with sixteen named columns. The grouping lists
        /// use only INCLUDE, DM_LQUAN and TEN_MA. Each call builds a new CGetData from the static
        /// frmParent.m_strCon rather than using m_getData, so it works on instances made with
        /// either constructor.
        /// </summary>
        public DataTable GetDM_CTLQ(String formName)
        {
            // Identifiers are written in double quotes, so they must match the stored spelling.
            // The form name is embedded as a literal: null becomes an empty string and each single
            // quote is doubled. For example, a'b is sent as 'a''b', which the server reads back as
            // a'b.
            string sql = "SELECT \"ID\", \"PHANHE_KT\", \"FORMNAME\", \"MA_CTU\", \"DM_LQUAN\", \"MA_MENU\", \"MA_LQUAN\", \"TEN_MA\", \"TEN_GOI\", \"GIA_TRI\", \"NO_CO\", \"PHU_DINH\", \"INCLUDE\", \"INPUT\", \"OUTPUT\", \"IN_BIEU\" FROM \"DM_CTLQ\" where \"FORMNAME\" = '" + (formName ?? String.Empty).Replace("'", "''") + "'";
            // The result table is returned as the query produced it. No filtering happens here;
            // the INCLUDE test is left to the callers.
            return new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strCon).GetDataTableBySql(sql);
        }

        /// <summary>
        /// Walks the DM_BAOCAO tree depth-first, appending group rows (those with null or empty
        /// MA_BIEU) found under the given parent key. Each child is appended and then its own group
        /// children, before its next sibling. For example, parent P with groups A and B, where A
        /// has group A1, yields the rows A, A1, B. Pass a null dtKQ to let the first query supply
        /// the columns. Requires the accessor from the one-argument constructor.
        /// </summary>
        public void DM_BAOCAO_GetNhomChaBy_PARENT(string parent, ref DataTable dtKQ)
        {
            // The MA_BIEU test keeps only grouping nodes. Rows that carry a MA_BIEU are never
            // returned, so the walk never descends through them. The {0} placeholder is filled by
            // String.Format on the next line.
            string sSQL = @"select ""KEY"", ""PARENT"", ""LEVEL"", ""MA_BIEU"", ""TITLE"", ""TEN_BIEU"" from ""DM_BAOCAO"" as ""A"" WHERE (""MA_BIEU"" is null or ""MA_BIEU"" = '') AND ""PARENT"" = '{0}'";
            // Escapes the key the same way as GetDM_CTLQ: null becomes an empty literal and quotes
            // are doubled. Braces inside the key are harmless because the key is a format
            // argument, not part of the format string.
            sSQL = String.Format(sSQL, (parent ?? String.Empty).Replace("'", "''"));
            // Runs one query per call. A walk that finds n group rows therefore issues n+1
            // queries: one for the root call and one for each row found.
            DataTable dt = m_getData.GetDataTableBySql(sSQL);
            // Only a call that received null creates the table. Clone copies the columns without
            // any rows. Because dtKQ is passed by ref, the caller gets back the table created
            // here, and the nested calls append to that same table.
            if (dtKQ == null)
                dtKQ = dt.Clone();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // ItemArray copies the values by position, so the appended row assumes dtKQ has
                // the query's column order. That holds when dtKQ came from Clone. A
                // caller-supplied table with a different layout would receive values in the wrong
                // columns or fail on type conversion.
                dtKQ.Rows.Add(dt.Rows[i].ItemArray);
                // Recursing right after each add is what gives parent-before-children order. KEY
                // is converted to text and becomes the next PARENT value.
                DM_BAOCAO_GetNhomChaBy_PARENT(dt.Rows[i]["KEY"].ToString(), ref dtKQ);
            }
        }

        #region VTHH
        /// <summary>
        /// Builds the field list for inventory report type 1: 26 named fields, then C01 to C30,
        /// giving 56 rows numbered 1 to 56. Only FIELD_ID and FIELD_NUMB are filled, so UNIQUEID
        /// and MA_BIEU stay DBNull in every row. No method in this class chooses among the VTHH,
        /// CCDC and LUONG field builders; callers pick one by name.
        /// </summary>
        public DataTable GetDataTableFD_FLD_VTHH_Type1()
        {
            DataTable dtKQ = new DataTable();
            // UNIQUEID and FIELD_NUMB are typed int, and the other two columns default to string.
            // Every field builder repeats this four-column layout, which AddRowFD_FLD relies on
            // for FIELD_ID and FIELD_NUMB.
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            // Each call numbers its row one past the current row count, so numbers follow call
            // order: SO_TT is 1, NHOM1 is 2, NHOM5 is 6, and SO_CTUXUAT is 26. Inserting a call
            // shifts every later number by one.
            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");

            // The loops are split so names stay two digits wide. i from 1 to 9 is prefixed with
            // C0, giving C01 to C09, and i from 10 to 30 gets a plain C. In this table C01 gets
            // FIELD_NUMB 27.
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            // The bound 31 is exclusive, so C30 is the last name. Here it gets FIELD_NUMB 56.
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the tools list with the same 56 fields, in the same order and with the same
        /// numbers, as the inventory type 1 list.
        /// </summary>
        public DataTable GetDataTableFD_FLD_CCDC_Type1()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll list: the inventory type 1 fields, then MA_CV, MA_NCC, MA_CBO and
        /// MA_NCBO as numbers 27 to 30. This pushes C01 to C30 to numbers 31 to 60, for 60 rows.
        /// </summary>
        public DataTable GetDataTableFD_FLD_LUONG_Type1()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");
            // These four fields come before the C loops, so every C column here is numbered 4
            // higher than in the VTHH and CCDC type 1 tables.
            AddRowFD_FLD(ref dtKQ, "MA_CV");
            AddRowFD_FLD(ref dtKQ, "MA_NCC");
            AddRowFD_FLD(ref dtKQ, "MA_CBO");
            AddRowFD_FLD(ref dtKQ, "MA_NCBO");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }

            return dtKQ;
        }

        /// <summary>
        /// Type 2 inserts TK_NO, TK_CO and SO_TIEN right after DIEN_GIAI as numbers 15 to 17. That
        /// moves SO_CTU from 15 to 18 and gives 29 named fields and 59 rows, with C01 at 30 and C30
        /// at 59.
        /// </summary>
        public DataTable GetDataTableFD_FLD_VTHH_Type2()
        {

            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "TK_NO");
            AddRowFD_FLD(ref dtKQ, "TK_CO");
            AddRowFD_FLD(ref dtKQ, "SO_TIEN");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the tools list with the same 59 fields and numbering as the inventory type 2
        /// list.
        /// </summary>
        public DataTable GetDataTableFD_FLD_CCDC_Type2()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "TK_NO");
            AddRowFD_FLD(ref dtKQ, "TK_CO");
            AddRowFD_FLD(ref dtKQ, "SO_TIEN");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll list: the type 2 fields plus MA_CV, MA_NCC, MA_CBO and MA_NCBO as
        /// numbers 30 to 33. That gives 63 rows, with C01 at 34 and C30 at 63.
        /// </summary>
        public DataTable GetDataTableFD_FLD_LUONG_Type2()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_HT");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "TK_NO");
            AddRowFD_FLD(ref dtKQ, "TK_CO");
            AddRowFD_FLD(ref dtKQ, "SO_TIEN");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "MA_CV");
            AddRowFD_FLD(ref dtKQ, "MA_NCC");
            AddRowFD_FLD(ref dtKQ, "MA_CBO");
            AddRowFD_FLD(ref dtKQ, "MA_NCBO");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Type 3 drops NGAY_HT, NGAY_CTUNHAP, NGAY_CTUXUAT and DIEN_GIAI compared with type 1,
        /// leaving 22 named fields. SO_CTU is number 11, C01 is 23, and the table has 52 rows.
        /// </summary>
        public DataTable GetDataTableFD_FLD_VTHH_Type3()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the tools list with the same 52 fields and numbering as the inventory type 3
        /// list.
        /// </summary>
        public DataTable GetDataTableFD_FLD_CCDC_Type3()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll list: the type 3 fields plus the four payroll codes as numbers 23 to
        /// 26. That gives 56 rows, with C01 at 27.
        /// </summary>
        public DataTable GetDataTableFD_FLD_LUONG_Type3()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "MA_CV");
            AddRowFD_FLD(ref dtKQ, "MA_NCC");
            AddRowFD_FLD(ref dtKQ, "MA_CBO");
            AddRowFD_FLD(ref dtKQ, "MA_NCBO");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the inventory type 4 list, which has the same 22 named fields as type 3 and 52
        /// rows in all.
        /// </summary>
        public DataTable GetDataTableFD_FLD_VTHH_Type4()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the tools list with the same 52 fields as the inventory type 4 list.
        /// </summary>
        public DataTable GetDataTableFD_FLD_CCDC_Type4()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the inventory type 5 list, which has the same 22 named fields as types 3 and 4
        /// and 52 rows.
        /// </summary>
        public DataTable GetDataTableFD_FLD_VTHH_Type5()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the tools list with the same 52 fields as the inventory type 5 list.
        /// </summary>
        public DataTable GetDataTableFD_FLD_CCDC_Type5()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll type 4 list, with the same 56 fields as payroll type 3: 26 named
        /// fields, then C01 to C30 as numbers 27 to 56.
        /// </summary>
        public DataTable GetDataTableFD_FLD_LUONG_Type4()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "MA_CV");
            AddRowFD_FLD(ref dtKQ, "MA_NCC");
            AddRowFD_FLD(ref dtKQ, "MA_CBO");
            AddRowFD_FLD(ref dtKQ, "MA_NCBO");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the payroll type 5 list, also identical to payroll types 3 and 4, with 56 rows.
        /// </summary>
        public DataTable GetDataTableFD_FLD_LUONG_Type5()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "SO_CTGS");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTGS");
            AddRowFD_FLD(ref dtKQ, "MA_CTU");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_NO");
            AddRowFD_FLD(ref dtKQ, "SO_CTU_CO");
            AddRowFD_FLD(ref dtKQ, "HO_TEN");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "MA_NTE");
            AddRowFD_FLD(ref dtKQ, "TYGIA_TTE");
            AddRowFD_FLD(ref dtKQ, "MA_TKDU");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "THUYETMINH");
            AddRowFD_FLD(ref dtKQ, "SO_CTUNHAP");
            AddRowFD_FLD(ref dtKQ, "SO_CTUXUAT");
            AddRowFD_FLD(ref dtKQ, "MA_CV");
            AddRowFD_FLD(ref dtKQ, "MA_NCC");
            AddRowFD_FLD(ref dtKQ, "MA_CBO");
            AddRowFD_FLD(ref dtKQ, "MA_NCBO");


            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }

            return dtKQ;
        }
        #endregion


        /// <summary>
        /// Appends one field row whose FIELD_NUMB is the row count before adding, plus one. Numbers
        /// are therefore 1-based and consecutive while rows are added only through this method, and
        /// an empty table gets 1. The table is changed in place and never replaced. It must have
        /// FIELD_ID and FIELD_NUMB columns, or the row indexer throws ArgumentException.
        /// </summary>
        public void AddRowFD_FLD(ref DataTable dt, string field_ID)
        {
            DataRow dr = dt.NewRow();
            dr["FIELD_ID"] = field_ID;
            // For example, after SO_TT and NHOM1 have been added, Rows.Count is 2, so the third
            // call stores 3. The value is taken before Rows.Add, which is why the first row gets 1
            // and not 2.
            dr["FIELD_NUMB"] = dt.Rows.Count + 1;
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// Maps report types 1 to 5 to their fixed-asset field builders. The five builders produce
        /// identical 45-row tables: 15 named fields, then C01 to C30 as numbers 16 to 45.
        /// </summary>
        public DataTable GetDataTableFD_FLD_TSCD(int reportType)
        {
            // dt is assigned on every branch, including default, so the method never returns null.
            DataTable dt = null;
            switch (reportType)
            {
                case 1:
                    dt = GetDataTableFD_FLD_TSCD_Type1();
                    break;
                case 2:
                    dt = GetDataTableFD_FLD_TSCD_Type2();
                    break;
                case 3:
                    dt = GetDataTableFD_FLD_TSCD_Type3();
                    break;
                case 4:
                    dt = GetDataTableFD_FLD_TSCD_Type4();
                    break;
                case 5:
                    dt = GetDataTableFD_FLD_TSCD_Type5();
                    break;
                // Unknown types use type 1 instead of throwing. For example, reportType 0, -1 or 7
                // all return the type 1 table.
                default:
                    dt = GetDataTableFD_FLD_TSCD_Type1();
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Private, and reached only through GetDataTableFD_FLD_TSCD. It uses SO_THE, CHITIEU_ID,
        /// NAM_SDUNG and THANGNAM_SDUNG, which the other subsystems lack, and omits SO_CTGS,
        /// MA_CTU, MA_NTE, HO_TEN and MA_TKDU.
        /// </summary>
        DataTable GetDataTableFD_FLD_TSCD_Type5()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_THE");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "CHITIEU_ID");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "NAM_SDUNG");
            AddRowFD_FLD(ref dtKQ, "THANGNAM_SDUNG");
            // With 15 named fields ahead of them, C01 is number 16 and C30 is number 45.
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the same 45-row list as type 5, with identical names and numbering.
        /// </summary>
        DataTable GetDataTableFD_FLD_TSCD_Type4()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_THE");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "CHITIEU_ID");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "NAM_SDUNG");
            AddRowFD_FLD(ref dtKQ, "THANGNAM_SDUNG");
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the same 45-row list as types 4 and 5.
        /// </summary>
        DataTable GetDataTableFD_FLD_TSCD_Type3()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_THE");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "CHITIEU_ID");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "NAM_SDUNG");
            AddRowFD_FLD(ref dtKQ, "THANGNAM_SDUNG");
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the same 45-row list as the other fixed-asset types.
        /// </summary>
        DataTable GetDataTableFD_FLD_TSCD_Type2()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_THE");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "CHITIEU_ID");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "NAM_SDUNG");
            AddRowFD_FLD(ref dtKQ, "THANGNAM_SDUNG");
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Also serves as the fallback for any unrecognised reportType in GetDataTableFD_FLD_TSCD.
        /// It returns the same 45 rows as types 2 to 5.
        /// </summary>
        DataTable GetDataTableFD_FLD_TSCD_Type1()
        {
            DataTable dtKQ = new DataTable();
            dtKQ.Columns.Add("UNIQUEID", typeof(int));
            dtKQ.Columns.Add("MA_BIEU");
            dtKQ.Columns.Add("FIELD_ID");
            dtKQ.Columns.Add("FIELD_NUMB", typeof(int));

            AddRowFD_FLD(ref dtKQ, "SO_TT");
            AddRowFD_FLD(ref dtKQ, "NHOM1");
            AddRowFD_FLD(ref dtKQ, "NHOM2");
            AddRowFD_FLD(ref dtKQ, "NHOM3");
            AddRowFD_FLD(ref dtKQ, "NHOM4");
            AddRowFD_FLD(ref dtKQ, "NHOM5");
            AddRowFD_FLD(ref dtKQ, "NGAY_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_CTU");
            AddRowFD_FLD(ref dtKQ, "SO_THE");
            AddRowFD_FLD(ref dtKQ, "DIEN_GIAI");
            AddRowFD_FLD(ref dtKQ, "CHI_TIEU");
            AddRowFD_FLD(ref dtKQ, "CHITIEU_ID");
            AddRowFD_FLD(ref dtKQ, "MA_SO");
            AddRowFD_FLD(ref dtKQ, "NAM_SDUNG");
            AddRowFD_FLD(ref dtKQ, "THANGNAM_SDUNG");
            for (int i = 1; i < 10; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C0" + i);
            }
            for (int i = 10; i < 31; i++)
            {
                AddRowFD_FLD(ref dtKQ, "C" + i);
            }
            return dtKQ;
        }

        /// <summary>
        /// Builds the period choices for report filters: MA holds an expression text and TEN holds
        /// its label, 28 rows in all. The expressions are stored as plain strings. Nothing here
        /// parses or checks them, so a typo in one surfaces only where the text is later used.
        /// </summary>
        public DataTable GetThoiGian_FD_2()
        {
            // Same initializer pattern as the fixed-asset grouping list: two untyped string
            // columns.
            var dt = new DataTable { Columns = { "MA", "TEN" } };
            DataRow dr = null;

            dr = dt.NewRow();
            // This row bounds ngay_ctu by ngay1 and ngay2. Later rows use the same pair as period
            // start and end, for example the year-start-to-period-start row stops at ngay_ctu <
            // ngay1.
            dr["MA"] = @"Betw(ngay_ctu,ngay1,ngay2)";
            dr["TEN"] = "Kỳ này";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // The twelve month rows share one pattern: dDau_Tn and dCuoi_Tn bound month n. For
            // example, the row labelled month 5 uses dDau_T5 and dCuoi_T5.
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T1,dCuoi_T1)";
            dr["TEN"] = "Tháng 1";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T2,dCuoi_T2)";
            dr["TEN"] = "Tháng 2";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T3,dCuoi_T3)";
            dr["TEN"] = "Tháng 3";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T4,dCuoi_T4)";
            dr["TEN"] = "Tháng 4";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T5,dCuoi_T5)";
            dr["TEN"] = "Tháng 5";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T6,dCuoi_T6)";
            dr["TEN"] = "Tháng 6";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T7,dCuoi_T7)";
            dr["TEN"] = "Tháng 7";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T8,dCuoi_T8)";
            dr["TEN"] = "Tháng 8";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T9,dCuoi_T9)";
            dr["TEN"] = "Tháng 9";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T10,dCuoi_T10)";
            dr["TEN"] = "Tháng 10";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T11,dCuoi_T11)";
            dr["TEN"] = "Tháng 11";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_T12,dCuoi_T12)";
            dr["TEN"] = "Tháng 12";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // The four quarter rows follow the same pattern with Quy1 to Quy4 in the bound names.
            dr["MA"] = @"Betw(Ngay_ctu,dDau_Quy1,dCuoi_Quy1)";
            dr["TEN"] = "Quý 1";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_Quy2,dCuoi_Quy2)";
            dr["TEN"] = "Quý 2";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_Quy3,dCuoi_Quy3)";
            dr["TEN"] = "Quý 3";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_Quy4,dCuoi_Quy4)";
            dr["TEN"] = "Quý 4";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // The half-year and nine-month rows each use their own pair of bound names. 6T and
            // 6TCuoi are labelled as the first and last six months of the year.
            dr["MA"] = @"Betw(Ngay_ctu,dDau_6T,dCuoi_6T)";
            dr["TEN"] = "6 tháng đầu năm";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_9T,dCuoi_9T)";
            dr["TEN"] = "9 tháng";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_6TCuoi,dCuoi_6TCuoi)";
            dr["TEN"] = "6 tháng cuối năm";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // This is the only row that tests for an empty document date instead of a range. It
            // picks records that carry no ngay_ctu.
            dr["MA"] = @"Empty(ngay_ctu)";
            dr["TEN"] = "Đầu năm";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(ngay_ctu,ngay_dnam,ngay_cnam)";
            dr["TEN"] = "Cả năm";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(Ngay_ctu,dDau_KyTruoc,dCuoi_KyTruoc)";
            dr["TEN"] = "Kỳ báo cáo trước";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // Unlike the Betw rows, this one writes the comparison out with a strict upper bound.
            // ngay_ctu < ngay1 leaves out the period's first day, so the range ends just before
            // the period starts.
            dr["MA"] = @"(ngay_ctu>=ngay_dnam and ngay_ctu <ngay1)";
            dr["TEN"] = "Từ đầu năm đến đầu kỳ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"Betw(ngay_ctu,ngay_dnam,ngay2)";
            dr["TEN"] = "Từ đầu năm đến cuối kỳ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // The three from-the-beginning rows add !Empty(ngay_ctu), so records without a date,
            // which the year-opening row selects, are kept out of these ranges.
            dr["MA"] = @"(ngay_ctu<ngay_dnam And !Empty(ngay_ctu))";
            dr["TEN"] = "Từ khởi đầu đến đầu năm";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"(ngay_ctu<ngay1 And !Empty(ngay_ctu))";
            dr["TEN"] = "Từ khởi đầu đến đầu kỳ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            // <= includes the period end date itself, unlike the strict < used against ngay_dnam
            // and ngay1 in the two rows above.
            dr["MA"] = @"(ngay_ctu<=ngay2 And !Empty(ngay_ctu))";
            dr["TEN"] = "Từ khởi đầu đến cuối kỳ";
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Builds an alternative period list with two symbolic codes instead of expressions:
        /// KY_NAY, labelled current period, and CUNGKY_NAMTRUOC, labelled same period last year.
        /// The codes are plain strings with no syntax of their own here.
        /// </summary>
        public DataTable GetThoiGian_FD_2_KTCB()
        {
            var dt = new DataTable { Columns = { "MA", "TEN" } };
            DataRow dr = null;

            dr = dt.NewRow();
            dr["MA"] = @"KY_NAY";
            dr["TEN"] = "Kỳ này";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"CUNGKY_NAMTRUOC";
            dr["TEN"] = "Cùng kỳ năm trước";
            dt.Rows.Add(dr);

            return dt;
        }

        /// <summary>
        /// Builds the subsystem list. VTHH, CCDC, LUONG and TSCD each have their own case in
        /// GetDataTableNhom(String), while KTCB reaches that method's default list. Adding a code
        /// here does not give it its own grouping list.
        /// </summary>
        public DataTable GetDM_PHAN_HE()
        {
            var dt = new DataTable { Columns = { "MA", "TEN" } };
            DataRow dr = null;

            dr = dt.NewRow();
            dr["MA"] = @"KTCB";
            dr["TEN"] = "Kế toán cơ bản";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"VTHH";
            dr["TEN"] = "Vật tư hàng hóa";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"CCDC";
            dr["TEN"] = "Công cụ, dụng cụ";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"LUONG";
            dr["TEN"] = "Kế toán lương";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["MA"] = @"TSCD";
            dr["TEN"] = "Tài sản cố định";
            dt.Rows.Add(dr);

            return dt;
        }
    }
}
