/*
 * Builds the Crystal Reports parameter set for the print-preview form, choosing which fields of
 * m_ObjectParameter to send from the report type in m_tyreport. Every listed branch creates a new
 * ParameterFields, casts the form's object to the class that type expects, and passes each name
 * and value to addParam along with the report document and the isParms flag. Branches that print a
 * computed total call GetTONGTIEN before they read TONGTIENSO, and most branches also call
 * GetBienHeThong. Along the way several form fields, such as bank names, unit names, project names
 * and flags, are filled for other members of the form to read. A null object or an unlisted type
 * yields null; otherwise two display-format parameters are appended and the set is returned.
 */
#region

using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using IFS2008_Controls;
using IFS2008_DataAccess;
using System.Data.SqlTypes;
using IFS2008_Util;
using CrystalDecisions.Windows.Forms;

#endregion

namespace KETOAN
{
    public partial class frmPrintPreview : IFS2008_Controls.frmParent
    {
        //lay param cho crystalview
        //- ObjectParameter  dang kieu Phieu chi,voi mc tieu ko can kiem tra tyeu in voi dung nahmg
        public CrystalDecisions.Shared.ParameterFields CreatParameterNew(ReportDocument doc, bool isParms)
        {
            // Returns null at once when no object was supplied, before any form field is touched.
            // The default branch below also returns null, so a null result can mean either case
            // and callers must check for it.
            if (m_ObjectParameter == null)
            {
                return null;
            }
            IFS2008_Controls.IFS2008_TextBoxNumber tbn = new IFS2008_Controls.IFS2008_TextBoxNumber();
            // Stays null until a branch assigns it. Every branch that leaves the switch by break
            // has created a new ParameterFields, so the two additions after the switch always work
            // on a set built for this call.
            CrystalDecisions.Shared.ParameterFields param = null;
            // The report type alone picks the branch, and therefore the class that
            // m_ObjectParameter is cast to. If the object does not match that class, the explicit
            // cast throws InvalidCastException instead of returning null.
            switch (m_tyreport)
            {
                case TypeReport.GiayDeNghiThanhToan:
                    {
                        // Besides the parameters, this branch records TENCTMT, tendonvi and
                        // blHasCTMT on the form. It sends the string returned by GetTONGTIEN as
                        // SOTIENCHU instead of the object's own SOTIENCHU.
                        PhieuCNCTKT pGDN = (PhieuCNCTKT)m_ObjectParameter;
                        param = new ParameterFields();
                        addParam("TENDONVI", pGDN.TENDONVI, ref param, ref doc, isParms);
                        addParam("MADIABAN", pGDN.MADIABAN.ToString(), ref param, ref doc, isParms);
                        addParam("MASODVSDNS", pGDN.MASODVSDNS.ToString(), ref param, ref doc, isParms);
                        addParam("TENCTMT", pGDN.TENCTMT.ToString(), ref param, ref doc, isParms);
                        // Kept on the form as well as sent to the report, so other members of the
                        // form can read the program name after this call.
                        TENCTMT = pGDN.TENCTMT;
                        addParam("MACTMT", pGDN.MACTMT.ToString(), ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN", pGDN.SOTAIKHOAN.ToString(), ref param, ref doc, isParms);
                        addParam("TENKHOBACNN", pGDN.TENKHOBACNN, ref param, ref doc, isParms);
                        addParam("NGANSACH", pGDN.NGANSACH, ref param, ref doc, isParms);
                        addParam("TINHCHATNGUONKINHPHI", pGDN.TINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("CANCUTAMUNGCHINGANSACH", pGDN.CANCUTAMUNGCHINGANSACH, ref param, ref doc, isParms);
                        addParam("SOCT", pGDN.SOCT, ref param, ref doc, isParms);
                        addParam("NIENDO", pGDN.NIENDO, ref param, ref doc, isParms);
                        addParam("NGAYCANCU", pGDN.NGAYCANCU, ref param, ref doc, isParms);
                        addParam("NGAYKY", pGDN.NGAYKY, ref param, ref doc, isParms);

                        GetTONGTIEN("SO_TIEN");
                        // The string returned for the SO_TIEN column becomes SOTIENCHU.
                        // TONGTIENSO, read a few lines below, is formatted before it is sent as
                        // SOTIENSO.
                        string strTienchu = GetTONGTIEN("SO_TIEN");


                        addParam("SOTIENCHU", strTienchu, ref param, ref doc, isParms);

                        // The total is converted to text and passed through DisplayFormatNumberic.
                        // The Bangkechungtuthanhtoan, C302 and C203 branches instead pass
                        // TONGTIENSO as it is.
                        addParam("SOTIENSO",
                                 IFS2008_Util.CSupportMethod.DisplayFormatNumberic(TONGTIENSO.ToString()),
                                 ref param, ref doc, isParms);
                        tendonvi = pGDN.TENDONVI;
                        // Because of Trim, a MACTMT made only of spaces counts as empty and leaves
                        // the flag alone. This method only ever sets blHasCTMT to true and never
                        // clears it.
                        if (pGDN.MACTMT.Trim() != "")
                        {
                            blHasCTMT = true;
                        }
                        // Where GetBienHeThong runs relative to the addParam calls differs from
                        // branch to branch. Keep each order as it stands, because both write to
                        // the same set.
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        break;
                    }
                case TypeReport.GiayDeNghiThanhToanTamUngVonDauTu:
                    {
                        // This branch reads a GiayDeNghiThanhToanTamUngVonDauTu object and sets no
                        // form field. The year comes from frmParent.m_strNamBC, and MA_CHUONG is
                        // always sent as an empty string.
                        GiayDeNghiThanhToanTamUngVonDauTu pGDN = (GiayDeNghiThanhToanTamUngVonDauTu)m_ObjectParameter;
                        param = new ParameterFields();
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        addParam("NAMKEHOACH", pGDN.NAMKEHOACH, ref param, ref doc, isParms);
                        addParam("NGAYBANGKE", pGDN.NGAYBANGKE, ref param, ref doc, isParms);
                        addParam("NGAYHETKEHOACH", pGDN.NGAYHETKEHOACH, ref param, ref doc, isParms);
                        addParam("NGAYHOPDONG", pGDN.NGAYHOPDONG, ref param, ref doc, isParms);
                        addParam("NGAYLAP", pGDN.NGAYLAP, ref param, ref doc, isParms);
                        addParam("SO", pGDN.SO, ref param, ref doc, isParms);
                        addParam("SOBANGKE", pGDN.SOBANGKE, ref param, ref doc, isParms);
                        addParam("SOHOPDONG", pGDN.SOHOPDONG, ref param, ref doc, isParms);
                        addParam("TAIKHOAN", pGDN.TAIKHOAN, ref param, ref doc, isParms);
                        // The returned string goes straight into TONGTIENCHU. TONGTIENSO is read a
                        // few lines later, so this call must stay ahead of that read.
                        addParam("TONGTIENCHU", GetTONGTIEN("SO_TIEN"), ref param, ref doc, isParms);

                        addParam("MA_CHUONG", "", ref param, ref doc, isParms);

                        addParam("NIENDO", frmParent.m_strNamBC, ref param, ref doc, isParms);
                        addParam("TONGTIENSO",
                                 IFS2008_Util.CSupportMethod.DisplayFormatNumberic(TONGTIENSO.ToString()),
                                 ref param, ref doc, isParms);
                        addParam("NGAYGIAYDENGHITAMUNGVONDAUTU", pGDN.NGAYGIAYDENGHITAMUNGVONDAUTU, ref param, ref doc,
                                 isParms);
                        addParam("SOTAMUNGKINHPHIDAUTU", pGDN.SOTAMUNGKINHPHIDAUTU, ref param, ref doc, isParms);
                        addParam("GIAYDENGHITAMUNGDAUTUSO", pGDN.GIAYDENGHITAMUNGDAUTUSO, ref param, ref doc,
                                 isParms);
                        addParam("NGANSACH", pGDN.NGANSACH, ref param, ref doc, isParms);
                        addParam("TINHCHATNGUONKINHPHI", pGDN.TINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("MAQUY", pGDN.MAQUY, ref param, ref doc, isParms);
                        addParam("MACAPNGANSACH", pGDN.MACAPNGANSACH, ref param, ref doc, isParms);
                        break;
                    }
                case TypeReport.Bangkechungtuthanhtoan:
                    {
                        // For this branch the amount in words comes from the object and the number
                        // from TONGTIENSO after GetTONGTIEN. The two display switches come from
                        // static members of Bangkechungtuthanhtoan, not from the instance.
                        Bangkechungtuthanhtoan pBKCT = (Bangkechungtuthanhtoan)m_ObjectParameter;
                        param = new ParameterFields();
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        addParam("TONGTIENCHU", pBKCT.SOTIENCHU, ref param, ref doc, isParms);
                        // The return value is discarded here. The call only has to come before
                        // TONGTIENSO is read on the next line.
                        GetTONGTIEN("SO_TIEN");
                        addParam("TONGTIENSO", TONGTIENSO, ref param, ref doc, isParms);
                        addParam("NGAYKY", pBKCT.NGAYKY, ref param, ref doc, isParms);
                        addParam("NOIKY", pBKCT.NOIKY, ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN", pBKCT.SOTAIKHOAN, ref param, ref doc, isParms);
                        addParam("MANGUONNS", pBKCT.MANGUONNS, ref param, ref doc, isParms);
                        addParam("MACTMTDA", pBKCT.MACTMTDA, ref param, ref doc, isParms);
                        addParam("SO", pBKCT.SO, ref param, ref doc, isParms);
                        addParam("display_ctu", Bangkechungtuthanhtoan.Display_ctu, ref param, ref doc, isParms);
                        addParam("display_hdon", Bangkechungtuthanhtoan.Display_hdon, ref param, ref doc, isParms);
                        break;
                    }
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC302:
                    {
                        param = new ParameterFields();
                        // Uses the same PhieuCNCTKT class as the first branch. This branch also
                        // records the bank names, CHUDAUTU and TENDUAN on the form, and sends the
                        // six chk values from the object unchanged.
                        PhieuCNCTKT pGDN = (PhieuCNCTKT)m_ObjectParameter;
                        TENKHOBAC = pGDN.TENKHOBACNN;
                        TENKHOBAC_DOITAC = pGDN.TENKHOBACNN_DOITAC;
                        TENCTMT = pGDN.TENCTMT.ToString();
                        param = new ParameterFields();
                        addParam("CHUDAUTU", pGDN.CHUDAUTU, ref param, ref doc, isParms);
                        CHUDAUTU = pGDN.CHUDAUTU;
                        addParam("MACAPNS", pGDN.MACAPNS, ref param, ref doc, isParms);
                        addParam("NGAYDUYET", pGDN.NGAYDUYET, ref param, ref doc, isParms);
                        addParam("KEHOACHNAM", pGDN.KEHOACHNAM, ref param, ref doc, isParms);
                        addParam("NGAYCANCU", pGDN.NGAYCANCU, ref param, ref doc, isParms);
                        addParam("TENDUAN", pGDN.TENDUAN, ref param, ref doc, isParms);
                        TENDUAN = pGDN.TENDUAN;
                        addParam("MADUAN", pGDN.MADUAN, ref param, ref doc, isParms);
                        addParam("MADIABAN", pGDN.MADIABAN.ToString(), ref param, ref doc, isParms);
                        addParam("MASODVSDNS", pGDN.MASODVSDNS.ToString(), ref param, ref doc, isParms);
                        addParam("TENCTMT", pGDN.TENCTMT.ToString(), ref param, ref doc, isParms);
                        addParam("MACTMT", pGDN.MACTMT.ToString(), ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN", pGDN.SOTAIKHOAN.ToString(), ref param, ref doc, isParms);
                        addParam("TENKHOBACNN", pGDN.TENKHOBACNN, ref param, ref doc, isParms);
                        addParam("NGANSACH", pGDN.NGANSACH, ref param, ref doc, isParms);
                        addParam("TINHCHATNGUONKINHPHI", pGDN.TINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("MATINHCHATNGUONKINHPHI", pGDN.MATINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("CANCUTAMUNGCHINGANSACH", pGDN.CANCUTAMUNGCHINGANSACH, ref param, ref doc, isParms);
                        addParam("SOCT", pGDN.SOCT, ref param, ref doc, isParms);
                        addParam("NIENDO", pGDN.NIENDO, ref param, ref doc, isParms);
                        addParam("NGAYCANCU", pGDN.NGAYCANCU, ref param, ref doc, isParms);
                        addParam("NGAYLAP", pGDN.NGAYLAP, ref param, ref doc, isParms);
                        // Called before SOTIENSO reads TONGTIENSO. The words come from the
                        // object's SOTIENCHU, not from this call's return value.
                        GetTONGTIEN("SO_TIEN");
                        addParam("SOTIENCHU", pGDN.SOTIENCHU, ref param, ref doc, isParms);
                        addParam("SOTIENSO", TONGTIENSO, ref param, ref doc, isParms);
                        addParam("chktamung", pGDN.chktamung, ref param, ref doc, isParms);
                        addParam("chkungtruoc", pGDN.chkungtruoc, ref param, ref doc, isParms);
                        addParam("chkthanhtoansott", pGDN.chkthanhtoansott, ref param, ref doc, isParms);
                        addParam("chkungtruocchuadktt", pGDN.chkungtruocchuadktt, ref param, ref doc, isParms);
                        addParam("chkthanhthucchi", pGDN.chkthanhthucchi, ref param, ref doc, isParms);
                        addParam("chkungtruocdudktt", pGDN.chkungtruocdudktt, ref param, ref doc, isParms);
                        tendonvi = pGDN.TENDONVI;
                        if (pGDN.MACTMT.Trim() != "")
                        {
                            blHasCTMT = true;
                        }
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        // In this branch NGAYKY is added after GetBienHeThong, while the C203
                        // branch adds it before.
                        addParam("NGAYKY", pGDN.NGAYKY, ref param, ref doc, isParms);
                        break;
                    }
                case TypeReport.GiayDeNghiThanhToanTamUngVDTC203:
                    {
                        param = new ParameterFields();
                        // Differs from the C302 branch in two ways: it also sends TENDONVI, and it
                        // leaves the form's CHUDAUTU and TENDUAN fields untouched.
                        PhieuCNCTKT pGDN = (PhieuCNCTKT)m_ObjectParameter;
                        param = new ParameterFields();
                        TENKHOBAC = pGDN.TENKHOBACNN;
                        TENKHOBAC_DOITAC = pGDN.TENKHOBACNN_DOITAC;
                        TENCTMT = pGDN.TENCTMT.ToString();
                        addParam("TENDONVI", pGDN.TENDONVI, ref param, ref doc, isParms);
                        addParam("CHUDAUTU", pGDN.CHUDAUTU, ref param, ref doc, isParms);
                        addParam("MACAPNS", pGDN.MACAPNS, ref param, ref doc, isParms);
                        addParam("NGAYDUYET", pGDN.NGAYDUYET, ref param, ref doc, isParms);

                        addParam("KEHOACHNAM", pGDN.KEHOACHNAM, ref param, ref doc, isParms);
                        addParam("NGAYCANCU", pGDN.NGAYCANCU, ref param, ref doc, isParms);
                        addParam("TENDUAN", pGDN.TENDUAN, ref param, ref doc, isParms);
                        addParam("MADUAN", pGDN.MADUAN, ref param, ref doc, isParms);
                        addParam("MADIABAN", pGDN.MADIABAN.ToString(), ref param, ref doc, isParms);
                        addParam("MASODVSDNS", pGDN.MASODVSDNS.ToString(), ref param, ref doc, isParms);
                        addParam("TENCTMT", pGDN.TENCTMT.ToString(), ref param, ref doc, isParms);
                        addParam("MACTMT", pGDN.MACTMT.ToString(), ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN", pGDN.SOTAIKHOAN.ToString(), ref param, ref doc, isParms);
                        addParam("TENKHOBACNN", pGDN.TENKHOBACNN, ref param, ref doc, isParms);
                        addParam("NGANSACH", pGDN.NGANSACH, ref param, ref doc, isParms);
                        addParam("TINHCHATNGUONKINHPHI", pGDN.TINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("MATINHCHATNGUONKINHPHI", pGDN.MATINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("CANCUTAMUNGCHINGANSACH", pGDN.CANCUTAMUNGCHINGANSACH, ref param, ref doc, isParms);
                        addParam("SOCT", pGDN.SOCT, ref param, ref doc, isParms);
                        addParam("NIENDO", pGDN.NIENDO, ref param, ref doc, isParms);
                        addParam("NGAYCANCU", pGDN.NGAYCANCU, ref param, ref doc, isParms);
                        addParam("NGAYLAP", pGDN.NGAYLAP, ref param, ref doc, isParms);
                        addParam("NGAYKY", pGDN.NGAYKY, ref param, ref doc, isParms);
                        GetTONGTIEN("SO_TIEN");
                        addParam("SOTIENCHU", pGDN.SOTIENCHU, ref param, ref doc, isParms);
                        addParam("SOTIENSO", TONGTIENSO, ref param, ref doc, isParms);
                        addParam("chktamung", pGDN.chktamung, ref param, ref doc, isParms);
                        addParam("chkungtruoc", pGDN.chkungtruoc, ref param, ref doc, isParms);
                        addParam("chkthanhtoansott", pGDN.chkthanhtoansott, ref param, ref doc, isParms);
                        addParam("chkungtruocchuadktt", pGDN.chkungtruocchuadktt, ref param, ref doc, isParms);
                        addParam("chkthanhthucchi", pGDN.chkthanhthucchi, ref param, ref doc, isParms);
                        addParam("chkungtruocdudktt", pGDN.chkungtruocdudktt, ref param, ref doc, isParms);
                        tendonvi = pGDN.TENDONVI;
                        if (pGDN.MACTMT.Trim() != "")
                        {
                            blHasCTMT = true;
                        }
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        break;
                    }
                case TypeReport.InHoaDonThue:
                    {
                        {
                            // The tax-invoice branch takes every value from the InHoaDonThue
                            // object. It calls neither GetTONGTIEN nor GetBienHeThong and changes
                            // no form field, so totals such as TongCong and TienThue print exactly
                            // as the object holds them.
                            var typedValue3 = m_ObjectParameter;
                            param = new ParameterFields();
                            var xxxParams3 = (InHoaDonThue)typedValue3;

                            param = new ParameterFields();
                            addParam("DONVI", xxxParams3.DONVI, ref param, ref doc, isParms);
                            addParam("KETOANTRUONG", xxxParams3.KETOANTRUONG, ref param, ref doc, isParms);
                            addParam("DIACHI", xxxParams3.DIACHI, ref param, ref doc, isParms);
                            addParam("DIENTHOAI", xxxParams3.DIENTHOAI, ref param, ref doc, isParms);
                            addParam("THUTRUONGDONVI", xxxParams3.THUTRUONGDONVI, ref param, ref doc, isParms);

                            addParam("TONGTIENCHU", xxxParams3.TONGTIENCHU, ref param, ref doc, isParms);
                            addParam("SoTK", xxxParams3.SoTK, ref param, ref doc, isParms);
                            //dong 1
                            addParam("MS11", xxxParams3.MS11, ref param, ref doc, isParms);
                            addParam("MS12", xxxParams3.MS12, ref param, ref doc, isParms);
                            addParam("MS13", xxxParams3.MS13, ref param, ref doc, isParms);
                            addParam("MS14", xxxParams3.MS14, ref param, ref doc, isParms);
                            addParam("MS15", xxxParams3.MS15, ref param, ref doc, isParms);
                            addParam("MS16", xxxParams3.MS16, ref param, ref doc, isParms);
                            addParam("MS17", xxxParams3.MS17, ref param, ref doc, isParms);
                            addParam("MS18", xxxParams3.MS18, ref param, ref doc, isParms);
                            addParam("MS19", xxxParams3.MS19, ref param, ref doc, isParms);
                            addParam("MS110", xxxParams3.MS110, ref param, ref doc, isParms);
                            addParam("MS111", xxxParams3.MS111, ref param, ref doc, isParms);
                            addParam("MS112", xxxParams3.MS112, ref param, ref doc, isParms);
                            addParam("MS113", xxxParams3.MS113, ref param, ref doc, isParms);
                            addParam("MS114", xxxParams3.MS114, ref param, ref doc, isParms);
                            //dong 2
                            addParam("MS21", xxxParams3.MS21, ref param, ref doc, isParms);
                            addParam("MS22", xxxParams3.MS22, ref param, ref doc, isParms);
                            addParam("MS23", xxxParams3.MS23, ref param, ref doc, isParms);
                            addParam("MS24", xxxParams3.MS24, ref param, ref doc, isParms);
                            addParam("MS25", xxxParams3.MS25, ref param, ref doc, isParms);
                            addParam("MS26", xxxParams3.MS26, ref param, ref doc, isParms);
                            addParam("MS27", xxxParams3.MS27, ref param, ref doc, isParms);
                            addParam("MS28", xxxParams3.MS28, ref param, ref doc, isParms);
                            addParam("MS29", xxxParams3.MS29, ref param, ref doc, isParms);
                            addParam("MS210", xxxParams3.MS210, ref param, ref doc, isParms);
                            addParam("MS211", xxxParams3.MS211, ref param, ref doc, isParms);
                            addParam("MS212", xxxParams3.MS212, ref param, ref doc, isParms);
                            addParam("MS213", xxxParams3.MS213, ref param, ref doc, isParms);
                            addParam("MS214", xxxParams3.MS214, ref param, ref doc, isParms);
                            // The date, invoice number, rate and the three amounts are passed
                            // through as the object holds them, with no formatting here.
                            addParam("NgayThang", xxxParams3.NgayThang, ref param, ref doc, isParms);
                            addParam("SoHD", xxxParams3.SoHD, ref param, ref doc, isParms);
                            addParam("ThueSuat", xxxParams3.ThueSuat, ref param, ref doc, isParms);
                            addParam("TongCong", xxxParams3.TongCong, ref param, ref doc, isParms);
                            addParam("TienThue", xxxParams3.TienThue, ref param, ref doc, isParms);
                            addParam("TongThanhToan", xxxParams3.TongThanhToan, ref param, ref doc, isParms);
                        }
                    }
                    break;
                // Eighteen report types share this branch, built from a PhieuCNCTKT. The common
                // parameters come first, and type tests further down add or vary the rest.
                case TypeReport.NopTienMatVaoTK:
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
                case TypeReport.GiayNopTraKinhPhiBangTienMat:
                case TypeReport.GiayNopTraKinhPhiBangChuyenKhoan:
                case TypeReport.GiayNopTraVDTBangTienMat:
                case TypeReport.GiayNopTraVDTBangChuyenKhoan:
                case TypeReport.GiaycamketchiNSNN:
                case TypeReport.BienLaiThu:
                case TypeReport.BienLaiThuPhiLePhi:
                    {
                        param = new ParameterFields();
                        PhieuCNCTKT pPC = (PhieuCNCTKT)m_ObjectParameter;
                        // Trim is called directly on these properties, so each must be non-null
                        // here or a NullReferenceException stops the build. The trimmed bank
                        // names, NOICAP and htbTIENMATCHUYENKHOAN are kept on the form for its
                        // other members.
                        TENKHOBAC_DOITAC = pPC.TENKHOBACNN_DOITAC.Trim();
                        TENKHOBAC = pPC.TENKHOBACNN.Trim();
                        NOICAPCMT = pPC.NOICAP.Trim();
                        htbTIENMATCHUYENKHOAN = pPC.htbTIENMATCHUYENKHOAN;
                        addParam("DIACHI_DOITAC", pPC.DIACHI_DOITAC, ref param, ref doc, isParms);
                        addParam("TENCTMT_DOITAC", pPC.TENCTMT_DOITAC, ref param, ref doc, isParms);
                        addParam("TENDONVI", pPC.TENDONVI, ref param, ref doc, isParms);
                        tendonvi = pPC.TENDONVI;
                        tendonvi_doitac = pPC.TENDONVI_DOITAC;
                        addParam("MACTMT", pPC.MACTMT, ref param, ref doc, isParms);
                        addParam("MADIABAN_DOITAC", pPC.MADIABAN_DOITAC, ref param, ref doc, isParms);
                        addParam("MADIABAN", pPC.MADIABAN, ref param, ref doc, isParms);
                        addParam("MASODVSDNS_DOITAC", pPC.MASODVSDNS_DOITAC, ref param, ref doc, isParms);
                        addParam("MASODVSDNS", pPC.MASODVSDNS, ref param, ref doc, isParms);

                        addParam("TENKHOBACNN_DOITAC", pPC.TENKHOBACNN_DOITAC, ref param, ref doc, isParms);
                        addParam("TENKHOBACNN_DOITAC1", pPC.TENKHOBACNN_DOITAC1, ref param, ref doc, isParms);
                        addParam("MACTMT_DOITAC", pPC.MACTMT_DOITAC, ref param, ref doc, isParms);
                        TENCTMT_K = pPC.TENCTMT_DOITAC;
                        addParam("TENKHOBACNN", pPC.TENKHOBACNN, ref param, ref doc, isParms);
                        addParam("TENKHOBACNN_XUONGDONG", pPC.TENKHOBACNN_XUONGDONG, ref param, ref doc, isParms);
                        // For all eighteen types NIENDO comes from frmParent.m_strNamBC, not from
                        // the object.
                        addParam("NIENDO", frmParent.m_strNamBC, ref param, ref doc, isParms);
                        addParam("SOCT", pPC.SOCT, ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN_DOITAC", pPC.SOTAIKHOAN_DOITAC, ref param, ref doc, isParms);
                        addParam("SOTAIKHOAN", pPC.SOTAIKHOAN, ref param, ref doc, isParms);
                        addParam("SHOWNOIDUNG", pPC.SHOWNOIDUNG, ref param, ref doc, isParms);
                        addParam("SOTAIKHOANKHOBACNN", pPC.SOTAIKHOANKHOBACNN, ref param, ref doc, isParms);
                        addParam("TENKHOBACNN1", pPC.TENKHOBACNN1, ref param, ref doc, isParms);
                        addParam("TENKBNN_NGANHANG", pPC.TENKBNN_NGANHANG, ref param, ref doc, isParms);
                        addParam("strChendonvi", pPC.strChendonvi, ref param, ref doc, isParms);
                        addParam("TEN_DONVI_NT", pPC.TEN_DONVI_NT, ref param, ref doc, isParms);
                        addParam("MA_THUE_DVNT", pPC.MA_THUE_DVNT, ref param, ref doc, isParms);
                        addParam("MA_KMCP_NT", pPC.MA_KMCP_NT, ref param, ref doc, isParms);
                        addParam("MA_CHUONG_NT", pPC.MA_CHUONG_NT, ref param, ref doc, isParms);
                        addParam("MA_DTPN_NT_CQT", pPC.MA_DTPN_NT_CQT, ref param, ref doc, isParms);
                        addParam("TEN_DONVI_NT_CQT", pPC.TEN_DONVI_NT_CQT, ref param, ref doc, isParms);
                        addParam("TEN_DONVI_NT_KHOBAC", pPC.TEN_DONVI_NT_KHOBAC, ref param, ref doc, isParms);
                        // bool.Parse accepts only True or False, ignoring case and surrounding
                        // spaces. Anything else, including null or 1, throws, and the catch turns
                        // that into false. For example, True gives true, while yes gives false.
                        try
                        {
                            blShowNdung = bool.Parse(pPC.SHOWNOIDUNG);
                        }
                        catch
                        {
                            blShowNdung = false;
                        }
                        // PhieuChi, PhieuThu, BienLaiThu and BienLaiThuPhiLePhi form a group that
                        // is tested several times below. Here only they get blSOTIENCHU and
                        // blNHANNOPTIEN from the form's fields.
                        if (m_tyreport == TypeReport.PhieuChi ||
                            m_tyreport == TypeReport.PhieuThu || m_tyreport == TypeReport.BienLaiThu || m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                        {
                            addParam("blSOTIENCHU", blSOTIENCHU, ref param, ref doc, isParms);
                            addParam("blNHANNOPTIEN", blNHANNOPTIEN, ref param, ref doc, isParms);
                        }
                        // Loads the SO_TIEN total first. Both tongtientheodvt and SOTIENSO below
                        // read TONGTIENSO after this call.
                        GetTONGTIEN("SO_TIEN");
                        if (m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan)
                        {
                            //lay tien theo bien he tonf
                            string tongtientheodvt = GetStringTongSotienSoNhapVao(ischendvt, TONGTIENSO);
                            // Only DutoanngansachKiemChuyenkhoan gets tongtientheodvt. It is built
                            // by GetStringTongSotienSoNhapVao from the ischendvt flag and the
                            // total just loaded.
                            addParam("tongtientheodvt", tongtientheodvt, ref param, ref doc, isParms);
                        }


                        // SOTIENSO is taken before the four-type block below calls GetTONGTIEN
                        // with NGOAI_TE and reads TONGTIENSO again. Each parameter takes the value
                        // present at its own point in this sequence, so moving these lines changes
                        // what is printed.
                        addParam("SOTIENSO", TONGTIENSO.ToString(), ref param, ref doc, isParms);
                        addParam("TK_THUE_DAURA", pPC.TK_THUE_DAURA, ref param, ref doc, isParms);
                        addParam("TK_THUE_DAUVAO", pPC.TK_THUE_DAUVAO, ref param, ref doc, isParms);
                        if (m_tyreport == TypeReport.PhieuChi ||
                            m_tyreport == TypeReport.PhieuThu || m_tyreport == TypeReport.BienLaiThu || m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                        {
                            // After this call the same field feeds two parameters: TONGNGOAITE as
                            // text, and SOTIENSO_NTE as a decimal parsed from that text. The parse
                            // throws FormatException if the text is not a number in the current
                            // culture.
                            GetTONGTIEN("NGOAI_TE");
                            addParam("TYGIATHUCTE", pPC.TYGIATHUCTE, ref param, ref doc, isParms);
                            addParam("TONGNGOAITE", TONGTIENSO.ToString(), ref param, ref doc, isParms);
                            addParam("SOTIENSO_NTE", decimal.Parse(TONGTIENSO.ToString()), ref param, ref doc, isParms);
                            addParam("SOTIENCHU", pPC.SOTIENCHU.Trim(), ref param, ref doc, isParms);
                            // SOCTGS, taken from the object's CTGS, is added only for the four
                            // types above, and only when isSUDUNG_THUCHICO_CTGS is set.
                            if (isSUDUNG_THUCHICO_CTGS)
                            {
                                addParam("SOCTGS", pPC.CTGS, ref param, ref doc, isParms);
                            }
                        }
                        else
                        {
                            addParam("SOTIENCHU", pPC.SOTIENCHU.Trim(), ref param, ref doc, isParms);
                        }
                        // This flag is checked for every type in the branch, whatever the report
                        // type, and adds the rate parameter from the object.
                        if (isGiayRutDuToanNGOAI_TE)
                        {
                            addParam("TYGIATHUCTE", pPC.TYGIATHUCTE, ref param, ref doc, isParms);
                        }
                        addParam("TENCTMT", pPC.TENCTMT, ref param, ref doc, isParms);
                        TENCTMT = pPC.TENCTMT.Trim();
                        // As in the earlier branches, a non-blank MACTMT sets blHasCTMT. This
                        // happens before GetBienHeThong runs.
                        if (pPC.MACTMT.Trim() != "")
                        {
                            blHasCTMT = true;
                        }
                        GetBienHeThong(m_tyreport, ref param, ref doc, isParms);
                        addParam("TIEN_HT", pPC.TIEN_HT.Trim(), ref param, ref doc, isParms);
                        // For PhieuThu, BienLaiThu and BienLaiThuPhiLePhi with _isCTKT_NN set, the
                        // two account parameters swap sources: TKNO_CO gets the form's
                        // strTKDOIUNG, and TKDOIUNG gets the object's TKNO_CO. PhieuChi and every
                        // other type always use the unswapped pairing.
                        if (m_tyreport == TypeReport.PhieuThu || m_tyreport == TypeReport.BienLaiThu || m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                        {
                            if (_isCTKT_NN)
                            {
                                addParam("TKNO_CO", strTKDOIUNG, ref param, ref doc, isParms);
                                addParam("TKDOIUNG", pPC.TKNO_CO, ref param, ref doc, isParms);
                            }
                            else
                            {
                                addParam("TKNO_CO", pPC.TKNO_CO, ref param, ref doc, isParms);
                                addParam("TKDOIUNG", strTKDOIUNG, ref param, ref doc, isParms);
                            }
                        }
                        else
                        {
                            addParam("TKNO_CO", pPC.TKNO_CO, ref param, ref doc, isParms);
                            addParam("TKDOIUNG", strTKDOIUNG, ref param, ref doc, isParms);
                        }

                        addParam("MA_CHUONG", pPC.MA_CHUONG, ref param, ref doc, isParms);
                        addParam("QUYENSO", pPC.QUYENSO, ref param, ref doc, isParms);
                        addParam("NGAYLAP", pPC.NGAYLAP, ref param, ref doc, isParms);
                        addParam("NGUOINHANTIEN", pPC.NGUOINHANTIEN, ref param, ref doc, isParms);
                        addParam("NGAYCAP", pPC.NGAYCAP, ref param, ref doc, isParms);
                        addParam("NOICAP", pPC.NOICAP, ref param, ref doc, isParms);
                        addParam("DIACHI_NGUOINHAN", pPC.DIACHI_NGUOINHAN, ref param, ref doc, isParms);
                        addParam("LIDO", pPC.LIDO, ref param, ref doc, isParms);
                        // DIACHI is left out for the PhieuChi group of four. That group gets
                        // BOPHAN and NGAYDUYET further down instead.
                        if (m_tyreport != TypeReport.PhieuChi
                           && m_tyreport != TypeReport.PhieuThu
                           && m_tyreport != TypeReport.BienLaiThu
                           && m_tyreport != TypeReport.BienLaiThuPhiLePhi
                            )
                            addParam("DIACHI", pPC.DIACHI, ref param, ref doc, isParms);
                        addParam("SOCMTND", pPC.SOCMTND, ref param, ref doc, isParms);
                        addParam("TENDONVI_DOITAC", pPC.TENDONVI_DOITAC, ref param, ref doc, isParms);

                        tendonvi_doitac = pPC.TENDONVI_DOITAC;
                        addParam("KIEU_TU_TC_CK_TM", pPC.KIEU_TU_TC_CK_TM, ref param, ref doc, isParms);
                        addParam("CHUNGTUKEMTHEO", pPC.CHUNGTUKEMTHEO.ToString(), ref param, ref doc, isParms);
                        addParam("NGANSACH", pPC.NGANSACH, ref param, ref doc, isParms);
                        addParam("TINHCHATNGUONKINHPHI", pPC.TINHCHATNGUONKINHPHI, ref param, ref doc, isParms);
                        addParam("CHUNGTUGOC", pPC.CHUNGTUGOC, ref param, ref doc, isParms);
                        // MA_LOAIKHOAN is split at its first dot: for 12.345, LOAI gets 12 and
                        // MA_LOAIKHOAN gets 345. With no dot, both parameters receive the whole
                        // string, and a leading dot gives LOAI an empty string. IndexOf throws if
                        // the property is null.
                        int idx = pPC.MA_LOAIKHOAN.IndexOf(".");
                        if (idx != -1)
                        {
                            addParam("MA_LOAIKHOAN", pPC.MA_LOAIKHOAN.Substring(idx + 1), ref param, ref doc,
                                     isParms);
                            addParam("LOAI", pPC.MA_LOAIKHOAN.Substring(0, idx), ref param, ref doc, isParms);
                        }
                        else
                        {
                            addParam("MA_LOAIKHOAN", pPC.MA_LOAIKHOAN, ref param, ref doc, isParms);
                            addParam("LOAI", pPC.MA_LOAIKHOAN, ref param, ref doc, isParms);
                        }
                        // MA_CHUONG is sent with only the part after its first dot, so 12.345
                        // prints as 345. Without a dot it is sent as stored.
                        idx = pPC.MA_CHUONG.IndexOf(".");
                        if (idx != -1)
                        {
                            addParam("MA_CHUONG", pPC.MA_CHUONG.Substring(idx + 1), ref param, ref doc, isParms);
                        }
                        else
                        {
                            addParam("MA_CHUONG", pPC.MA_CHUONG, ref param, ref doc, isParms);
                        }
                        addParam("MATINHCHATNGUONKINHPHI", pPC.MATINHCHATNGUONKINHPHI, ref param, ref doc, isParms);

                        addParam("GHINO_CO", pPC.GHINO_CO, ref param, ref doc, isParms);
                        addParam("CANCUTHONGTRIDUYETNGAY", pPC.CANCUTHONGTRIDUYETNGAY, ref param, ref doc, isParms);
                        addParam("CANCUTHONGTRIDUYETSO", pPC.CANCUTHONGTRIDUYETSO, ref param, ref doc, isParms);
                        addParam("MAKHOBAC", pPC.MAKHOBAC, ref param, ref doc, isParms);
                        addParam("MAKHOBAC_DOITAC", pPC.MAKHOBAC_DOITAC, ref param, ref doc, isParms);
                        addParam("MADONVI", pPC.MADONVI, ref param, ref doc, isParms);
                        addParam("MAQUY", pPC.MAQUY, ref param, ref doc, isParms);
                        addParam("NGAYKY", pPC.NGAYKY, ref param, ref doc, isParms);
                        // NOPTRAKINHPHI is added for both GiayNopTraKinhPhi types. MACAPNS and
                        // TKNOPTRA are added only when m_blSuDungPhieuMoi is set.
                        if (m_tyreport == TypeReport.GiayNopTraKinhPhiBangChuyenKhoan
                          || m_tyreport == TypeReport.GiayNopTraKinhPhiBangTienMat)
                        {

                            addParam("NOPTRAKINHPHI", pPC.NOPTRAKINHPHI, ref param, ref doc, isParms);
                            if (m_blSuDungPhieuMoi)
                            {
                                addParam("MACAPNS", pPC.MACAPNS, ref param, ref doc, isParms);
                                addParam("TKNOPTRA", pPC.TKNOPTRA, ref param, ref doc, isParms);
                            }
                        }

                        // Trimmed like the bank names above, so DONVITIENTE must not be null here.
                        addParam("DONVITIENTE", pPC.DONVITIENTE.Trim(), ref param, ref doc, isParms);
                        if (m_tyreport == TypeReport.PhieuChi || m_tyreport == TypeReport.PhieuThu || m_tyreport == TypeReport.BienLaiThu || m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                        {
                            addParam("BOPHAN", pPC.BOPHAN, ref param, ref doc, isParms);
                            addParam("NGAYDUYET", pPC.NGAYDUYET, ref param, ref doc, isParms);
                            // With isBoPhan set, BP_DC carries the prefixed text, so a BOPHAN of A
                            // becomes Bộ Phận: A. HINHTHUCTT is added only for BienLaiThuPhiLePhi.
                            if (isBoPhan)
                            {
                                addParam("BP_DC", "Bộ Phận: " + pPC.BOPHAN, ref param, ref doc, isParms);
                            }
                            if (m_tyreport == TypeReport.BienLaiThuPhiLePhi)
                            {
                                addParam("HINHTHUCTT", pPC.HINHTHUCTT, ref param, ref doc, isParms);

                            }
                        }
                        if (m_tyreport == TypeReport.NopTienMatVaoTK)
                        {
                            addParam("NGAYDUYET", pPC.NGAYDUYET, ref param, ref doc, isParms);
                        }
                        // MACAPNS and SOHOPDCKC need both the type test and m_blSuDungPhieuMoi.
                        // Without the flag, these three types send neither parameter.
                        if ((m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan
                            || m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat
                            || m_tyreport == TypeReport.RutTienMat)
                            && m_blSuDungPhieuMoi)
                        {
                            addParam("MACAPNS", pPC.MACAPNS, ref param, ref doc, isParms);
                            addParam("SOHOPDCKC", pPC.SOHOPDCKC, ref param, ref doc, isParms);
                        }
                        // UyNhiemChi always gets both MACAPNS codes, with no flag check.
                        if (m_tyreport == TypeReport.UyNhiemChi)
                        {
                            addParam("MACAPNSDVT", pPC.MACAPNSDVT, ref param, ref doc, isParms);
                            addParam("MACAPNSDVN", pPC.MACAPNSDVN, ref param, ref doc, isParms);
                        }
                        // The three Rutvondautu types add the project details and record CHUDAUTU
                        // and TENDUAN on the form. Only the plain Rutvondautu type also sends
                        // MACAPNS.
                        if (m_tyreport == TypeReport.Rutvondautu
                            || m_tyreport == TypeReport.RutvondautuCK
                            || m_tyreport == TypeReport.RutvondautuTM)
                        {
                            addParam("NGAYCANCU", pPC.NGAYCANCU, ref param, ref doc, isParms);
                            addParam("THUOCNGUONVONDAUTU", pPC.THUOCNGUONVONDAUTU, ref param, ref doc, isParms);
                            addParam("CHUDAUTU", pPC.CHUDAUTU, ref param, ref doc, isParms);
                            addParam("TENDUAN", pPC.TENDUAN, ref param, ref doc, isParms);
                            addParam("KEHOACHNAM", pPC.KEHOACHNAM, ref param, ref doc, isParms);
                            addParam("MADUAN", pPC.MADUAN, ref param, ref doc, isParms);
                            CHUDAUTU = pPC.CHUDAUTU;
                            TENDUAN = pPC.TENDUAN;
                            if (m_tyreport == TypeReport.Rutvondautu)
                            {
                                addParam("MACAPNS", pPC.MACAPNS, ref param, ref doc, isParms);
                            }
                        }

                        // The GiayNopTraVDT types send the same project details plus SOVANBAN and
                        // THEOYEUCAUCUA. With m_blSuDungPhieuMoi set, they also send MACAPNS and
                        // the three NOPTRAVDT codes.
                        if (m_tyreport == TypeReport.GiayNopTraVDTBangChuyenKhoan
                            || m_tyreport == TypeReport.GiayNopTraVDTBangTienMat)
                        {
                            addParam("NGAYCANCU", pPC.NGAYCANCU, ref param, ref doc, isParms);
                            addParam("THUOCNGUONVONDAUTU", pPC.THUOCNGUONVONDAUTU, ref param, ref doc, isParms);
                            addParam("CHUDAUTU", pPC.CHUDAUTU, ref param, ref doc, isParms);
                            addParam("TENDUAN", pPC.TENDUAN, ref param, ref doc, isParms);
                            addParam("KEHOACHNAM", pPC.KEHOACHNAM, ref param, ref doc, isParms);
                            addParam("MADUAN", pPC.MADUAN, ref param, ref doc, isParms);

                            addParam("SOVANBAN", pPC.SOVANBAN, ref param, ref doc, isParms);
                            addParam("THEOYEUCAUCUA", pPC.THEOYEUCAUCUA, ref param, ref doc, isParms);
                            CHUDAUTU = pPC.CHUDAUTU;
                            TENDUAN = pPC.TENDUAN;
                            if (m_blSuDungPhieuMoi)
                            {
                                addParam("MACAPNS", pPC.MACAPNS, ref param, ref doc, isParms);
                                addParam("THEOYEUCAUCUA", pPC.THEOYEUCAUCUA, ref param, ref doc, isParms);
                                addParam("SOVANBAN", pPC.SOVANBAN, ref param, ref doc, isParms);
                                addParam("KEHOACHNAM", pPC.KEHOACHNAM, ref param, ref doc, isParms);
                                addParam("MACHUONG_NOPTRAVDT", pPC.MACHUONG_NOPTRAVDT, ref param, ref doc, isParms);
                                addParam("MANDKT_NOPTRAVDT", pPC.MANDKT_NOPTRAVDT, ref param, ref doc, isParms);
                                addParam("MANKT_NOPTRAVDT", pPC.MANKT_NOPTRAVDT, ref param, ref doc, isParms);
                            }
                        }
                        // The type lists in this test and the next one share no type, so
                        // SDungNgonNhuMB is added at most once, and only when m_blSuDungPhieuMoi
                        // is set. PhieuKeToan, PhieuThu, PhieuChi, BienLaiThu and
                        // BienLaiThuPhiLePhi appear in neither list and never get it.
                        if (m_tyreport == TypeReport.GiayNopTraVDTBangChuyenKhoan
                         || m_tyreport == TypeReport.GiayNopTraVDTBangTienMat
                         || m_tyreport == TypeReport.RutvondautuTM
                            || m_tyreport == TypeReport.RutvondautuCK
                             || m_tyreport == TypeReport.Rutvondautu
                         || m_tyreport == TypeReport.RutTienMat
                             || m_tyreport == TypeReport.UyNhiemChi
                        )
                        {
                            if (m_blSuDungPhieuMoi)
                            {
                                addParam("SDungNgonNhuMB", m_blSDungNgonNhuMB, ref param, ref doc, isParms);
                            }
                        }
                        if (m_tyreport == TypeReport.NopTienMatVaoTK
                          || m_tyreport == TypeReport.GiayNopTraKinhPhiBangTienMat
                          || m_tyreport == TypeReport.GiayNopTraKinhPhiBangChuyenKhoan
                         || m_tyreport == TypeReport.DutoanNganSachKiemLinhTienMat
                         || m_tyreport == TypeReport.DutoanngansachKiemChuyenkhoan
                           || m_tyreport == TypeReport.GiaycamketchiNSNN
                        )
                        {
                            if (m_blSuDungPhieuMoi)
                            {
                                addParam("SDungNgonNhuMB", m_blSDungNgonNhuMB, ref param, ref doc, isParms);
                            }
                        }

                        // Only GiaycamketchiNSNN gets these contract details. They include
                        // SOHOPDCKC, which the two Dutoan types and RutTienMat get only when
                        // m_blSuDungPhieuMoi is set.
                        if (m_tyreport == TypeReport.GiaycamketchiNSNN)
                        {
                            addParam("SOHOPDGIAY", pPC.SOHOPDGIAY, ref param, ref doc, isParms);
                            addParam("SOHOPDCKC", pPC.SOHOPDCKC, ref param, ref doc, isParms);
                            addParam("MA_DTPN_K", pPC.MA_DTPN_K, ref param, ref doc, isParms);
                            addParam("NGAYKY_HDG", pPC.NGAYKY_HDG, ref param, ref doc, isParms);
                            addParam("SOTIENCKCNT", pPC.SOTIENCKCNT, ref param, ref doc, isParms);
                            addParam("GIATRIHDGIAY", pPC.GIATRIHDGIAY, ref param, ref doc, isParms);
                        }
                    }
                    break;
                // Any report type not listed falls here and returns null, without the two
                // display-format parameters added below.
                default:
                    {
                        return null;
                    }
            }
            // Every branch that breaks out of the switch gets these two format settings from the
            // form's DINGDANG_NTE and DINGDANG_VND fields. They are added last, after all the
            // branch parameters.
            addParam("DINHDANG_NTE", DINGDANG_NTE, ref param, ref doc, isParms);
            addParam("DINHDANG_VND", DINGDANG_VND, ref param, ref doc, isParms);
            return param;
        }
    }
}
