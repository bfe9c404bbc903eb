using System;
using System.Collections;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        private IFS2008_DataGridView dgr;
        private IFS2008_CheckBox ckDM_BAOCAO__TONGHOP_DV;
        private IFS2008_CheckBox ckDM_BAOCAO__QUYDOI_NTE;
        private IFS2008_DateTextBox dtDM_BACAO__LUYKE;
        private IFS2008_DateTextBox dtDM_BACAO__NGAY_CUOI;
        private IFS2008_DateTextBox dtDM_BACAO__NGAY_DAU;
        private IFS2008_ComboBox cbbDM_BAOCAO__TITLE4;
        private IFS2008_ComboBox cbbDM_BAOCAO__TITLE3;
        private IFS2008_ComboBox cbbDM_BAOCAO__TITLE2;
        private IFS2008_ComboBox cbbDM_BAOCAO__TITLE1;
        private IFS2008_CheckBox ck_KiBaoCao;
        private IFS2008_CheckBox ckDM_BAOCAO__KYTEN_NLB;
        private IFS2008_CheckBox ckDM_BAOCAO__TITLE5;
        private IFS2008_CheckBox ckDM_BAOCAO__TITLE4;
        private IFS2008_CheckBox ckDM_BAOCAO__TITLE3;
        private IFS2008_CheckBox ckDM_BAOCAO__TITLE2;
        private IFS2008_CheckBox ckDM_BAOCAO__TITLE1;
        private IFS2008_ComboBox cbbDM_BAOCAO__TITLE5;
        private IFS2008_TextBox txtDM_BACAO__MAU_SO;
        private IFS2008_TextBox txtDM_BAOCAO__TITLE;
        private IFS2008_TextBox txtDM_BAOCAO__NOIBANHANH;
        private IFS2008_DateTextBox dtDM_BAOCAO__NGAY_IN;
        private IFS2008_ComboBox cbbDM_TTE__MA_TTE;
        private IFS2008_CheckBox ckDM_BAOCAO__IN_DVT;
        private IFS2008_ComboBox cbbDM_TTE__TEN_DVT;
        private IFS2008_TextBoxNumber txtDM_TTE__TYGIA_NTE;
        private IFS2008_NumericUpDown nudDM_BAOCAO__LEFTMARGIN;
        private IFS2008_RadioButton rdDM__BAOCAO__ORIENTATIO_Por;
        private IFS2008_ComboBox cbbPageprint;
        private IFS2008_NumericUpDown nudDM_BAOCAO__BOTTOMMARGIN;
        private IFS2008_NumericUpDown nudDM_BAOCAO__TOPMARGIN;
        private IFS2008_CheckBox ckDM_BAOCAO__XACNHAN_KHOBAC;
		private IFS2008_CheckBox ckDM_BAOCAO__IN_HEADER;
        private IFS2008_TextBox txtDM_BAOCAO__CHILD_TITLE;
        public IFS2008_CheckBox ckTK_TUDONG;
        private IFS2008_CheckBox ckDM_BAOCAO__IN_CHITIET;
        private IFS2008_TextBox txtDM_BAOCAO__LABEL_TITLE5;
        private IFS2008_TextBox txtDM_BAOCAO__LABEL_TITLE4;
        private IFS2008_TextBox txtDM_BAOCAO__LABEL_TITLE3;
        private IFS2008_TextBox txtDM_BAOCAO__LABEL_TITLE2;
        private IFS2008_TextBox txtDM_BAOCAO__LABEL_TITLE1;
        private IFS2008_ComboBox cbbDM_BAOCAO__SHOWNAME_TITLE1;
        private IFS2008_ComboBox cbbDM_BAOCAO__SHOWNAME_TITLE5;
        private IFS2008_ComboBox cbbDM_BAOCAO__SHOWNAME_TITLE4;
        private IFS2008_ComboBox cbbDM_BAOCAO__SHOWNAME_TITLE3;
        private IFS2008_ComboBox cbbDM_BAOCAO__SHOWNAME_TITLE2;
        private IFS2008_RadioButton rd_DM_BAOCA__KHAUHAO_HAOMON__ALL;
        private IFS2008_RadioButton rd_DM_BAOCA__KHAUHAO_HAOMON__HM;
        private IFS2008_CheckBox ck_DM_BAOCAO__CHIAPHAN_TUDONG;
        private IFS2008_Panel pnLOCTHEO_DKPS;
        private IFS2008_ComboBox cbb_DM_BAOCAO__LOCTHEO_DKPS;
        private IFS2008_CheckBox ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC;
        private IFS2008_CheckBox ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN;
#if REPEAT_PIECE // repeats fields of frmTotalReport.Load.cs; that copy is built
        private CSupportForDR supportDR;
        private string strPhanhe;
#endif


        /// <summary>
        /// Builds the parameter set passed to report generation, with one key per report option.
        /// Hashtable.Add throws ArgumentException when a key is already present, so two grid rows
        /// that map to the same key stop the whole build unless that key is guarded by ContainsKey,
        /// as it is for MA_VTU, MA_NVTU, USER_NAME, MA_DONVI and the default case.
        /// </summary>
        private Hashtable AddDatatoHastable()
        {
            int num;
            if (this.rdDM__BAOCAO__ORIENTATIO_Por.Checked)
            {
                num = 1;
            }
            else
            {
                num = 2;
            }
            Hashtable val = new Hashtable();
            if (!this.dtDM_BACAO__NGAY_DAU.isTextNull)
            {
                // The control's year is overwritten with the report year before the date is read,
                // so only the day and month typed by the user are kept. This changes the control
                // itself, and Convert.ToInt32 throws if m_strNamBC is not numeric.
                this.dtDM_BACAO__NGAY_DAU.Year = Convert.ToInt32(frmParent.m_strNamBC);
                val.Add("NGAY_DAU", this.dtDM_BACAO__NGAY_DAU.Date_DatabaseType);
            }
            else
            {
                // An empty start date becomes the current moment, including the time of day,
                // rather than the start of the report year.
                val.Add("NGAY_DAU", DateTime.Now);
            }
            if (!this.dtDM_BACAO__NGAY_CUOI.isTextNull)
            {
                this.dtDM_BACAO__NGAY_CUOI.Year = Convert.ToInt32(frmParent.m_strNamBC);
                val.Add("NGAY_CUOI", this.dtDM_BACAO__NGAY_CUOI.Date_DatabaseType);
            }
            else
            {
                val.Add("NGAY_CUOI", DateTime.Now);
            }
            if (this.dtDM_BAOCAO__NGAY_IN.isTextNull)
            {
                // An empty print date stores the NpgsqlDbType.Date enum member, not a DateTime.
                // Consumers of NGAY_IN and NGAY_KDAU must check the value's type before treating
                // it as a date.
                val.Add("NGAY_IN", NpgsqlTypes.NpgsqlDbType.Date);
            }
            else
            {
                val.Add("NGAY_IN", this.dtDM_BAOCAO__NGAY_IN.Date_DatabaseType);
            }
            if (!this.dtDM_BACAO__LUYKE.isTextNull)
            {
                val.Add("NGAY_KDAU", this.dtDM_BACAO__LUYKE.Date_DatabaseType);
            }
            else
            {
                val.Add("NGAY_KDAU", NpgsqlTypes.NpgsqlDbType.Date);
            }
            // Each grid row with a chosen code adds its code under a mapped key. A row without a
            // code adds the same key with an empty string, so the key is present either way.
            for (int i = 0; i < this.dgr.RowCount; i++)
            {
                if (this.dgr["MA_VALUE", i].Value != null)
                {
                    String str;
                    // DM_LQUAN must be non-null on every row, because ToString on a null cell
                    // value throws.
                    str = this.dgr["DM_LQUAN", i].Value.ToString();
                    // Only the segment after the first underscore is used for matching, so
                    // "DM_KMCP" becomes "KMCP" and "A_B_C" becomes "B". A value without an
                    // underscore is matched as it stands.
                    if (str.Contains("_"))
                    {
                        str = this.dgr["DM_LQUAN", i].Value.ToString().Split('_')[1].ToString();
                    }
                    string str2;
                    switch (str)
                    {
                        case "LOAIKHOAN":
                            // A null MA_LQUAN adds nothing for this row. So do MA_LQUAN values
                            // other than the two listed, and the report then gets no key for this
                            // category.
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("KHOAN"))
                                {
                                    val.Add("MA_LOAIKHOAN", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("LOAI"))
                                {
                                    val.Add("MA_LOAI", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "KMCP":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MUC"))
                                {
                                    val.Add("MA_MUC", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("TIEUMUC"))
                                {
                                    val.Add("MA_KMCP", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "NVON":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NVON"))
                                {
                                    val.Add("MA_NVON", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NNVON"))
                                {
                                    val.Add("MA_NNVON", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NNVON2"))
                                {
                                    val.Add("MA_NNVON2", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "CPXD":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MA_CPXD"))
                                {
                                    val.Add("MA_CPXD", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MA_NPCHI"))
                                {
                                    val.Add("MA_NPCHI", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "DTPN":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                // Every MA_LQUAN other than "NDTPN" falls through to MA_DTPN, so
                                // DTPN rows always add a key when MA_LQUAN is set. DTTH and LQ2
                                // follow the same pattern.
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NDTPN"))
                                {
                                    val.Add("MA_NDTPN", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else
                                {
                                    val.Add("MA_DTPN", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "DTTH":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NDTTH"))
                                {
                                    val.Add("MA_NDTTH", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else
                                {
                                    val.Add("MA_DTTH", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "LQ2":
                            if (this.dgr["MA_LQUAN", i].Value != null)
                            {
                                if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NLQ2"))
                                {
                                    val.Add("MA_NLQ2", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                                else
                                {
                                    val.Add("MA_LQ2", this.dgr["MA_VALUE", i].Value.ToString());
                                }
                            }
                            break;
                        case "HHOA":
                            // HHOA and CCDC both feed MA_VTU. Whichever of these rows comes first
                            // in the grid supplies the value, and later rows are ignored.
                            if (!val.ContainsKey("MA_VTU"))
                            {
                                val.Add("MA_VTU", this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                        case "CCDC":
                            if (!val.ContainsKey("MA_VTU"))
                            {
                                val.Add("MA_VTU", this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                        case "NCCDC":
                            if (!val.ContainsKey("MA_NVTU"))
                            {
                                val.Add("MA_NVTU", this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                        case "USERS":
                            if (!val.ContainsKey("USER_NAME"))
                            {
                                val.Add("USER_NAME", this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                        case "DONVI":
                            if (!val.ContainsKey("MA_DONVI"))
                            {
                                val.Add("MA_DONVI", this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                        case "LCCDC":
                            // These four keys have no ContainsKey guard, so a second row of the
                            // same category makes Add throw.
                            val.Add("MA_LVTU", this.dgr["MA_VALUE", i].Value.ToString());
                            break;
                        case "CTUKT":
                            val.Add("MA_CTU", this.dgr["MA_VALUE", i].Value.ToString());
                            break;
                        case "NX":
                            val.Add("MA_LOHANG", this.dgr["MA_VALUE", i].Value.ToString());
                            break;
                        case "TSCD":
                            val.Add("SO_THE", this.dgr["MA_VALUE", i].Value.ToString());
                            break;
                        default:
                            // This is reached for any unlisted category, including a value with no
                            // underscore. In that case Split('_')[1] throws
                            // IndexOutOfRangeException, so unlisted categories must be named like
                            // "DM_KHO", which gives the key "MA_KHO". The full original value is
                            // re-split here, so "A_B_C" gives "MA_B" whatever str holds.
                            str2 = "MA_" + this.dgr["DM_LQUAN", i].Value.ToString().Split('_')[1];
                            if (!val.ContainsKey(str2))
                            {
                                val.Add(str2, this.dgr["MA_VALUE", i].Value.ToString());
                            }
                            break;
                    }
                }
                else
                {
                    // TSCD is tested against the whole value before any split, because the split
                    // below needs an underscore.
                    if (this.dgr["DM_LQUAN", i].Value.ToString() == "TSCD")
                    {
                        val.Add("SO_THE", "");
                    }
                    else
                    {
                        string str3;
                        // The bare "DONVI" is written back into the grid cell as "MA_DONVI" so
                        // that the split below yields "DONVI". The cell keeps the new value after
                        // this method returns.
                        if (this.dgr["DM_LQUAN", i].Value.ToString() == "DONVI")
                        {
                            this.dgr["DM_LQUAN", i].Value = "MA_DONVI";
                        }
                        // This branch requires an underscore in every DM_LQUAN value other than
                        // TSCD and DONVI. Without one, the index [1] throws. Unlike the
                        // filled-code branch, values with no underscore are not matched as they
                        // stand here.
                        str3 = this.dgr["DM_LQUAN", i].Value.ToString().Split('_')[1].ToString();
                        switch (str3)
                        {
                            case "LOAIKHOAN":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("KHOAN"))
                                    {
                                        val.Add("MA_LOAIKHOAN", "");
                                    }
                                    else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("LOAI"))
                                    {
                                        val.Add("MA_LOAI", "");
                                    }
                                }
                                break;
                            case "KMCP":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MUC"))
                                    {
                                        val.Add("MA_MUC", "");
                                    }
                                    else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("TIEUMUC"))
                                    {
                                        val.Add("MA_KMCP", "");
                                    }
                                }
                                break;
                            case "NVON":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NVON"))
                                    {
                                        val.Add("MA_NVON", "");
                                    }
                                    else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NNVON"))
                                    {
                                        val.Add("MA_NNVON", "");
                                    }
                                    else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NNVON2"))
                                    {
                                        val.Add("MA_NNVON2", "");
                                    }
                                }
                                break;
                            case "CPXD":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MA_CPXD"))
                                    {
                                        val.Add("MA_CPXD", "");
                                    }
                                    else if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("MA_NPCHI"))
                                    {
                                        val.Add("MA_NPCHI", "");
                                    }
                                }
                                break;
                            case "DTPN":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NDTPN"))
                                    {
                                        val.Add("MA_NDTPN", "");
                                    }
                                    else
                                    {
                                        val.Add("MA_DTPN", "");
                                    }
                                }
                                break;
                            case "DTTH":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NDTTH"))
                                    {
                                        val.Add("MA_NDTTH", "");
                                    }
                                    else
                                    {
                                        val.Add("MA_DTTH", "");
                                    }
                                }
                                break;
                            case "LQ2":
                                if (this.dgr["MA_LQUAN", i].Value != null)
                                {
                                    if (this.dgr["MA_LQUAN", i].Value.ToString().Equals("NLQ2"))
                                    {
                                        val.Add("MA_NLQ2", "");
                                    }
                                    else
                                    {
                                        val.Add("MA_LQ2", "");
                                    }
                                }
                                break;
                            case "HHOA":
                                if (!val.ContainsKey("MA_VTU"))
                                {
                                    val.Add("MA_VTU", "");
                                }
                                break;
                            case "CCDC":
                                if (!val.ContainsKey("MA_VTU"))
                                {
                                    val.Add("MA_VTU", "");
                                }
                                break;
                            case "NCCDC":
                                if (!val.ContainsKey("MA_NVTU"))
                                {
                                    val.Add("MA_NVTU", "");
                                }
                                break;
                            case "USERS":
                                if (!val.ContainsKey("USER_NAME"))
                                {
                                    val.Add("USER_NAME", "");
                                }
                                break;
                            case "DONVI":
                                if (!val.ContainsKey("MA_DONVI"))
                                {
                                    val.Add("MA_DONVI", "");
                                }
                                break;
                            case "LCCDC":
                                val.Add("MA_LVTU", "");
                                break;
                            case "CTUKT":
                                val.Add("MA_CTU", "");
                                break;
                            case "NX":
                                val.Add("MA_LOHANG", "");
                                break;
                            case "TSCD":
                                val.Add("SO_THE", "");
                                break;
                            default:
                                // Unlike the filled-code default, this has no ContainsKey guard,
                                // so two empty rows of the same unlisted category throw.
                                val.Add("MA_" + this.dgr["DM_LQUAN", i].Value.ToString().Split('_')[1], "");
                                break;
                        }
                    }
                }
            }
            val.Add("QUYDOI_NTE", this.ckDM_BAOCAO__QUYDOI_NTE.Checked);
            // Convert.ToDecimal throws if the rate box holds a value that cannot be converted to
            // decimal.
            val.Add("TYGIA_NTE", Convert.ToDecimal(this.txtDM_TTE__TYGIA_NTE.Value));
            val.Add("IN_DVT", this.ckDM_BAOCAO__IN_DVT.Checked);
            // Index 0 counts as no unit chosen and is sent as an empty string instead of its
            // display text.
            if (this.cbbDM_TTE__TEN_DVT.SelectedIndex == 0)
            {
                val.Add("TEN_DVT", "");
            }
            else
            {
                val.Add("TEN_DVT", this.cbbDM_TTE__TEN_DVT.Text);
            }
            val.Add("TONGHOP_DV", this.ckDM_BAOCAO__TONGHOP_DV.Checked);
			val.Add("GOP_MA_LOAI_MA_LOAIKHOAN", ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Checked);
			val.Add("GOP_MA_MUC_MA_TMUC", ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Checked);

            val.Add("AUTO_TK", this.ckTK_TUDONG.Checked);
            // The flag is inverted: a checked box sends false.
            val.Add("IN_HEADER", !this.ckDM_BAOCAO__IN_HEADER.Checked);
            val.Add("CHILD_TITLE", this.txtDM_BAOCAO__CHILD_TITLE.Text.Trim());
            val.Add("TITLE", this.txtDM_BAOCAO__TITLE.Text);
            val.Add("LABEL_TITLE1", this.txtDM_BAOCAO__LABEL_TITLE1.Text);
            val.Add("LABEL_TITLE2", this.txtDM_BAOCAO__LABEL_TITLE2.Text);
            val.Add("LABEL_TITLE3", this.txtDM_BAOCAO__LABEL_TITLE3.Text);
            val.Add("LABEL_TITLE4", this.txtDM_BAOCAO__LABEL_TITLE4.Text);
            val.Add("LABEL_TITLE5", this.txtDM_BAOCAO__LABEL_TITLE5.Text);
            // The selected currency code is used only when conversion is on. Otherwise the
            // currency comes from the DEFA_DONVI_TT system variable.
            if (this.ckDM_BAOCAO__QUYDOI_NTE.Checked)
            {
                val.Add("MA_NTE", this.cbbDM_TTE__MA_TTE.Text);
            }
            else
            {
                ArrayList list = this.supportDR.m_getData.GetColAsArrayList("SELECT \"GIA_TRI\" FROM \"BIEN_HT\" where \"TEN_BIEN\"='DEFA_DONVI_TT' ");
                // list[0] throws if BIEN_HT has no DEFA_DONVI_TT row, so that row is required
                // whenever conversion is off. Only the first returned row is used.
                val.Add("MA_NTE", list[0].ToString());
            }
            val.Add("TITLE1", this.getItemIncbb(this.cbbDM_BAOCAO__TITLE1));
            val.Add("TITLE2", this.getItemIncbb(this.cbbDM_BAOCAO__TITLE2));
            val.Add("TITLE3", this.getItemIncbb(this.cbbDM_BAOCAO__TITLE3));
            val.Add("TITLE4", this.getItemIncbb(this.cbbDM_BAOCAO__TITLE4));
            val.Add("TITLE5", this.getItemIncbb(this.cbbDM_BAOCAO__TITLE5));
			// The raw selected index is sent, so -1 means nothing is selected, and the meaning of
			// each index depends on the order of the combo box items.
			val.Add("SHOWNAME_TITLE1", this.cbbDM_BAOCAO__SHOWNAME_TITLE1.SelectedIndex);
            val.Add("SHOWNAME_TITLE2", this.cbbDM_BAOCAO__SHOWNAME_TITLE2.SelectedIndex);
            val.Add("SHOWNAME_TITLE3", this.cbbDM_BAOCAO__SHOWNAME_TITLE3.SelectedIndex);
            val.Add("SHOWNAME_TITLE4", this.cbbDM_BAOCAO__SHOWNAME_TITLE4.SelectedIndex);
            val.Add("SHOWNAME_TITLE5", this.cbbDM_BAOCAO__SHOWNAME_TITLE5.SelectedIndex);
			val.Add("SHOWTITLE1", this.ckDM_BAOCAO__TITLE1.Checked);
            val.Add("SHOWTITLE2", this.ckDM_BAOCAO__TITLE2.Checked);
            val.Add("SHOWTITLE3", this.ckDM_BAOCAO__TITLE3.Checked);
            val.Add("SHOWTITLE4", this.ckDM_BAOCAO__TITLE4.Checked);
            val.Add("SHOWTITLE5", this.ckDM_BAOCAO__TITLE5.Checked);
            val.Add("MAU_SO", CSupportMethod.replace(this.txtDM_BACAO__MAU_SO.Text));
            val.Add("NOIBANHANH", CSupportMethod.replace(this.txtDM_BAOCAO__NOIBANHANH.Text));
            // The flag is inverted, as IN_HEADER is: a checked box sends false.
            val.Add("IN_KYTEN", !this.ckDM_BAOCAO__KYTEN_NLB.Checked);
            val.Add("XACNHAN_KHOBAC", this.ckDM_BAOCAO__XACNHAN_KHOBAC.Checked);
            val.Add("IN_CHITIET", this.ckDM_BAOCAO__IN_CHITIET.Checked);
            val.Add("PAGEOUTPUT", this.cbbPageprint.Text);
            // This is 1 when the portrait radio button is checked and 2 otherwise.
            val.Add("ORIENTATIO", num);
            // Convert.ToInt32 rounds the decimal margin to the nearest integer, with halves going
            // to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
            val.Add("LEFTMARGIN", Convert.ToInt32(this.nudDM_BAOCAO__LEFTMARGIN.Value));
            val.Add("TOPMARGIN", Convert.ToInt32(this.nudDM_BAOCAO__TOPMARGIN.Value));
            val.Add("BOTTOMMARGIN", Convert.ToInt32(this.nudDM_BAOCAO__BOTTOMMARGIN.Value));
            val.Add("SHOWDATE", this.ck_KiBaoCao.Checked);
            // 0 means the all option, 2 means the HM option, and 1 means neither button is
            // checked. The value 1 is therefore the fallback, not a third button.
            if (this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Checked)
            {
                val.Add("KHAUHAO_HAOMON", 0);
            }
            else if (this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Checked)
            {
                val.Add("KHAUHAO_HAOMON", 2);
            }
            else
            {
                val.Add("KHAUHAO_HAOMON", 1);
            }
            // CHIAPHAN_TUDONG is present only for the KTCB module, so consumers must allow for the
            // key being absent. A null strPhanhe makes Equals throw here.
            if (this.strPhanhe.Equals("KTCB"))
            {
                val.Add("CHIAPHAN_TUDONG", this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Checked);
            }
            // MA_DKPS depends on the panel's visibility, not on a selection, so it can be added
            // with a null SelectedValue. When the panel is hidden the key is absent.
            if (this.pnLOCTHEO_DKPS.Visible)
            {
                val.Add("MA_DKPS", this.cbb_DM_BAOCAO__LOCTHEO_DKPS.SelectedValue);
            }
            return val;
        }
    }
}
