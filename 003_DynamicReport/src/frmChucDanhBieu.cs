/*
 * Edits the per-zone sign-off text of one report, the row of DM_BAOCAO whose KEY matches the code
 * given to the constructor. On load it reads the zone titles and names, plus the show/hide flags,
 * into five text-box pairs and five checkboxes. The update button writes them all back, marks the
 * row with CAPNHAT_CHUCDANH = true, sets isCapNhat and closes the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace DynamicReport
{
    public partial class frmChucDanhBieu : frmDReport_Parent
    {
        /// <summary>
        /// Becomes true only after UpdateBySql returns without throwing. It stays false if the form
        /// is closed with the exit button or the save fails.
        /// </summary>
        public Boolean isCapNhat {get; set;}
        Hashtable hsChucDanhBieu = new Hashtable();
        DataTable dtChucDanhBieu = new DataTable();

        /// <summary>
        /// These field initializers run before the constructor body, so frmParent.m_strCon must
        /// already hold the connection string when the form is created.
        /// </summary>
        CGetData getData = new CGetData(frmParent.m_strCon);
        CUpdateData update = new CUpdateData(frmParent.m_strCon);
        public frmChucDanhBieu(string Mabieu)
        {
            InitializeComponent();
            this.Mabieu = Mabieu;
            this.Text = "Cập nhật chức danh báo cáo";
        }
        private string Mabieu;
        private string[] anHienVung;
        private string papersize;
        private int orientation;
        private int paperStyle;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null value becomes the empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? String.Empty : value.Replace("'", "''");
        }

        private void frmChucDanhBieu_Load(object sender, EventArgs e)
        {
            string sql = @" select  ""CHUCDANH_VUNG1"", ""TEN_VUNG1"", ""CHUCDANH_VUNG2"", ""TEN_VUNG2"", ""CHUCDANH_VUNG3"", ""TEN_VUNG3"", ""CHUCDANH_VUNG4"", ""TEN_VUNG4"", ""CHUCDANH_VUNG5"", ""TEN_VUNG5"", ""AN_HIEN_VUNG"",  ""PAGEOUTPUT"", ""ORIENTATIO"" from ""DM_BAOCAO"" where ""KEY"" = '"+SqlText(Mabieu)+@"'";

                try
                {
                    dtChucDanhBieu = getData.GetDataTableBySql(sql);
                    // Rows[0] throws when no row has this KEY. The catch below then shows the
                    // exception text and the boxes stay empty.
                    txt_ChucVu_Vung1.Text = dtChucDanhBieu.Rows[0]["CHUCDANH_VUNG1"].ToString();
                    txt_Ten_Vung1.Text = dtChucDanhBieu.Rows[0]["TEN_VUNG1"].ToString();
                    txt_ChucVu_Vung2.Text = dtChucDanhBieu.Rows[0]["CHUCDANH_VUNG2"].ToString();
                    txt_Ten_Vung2.Text = dtChucDanhBieu.Rows[0]["TEN_VUNG2"].ToString();
                    txt_ChucVu_Vung3.Text = dtChucDanhBieu.Rows[0]["CHUCDANH_VUNG3"].ToString();
                    txt_Ten_Vung3.Text = dtChucDanhBieu.Rows[0]["TEN_VUNG3"].ToString();
                    txt_ChucVu_Vung4.Text = dtChucDanhBieu.Rows[0]["CHUCDANH_VUNG4"].ToString();
                    txt_Ten_Vung4.Text = dtChucDanhBieu.Rows[0]["TEN_VUNG4"].ToString();
                    txt_ChucVu_Vung5.Text = dtChucDanhBieu.Rows[0]["CHUCDANH_VUNG5"].ToString();
                    txt_Ten_Vung5.Text = dtChucDanhBieu.Rows[0]["TEN_VUNG5"].ToString();

                    // AN_HIEN_VUNG holds five comma-separated slots, and slot i contains the digit
                    // i when zone i is shown; for example "1,,3,,5" checks zones 1, 3 and 5. With
                    // fewer than five slots the indexing throws, and the boxes filled before that
                    // point keep their values.
                    anHienVung = dtChucDanhBieu.Rows[0]["AN_HIEN_VUNG"].ToString().Split(',');
                    cb_AnHien_Vung1.Checked = anHienVung[0].Trim().Equals("1")? true:false;
                    cb_AnHien_Vung2.Checked = anHienVung[1].Trim().Equals("2")? true:false;
                    cb_AnHien_Vung3.Checked = anHienVung[2].Trim().Equals("3") ? true : false;
                    cb_AnHien_Vung4.Checked = anHienVung[3].Trim().Equals("4") ? true:false;
                    cb_AnHien_Vung5.Checked = anHienVung[4].Trim().Equals("5") ? true : false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

        }

        private void ifS2008_Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the same layout the load step reads. The last slot has no trailing comma,
                // so there are always four commas; zones 1, 2 and 4 checked give "1,2,,4,".
                string vungLap = String.Empty;
                vungLap += cb_AnHien_Vung1.Checked ? "1," : ",";
                vungLap += cb_AnHien_Vung2.Checked ? "2," : ",";
                vungLap += cb_AnHien_Vung3.Checked ? "3," : ",";
                vungLap += cb_AnHien_Vung4.Checked ? "4," : ",";
                vungLap += cb_AnHien_Vung5.Checked ? "5" : "";

            string    sql =   @"update ""DM_BAOCAO"" set ""CHUCDANH_VUNG1"" = '"+SqlText(txt_ChucVu_Vung1.Text) + @"' , ""TEN_VUNG1"" = '" + SqlText(txt_Ten_Vung1.Text) + @"' , ""CHUCDANH_VUNG2"" = '" + SqlText(txt_ChucVu_Vung2.Text) + @"' , ""TEN_VUNG2"" = '" + SqlText(txt_Ten_Vung2.Text) + @"' , ""CHUCDANH_VUNG3"" = '" + SqlText(txt_ChucVu_Vung3.Text) + @"' , ""TEN_VUNG3"" = '" + SqlText(txt_Ten_Vung3.Text) + @"', ""CHUCDANH_VUNG4"" = '" + SqlText(txt_ChucVu_Vung4.Text) + @"' , ""TEN_VUNG4"" = '" + SqlText(txt_Ten_Vung4.Text) + @"' , ""CHUCDANH_VUNG5"" = '" + SqlText(txt_ChucVu_Vung5.Text) + @"' , ""TEN_VUNG5"" = '" + SqlText(txt_Ten_Vung5.Text) + @"' , ""AN_HIEN_VUNG"" =  '"+vungLap+@"',  ""CAPNHAT_CHUCDANH"" = true where ""KEY"" = '" + SqlText(Mabieu) + @"'";
            update.UpdateBySql(sql);
            // Runs only when the update succeeded. On an exception the form stays open and shows a
            // generic message instead.
            isCapNhat = true;
            this.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Có lỗi trong quá trình nhập liệu");

            }
        }

        private void ifS2008_Button2_Click(object sender, EventArgs e)
        {
            // Closes without writing anything, so isCapNhat keeps its previous value.
            this.Close();
        }
    }
}
