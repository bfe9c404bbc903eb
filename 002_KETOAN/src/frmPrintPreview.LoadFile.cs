using System;
using System.Collections;
using System.Data;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using IFS2008_Controls;
namespace KETOAN
{
    public partial class frmPrintPreview : frmParent
    {
        #region addParam
        /// <summary>
        /// Forwards to the viewer control only. The doc and isParame arguments are accepted for the
        /// callers' signature, but nothing here uses them.
        /// </summary>
        void addParam(String Pname, object value, ref ParameterFields parameters, ref ReportDocument doc, bool isParame)
        {
            crystalReportViewer1.addParam(Pname, value, ref parameters);
        }
        #endregion
        #region GetBienHeThong
        /// <summary>
        /// Fills the unit, signer and number-format parameters for the given report type. Only the
        /// fields a template family prints are added, so a type missing from the switch gets only
        /// the title labels and the format parameters.
        /// </summary>
        public void GetBienHeThong(TypeReport typeReport, ref ParameterFields paramFields, ref ReportDocument doc, bool isParame)
        {
            try
            {
                LayThongTinHeThong lttHT = new LayThongTinHeThong();
                Hashtable hstDonVi = new Hashtable();
                // When titles are being updated, the caller's table is reused so GetDonVi fills it
                // in place. Otherwise a fresh table is filled and then discarded after this call.
                if (isCapNhatChucDanh)
                {
                    hstDonVi = _hstChucDanh;
                }
                lttHT.GetDonVi(ref hstDonVi);
                // An empty table means no unit record, so no unit or signer parameters are added.
                // The label and format parameters below are still added.
                if (hstDonVi.Count > 0)
                {
                    switch (typeReport)
                    {
                        case TypeReport.GiayDeNghiThanhToan:
                        case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                        case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                            addParam("KETOANTRUONG", hstDonVi["KETOAN_TRUONG"], ref paramFields, ref doc, isParame);
                            addParam("THUTRUONGDONVI", hstDonVi["TEN_GIAMDOC_TTDV"], ref paramFields, ref doc, isParame);
                            break;
                        case TypeReport.GiayDeNghiThanhToanTamUngVonDauTu:
                            // The investor name is always passed blank for this form.
                            addParam("CHUDAUTU", "", ref paramFields, ref doc, isParame);
                            addParam("KETOANTRUONG", hstDonVi["KETOAN_TRUONG"], ref paramFields, ref doc, isParame);
                            addParam("MACTMT", hstDonVi["MA_CTMT"], ref paramFields, ref doc, isParame);
                            addParam("TENCTMT", hstDonVi["TEN_CTMT"], ref paramFields, ref doc, isParame);
                            addParam("TENDUAN", hstDonVi["TEN_DONVI"], ref paramFields, ref doc, isParame);
                            addParam("TEN_KHOBAC", hstDonVi["TEN_KHOBAC"], ref paramFields, ref doc, isParame);
                            addParam("THUTRUONGDONVI", hstDonVi["TEN_GIAMDOC_TTDV"], ref paramFields, ref doc, isParame);
                            // ToString is called on these values, so a missing key throws here.
                            // The exception goes to the catch below, and the remaining parameters
                            // of this case are not added.
                            addParam("MADIABAN", hstDonVi["MA_DIABAN_HC"].ToString(), ref paramFields, ref doc, isParame);
                            addParam("MASODVSDNS", hstDonVi["MASO_DV_SDNS"].ToString(), ref paramFields, ref doc, isParame);
                            break;
                        case TypeReport.Bangkechungtuthanhtoan:
                            addParam("DONVI", hstDonVi["TEN_DONVI"], ref paramFields, ref doc, isParame);
                            string tendonvi = hstDonVi["TEN_DONVI"].ToString();
                            string madonvi = hstDonVi["MASO_DV_SDNS"].ToString();
                            // Lets the unit code and name be replaced before the code is printed.
                            // Only the possibly changed code is used; the parameter above already
                            // took the name from the table.
                            KETOAN.frmPhieu.GetDonViMaSo(ref madonvi, ref tendonvi);
                            addParam("MASODVQHNS", madonvi, ref paramFields, ref doc, isParame);
                            addParam("MACHUONG", hstDonVi["MACHUONG"], ref paramFields, ref doc, isParame);
                            addParam("NGUOILAP", hstDonVi["NGUOILAPPHIEU"].ToString(), ref paramFields, ref doc, isParame);
                            addParam("KETOANTRUONG", hstDonVi["KETOAN_TRUONG"], ref paramFields, ref doc, isParame);
                            addParam("THUTRUONGDONVI", hstDonVi["TEN_GIAMDOC_TTDV"], ref paramFields, ref doc, isParame);
                            // Keeps the unit name on the form for later use by other members.
                            this.tendonvi = hstDonVi["TEN_DONVI"].ToString();
                            break;
                        case TypeReport.DutoanngansachKiemChuyenkhoan:
                        case TypeReport.DutoanNganSachKiemLinhTienMat:
                        case TypeReport.PhieuKeToan:
                        case TypeReport.PhieuThu:
                        case TypeReport.PhieuChi:
                        case TypeReport.Rutvondautu:
                        case TypeReport.RutvondautuCK:
                        case TypeReport.RutvondautuTM:
                        case TypeReport.UyNhiemChi:
                        case TypeReport.RutTienMat:
                        case TypeReport.NopTienMatVaoTK:
                        case TypeReport.GiayNopTraKinhPhiBangTienMat:
                        case TypeReport.GiayNopTraKinhPhiBangChuyenKhoan:
                        case TypeReport.GiayNopTraVDTBangTienMat:
                        case TypeReport.GiayNopTraVDTBangChuyenKhoan:
                        case TypeReport.GiaycamketchiNSNN:
                        case TypeReport.BienLaiThu:
                        case TypeReport.BienLaiThuPhiLePhi:
                            // The account holder and the head of unit are the same person here, so
                            // both parameters read TEN_GIAMDOC_TTDV.
                            addParam("CHUTAIKHOAN", hstDonVi["TEN_GIAMDOC_TTDV"], ref paramFields, ref doc, isParame);
                            addParam("KETOANTRUONG", hstDonVi["KETOAN_TRUONG"], ref paramFields, ref doc, isParame);
                            addParam("NGUOILAP", hstDonVi["NGUOILAPPHIEU"].ToString(), ref paramFields, ref doc, isParame);
                            addParam("THUQUY", hstDonVi["THU_QUY"], ref paramFields, ref doc, isParame);
                            addParam("THUTRUONGDONVI", hstDonVi["TEN_GIAMDOC_TTDV"], ref paramFields, ref doc, isParame);
                            // The accounting lead prints the chief accountant's name.
                            addParam("PHUTRACHKETOAN", hstDonVi["KETOAN_TRUONG"], ref paramFields, ref doc, isParame);
                            addParam("DONVICHUQUAN", hstDonVi["TEN_DONVI_CQ"], ref paramFields, ref doc, isParame);
                            addParam("KETOAN", hstDonVi["KETOAN"], ref paramFields, ref doc, isParame);
                            addParam("MASOTHUE_VAT", hstDonVi["MASOTHUE_VAT"], ref paramFields, ref doc, isParame);
                            addParam("NGAY_CTU", hstDonVi["NgayCT"], ref paramFields, ref doc, isParame);
                            // The fallback title applies only when the key is absent or stored as
                            // null. An empty string is passed through as it is.
                            addParam("KBNN__CHUCDANH_NKS", hstDonVi["KBNN__CHUCDANH_NKS"] == null ? "Kiểm soát" : hstDonVi["KBNN__CHUCDANH_NKS"], ref paramFields, ref doc, isParame);
                            addParam("KBNN__CHUCDANH_NPT", hstDonVi["KBNN__CHUCDANH_NPT"] == null ? "Phụ trách" : hstDonVi["KBNN__CHUCDANH_NPT"], ref paramFields, ref doc, isParame);
                            // This tests the form's m_tyreport, not the typeReport argument, so
                            // the address is added only when the loaded report is one of these
                            // receipt or payment slips.
                            if (m_tyreport == TypeReport.PhieuChi || m_tyreport == TypeReport.PhieuThu ||
                                m_tyreport == TypeReport.BienLaiThu || m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                            {
                                // A separate "Địa chỉ: " line is added only when isBoPhan is
                                // false. DIACHI itself is always passed for these types.
                                if (!isBoPhan)
                                {
                                    addParam("BP_DC", "Địa chỉ: " + hstDonVi["DIACHI"], ref paramFields, ref doc, isParame);
                                }
                                addParam("DIACHI", hstDonVi["DIACHI"], ref paramFields, ref doc, isParame);
                            }
                            break;
                        default:
                            break;
                    }
                }
                // These caption labels are added for every report type, even when the unit table
                // is empty.
                addParam("LBNGUOILAPBIEU", hstDonVi["CHUCDANH_NLB"], ref paramFields, ref doc, isParame);
                addParam("LBKETOANTRUONG", hstDonVi["CHUCDANH_KTT"], ref paramFields, ref doc, isParame);
                addParam("LBGIAMDOC", hstDonVi["CHUCDANH_GD"], ref paramFields, ref doc, isParame);
                // NGAY_CTU, the date of the voucher being printed, is added after the switch. For the
                // voucher types above, this comes after the value read from the unit table.
                addParam("NGAY_CTU", PhieuCNCTKT.ngayctu, ref paramFields, ref doc, isParame);
            }
            catch (Exception ex)
            {
                // Any failure while reading unit data is only shown as a warning. Parameters
                // already added stay, and the format parameters below are still added.
                alert.showDialog(ex.Message, alertStyle.Warning);
            }
            // These two templates use different parameter names for the same number format:
            // strTP/strSepa/LANGUAGE instead of DIGIT_DECIMAL/DIGIT_GROUP/LANGGUAGE. The spellings
            // must match each template exactly, or the values will not bind.
            if (m_tyreport != TypeReport.Bangkechungtuthanhtoan && m_tyreport != TypeReport.GiayDeNghiThanhToanTamUngVonDauTu)
            {
                addParam("DIGIT_DECIMAL", m_strDecimal, ref paramFields, ref doc, isParame);
                addParam("DIGIT_GROUP", m_strSepaNumber, ref paramFields, ref doc, isParame);
                addParam("DONVITIENTE", "VND", ref paramFields, ref doc, isParame);
                addParam("LANGGUAGE", m_strLanguage, ref paramFields, ref doc, isParame);
            }
            else
            {
                addParam("strTP", m_strDecimal, ref paramFields, ref doc, isParame);
                addParam("strSepa", m_strSepaNumber, ref paramFields, ref doc, isParame);
                addParam("DONVITIENTE", "VND", ref paramFields, ref doc, isParame);
                addParam("LANGUAGE", m_strLanguage, ref paramFields, ref doc, isParame);
            }
        }
        #endregion

        private void GetAllParamCurrentFile(ReportDocument doc)
        {
            crystalReportViewer1.GetAllParamCurrentFile(doc);
        }
        private void CheckNotSetValueForParam()
        {
            crystalReportViewer1.CheckNotSetValueForParam();
        }
        #region loadFile
        /// <summary>
        /// Loads a voucher template, fills its parameters and data, then shows it. A failure is
        /// reported to the user and not rethrown.
        /// </summary>
        public void loadFile(string fileName)
        {
            this.fileName = fileName;
            try
            {
                m_doc = new ReportDocument();
                m_doc.Load(fileName);
                GetAllParamCurrentFile(m_doc);
                // Orientation comes from the file name alone. Any name containing "A5",
                // case-sensitive, prints landscape; all others print portrait.
                if (!fileName.Contains("A5"))
                {
                    m_doc.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
                }
                else
                {
                    m_doc.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
                }
                ParameterFields paramFields = null;
                // A null result means no parameter set was built. In that case no data source is
                // set and the viewer is not given this report, although the tab is still shown.
                paramFields = CreatParameterNew(m_doc, false);
                CheckNotSetValueForParam();
                if (paramFields != null)
                {
                    SetParameterFields = paramFields;
                    if (m_dataSource != null)
                    {
                        // The table is renamed to CTKT_CT before binding, so the name matches the
                        // table the templates expect.
                        m_dataSource.TableName = "CTKT_CT";
                        m_doc.SetDataSource(m_dataSource);
                    }
                    crystalReportViewer1.ReportSource = m_doc;
                    // The listed slips and payment requests skip CheckEmage and show no marked
                    // boxes.
                    if (m_tyreport != TypeReport.GiayDeNghiThanhToanTamUngVDTC203 &&
                        m_tyreport != TypeReport.GiayDeNghiThanhToanTamUngVDTC302 &&
                        m_tyreport != TypeReport.PhieuChi &&
                        m_tyreport != TypeReport.PhieuKeToan &&
                        m_tyreport != TypeReport.PhieuThu &&
                        m_tyreport != TypeReport.BienLaiThu &&
                        m_tyreport != TypeReport.BienLaiThuPhiLePhi)
                    {
                        CheckEmage();
                    }
                }
                visibleTabMain();
            }
            catch (System.IO.FileNotFoundException)
            {
                // A missing file and a COM load error both leave an empty ReportDocument in m_doc.
                // Later code that reads m_doc then finds a document rather than null.
                m_doc = new ReportDocument();
                alert.showDialog("File Not Found !" + fileName.ToUpper(), alertStyle.Warning);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                m_doc = new ReportDocument();
                alert.showDialog("File Not Found !" + fileName.ToUpper(), alertStyle.Warning);
            }
            catch (System.Exception ex)
            {
                // Only this branch sets blErro. The message text is compared exactly, so a
                // differently worded load failure falls to the generic message.
                blErro = true;
                if (ex.Message == "Load report failed.")
                {
                    alert.showDialog("Không tìm thấy File chứng từ" + Environment.NewLine + fileName, alertStyle.Warning);
                }
                else
                {
                    alert.showDialog(ex.Message, alertStyle.Warning);
                }
            }
        }
        #endregion
        /// <summary>
        /// Shows a plain report bound to one table, with no parameters set from this form.
        /// </summary>
        public void loadOther(string fileName, System.Data.DataTable tbSource)
        {
            blShowOther = true;
            ReportDocument doc = new ReportDocument();
            doc.Load(fileName);
            GetAllParamCurrentFile(doc);
            doc.SetDataSource(tbSource);
            crystalReportViewer1.ReportSource = doc;
            visibleTabMain();
        }
        /// <summary>
        /// The cover sheet reuses the rptCover field. Every key in htbParam becomes a parameter,
        /// with spaces trimmed from the name.
        /// </summary>
        public void loadCover(string fileName, System.Data.DataTable tbSource,Hashtable htbParam)
        {
            m_dataSource = tbSource;
            blShowOther = true;
            // No exception is caught here, so a missing cover file throws to the caller.
            rptCover.Load(fileName);
            GetAllParamCurrentFile(rptCover);
            rptCover.SetDataSource(tbSource);
            CrystalDecisions.Shared.ParameterFields paramFields = new ParameterFields();
            foreach (string key in htbParam.Keys)
            {
                addParam(key.ToString().Trim(), htbParam[key], ref paramFields, ref rptCover, false);
            }
            crystalReportViewer1.ReportSource = rptCover;
            CheckNotSetValueForParam();
            crystalReportViewer1.ParameterFieldInfo = paramFields;
            visibleTabMain();
        }
        public void loadOther(string fileName, System.Data.DataSet ds, Hashtable htbParam)
        {
            // Sets the type to the detailed voucher list. Later type checks on this form then
            // treat the shown report as that list.
            m_tyreport = TypeReport.Bangkechitietchungtuketoan;
            // Only the SLGOC table is kept as m_dataSource, but the whole DataSet is bound to the
            // report.
            m_dataSource = ds.Tables["SLGOC"];
            blShowOther = true;
            ReportDocument doc = new ReportDocument();
            doc.Load(fileName);
            GetAllParamCurrentFile(doc);
            doc.SetDataSource(ds);
            CrystalDecisions.Shared.ParameterFields paramFields = new ParameterFields();
            foreach (string key in htbParam.Keys)
            {
                addParam(key.ToString().Trim(), htbParam[key], ref paramFields, ref doc, false); 
            }
            // Number formats are added after the caller's keys. A caller key named GROUP or
            // DECIMAL therefore meets a second addParam for the same name.
            addParam("GROUP", m_strSepaNumber, ref paramFields, ref doc, false);
            addParam("DECIMAL", m_strDecimal, ref paramFields, ref doc, false);

            crystalReportViewer1.ReportSource = doc;
            CheckNotSetValueForParam();
            crystalReportViewer1.ParameterFieldInfo = paramFields;
            visibleTabMain();
        }
#if REPEAT // built copy: frmPrintPreview.Viewer.cs
        public enum TypeReportOther
        {
            All,
            KhongKy
        }
#endif
        /// <summary>
        /// Same as the DataSet overload, but binds one table and records which variant is shown in
        /// _TypeReportOther. Demo display is also turned off.
        /// </summary>
        public void loadOther(string fileName, System.Data.DataTable dtPrint, Hashtable htbParam,TypeReportOther typeOther)
        {
            _TypeReportOther = typeOther;
            m_blShowDemo = false;
            m_tyreport = TypeReport.Bangkechitietchungtuketoan;
            m_dataSource = dtPrint;
            blShowOther = true;
            ReportDocument doc = new ReportDocument();
            doc.Load(fileName);
            GetAllParamCurrentFile(doc);
            doc.SetDataSource(dtPrint);
            CrystalDecisions.Shared.ParameterFields paramFields = new ParameterFields();
            foreach (string key in htbParam.Keys)
            {
                addParam(key.ToString().Trim(), htbParam[key], ref paramFields, ref doc, false);
            }
            addParam("GROUP", m_strSepaNumber, ref paramFields, ref doc, false);
            addParam("DECIMAL", m_strDecimal, ref paramFields, ref doc, false);
            crystalReportViewer1.ReportSource = doc;
            crystalReportViewer1.ParameterFieldInfo = paramFields;
            CheckNotSetValueForParam();
            visibleTabMain();
        }
        /// <summary>
        /// Hides a picture by shrinking it to 1×1 and whitening its border instead of removing it,
        /// so the layout keeps its place. Only the first object with this name is changed; isCheck
        /// is not used.
        /// </summary>
        void VISIBLEIMAGE(string imgName, bool isCheck)
        {
            foreach (ReportObject item in m_doc.ReportDefinition.ReportObjects)
            {
                if(item.Name==imgName)
                {
                    item.Width = 1;
                    item.Height = 1;
                    item.Border.BorderColor = Color.White;
                    break;
                }
            }
        }
        /// <summary>
        /// Places the tick image over its box. Nothing changes unless both objects are found in the
        /// report.
        /// </summary>
        void CheckNV(Hashtable htbNV, string boxName, string imgName, bool isCheck)
        {
            ReportObject imgTheChap = null;
            ReportObject borTheChap = null;
            foreach (ReportObject item in m_doc.ReportDefinition.ReportObjects)
            {
                if (item.Name == boxName)
                {
                    borTheChap = item;
                }
                else if (item.Name == imgName)
                {
                    imgTheChap = item;
                }
                // Both objects are found in one pass, and the loop stops as soon as each has been
                // seen.
                if (imgTheChap != null && borTheChap != null)
                    break;
            }
            if (imgTheChap != null && borTheChap != null)
            {
                imgTheChap.Left = borTheChap.Left;
                imgTheChap.Top = borTheChap.Top;
                // A checked box gets a fixed 200×200 tick and a hidden border. Otherwise the image
                // takes the box size and the box shrinks to a third; for example, a 900×300 box
                // becomes 300×100.
                if (isCheck)
                {
                    imgTheChap.Width = 200;
                    imgTheChap.Height = 200;
                    borTheChap.Border.BorderColor = Color.White;
                }
                else
                {
                    imgTheChap.Width = borTheChap.Width;
                    imgTheChap.Height = borTheChap.Height;

                    borTheChap.Width = borTheChap.Width / 3;
                    borTheChap.Height = borTheChap.Height / 3;
                }
            }
        }
        /// <summary>
        /// Marks the advance, actual-spend, cash and transfer boxes for the loaded report. Each box
        /// is marked at most once for the whole table, through its blCheck flag. Boxes left
        /// unmarked are then collapsed.
        /// </summary>
        void CheckNV(Hashtable htbTAMUNG, Hashtable htbTHUCCHI, Hashtable htbTIENMAT, Hashtable htbCHUYENKHOAN)
        {
            if (m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat || m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan||m_tyreport==TypeReport.Bangkechungtuthanhtoan)
            {
                foreach (DataRow row in m_dataSource.Rows)
                {
                    if (!isGiayRutDuToanNGOAI_TE)
                    {
                        // Rows with an empty PR_KEY or a PR_KEY of -1 or -2 are skipped and never
                        // mark a box.
                        if (row["PR_KEY"] != System.DBNull.Value && row["PR_KEY"].ToString() != "" && WELTADOR.ConvertIFS.ToInt32(row["PR_KEY"]) != -1 && WELTADOR.ConvertIFS.ToInt32(row["PR_KEY"]) != -2)
                        {
                            string strNV = "";
                            if (m_dataSource.Columns.Contains("NGHIEP_VU"))
                            {
                                // An empty transaction code counts as "KB1". When both columns
                                // exist, MA_NVU is read second and wins.
                                strNV = row["NGHIEP_VU"] == DBNull.Value || row["NGHIEP_VU"].ToString().Trim() == "" ? "KB1" : row["NGHIEP_VU"].ToString().Trim();
                            }
                            if (m_dataSource.Columns.Contains("MA_NVU"))
                            {
                                strNV = row["MA_NVU"] == DBNull.Value || row["MA_NVU"].ToString().Trim() == "" ? "KB1" : row["MA_NVU"].ToString().Trim();
                            }

                            if (!blCheckTAMUNG && CheckContainLoaiTK(htbTAMUNG, strNV))
                            {
                                CheckNV(htbTAMUNG, "bTAMUNG", "TAMUNG", true);
                                blCheckTAMUNG = true;
                                blIsTamUng = true;
                            }
                            if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTHUCCHI, strNV))
                            {
                                blCheckTHUCCHI = true;
                                CheckNV(htbTHUCCHI, "bTHUCCHI", "THUCCHI", true);
                                blIsThucChi = true;
                            }
                            // Cash and transfer come from the htbTIENMATCHUYENKHOAN settings, not
                            // from the row. They are marked once at least one qualifying row
                            // exists.
                            if (!blCheckTIENMAT && htbTIENMATCHUYENKHOAN != null && (bool)htbTIENMATCHUYENKHOAN["TIENMAT_RUTNGANSACH"])
                            {
                                CheckNV(htbTIENMAT, "bTIENMAT", "TIENMAT", true);
                                blCheckTIENMAT = true;
                                blIsTienMat = true;
                            }
                            if (!blCheckCHUYENKHOAN && htbTIENMATCHUYENKHOAN != null && (bool)htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTNGANSACH"])
                            {
                                blCheckCHUYENKHOAN = true;
                                CheckNV(htbCHUYENKHOAN, "BCHUYENKHOAN", "CHUYENKHOAN", true);
                                blIsChuyenKhoan = true;
                            }
                        }
                    }
                    else
                    {
                        string strNV = "";
                        // For foreign-currency withdrawals, the code comes from NGHIEP_VU, then
                        // NGHIEP_VU_CK, then "KB1".
                        if (row["NGHIEP_VU"] == DBNull.Value || row["NGHIEP_VU"].ToString().Trim() == "")
                        {
                            if (row["NGHIEP_VU_CK"] == DBNull.Value || row["NGHIEP_VU_CK"].ToString().Trim() == "")
                            {
                                strNV = "KB1";
                            }
                            else
                            {
                                strNV = row["NGHIEP_VU_CK"].ToString().Trim();
                            }
                        }
                        else
                        {
                            strNV = row["NGHIEP_VU"].ToString().Trim();
                        }
                        // The old form has one shared tamung_thucchi box. The first matching row
                        // decides it, and the loop ends, so later rows are not looked at.
                        if (!m_blSuDungPhieuMoi)
                        {
                            if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTHUCCHI, strNV))
                            {
                                blCheckTHUCCHI = true;
                                CheckNV(htbTHUCCHI, "tamung_thucchi", "tamung", false);
                                VISIBLEIMAGE("thucchi", false);
                                break;
                            }
                            if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTAMUNG, strNV))
                            {
                                blCheckTHUCCHI = true;
                                CheckNV(htbTAMUNG, "tamung_thucchi", "thucchi", false);
                                VISIBLEIMAGE("tamung", false);
                                break;
                            }
                        }
                        else
                        {
                            if (!blCheckTAMUNG && CheckContainLoaiTK(htbTAMUNG, strNV))
                            {
                                CheckNV(htbTAMUNG, "bTAMUNG", "TAMUNG", true);
                                blCheckTAMUNG = true;
                                blIsTamUng = true;
                            }
                           
                            if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTHUCCHI, strNV))
                            {
                                blCheckTHUCCHI = true;
                                CheckNV(htbTHUCCHI, "bTHUCCHI", "THUCCHI", true);
                                blIsThucChi = true;
                            }
                            // Unlike the branch above, this reads htbTIENMATCHUYENKHOAN without a
                            // null check.
                            if (!blCheckTIENMAT && (bool)htbTIENMATCHUYENKHOAN["TIENMAT_RUTNGANSACH"])
                            {
                                CheckNV(htbTIENMAT, "bTIENMAT", "TIENMAT", true);
                                blCheckTIENMAT = true;
                                blIsTienMat = true;
                            }
                            if (!blCheckCHUYENKHOAN && (bool)htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTNGANSACH"])
                            {
                                blCheckCHUYENKHOAN = true;
                                CheckNV(htbCHUYENKHOAN, "BCHUYENKHOAN", "CHUYENKHOAN", true);
                                blIsChuyenKhoan = true;
                            }
                        }
                    }
                }
                // Unmarked images are collapsed so no stray tick prints. The blCheck flags are
                // fields and are not reset here.
                if (!blCheckTAMUNG)
                {
                    VISIBLEIMAGE("TAMUNG", true);
                }
                if (!blCheckTIENMAT)
                {
                    VISIBLEIMAGE("TIENMAT", true);
                }
                if (!blCheckCHUYENKHOAN)
                {
                    VISIBLEIMAGE("CHUYENKHOAN", true);
                }
                if (!blCheckTHUCCHI)
                {
                    VISIBLEIMAGE("THUCCHI", true);
                }
            }
            else if(m_tyreport==TypeReport.GiayNopTraKinhPhiBangChuyenKhoan ||(m_tyreport == TypeReport.GiayNopTraKinhPhiBangTienMat&&m_blSuDungPhieuMoi))//Giấy nộp trả kinh phí
            {
                // The row is not read. The loop only means an empty table marks nothing; otherwise
                // the first pass sets both boxes from the settings.
                foreach (DataRow row in m_dataSource.Rows)
                {
                    if (!blCheckTIENMAT &&(bool)htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAKINHPHI"])
                    {
                        CheckNV(htbTIENMAT, "bTIENMAT", "TIENMAT", true);
                        blCheckTIENMAT = true;
                        blIsTienMat = true;
                    }
                    if (!blCheckCHUYENKHOAN && (bool)htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAKINHPHI"])
                    {
                        CheckNV(htbCHUYENKHOAN, "bCHUYENKHOAN", "CHUYENKHOAN", true);
                        blCheckCHUYENKHOAN = true;
                        blIsChuyenKhoan = true;
                    }
                }
                if(!blCheckTIENMAT)
                {
                    // Here the picture is collapsed to zero size, not 1×1. The cast assumes
                    // TIENMAT is a PictureObject.
                    foreach(ReportObject item in m_doc.ReportDefinition.ReportObjects)
                    {
                        if(item.Name=="TIENMAT")
                        {
                            PictureObject obj = (PictureObject)item;
                            obj.Width = 0; obj.Height = 0;
                            obj.Border.BorderColor = Color.White;
                            break;
                        }
                    }
                }
                if(!blCheckCHUYENKHOAN)
                {
                    foreach (ReportObject item in m_doc.ReportDefinition.ReportObjects)
                    {
                        if (item.Name == "CHUYENKHOAN")
                        {
                            PictureObject obj = (PictureObject)item;
                            obj.Width = 0; obj.Height = 0;
                            obj.Border.BorderColor = Color.White;
                            break;
                        }
                    }
                }
            }
            else if (m_tyreport == TypeReport.Rutvondautu)
            {
                foreach (DataRow row in m_dataSource.Rows)
                {
                    // Only non-empty PR_KEY rows count. The -1/-2 exclusion used for budget
                    // withdrawals does not apply here.
                    if (row["PR_KEY"] != System.DBNull.Value && row["PR_KEY"].ToString() != "")
                    {
                        string strNV = "";
                        strNV = row["NGHIEP_VU"] == DBNull.Value || row["NGHIEP_VU"].ToString().Trim() == "" ? "KB1" : row["NGHIEP_VU"].ToString().Trim();
                        // On the old form, this report marks no boxes and hides none.
                        if (m_blSuDungPhieuMoi)
                        {
                            if (!blCheckTAMUNG && CheckContainLoaiTK(htbTAMUNG, strNV))
                            {
                                CheckNV(htbTAMUNG, "bTAMUNG", "TAMUNG", true);
                                blCheckTAMUNG = true;
                                blIsTamUng = true;
                            }
                            if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTHUCCHI, strNV))
                            {
                                blCheckTHUCCHI = true;
                                CheckNV(htbTHUCCHI, "bTHUCCHI", "THUCCHI", true);
                                blIsThucChi = true;
                            }
                            if (!blCheckTIENMAT && (bool)htbTIENMATCHUYENKHOAN["TIENMAT_RUTVONDAUTU"])
                            {
                                blCheckTIENMAT = true;
                                CheckNV(htbTIENMAT, "bTIENMAT", "TIENMAT", true);
                                blIsTienMat = true;
                            }
                            if (!blCheckCHUYENKHOAN && (bool)htbTIENMATCHUYENKHOAN["CHUYENKHOAN_RUTVONDAUTU"])
                            {
                                blCheckCHUYENKHOAN = true;
                                CheckNV(htbCHUYENKHOAN, "bCHUYENKHOAN", "CHUYENKHOAN", true);
                                blIsChuyenKhoan = true;
                            }
                        }

                    }
                }
                if (m_blSuDungPhieuMoi)
                {
                    if (!blCheckTAMUNG)
                    {
                        VISIBLEIMAGE("TAMUNG", true);
                    }
                    if (!blCheckTIENMAT)
                    {
                        VISIBLEIMAGE("TIENMAT", true);
                    }
                    if (!blCheckCHUYENKHOAN)
                    {
                        VISIBLEIMAGE("CHUYENKHOAN", true);
                    }
                    if (!blCheckTHUCCHI)
                    {
                        VISIBLEIMAGE("THUCCHI", true);
                    }
                }
            }
            else if (m_tyreport == TypeReport.RutvondautuCK || m_tyreport == TypeReport.RutvondautuTM)
            {
                foreach (DataRow row in m_dataSource.Rows)
                {
                    string strNV = "";
                    // A null code is treated as an empty string here, not "KB1".
                    strNV = row["NGHIEP_VU"] == DBNull.Value ? "" : row["NGHIEP_VU"].ToString().Trim();
                    if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTAMUNG, strNV))
                    {
                        blCheckTHUCCHI = true;
                        CheckNV(htbTAMUNG, "tamung_thucchi", "tamung", false);
                        VISIBLEIMAGE("thucchi", false);
                    }
                    if (!blCheckTHUCCHI && CheckContainLoaiTK(htbTHUCCHI, strNV))
                    {
                        blCheckTHUCCHI = true;
                        CheckNV(htbTAMUNG, "tamung_thucchi", "thucchi", false);
                        VISIBLEIMAGE("tamung", false);
                    }
                    if (blCheckTHUCCHI)
                    {
                        VISIBLEIMAGE("tamung_thucchi", false);
                    }
                    // The first row that marks either option decides the shared box for the whole
                    // report.
                    if (blCheckTHUCCHI)
                        break;
                }
                // On the old form with no match, both tick images are shrunk so neither option
                // shows as chosen.
                if (!m_blSuDungPhieuMoi && !blCheckTHUCCHI)
                {
                    VISIBLEIMAGE("tamung", false);
                    VISIBLEIMAGE("thucchi", false);
                }
            }
            else if (m_tyreport == TypeReport.GiayNopTraVDTBangTienMat && m_blSuDungPhieuMoi)//giấy nộp trả vdt
            {
                // The rows are not read. Cash and transfer follow the settings, once the table has
                // at least one row.
                foreach (DataRow row in m_dataSource.Rows)
                {
                    if (!blCheckTIENMAT && (bool)htbTIENMATCHUYENKHOAN["TIENMAT_NOPTRAVONDAUTU"])
                    {
                        blCheckTIENMAT = true;
                        CheckNV(htbTIENMAT, "bTIENMAT", "TIENMAT", true);
                        blIsTienMat = true;
                    }
                    if (!blCheckCHUYENKHOAN && (bool)htbTIENMATCHUYENKHOAN["CHUYENKHOAN_NOPTRAVONDAUTU"])
                    {
                        blCheckCHUYENKHOAN = true;
                        CheckNV(htbCHUYENKHOAN, "bCHUYENKHOAN", "CHUYENKHOAN", true);
                        blIsChuyenKhoan = true;
                    }
                }
                if (!blCheckTIENMAT)
                {
                    VISIBLEIMAGE("TIENMAT", true);
                }
                if (!blCheckCHUYENKHOAN)
                {
                    VISIBLEIMAGE("CHUYENKHOAN", true);
                }
            }
        }
    }
}
