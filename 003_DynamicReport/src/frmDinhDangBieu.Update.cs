/*
 * Collects the settings on this report-format form into Hashtables that map column names to
 * values, and writes them to the FD_FLD and DM_BAOCAO tables through m_updateData.Update. Each
 * write picks its row with a WHERE text built from keyValue, a fixed FIELD_ID code or a grid row's
 * UNIQUEID, with single quotes doubled. The htbValue… builders only read controls or grid cells,
 * and most …Update methods pair one builder with one WHERE clause. Group settings go to rows NHOM1
 * to NHOM5 of the current MA_BIEU, and style settings go to rows C01 to C04. Helpers also toggle
 * group controls, set preview fonts and check column formulas made of numbers, three-character
 * column references, the four operators and parentheses.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace DynamicReport
{
    public partial class frmDinhDangBieu : frmDReport_Parent
    {
        private void ReportType1()
        {
            // The page is looked up by its Name key, not by position, so it does not matter where
            // the page sits in tab1.
            tab1.TabPages.Remove(tab1.TabPages["tabPageDinhDangNhom"]);
        }

        private void AnHienNhom(string tenNhom, bool b)
        {
            // Sets the label, the three combos, the three numeric boxes and the colour panel of
            // one group row together. The name must be exactly "NHOM1" to "NHOM5"; any other
            // string, including lowercase, matches no case and changes nothing.
            switch (tenNhom)
            {
                case "NHOM1":
                    lblNhom1.Enabled = b;
                    cboDoiTuongNhom1.Enabled = b;
                    cboKieuChuNhom1.Enabled = b;
                    cboPhongChuNhom1.Enabled = b;
                    numDoDaiNhom1.Enabled = b;
                    numKichThuocNhom1.Enabled = b;
                    numTuViTriNhom1.Enabled = b;
                    pnlColorNhom1.Enabled = b;
                    break;
                case "NHOM2":
                    lblNhom2.Enabled = b;
                    cboDoiTuongNhom2.Enabled = b;
                    cboKieuChuNhom2.Enabled = b;
                    cboPhongChuNhom2.Enabled = b;
                    numDoDaiNhom2.Enabled = b;
                    numKichThuocNhom2.Enabled = b;
                    numTuViTriNhom2.Enabled = b;
                    pnlColorNhom2.Enabled = b;
                    break;
                case "NHOM3":
                    lblNhom3.Enabled = b;
                    cboDoiTuongNhom3.Enabled = b;
                    cboKieuChuNhom3.Enabled = b;
                    cboPhongChuNhom3.Enabled = b;
                    numDoDaiNhom3.Enabled = b;
                    numKichThuocNhom3.Enabled = b;
                    numTuViTriNhom3.Enabled = b;
                    pnlColorNhom3.Enabled = b;
                    break;
                case "NHOM4":
                    lblNhom4.Enabled = b;
                    cboDoiTuongNhom4.Enabled = b;
                    cboKieuChuNhom4.Enabled = b;
                    cboPhongChuNhom4.Enabled = b;
                    numDoDaiNhom4.Enabled = b;
                    numKichThuocNhom4.Enabled = b;
                    numTuViTriNhom4.Enabled = b;
                    pnlColorNhom4.Enabled = b;
                    break;
                case "NHOM5":
                    lblNhom5.Enabled = b;
                    cboDoiTuongNhom5.Enabled = b;
                    cboKieuChuNhom5.Enabled = b;
                    cboPhongChuNhom5.Enabled = b;
                    numDoDaiNhom5.Enabled = b;
                    numKichThuocNhom5.Enabled = b;
                    numTuViTriNhom5.Enabled = b;
                    pnlColorNhom5.Enabled = b;
                    break;
            }
        }

        private Hashtable htbValueDM_BAOCAO()
        {
            // The two NumericUpDown values are decimals that pass through their string form before
            // int.Parse, so they convert only while they hold whole numbers, for example 25
            // becomes "25" and then 25.
            return new Hashtable()
            {
                {"NHOM_LOAIKHOAN", chkNhomTheoLK.Checked},
                {"NHOM_CTU", chkNhomTheoCTU.Checked},
                {"HEIGHT_TIEUDE_COTDUOCCHIA", int.Parse(numHeightHeaderCol.Value.ToString())},
                {"HEIGHT_TABLE_ROW", int.Parse(numHeightRow.Value.ToString())},
                {"TINH_SODU_LUYKE_THEONHOM1", chkTinhSoDuNhom1.Checked}
            };
        }

        private Hashtable htbValueFD_FLD_TieuDe()
        {
            // FONTSTYLE is the combo's SelectedIndex, which is -1 when nothing is selected. The
            // pen bytes come straight from ForeColor. BGCOLOR and FORECOLOR instead pass
            // Color.Name to convertARGBtoRGB, and Color.Name is a known-colour name such as "Red"
            // or an eight-digit hex ARGB string for other colours.
            return new Hashtable()
            {
                {"FONTFACE", cboPhongChuTieuDe.Text},
                {"FONTSTYLE", cboKieuChuTieuDe.SelectedIndex},
                {"FONTSIZE", int.Parse(numKichThuocTieuDe.Value.ToString())},
                {"PENRED", pnlColorTieuDe.ForeColor.R},
                {"PENGREEN", pnlColorTieuDe.ForeColor.G},
                {"PENBLUE", pnlColorTieuDe.ForeColor.B},
                {"BGCOLOR", convertARGBtoRGB(pnlColorTieuDe.BackColor.Name)},
                {"FORECOLOR", convertARGBtoRGB(pnlColorTieuDe.ForeColor.Name)}
            };
        }
        private Hashtable htbValueFD_FLD_KieuSo()
        {
            // Same key set and conversions as the TieuDe map, read from the KieuSo controls;
            // FD_FLD_Update_KieuSo writes it to the C03 row.
            return new Hashtable()
            {
                {"FONTFACE", cboPhongChuKieuSo.Text},
                {"FONTSTYLE", cboKieuChuKieuSo.SelectedIndex},
                {"FONTSIZE", int.Parse(numKichThuocKieuSo.Value.ToString())},
                {"PENRED", pnlColorKieuSo.ForeColor.R},
                {"PENGREEN",pnlColorKieuSo.ForeColor.G},
                {"PENBLUE", pnlColorKieuSo.ForeColor.B},
                {"BGCOLOR", convertARGBtoRGB(pnlColorKieuSo.BackColor.Name)},
                {"FORECOLOR", convertARGBtoRGB(pnlColorKieuSo.ForeColor.Name)}
            };
        }

        private Hashtable htbValueFD_FLD_TenBieu()
        {
            // Same key set and conversions as the TieuDe map, read from the TenBieu controls;
            // FD_FLD_Update_TenBieu writes it to the C04 row.
            return new Hashtable()
            {
                {"FONTFACE", cboPhongChuTenBieu.Text},
                {"FONTSTYLE", cboKieuChuTenBieu.SelectedIndex},
                {"FONTSIZE", int.Parse(numKichThuocTenBieu.Value.ToString())},
                {"PENRED", pnlColorTenBieu.ForeColor.R},
                {"PENGREEN", pnlColorTenBieu.ForeColor.G},
                {"PENBLUE", pnlColorTenBieu.ForeColor.B},
                {"BGCOLOR", convertARGBtoRGB(pnlColorTenBieu.BackColor.Name)},
                {"FORECOLOR", convertARGBtoRGB(pnlColorTenBieu.ForeColor.Name)}
            };
        }

        private Hashtable htbValueFD_FLD_ChiTiet()
        {
            // Same key set and conversions as the TieuDe map, read from the ChiTiet controls;
            // FD_FLD_Update_ChiTiet writes it to the C01 row.
            return new Hashtable()
            {
                {"FONTFACE", cboPhongChuChiTiet.Text},
                {"FONTSTYLE", cboKieuChuChiTiet.SelectedIndex},
                {"FONTSIZE", int.Parse(numKichThuocChiTiet.Value.ToString())},
                {"PENRED", pnlColorChiTiet.ForeColor.R},
                {"PENGREEN", pnlColorChiTiet.ForeColor.G},
                {"PENBLUE", pnlColorChiTiet.ForeColor.B},
                {"BGCOLOR", convertARGBtoRGB(pnlColorChiTiet.BackColor.Name)},
                {"FORECOLOR", convertARGBtoRGB(pnlColorChiTiet.ForeColor.Name)}
            };
        }

        private Hashtable htbValueFD_FLD_Nhom(int nhom)
        {
            // Builds the map for one group row. nhom must be 1 to 5; any other number leaves the
            // table empty. Unlike the style maps, this one also carries the background as
            // FILLRED/FILLGREEN/FILLBLUE bytes, plus VI_TRI and FIELD_LEN.
            Hashtable htbValueNhom = new Hashtable();
            string nameGroup = "";
            switch (nhom)
            {
                case 1:
                    htbValueNhom.Add("VI_TRI", int.Parse(numTuViTriNhom1.Value.ToString()));
                    htbValueNhom.Add("FIELD_LEN", int.Parse(numDoDaiNhom1.Value.ToString()));
                    htbValueNhom.Add("FONTFACE", cboPhongChuNhom1.Text.ToString());
                    htbValueNhom.Add("FONTSTYLE", cboKieuChuNhom1.SelectedIndex);
                    htbValueNhom.Add("FONTSIZE", int.Parse(numKichThuocNhom1.Value.ToString()));
                    htbValueNhom.Add("PENRED", pnlColorNhom1.ForeColor.R);
                    htbValueNhom.Add("PENGREEN", pnlColorNhom1.ForeColor.G);
                    htbValueNhom.Add("PENBLUE", pnlColorNhom1.ForeColor.B);
                    htbValueNhom.Add("FILLRED", pnlColorNhom1.BackColor.R);
                    htbValueNhom.Add("FILLGREEN", pnlColorNhom1.BackColor.G);
                    htbValueNhom.Add("FILLBLUE", pnlColorNhom1.BackColor.B);
                    // The field name chosen in the combo is renamed before it is stored. For
                    // example "MA_KHOAN" becomes "MA_LOAIKHOAN" and "MA_TMUC" becomes "MA_KMCP".
                    // The two replacements do not overlap, so their order does not change the
                    // result.
                    nameGroup = cboDoiTuongNhom1.Text.Replace("MA_KHOAN", "MA_LOAIKHOAN");
                    nameGroup = nameGroup.Replace("MA_TMUC", "MA_KMCP");
                    htbValueNhom.Add("NAMEGROUP", nameGroup);
                    htbValueNhom.Add("BGCOLOR", convertARGBtoRGB(pnlColorNhom1.BackColor.Name));
                    htbValueNhom.Add("FORECOLOR", convertARGBtoRGB(pnlColorNhom1.ForeColor.Name));
                    break;
                case 2:
                    htbValueNhom.Add("VI_TRI", int.Parse(numTuViTriNhom2.Value.ToString()));
                    htbValueNhom.Add("FIELD_LEN", int.Parse(numDoDaiNhom2.Value.ToString()));
                    htbValueNhom.Add("FONTFACE", cboPhongChuNhom2.Text.ToString());
                    htbValueNhom.Add("FONTSTYLE", cboKieuChuNhom2.SelectedIndex);
                    htbValueNhom.Add("FONTSIZE", int.Parse(numKichThuocNhom2.Value.ToString()));
                    // The order of the FILL and PEN keys differs from case 1, but a Hashtable has
                    // no key order, so the stored row is the same.
                    htbValueNhom.Add("FILLRED", pnlColorNhom2.BackColor.R);
                    htbValueNhom.Add("FILLGREEN", pnlColorNhom2.BackColor.G);
                    htbValueNhom.Add("FILLBLUE", pnlColorNhom2.BackColor.B);
                    htbValueNhom.Add("PENRED", pnlColorNhom2.ForeColor.R);
                    htbValueNhom.Add("PENGREEN", pnlColorNhom2.ForeColor.G);
                    htbValueNhom.Add("PENBLUE", pnlColorNhom2.ForeColor.B);
                    nameGroup = cboDoiTuongNhom2.Text.Replace("MA_KHOAN", "MA_LOAIKHOAN");
                    nameGroup = nameGroup.Replace("MA_TMUC", "MA_KMCP");
                    htbValueNhom.Add("NAMEGROUP", nameGroup);
                    htbValueNhom.Add("BGCOLOR", convertARGBtoRGB(pnlColorNhom2.BackColor.Name));
                    htbValueNhom.Add("FORECOLOR", convertARGBtoRGB(pnlColorNhom2.ForeColor.Name));
                    break;
                case 3:
                    htbValueNhom.Add("VI_TRI", int.Parse(numTuViTriNhom3.Value.ToString()));
                    htbValueNhom.Add("FIELD_LEN", int.Parse(numDoDaiNhom3.Value.ToString()));
                    htbValueNhom.Add("FONTFACE", cboPhongChuNhom3.Text.ToString());
                    htbValueNhom.Add("FONTSTYLE", cboKieuChuNhom3.SelectedIndex);
                    htbValueNhom.Add("FONTSIZE", int.Parse(numKichThuocNhom3.Value.ToString()));
                    htbValueNhom.Add("FILLRED", pnlColorNhom3.BackColor.R);
                    htbValueNhom.Add("FILLGREEN", pnlColorNhom3.BackColor.G);
                    htbValueNhom.Add("FILLBLUE", pnlColorNhom3.BackColor.B);
                    htbValueNhom.Add("PENRED", pnlColorNhom3.ForeColor.R);
                    htbValueNhom.Add("PENGREEN", pnlColorNhom3.ForeColor.G);
                    htbValueNhom.Add("PENBLUE", pnlColorNhom3.ForeColor.B);
                    nameGroup = cboDoiTuongNhom3.Text.Replace("MA_KHOAN", "MA_LOAIKHOAN");
                    nameGroup = nameGroup.Replace("MA_TMUC", "MA_KMCP");
                    htbValueNhom.Add("NAMEGROUP", nameGroup);
                    htbValueNhom.Add("BGCOLOR", convertARGBtoRGB(pnlColorNhom3.BackColor.Name));
                    htbValueNhom.Add("FORECOLOR", convertARGBtoRGB(pnlColorNhom3.ForeColor.Name));
                    break;
                case 4:
                    htbValueNhom.Add("VI_TRI", int.Parse(numTuViTriNhom4.Value.ToString()));
                    htbValueNhom.Add("FIELD_LEN", int.Parse(numDoDaiNhom4.Value.ToString()));
                    htbValueNhom.Add("FONTFACE", cboPhongChuNhom4.Text.ToString());
                    htbValueNhom.Add("FONTSTYLE", cboKieuChuNhom4.SelectedIndex);
                    htbValueNhom.Add("FONTSIZE", int.Parse(numKichThuocNhom4.Value.ToString()));
                    htbValueNhom.Add("FILLRED", pnlColorNhom4.BackColor.R);
                    htbValueNhom.Add("FILLGREEN", pnlColorNhom4.BackColor.G);
                    htbValueNhom.Add("FILLBLUE", pnlColorNhom4.BackColor.B);
                    htbValueNhom.Add("PENRED", pnlColorNhom4.ForeColor.R);
                    htbValueNhom.Add("PENGREEN", pnlColorNhom4.ForeColor.G);
                    htbValueNhom.Add("PENBLUE", pnlColorNhom4.ForeColor.B);
                    nameGroup = cboDoiTuongNhom4.Text.Replace("MA_KHOAN", "MA_LOAIKHOAN");
                    nameGroup = nameGroup.Replace("MA_TMUC", "MA_KMCP");
                    htbValueNhom.Add("NAMEGROUP", nameGroup);
                    htbValueNhom.Add("BGCOLOR", convertARGBtoRGB(pnlColorNhom4.BackColor.Name));
                    htbValueNhom.Add("FORECOLOR", convertARGBtoRGB(pnlColorNhom4.ForeColor.Name));
                    break;
                case 5:
                    htbValueNhom.Add("VI_TRI", int.Parse(numTuViTriNhom5.Value.ToString()));
                    htbValueNhom.Add("FIELD_LEN", int.Parse(numDoDaiNhom5.Value.ToString()));
                    htbValueNhom.Add("FONTFACE", cboPhongChuNhom5.Text.ToString());
                    htbValueNhom.Add("FONTSTYLE", cboKieuChuNhom5.SelectedIndex);
                    htbValueNhom.Add("FONTSIZE", int.Parse(numKichThuocNhom5.Value.ToString()));
                    htbValueNhom.Add("FILLRED", pnlColorNhom5.BackColor.R);
                    htbValueNhom.Add("FILLGREEN", pnlColorNhom5.BackColor.G);
                    htbValueNhom.Add("FILLBLUE", pnlColorNhom5.BackColor.B);
                    htbValueNhom.Add("PENRED", pnlColorNhom5.ForeColor.R);
                    htbValueNhom.Add("PENGREEN", pnlColorNhom5.ForeColor.G);
                    htbValueNhom.Add("PENBLUE", pnlColorNhom5.ForeColor.B);
                    nameGroup = cboDoiTuongNhom5.Text.Replace("MA_KHOAN", "MA_LOAIKHOAN");
                    nameGroup = nameGroup.Replace("MA_TMUC", "MA_KMCP");
                    htbValueNhom.Add("NAMEGROUP", nameGroup);
                    htbValueNhom.Add("BGCOLOR", convertARGBtoRGB(pnlColorNhom5.BackColor.Name));
                    htbValueNhom.Add("FORECOLOR", convertARGBtoRGB(pnlColorNhom5.ForeColor.Name));
                    break;
            }
            // Keys are added with Add on a new table, so each key appears once per case and no
            // duplicate-key exception can occur.
            return htbValueNhom;
        }

        private Hashtable htbValueFD_FLD(DataGridViewRow row)
        {
            // Maps one grid row to FD_FLD columns. Cells copied without a cast keep whatever boxed
            // value the grid holds, DBNull included.
            Hashtable htb = new Hashtable();
            htb.Add("SO_SANH", row.Cells["SO_SANH"].Value);
            htb.Add("CHON", row.Cells["CHON"].Value);
            htb.Add("FIELD_ID", row.Cells["FIELD_ID"].Value);
            htb.Add("FIELD_CAP", row.Cells["FIELD_CAP"].Value);
            // Unboxing with (int) throws on null, on DBNull and on any boxed type other than int,
            // such as long or decimal. In those cases GRP1_ID falls back to 0, so the column is
            // still written.
            try
            {
                htb.Add("GRP1_ID", (int)row.Cells["GRP1_ID"].Value);
            }
            catch
            {
                htb.Add("GRP1_ID", 0);
            }
            htb.Add("GRP1_CAP", row.Cells["GRP1_CAP"].Value);
            try
            {
                htb.Add("GRP2_ID", (int)row.Cells["GRP2_ID"].Value);
            }
            catch
            {
                htb.Add("GRP2_ID", 0);
            }
            htb.Add("GRP2_CAP", row.Cells["GRP2_CAP"].Value);
            htb.Add("CONGTRUCOT", row.Cells["CONGTRUCOT"].Value);
            // When WIDTH cannot be unboxed to int, the key is left out of the map entirely instead
            // of being set to 0. FIELD_DEC and FIELD_LEN below follow the same rule.
            try
            {
                htb.Add("WIDTH", (int)row.Cells["WIDTH"].Value);
            }
            catch
            {}
            try
            {
                htb.Add("FIELD_DEC", (int)row.Cells["FIELD_DEC"].Value);
            }
            catch
            {}
            htb.Add("HIDDENCOL", row.Cells["HIDDENCOL"].Value);
            htb.Add("HIDDENROW", row.Cells["HIDDENROW"].Value);
            try
            {
                htb.Add("FIELD_LEN", (int)row.Cells["FIELD_LEN"].Value);
            }
            catch
            {}
            htb.Add("GRPFOOTER", row.Cells["GRPFOOTER"].Value);
            // This cast has no try, so the SHOW_GROUPVALUE cell must hold a bool; a DBNull here
            // throws out of the method and stops the whole save loop.
            htb.Add("SHOW_GROUPVALUE", (bool)row.Cells["SHOW_GROUPVALUE"].Value);
            htb.Add("FIELD_NUMB", row.Cells["FIELD_NUMB"].Value);
            // The SHOW_NAME, SPLITS_LEN and SPLITS_COL columns are written only when reportType
            // prints as "2", "4" or "5". For other types those columns are absent from the map.
            if (reportType.ToString() == "2" || reportType.ToString() == "4" || reportType.ToString() == "5")
            {
                try
                {
                    // The value comes from the SHOW_NAME2 cell but is stored under the SHOW_NAME
                    // key; if it does not parse as an int, the key is skipped.
                    htb.Add("SHOW_NAME", int.Parse(row.Cells["SHOW_NAME2"].Value.ToString()));
                }
                catch
                { }
                try
                {
                    htb.Add("SPLITS_LEN", (int)row.Cells["SPLITS_LEN"].Value);
                }
                catch
                {}
                // The renaming here also changes the grid cell itself, so the row on screen shows
                // the result. For example "MA_LOAIKHOAN,MA_TMUC" becomes cell "MA_KHOAN,MA_TMUC"
                // and stored value "MA_KHOAN,MA_KMCP". The MA_TMUC step is applied only to the
                // stored copy.
                if (row.Cells["SPLITS_COL"].Value != System.DBNull.Value)
                {
                    row.Cells["SPLITS_COL"].Value = row.Cells["SPLITS_COL"].Value.ToString().Replace("MA_LOAIKHOAN", "MA_KHOAN");
                    htb.Add("SPLITS_COL", row.Cells["SPLITS_COL"].Value.ToString().Replace("MA_TMUC", "MA_KMCP"));
                }
            }
            // DULIEU is written only when the grid has that column and it is visible, so a hidden
            // column keeps its stored value out of the update map.
            if (row.DataGridView.Columns.Contains("DULIEU") && row.DataGridView.Columns["DULIEU"].Visible)
            {
               htb.Add("DULIEU", row.Cells["DULIEU"].Value);
            }
            return htb;
        }

        private bool FD_FLD_Update()
        {
            // EndEdit commits a cell that is still being edited; without it, the last typed value
            // would not yet be in row.Cells and would not be saved.
            dgr.EndEdit();
            foreach (DataGridViewRow row in dgr.Rows)
            {
                // The bool returned for each row is not checked, so this overload returns true
                // whatever the individual updates report.
                FD_FLD_Update(row);
            }
            return true;
        }
        private bool FD_FLD_Update(DataGridViewRow row)
        {
            // oldKey is a field of the form that keeps the UNIQUEID of the last row written. The
            // key is quoted as text with quotes doubled, so a key A'1 becomes 'A''1' in the WHERE
            // clause.
            oldKey = row.Cells["UNIQUEID"].Value;
            return m_updateData.Update("FD_FLD", htbValueFD_FLD(row), "\"UNIQUEID\" = '" + oldKey.ToString().Replace("'", "''") + "'");
        }

        private bool FD_FLD_Update_Nhom()
        {
            bool b = false;
            // Writes groups 1 to 5 to the rows whose FIELD_ID is NHOM1 to NHOM5. b is overwritten
            // on each pass, so the returned value is the result of the NHOM5 update alone.
            for (int i = 0; i < 5; i++)
            {
                b = m_updateData.Update("FD_FLD", htbValueFD_FLD_Nhom(i + 1), "\"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' and \"FIELD_ID\" = 'NHOM" + (i + 1).ToString() + "'");
            }
            return b;
        }

        private bool DM_BAOCAO_Update()
        {
            // DM_BAOCAO is keyed by a column named KEY, matched against the same keyValue that the
            // FD_FLD writes use as MA_BIEU.
            return m_updateData.Update("DM_BAOCAO", htbValueDM_BAOCAO(), "\"KEY\" = '" + keyValue.ToString().Replace("'", "''") + "'");
        }

        private bool FD_FLD_Update_TieuDe()
        {
            // The style rows are identified by fixed FIELD_ID codes: C02 takes the TieuDe
            // controls, C03 KieuSo, C04 TenBieu and C01 ChiTiet.
            return m_updateData.Update("FD_FLD", htbValueFD_FLD_TieuDe(), "\"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' and \"FIELD_ID\" = 'C02'");
        }
        private bool FD_FLD_Update_KieuSo()
        {
            return m_updateData.Update("FD_FLD", htbValueFD_FLD_KieuSo(), "\"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' and \"FIELD_ID\" = 'C03'");
        }

        private bool FD_FLD_Update_TenBieu()
        {
            return m_updateData.Update("FD_FLD", htbValueFD_FLD_TenBieu(), "\"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' and \"FIELD_ID\" = 'C04'");
        }

        private bool FD_FLD_Update_ChiTiet()
        {
            return m_updateData.Update("FD_FLD", htbValueFD_FLD_ChiTiet(), "\"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "' and \"FIELD_ID\" = 'C01'");
        }
        private bool UpdateCboSapXep()
        {
            // Finds the five pairs of sort combos by name, searching all nested containers.
            // Controls.Find(...)[0] throws if a name is missing, and cboTruongSapXep must have a
            // SelectedItem, because both happen outside the try.
            for (int i = 0; i < 5; i++)
            {
                ComboBox cboTruongSapXep = (ComboBox)(this.Controls.Find("cboTruongSapXep" + (i + 1).ToString(), true)[0] as IFS2008_Controls.IFS2008_ComboBox);
                IFS2008_Controls.IFS2008_ComboBox cboSapXepI = this.Controls.Find("cboSapXep" + (i + 1).ToString(), true)[0] as IFS2008_Controls.IFS2008_ComboBox;
                int ic = 0;
                // When the sort-field combo holds an empty item, ORDINDEX1 is forced to 3 whatever
                // the direction combo shows. Otherwise it takes the direction combo's
                // SelectedIndex, which is -1 if nothing is selected.
                if (cboTruongSapXep.SelectedItem.ToString().Length == 0)
                {
                    ic = 3;
                }
                else
                {
                    ic = cboSapXepI.SelectedIndex;
                }
                string ictu = cboTruongSapXep.SelectedItem.ToString();
                Hashtable table = new Hashtable();
                table.Add("ORDINDEX1", ic);
                table.Add("INDEX1", ictu);

                // Each pair is written to the NHOM row with the same number, so the sort pair 2
                // settings land on FIELD_ID 'NHOM2'.
                string strWhere = "\"FIELD_ID\" = 'NHOM" + (i + 1).ToString() + "' and \"MA_BIEU\" = '" + keyValue.ToString().Replace("'", "''") + "'";
                try
                {
                    // A failing update is reported in a message box and the loop goes on with the
                    // next group, so the method still returns true.
                    m_updateData.Update("FD_FLD", table, strWhere);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
            }
            return true;
        }

        private void ChangeFontCbb(IFS2008_Controls.IFS2008_ComboBox cbo, int fontStyle, int fontSize)
        {
            // A size of zero or less is replaced by 9 points. For example (cbo, 2, 0) gives a bold
            // 9-point font in the combo's current family.
            if (fontSize <= 0)
            {
                fontSize = 9;
            }
            // The style codes are 0 regular, 1 italic, 2 bold and 3 bold italic; any other code,
            // including the -1 of an empty selection, gives regular.
            switch (fontStyle)
            {
                case 0:
                    cbo.Font = new Font(cbo.Font.FontFamily, fontSize, FontStyle.Regular);
                    break;
                case 1:
                    cbo.Font = new Font(cbo.Font.FontFamily, fontSize, FontStyle.Italic);
                    break;
                case 2:
                    cbo.Font = new Font(cbo.Font.FontFamily, fontSize, FontStyle.Bold);
                    break;
                case 3:
                    cbo.Font = new Font(cbo.Font.FontFamily, fontSize, FontStyle.Bold | FontStyle.Italic);
                    break;
                default:
                    cbo.Font = new Font(cbo.Font.FontFamily, fontSize, FontStyle.Regular);
                    break;
            }
        }

        private void ChangeFontControl(IFS2008_Controls.IFS2008_Panel pnl, string fontFamily, int fontStyle, int fontSize)
        {
            if (fontSize <= 0)
            {
                fontSize = 9;
            }
            // The panel's first child control is taken as the preview label.
            IFS2008_Controls.IFS2008_Label lbl = (pnl.Controls[0] as IFS2008_Controls.IFS2008_Label);
            
            try
            {
               
                // Uses the same style codes as ChangeFontCbb but with the family named in
                // fontFamily. The Font constructor throws ArgumentException when the family does
                // not support the requested style.
                switch (fontStyle)
                {
                    case 0:
                        lbl.Font = new Font(fontFamily, fontSize, FontStyle.Regular);
                        break;
                    case 1:
                        lbl.Font = new Font(fontFamily, fontSize, FontStyle.Italic);
                        break;
                    case 2:
                        lbl.Font = new Font(fontFamily, fontSize, FontStyle.Bold);
                        break;
                    case 3:
                        lbl.Font = new Font(fontFamily, fontSize, FontStyle.Bold | FontStyle.Italic);
                        break;
                    default:
                        lbl.Font = new Font(fontFamily, fontSize, FontStyle.Regular);
                        break;
                } 
            }
            catch(Exception)
            {
                // Fallback for a style the family lacks: if the family has an italic face, that is
                // used. Otherwise the label keeps its previous font.
                if (new FontFamily(fontFamily).IsStyleAvailable(FontStyle.Italic))
                {
                    lbl.Font = new Font(fontFamily, fontSize, FontStyle.Italic);
                }
            }
        }

        private bool KiemTraBieuThuc(string bieuThuc)
        {
            // An empty or blank formula counts as valid. All spaces are then removed, so "C01 + 2"
            // is checked as "C01+2".
            if (bieuThuc.Trim().Length == 0)
            {
                return true;
            }
            bieuThuc = bieuThuc.Trim().Replace(" ", "");
            // A formula may not start or end with + - * or /, while a leading "(" or trailing ")"
            // is allowed.
            if (bieuThuc.Substring(0, 1) == "+" || bieuThuc.Substring(0, 1) == "-" || bieuThuc.Substring(0, 1) == "*" || bieuThuc.Substring(0, 1) == "/")
            {
                return false;
            }
            if (bieuThuc.Substring(bieuThuc.Length - 1, 1) == "+" || bieuThuc.Substring(bieuThuc.Length - 1, 1) == "-" || bieuThuc.Substring(bieuThuc.Length - 1, 1) == "*" || bieuThuc.Substring(bieuThuc.Length - 1, 1) == "/")
            {
                return false;
            }
            if (bieuThuc.Contains("()"))
            {
                return false;
            }
            // substr is the start of the operand being read, and last is the position of the
            // previous operator or parenthesis.
            int substr = 0;
            int last = 0;
            for (int i = 0; i < bieuThuc.Length; i++)
            {
                string ss = bieuThuc.Substring(i, 1);
                if (ss == "+" || ss == "-" || ss == "*" || ss == "/" || ss == "(" || ss == ")")
                {
                    // Two operators side by side are rejected unless one of them is a parenthesis.
                    // For example "C01+*C02" fails at "*", because last is 3 and i is 4, while in
                    // "(C01)*C02" the ")" before "*" is accepted.
                    if (last == i - 1 && bieuThuc.Substring(last, 1) != "(" && bieuThuc.Substring(last, 1) != ")" && bieuThuc.Substring(i, 1) != "(" && bieuThuc.Substring(i, 1) != ")")
                    {
                        return false;
                    }
                    last = i;
                    // Each piece between delimiters is checked as an operand. Empty pieces, such
                    // as the one between ")" and "*", are skipped. Tracing "C01+C02*2": "C01" and
                    // "C02" are checked at the operators, and "2" is checked after the loop.
                    string item = bieuThuc.Substring(substr, i - substr);
                    if (item.Length > 0 && !KiemTraPhanTuBieuThuc(item))
                    {
                        return false;
                    }
                    substr = i + 1;
                }
            }
            string item2 = bieuThuc.Substring(substr);
            if (item2.Length > 0 && !KiemTraPhanTuBieuThuc(item2))
            {
                return false;
            }
            return true;
        }

        private bool KiemTraPhanTuBieuThuc(string item)
        {
            // A piece starting with a digit must pass IsNumber. Any other piece is treated as a
            // column reference and must be exactly three characters long.
            if (char.IsNumber(item, 0))
            {   // Kiem tra so
                if (!IsNumber(item))
                {
                    return false;   
                }
            }
            else
            {
                // Kiem tra CXX
                // Max la C30. nen de dai nhat phai la 3
                if (item.Length != 3)
                {
                    return false;
                }
                int xx = 0;
                try
                {
                    // The two characters after the first must parse to 1 to 30. For example "C07"
                    // gives 7 and passes, "C31" gives 31 and fails, and "C-1" gives -1 and fails.
                    xx = int.Parse(item.Substring(1));
                    if (xx > 30 || xx < 1)
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Kiem tra mot chuoi ky tu co phai la so khong
        /// </summary>
        public bool IsNumber(string strNumber)
        {
            // The checks are done in order. The first rejects any character other than digits, "."
            // and "-". The next two reject a second dot or a second minus anywhere in the string.
            // The last requires a match with one of the two anchored patterns, real or integer.
            Regex objNotNumberPattern = new Regex("[^0-9.-]");
            Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            String strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
            Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

            // For example "3.25" matches the real pattern as "3", "." and "25", and so does ".5".
            // "1.2.3" fails the two-dot check, and "5-" matches neither anchored pattern, so it
            // fails.
            return
                !objNotNumberPattern.IsMatch(strNumber) &&
                !objTwoDotPattern.IsMatch(strNumber) &&
                !objTwoMinusPattern.IsMatch(strNumber) &&
                objNumberPattern.IsMatch(strNumber);
        }
    }
}
