/*
 * Copies one saved report-settings record from this.Data into the form's controls and adjusts
 * which option panels and toolbar items appear for the report's module and key. Row 0 drives the
 * layout choices and the optional DKPS filter lookup. The loop then writes each row's stored
 * values into the controls. For the CNO_AUTO form it also loads five NHOM grouping definitions
 * from FD_FLD and keeps their display texts in temCbb_NHOM_CN_AUTO. loadCbbTHANGQUY separately
 * refills the month/quarter picker.
 */
namespace DynamicReport
{
    using DynamicReport;
    using IFS2008_Controls;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// Fills the settings controls from this.Data. Module and key decide which panels show; the
        /// loop writes every row, so with several rows the last row's values win. Row 0 must exist.
        /// </summary>
        private void loadData()
        {
            // The module test reads the PHANHE_KT column of row 0, while the DKPS test further
            // down reads the form's own PHANHE_KT property, so the two can disagree.
            if (this.Data.Rows[0]["PHANHE_KT"].ToString().Equals("TSCD"))
            {
                this.pn_TSCD.Visible = true;
                // The TSCD panel takes the CTGS panel's position, so both share one slot; pn_CTGS
                // is only made visible for the SO_CTGS key.
                this.pn_TSCD.Location = this.pn_CTGS.Location;
            }
            else if (this.Data.Rows[0]["PHANHE_KT"].ToString().Equals("KTCB"))
            {
                this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Visible = true;
            }
            // The key switch runs after the module check, so its settings win, and keys not listed
            // leave the panels as they are.
            string str = this.Data.Rows[0]["KEY"].ToString();
            switch (str)
            {
                case "F02_2AH":
                    this.pn_KINHPHI_DUYET.Visible = true;
                    this.pn_KINHPHI_DUYET.Location = this.pn_CTGS.Location;
                    break;

                case "SO_CTGS":
                    this.pn_CTGS.Visible = true;
                    this.BinCbb_CTGS();
                    break;

                case "SO_TK":
                case "SOCAI_NKCH":
                case "642025505_SOCAI_NKCH":
                    this.lbl_SO_TK.Visible = true;
                    break;

                case "SCT_TSCD1":
                case "SCT_TSCD2":
                    // This hides the TSCD panel that the module check may have just shown: a TSCD
                    // module with key SCT_TSCD1 ends with the panel hidden.
                    this.pn_TSCD.Visible = false;
                    break;
            }
            // Convert.ToBoolean throws on a DBNull LOCTHEO_DKPS, so row 0 needs a value there. The
            // panel only opens for the KTCB, VTHH, CCDC and LUONG modules.
            if (Convert.ToBoolean(this.Data.Rows[0]["LOCTHEO_DKPS"]) && (((this.PHANHE_KT.Equals("KTCB") || this.PHANHE_KT.Equals("VTHH")) || this.PHANHE_KT.Equals("CCDC")) || this.PHANHE_KT.Equals("LUONG")))
            {
                this.pnLOCTHEO_DKPS.Visible = true;
                // Sorting is turned off so the combo keeps the query's order, which puts
                // IS_DEFAULT rows first.
                this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Sorted = false;
                // Doubling each single quote keeps a quote inside the module code within the SQL
                // string literal.
                DataTable dataTableBySql = this.supportDR.m_getData.GetDataTableBySql(" select * from \"DM_DKPS\" where \"MA_PH\" = '" + this.PHANHE_KT.Replace("'", "''") + "' order by \"IS_DEFAULT\" desc ");
                this.cbb_DM_BAOCAO__LOCTHEO_DKPS.DataSource = dataTableBySql;
                this.cbb_DM_BAOCAO__LOCTHEO_DKPS.DisplayMember = "TEN_DKPS";
                this.cbb_DM_BAOCAO__LOCTHEO_DKPS.ValueMember = "MA_DKPS";
                // Preselects the first default entry. If no row has IS_DEFAULT set, the combo
                // keeps whatever selection data binding gave it.
                DataRow[] rowArray = dataTableBySql.Select(" IS_DEFAULT = true ");
                if (rowArray.Length != 0)
                {
                    this.cbb_DM_BAOCAO__LOCTHEO_DKPS.SelectedValue = rowArray[0]["MA_DKPS"];
                }
            }
            foreach (DataRow row in this.Data.Rows)
            {
                // Once a row has REPORTTYPE "0", the format button and its separator stay hidden,
                // because nothing here shows them again.
                if (row["REPORTTYPE"].ToString().Equals("0"))
                {
                    this.mainToolbar.Items["btnDinhDangbieu"].Visible = false;
                    this.mainToolbar.Items["toolStripSeparator9"].Visible = false;
                }
                // DBNull.ToString() gives "", so both a null and an empty column clear the date.
                // Non-empty text is parsed by Convert.ToDateTime using the current culture.
                if (!row["NGAY_DAU"].ToString().Equals(""))
                {
                    this.DateFirstFromDateBase = new DateTime?(Convert.ToDateTime(row["NGAY_DAU"]));
                }
                else
                {
                    this.DateFirstFromDateBase = null;
                }
                if (!row["NGAY_CUOI"].ToString().Equals(""))
                {
                    this.DateLastFromDateBase = new DateTime?(Convert.ToDateTime(row["NGAY_CUOI"]));
                }
                else
                {
                    this.DateLastFromDateBase = null;
                }
                if (!row["NGAY_KDAU"].ToString().Equals(""))
                {
                    // With no NGAY_KDAU, the date control stops showing its default date and is
                    // blanked.
                    this.dtDM_BACAO__LUYKE.Date_DatabaseType = Convert.ToDateTime(row["NGAY_KDAU"]);
                }
                else
                {
                    this.dtDM_BACAO__LUYKE.displayDateDefault = false;
                    this.dtDM_BACAO__LUYKE.Text = "";
                }
                // Each empty check like this one guards a conversion that would throw
                // InvalidCastException on DBNull. When the check skips, the control keeps its
                // previous value.
                if (!row["QUYDOI_NTE"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__QUYDOI_NTE.Checked = Convert.ToBoolean(row["QUYDOI_NTE"]);
                }
                if (!row["IN_DVT"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__IN_DVT.Checked = Convert.ToBoolean(row["IN_DVT"]);
                }
                if (!row["TEN_DVT"].ToString().Equals(""))
                {
                    this.cbbDM_TTE__TEN_DVT.Text = row["TEN_DVT"].ToString();
                }
                if (!row["TYGIA_NTE"].ToString().Equals(""))
                {
                    this.txtDM_TTE__TYGIA_NTE.Value = Convert.ToDecimal(row["TYGIA_NTE"]);
                }
                if (!row["AUTO_TK"].ToString().Equals(""))
                {
                    this.ckTK_TUDONG.Checked = Convert.ToBoolean(row["AUTO_TK"]);
                }
                if (!row["TONGHOP_DV"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TONGHOP_DV.Checked = Convert.ToBoolean(row["TONGHOP_DV"]);
                }
                if (!row["GOP_MA_LOAI_MA_LOAIKHOAN"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN.Checked = Convert.ToBoolean(row["GOP_MA_LOAI_MA_LOAIKHOAN"]);
                }
                if (!row["GOP_MA_MUC_MA_TMUC"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC.Checked = Convert.ToBoolean(row["GOP_MA_MUC_MA_TMUC"]);
                }
                if (!row["IN_HEADER"].ToString().Equals(""))
                {
                    // The stored flag is inverted: IN_HEADER true leaves the checkbox unchecked.
                    this.ckDM_BAOCAO__IN_HEADER.Checked = !Convert.ToBoolean(row["IN_HEADER"]);
                }
                // The subtitle text is always copied. Its checkbox is ticked exactly when the text
                // is non-empty.
                this.txtDM_BAOCAO__CHILD_TITLE.Text = row["CHILD_TITLE"].ToString();
                if (!row["CHILD_TITLE"].ToString().Equals(""))
                {
                    this.ck_TieuDePhu.Checked = true;
                }
                else
                {
                    this.ck_TieuDePhu.Checked = false;
                }
                this.cbbDM_TTE__MA_TTE.Text = row["MA_NTE"].ToString();
                this.txtDM_BAOCAO__TITLE.Text = row["TITLE"].ToString();
                this.txtDM_BAOCAO__LABEL_TITLE1.Text = row["LABEL_TITLE1"].ToString();
                this.txtDM_BAOCAO__LABEL_TITLE2.Text = row["LABEL_TITLE2"].ToString();
                this.txtDM_BAOCAO__LABEL_TITLE3.Text = row["LABEL_TITLE3"].ToString();
                this.txtDM_BAOCAO__LABEL_TITLE4.Text = row["LABEL_TITLE4"].ToString();
                this.txtDM_BAOCAO__LABEL_TITLE5.Text = row["LABEL_TITLE5"].ToString();
                // Each TITLEn value is passed through checkExistInCbb together with its own combo
                // before it becomes that combo's text.
                this.cbbDM_BAOCAO__TITLE1.Text = this.checkExistInCbb(row["TITLE1"].ToString(), this.cbbDM_BAOCAO__TITLE1);
                this.cbbDM_BAOCAO__TITLE2.Text = this.checkExistInCbb(row["TITLE2"].ToString(), this.cbbDM_BAOCAO__TITLE2);
                this.cbbDM_BAOCAO__TITLE3.Text = this.checkExistInCbb(row["TITLE3"].ToString(), this.cbbDM_BAOCAO__TITLE3);
                this.cbbDM_BAOCAO__TITLE4.Text = this.checkExistInCbb(row["TITLE4"].ToString(), this.cbbDM_BAOCAO__TITLE4);
                this.cbbDM_BAOCAO__TITLE5.Text = this.checkExistInCbb(row["TITLE5"].ToString(), this.cbbDM_BAOCAO__TITLE5);
                // These lines have no empty guard: a DBNull throws, and an index outside the
                // combo's item range throws ArgumentOutOfRangeException.
                this.cbbDM_BAOCAO__SHOWNAME_TITLE1.SelectedIndex = Convert.ToInt32(row["SHOWNAME_TITLE1"]);
                this.cbbDM_BAOCAO__SHOWNAME_TITLE2.SelectedIndex = Convert.ToInt32(row["SHOWNAME_TITLE2"]);
                this.cbbDM_BAOCAO__SHOWNAME_TITLE3.SelectedIndex = Convert.ToInt32(row["SHOWNAME_TITLE3"]);
                this.cbbDM_BAOCAO__SHOWNAME_TITLE4.SelectedIndex = Convert.ToInt32(row["SHOWNAME_TITLE4"]);
                this.cbbDM_BAOCAO__SHOWNAME_TITLE5.SelectedIndex = Convert.ToInt32(row["SHOWNAME_TITLE5"]);
                // Written without an empty guard, so CHIAPHAN_TUDONG must hold a value in every
                // row.
                this.ck_DM_BAOCAO__CHIAPHAN_TUDONG.Checked = Convert.ToBoolean(row["CHIAPHAN_TUDONG"]);
                if (!row["SHOWTITLE1"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TITLE1.Checked = Convert.ToBoolean(row["SHOWTITLE1"]);
                }
                if (!row["SHOWTITLE2"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TITLE2.Checked = Convert.ToBoolean(row["SHOWTITLE2"]);
                }
                if (!row["SHOWTITLE3"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TITLE3.Checked = Convert.ToBoolean(row["SHOWTITLE3"]);
                }
                if (!row["SHOWTITLE4"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TITLE4.Checked = Convert.ToBoolean(row["SHOWTITLE4"]);
                }
                if (!row["SHOWTITLE5"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__TITLE5.Checked = Convert.ToBoolean(row["SHOWTITLE5"]);
                }
                this.txtDM_BACAO__MAU_SO.Text = row["MAU_SO"].ToString();
                this.txtDM_BAOCAO__NOIBANHANH.Text = row["NOIBANHANH"].ToString();
                this.cbbPageprint.Text = row["PAGEOUTPUT"].ToString();
                if (!row["SHOWDATE"].ToString().Equals(""))
                {
                    this.ck_KiBaoCao.Checked = Convert.ToBoolean(row["SHOWDATE"]);
                }
                if (!row["IN_KYTEN"].ToString().Equals(""))
                {
                    // Inverted like IN_HEADER: IN_KYTEN true unchecks the KYTEN_NLB box.
                    this.ckDM_BAOCAO__KYTEN_NLB.Checked = !Convert.ToBoolean(row["IN_KYTEN"]);
                }
                if (!row["XACNHAN_KHOBAC"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__XACNHAN_KHOBAC.Checked = Convert.ToBoolean(row["XACNHAN_KHOBAC"]);
                }
                if (!row["IN_CHITIET"].ToString().Equals(""))
                {
                    this.ckDM_BAOCAO__IN_CHITIET.Checked = Convert.ToBoolean(row["IN_CHITIET"]);
                }
                if (!row["LEFTMARGIN"].ToString().Equals(""))
                {
                    this.nudDM_BAOCAO__LEFTMARGIN.Value = Convert.ToInt32(row["LEFTMARGIN"]);
                }
                if (!row["TOPMARGIN"].ToString().Equals(""))
                {
                    this.nudDM_BAOCAO__TOPMARGIN.Value = Convert.ToInt32(row["TOPMARGIN"]);
                }
                if (!row["BOTTOMMARGIN"].ToString().Equals(""))
                {
                    this.nudDM_BAOCAO__BOTTOMMARGIN.Value = Convert.ToInt32(row["BOTTOMMARGIN"]);
                }
                // ORIENTATIO 1 checks the _Por radio and 2 checks the _Lan radio. Any other number
                // leaves both radios unchanged.
                if (!row["ORIENTATIO"].ToString().Equals(""))
                {
                    if (Convert.ToInt32(row["ORIENTATIO"]) == 1)
                    {
                        this.rdDM__BAOCAO__ORIENTATIO_Por.Checked = true;
                    }
                    else if (Convert.ToInt32(row["ORIENTATIO"]) == 2)
                    {
                        this.rdDM__BAOCAO__ORIENTATIO_Lan.Checked = true;
                    }
                }
                // No empty guard. A false CHON_NTE hides the currency combo, and nothing here
                // shows it again for a later row.
                if (!Convert.ToBoolean(row["CHON_NTE"]))
                {
                    this.cbbDM_TTE__MA_TTE.Visible = false;
                }
                // "0" selects ALL and "1" selects KH. Anything else, including an empty or null
                // column, falls through to HM.
                if (row["KHAUHAO_HAOMON"].ToString().Equals("0"))
                {
                    this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Checked = true;
                }
                else if (row["KHAUHAO_HAOMON"].ToString().Equals("1"))
                {
                    this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Checked = true;
                }
                else
                {
                    this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Checked = true;
                }
                // A non-blank MA_DKPS in the row replaces the default chosen above. In WinForms,
                // Visible also reads false while any parent is hidden, so this step is skipped
                // unless the DKPS panel branch has shown it.
                if (this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Visible && (row["MA_DKPS"].ToString().Trim().Length > 0))
                {
                    this.cbb_DM_BAOCAO__LOCTHEO_DKPS.SelectedValue = row["MA_DKPS"];
                }
            }
            if (this.Data.Rows[0]["MA_BIEU"].ToString().Equals("CNO_AUTO"))
            {
                // The list is rebuilt on every load, so texts from an earlier call do not carry
                // over.
                this.temCbb_NHOM_CN_AUTO = new List<string>();
                WELTADOR.Data.DynamicReport.GetDataIFSDRP ifsdrp = new WELTADOR.Data.DynamicReport.GetDataIFSDRP();
                DataTable dataTableNhom = ifsdrp.GetDataTableNhom();
                List<DataRow> list2 = new List<DataRow>();
                // Matching rows are collected first and removed afterwards. Removing rows from the
                // collection while a foreach runs over it throws InvalidOperationException.
                foreach (DataRow row2 in dataTableNhom.Rows)
                {
                    if (row2["MA"].ToString().Equals("MA_TK"))
                    {
                        list2.Add(row2);
                    }
                }
                for (int j = 0; j < list2.Count; j++)
                {
                    dataTableNhom.Rows.Remove(list2[j]);
                }
                // The same DataTable instance, with the MA_TK rows removed, is handed to all five
                // group combos.
                this.cbb_FD_FLD__FIELD_ID_NHOM1.dataTable = dataTableNhom;
                this.cbb_FD_FLD__FIELD_ID_NHOM2.dataTable = dataTableNhom;
                this.cbb_FD_FLD__FIELD_ID_NHOM3.dataTable = dataTableNhom;
                this.cbb_FD_FLD__FIELD_ID_NHOM4.dataTable = dataTableNhom;
                this.cbb_FD_FLD__FIELD_ID_NHOM5.dataTable = dataTableNhom;
                this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.MaxLength = 13;
                this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.MaxLength = 13;
                this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.MaxLength = 13;
                this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.MaxLength = 13;
                this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.MaxLength = 13;
                // The pieces are joined with no spaces. This still forms valid tokens only because
                // each piece follows a closing quote or parenthesis, so keep that in mind if the
                // select list or clauses change.
                string sqlStr = "select \"FIELD_ID\",\"CHON\",\"NAMEGROUP\",\"FIELD_CAP\",\"VI_TRI\",\"FIELD_LEN\",\"WIDTH\",\"HIDDENCOL\",\"SHOW_GROUPVALUE\"";
                sqlStr = sqlStr + "from \"FD_FLD\" where \"FIELD_ID\" in ('NHOM1','NHOM2','NHOM3','NHOM4','NHOM5')";
                // Appending "" turns a null MA_DM_BAOCAO into an empty string before Replace
                // doubles any single quotes.
                sqlStr = sqlStr + "and \"MA_BIEU\" = '" + (this.MA_DM_BAOCAO + "").Replace("'", "''") + "'";
                sqlStr = sqlStr + "order by \"FIELD_ID\"";
                DataTable tableNhomFields = this.supportDR.m_getData.GetDataTableBySql(sqlStr);
                // Select returns every row whose FIELD_ID matches. Taking [0] requires an NHOM1
                // row for this form, or IndexOutOfRangeException is thrown. The (bool) casts also
                // throw if CHON, HIDDENCOL or SHOW_GROUPVALUE is null.
                DataRow[] rowArray2 = tableNhomFields.Select(" FIELD_ID = 'NHOM1' ");
                this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.Checked = (bool) rowArray2[0]["CHON"];
                // The combo text is built by asginMUC_va_KHOAN in "display" mode from the stored
                // NAMEGROUP.
                this.cbb_FD_FLD__FIELD_ID_NHOM1.Text = this.asginMUC_va_KHOAN("display", rowArray2[0]["NAMEGROUP"].ToString());
                this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Value = Convert.ToDecimal(rowArray2[0]["VI_TRI"]);
                this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Value = Convert.ToDecimal(rowArray2[0]["FIELD_LEN"]);
                this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Value = Convert.ToDecimal(rowArray2[0]["WIDTH"]);
                this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Text = rowArray2[0]["FIELD_CAP"].ToString();
                // DataRow column lookup by name falls back to a case-insensitive match, so
                // "HIDDENCOl" resolves to the HIDDENCOL column selected above.
                this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Checked = (bool) rowArray2[0]["HIDDENCOl"];
                this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Checked = (bool) rowArray2[0]["SHOW_GROUPVALUE"];
                // The text is read back after assignment and added in NHOM1 to NHOM5 order, so
                // index 0 holds group 1's text and index 4 holds group 5's.
                this.temCbb_NHOM_CN_AUTO.Add(this.cbb_FD_FLD__FIELD_ID_NHOM1.Text);
                rowArray2 = tableNhomFields.Select(" FIELD_ID = 'NHOM2' ");
                this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.Checked = (bool) rowArray2[0]["CHON"];
                this.cbb_FD_FLD__FIELD_ID_NHOM2.Text = this.asginMUC_va_KHOAN("display", rowArray2[0]["NAMEGROUP"].ToString());
                this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Value = Convert.ToDecimal(rowArray2[0]["VI_TRI"]);
                this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Value = Convert.ToDecimal(rowArray2[0]["FIELD_LEN"]);
                this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Value = Convert.ToDecimal(rowArray2[0]["WIDTH"]);
                this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Text = rowArray2[0]["FIELD_CAP"].ToString();
                this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Checked = (bool) rowArray2[0]["HIDDENCOl"];
                this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Checked = (bool) rowArray2[0]["SHOW_GROUPVALUE"];
                this.temCbb_NHOM_CN_AUTO.Add(this.cbb_FD_FLD__FIELD_ID_NHOM2.Text);
                rowArray2 = tableNhomFields.Select(" FIELD_ID = 'NHOM3' ");
                this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.Checked = (bool) rowArray2[0]["CHON"];
                this.cbb_FD_FLD__FIELD_ID_NHOM3.Text = this.asginMUC_va_KHOAN("display", rowArray2[0]["NAMEGROUP"].ToString());
                this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Value = Convert.ToDecimal(rowArray2[0]["VI_TRI"]);
                this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Value = Convert.ToDecimal(rowArray2[0]["FIELD_LEN"]);
                this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Value = Convert.ToDecimal(rowArray2[0]["WIDTH"]);
                this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Text = rowArray2[0]["FIELD_CAP"].ToString();
                this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Checked = (bool) rowArray2[0]["HIDDENCOl"];
                this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Checked = (bool) rowArray2[0]["SHOW_GROUPVALUE"];
                this.temCbb_NHOM_CN_AUTO.Add(this.cbb_FD_FLD__FIELD_ID_NHOM3.Text);
                rowArray2 = tableNhomFields.Select(" FIELD_ID = 'NHOM4' ");
                this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.Checked = (bool) rowArray2[0]["CHON"];
                this.cbb_FD_FLD__FIELD_ID_NHOM4.Text = this.asginMUC_va_KHOAN("display", rowArray2[0]["NAMEGROUP"].ToString());
                this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Value = Convert.ToDecimal(rowArray2[0]["VI_TRI"]);
                this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Value = Convert.ToDecimal(rowArray2[0]["FIELD_LEN"]);
                this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Value = Convert.ToDecimal(rowArray2[0]["WIDTH"]);
                this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Text = rowArray2[0]["FIELD_CAP"].ToString();
                this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Checked = (bool) rowArray2[0]["HIDDENCOl"];
                this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Checked = (bool) rowArray2[0]["SHOW_GROUPVALUE"];
                this.temCbb_NHOM_CN_AUTO.Add(this.cbb_FD_FLD__FIELD_ID_NHOM4.Text);
                rowArray2 = tableNhomFields.Select(" FIELD_ID = 'NHOM5' ");
                this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.Checked = (bool) rowArray2[0]["CHON"];
                this.cbb_FD_FLD__FIELD_ID_NHOM5.Text = this.asginMUC_va_KHOAN("display", rowArray2[0]["NAMEGROUP"].ToString());
                this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Value = Convert.ToDecimal(rowArray2[0]["VI_TRI"]);
                this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Value = Convert.ToDecimal(rowArray2[0]["FIELD_LEN"]);
                this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Value = Convert.ToDecimal(rowArray2[0]["WIDTH"]);
                this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Text = rowArray2[0]["FIELD_CAP"].ToString();
                this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Checked = (bool) rowArray2[0]["HIDDENCOl"];
                this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Checked = (bool) rowArray2[0]["SHOW_GROUPVALUE"];
                this.temCbb_NHOM_CN_AUTO.Add(this.cbb_FD_FLD__FIELD_ID_NHOM5.Text);
            }
            else
            {
                // For any other form, the grouping panel is hidden, the grid panel gets a fixed
                // height and the tab page stops auto-scrolling.
                this.pn_BIEU_CNO_AUTO.Visible = false;
                this.pnGrid.Height = 0x1bc;
                this.tabPage2.AutoScroll = false;
            }
        }

        /// <summary>
        /// Clears the picker and refills it: "THANG" gives twelve items from "1 - Tháng 1" to "12 -
        /// Tháng 12", and any other value gives four items from "Q1 - Quý 1" to "Q4 - Quý 4". A
        /// null type throws NullReferenceException.
        /// </summary>
        private void loadCbbTHANGQUY(string type)
        {
            // Clearing first stops repeated calls from appending a second set of items.
            this.cbbDM_BACAO__CHOICE_THANGQUY.Items.Clear();
            // Sorting stays off so the items keep numeric order. Sorted as text, "10 - Tháng 10"
            // would come before "2 - Tháng 2".
            this.cbbDM_BACAO__CHOICE_THANGQUY.Sorted = false;
            if (type.Equals("THANG"))
            {
                for (int i = 1; i <= 12; i++)
                {
                    this.cbbDM_BACAO__CHOICE_THANGQUY.Items.Add(i + " - Tháng " + i);
                }
            }
            else
            {
                for (int j = 1; j <= 4; j++)
                {
                    this.cbbDM_BACAO__CHOICE_THANGQUY.Items.Add("Q" + j + " - Quý " + j);
                }
            }
        }
    }
}
