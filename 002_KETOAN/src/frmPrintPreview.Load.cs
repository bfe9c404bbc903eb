/*
 * Sets up the print preview when the form loads. The title is run through
 * CSupportMethod.convertTiengViet, and two flags can end the handler early. Then a switch on
 * m_tyreport picks a report type and makes a chain of ChangLocationObject calls for it. Each call
 * passes one report object name, a text value from a form field, two integers and an ArrayList of
 * more object names. Within a case one list instance is usually cleared and refilled between
 * calls, and later lists are often the tail of an earlier one. Some cases pick names and numbers
 * by m_blSuDungPhieuMoi, blHasCTMT, isGiayRutDuToanNGOAI_TE or a blank TENCTMT, some set
 * imaxXuongdong between calls, and any exception ends in a message box.
 */
using System;
using System.Collections;
using System.Windows.Forms;



using IFS2008_Controls;
using IFS2008_DataAccess;

using IFS2008_Util;
using System.Drawing.Printing;
using CrystalDecisions.Shared;


namespace KETOAN
{
	public partial class frmPrintPreview : frmParent
	{

		/// <summary>
		/// Handler with the standard event signature; sender and e are not read. It reads state
		/// already set on the form (m_tyreport, the text fields such as tendonvi, TENCTMT and
		/// TENKHOBAC, and the option flags) and returns nothing. Its only effects are the Text
		/// change, imaxXuongdong, possibly Close, and whatever the ChangLocationObject calls do
		/// with their arguments, so these fields must hold their final values before the handler
		/// runs.
		/// </summary>
		private void frmPrintPreview_Load(object sender, System.EventArgs e)
		{
			// The whole body sits in one try block. An exception from any step, including any
			// ChangLocationObject call, skips every later call in the chosen case and goes to the
			// message box at the end. Calls made before the failure are not undone.
			try
			{
				m_blShowDemo = false;
                if (m_blShowDemo)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument oDemoReport = new CrystalReport1();
                    this.crystalReportViewer1.ReportSource = oDemoReport;

                    m_blShowDemo = false;
                    return;
                }
                else
                {
                    // The converted title is written back to Text before the blShowOther and
                    // blErro checks, so the title is converted even when the handler stops early
                    // at one of them.
                    this.Text = CSupportMethod.convertTiengViet(this.Text);
                    // With blShowOther set, the handler returns here: no case of the switch runs,
                    // imaxXuongdong is left as it was, and the form stays open.
                    if (blShowOther)
                        return;


                    // This check comes after blShowOther, so with both flags set the form is not
                    // closed. Close is called from inside this handler, and the return right after
                    // it keeps the layout steps from running on a form that is being closed.
                    if (blErro) //loi thi dong lai
                    {

                        this.Close();
                        return;
                    }

                    // One variable serves the whole switch, and each case that lays anything out
                    // creates its own instance. Most cases then reuse that instance by Clear and
                    // refill between calls. Because the same instance is handed to several calls,
                    // a later Clear or Add acts on the very object an earlier call received.
                    ArrayList arrObj;

                    // Only the report types written as cases get layout here. There is no default,
                    // so any other m_tyreport value matches nothing and the handler ends after the
                    // title conversion without touching any report object.
                    switch (this.m_tyreport)
                    {
                        // Two layouts, picked by whether TENCTMT is blank after trimming. With
                        // text, TENDONVI1 is passed with 292 and then TENCTMT1 with 253. When
                        // blank, only TENDONVI1 gets a call, with 288, and TENCTMT1 is passed only
                        // as a name inside that call's list. The fifth argument is 360 in all
                        // three calls.
                        case frmPrintPreview.TypeReport.GiayDeNghiThanhToan: //Giấy đề nghị thanh toán 
                            #region GiayDeNghiThanhToan
                            arrObj = new ArrayList();
                            // Trim makes a value of only spaces count as blank, so it takes the
                            // else branch. A null TENCTMT throws here instead, which skips all
                            // layout for this report and shows the exception text.
                            if (this.TENCTMT.Trim() != "")
                            {

                                // Fifteen names for TENDONVI1. The tenctmt/TENCTMT1 and
                                // mactmt/MACTMT1 pairs come first, then the account, treasury,
                                // basis, date and request pairs. The list ends with
                                // thanhtoansotien added on its own.
                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");
                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("khobannhanuoc");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("cancusodutamungchins");
                                arrObj.Add("CANCUTAMUNGCHINGANSACH1");

                                arrObj.Add("denngay");
                                arrObj.Add("ngaythangnamcancu1");

                                arrObj.Add("denghikhobannn");
                                arrObj.Add("TENKHOBACNN2");

                                arrObj.Add("thanhtoansotien");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 292, arrObj, 360);

                                // Clear empties the instance that was just given to the TENDONVI1
                                // call, and the same instance is then refilled for the TENCTMT1
                                // call.
                                arrObj.Clear();




                                // The second list repeats the first from taikhoan on. The four
                                // names before it (tenctmt, TENCTMT1, mactmt, MACTMT1) are left
                                // out, so TENCTMT1 does not appear in the list passed with its own
                                // name.
                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("khobannhanuoc");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("cancusodutamungchins");
                                arrObj.Add("CANCUTAMUNGCHINGANSACH1");

                                arrObj.Add("denngay");
                                arrObj.Add("ngaythangnamcancu1");

                                arrObj.Add("denghikhobannn");
                                arrObj.Add("TENKHOBACNN2");

                                arrObj.Add("thanhtoansotien");

                                // TENCTMT1 is passed with the TENCTMT text, the same value that
                                // was just tested for blank. With 253 and 360 this is the last
                                // call of the case.
                                this.ChangLocationObject("TENCTMT1", this.TENCTMT, 253, arrObj, 360);


                            }
                            else
                            {

                                // Same fifteen names in the same order as the first list of the
                                // other branch. Only the third argument of the TENDONVI1 call
                                // differs: 288 here instead of 292.
                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");
                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("khobannhanuoc");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("cancusodutamungchins");
                                arrObj.Add("CANCUTAMUNGCHINGANSACH1");

                                arrObj.Add("denngay");
                                arrObj.Add("ngaythangnamcancu1");

                                arrObj.Add("denghikhobannn");
                                arrObj.Add("TENKHOBACNN2");

                                arrObj.Add("thanhtoansotien");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 288, arrObj, 360);



                            }
                            #endregion
                            break;
                        // The old form (m_blSuDungPhieuMoi false) makes three calls: TENDONVI1,
                        // TENDONVIDOITAC1 and TENCTMT1. The new form makes six calls when
                        // isGiayRutDuToanNGOAI_TE is false, and two when it is true.
                        case frmPrintPreview.TypeReport.DutoanngansachKiemChuyenkhoan:
                            #region DutoanngansachKiemChuyenkhoan

                            arrObj = new ArrayList();

                            // Old form. The first list has 24 names, from the unit-code pair
                            // through the counterpart pairs down to madiaban_k/MADIABANDOITAC1,
                            // and is passed with TENDONVI1, 452 and 360.
                            if (!m_blSuDungPhieuMoi)
                            {
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("madiaban");
                                arrObj.Add("MADIABAN1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("donvinhantien");
                                arrObj.Add("TENDONVIDOITAC1");

                                arrObj.Add("madvsdns_k");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("madiaban_k");
                                arrObj.Add("MADIABANDOITAC1");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 452, arrObj, 360);

                                arrObj.Clear();

                                // Only when blHasCTMT is set does the counterpart call also get
                                // the unit-code names for the counterpart. They are added in the
                                // reverse order from the first list, MASODVSDNSDOITAC1 before
                                // madvsdns_k.
                                if (this.blHasCTMT)
                                {
                                    arrObj.Add("MASODVSDNSDOITAC1");
                                    arrObj.Add("madvsdns_k");
                                }
                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("madiaban_k");
                                arrObj.Add("MADIABANDOITAC1");

                                // The ternary picks the third argument by blHasCTMT. For example,
                                // blHasCTMT true gives ChangLocationObject("TENDONVIDOITAC1",
                                // tendonvi_doitac, 423, list of 10 names, 360). False gives 339
                                // with the 8 names from diachi_k on.
                                this.ChangLocationObject("TENDONVIDOITAC1", this.tendonvi_doitac, (this.blHasCTMT) ? 423 : 339, arrObj, 360);

                                arrObj.Clear();

                                // The TENCTMT1 list runs from sotaikhoan to MADIABANDOITAC1. It
                                // again contains the counterpart names that were just passed with
                                // TENDONVIDOITAC1, and TENDONVIDOITAC1 itself.
                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("donvinhantien");
                                arrObj.Add("TENDONVIDOITAC1");

                                arrObj.Add("madvsdns_k");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("madiaban_k");
                                arrObj.Add("MADIABANDOITAC1");

                                this.ChangLocationObject("TENCTMT1", this.TENCTMT, 266, arrObj, 360);
                            }
                            else
                            {

                                // New form. These thirteen names use MACAPNS1, tenctmt11,
                                // mactmtdan and MAKHOBAC1 where the old form used TENCTMT1 and
                                // MACTMT1. tenctmt and mactmt are added before tenctmt11 with no
                                // second name of their own.
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("mactmt");
                                arrObj.Add("tenctmt11");

                                arrObj.Add("taikhoanso");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikhobacnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("mactmtdan");
                                arrObj.Add("MAKHOBAC1");

                                // With isGiayRutDuToanNGOAI_TE set, eight more names
                                // (nguoinhantien, the cmtnd, ngaycap and noicap pairs, and
                                // noidungchi) are appended to the same list before the first call.
                                // TENDONVI1 then receives 21 names instead of 13.
                                if (this.isGiayRutDuToanNGOAI_TE)
                                {
                                    
                                    
                                    arrObj.Add("nguoinhantien");

                                    arrObj.Add("cmtnd");
                                    arrObj.Add("SOCMTND1");

                                    arrObj.Add("ngaycap");
                                    arrObj.Add("ngaycapcmt1");

                                    arrObj.Add("noicap");
                                    arrObj.Add("noicapcmt");

                                    arrObj.Add("noidungchi");
                                }

                                // This tests the negation of the same flag rather than using an
                                // else, so exactly one of the two call chains below runs.
                                // Whichever runs, its first call receives the list built above.
                                if (!this.isGiayRutDuToanNGOAI_TE)
                                {
                                    // Both chains pass tendonvi and 420 with TENDONVI1. Only the
                                    // fifth argument differs: 200 here, 150 in the other chain.
                                    this.ChangLocationObject("TENDONVI1", this.tendonvi, 420, arrObj, 200);
                            
                                    arrObj.Clear();


                                    // TENKHOBACNN1 gets the three pairs from macapns to mactmtdan.
                                    // It is passed with TENKHOBAC, 279 and 200.
                                    arrObj.Add("macapns");
                                    arrObj.Add("MACAPNS1");

                                    arrObj.Add("tenctmt");
                                    arrObj.Add("tenctmt11");

                                    arrObj.Add("mactmt");
                                    arrObj.Add("mactmtdan");


                                    this.ChangLocationObject("TENKHOBACNN1", this.TENKHOBAC, 279, arrObj, 200);

                                    arrObj.Clear();

                                    // The TENDONVIDOITAC2 list is the longest in this chain at 27
                                    // names. It holds TENCTMTDOITAC2, TENKHOBACNNDOITAC1 and
                                    // NOICAP1, each of which is the first argument of a later
                                    // call, together with the Text and LB names.
                                    arrObj.Add("diachidvnhantien");

                                    arrObj.Add("masodvqhns");

                                    arrObj.Add("lbctmt");

                                    arrObj.Add("TENCTMTDOITAC2");
                                    arrObj.Add("mactmtdoitac");
                                    arrObj.Add("sotkdoitac");
                                    arrObj.Add("kbnndoitac");
                                    arrObj.Add("TENKHOBACNNDOITAC1");

                                    arrObj.Add("nguoinhantien");
                                    arrObj.Add("socmt");
                                    arrObj.Add("capngay");
                                    arrObj.Add("capngaycmt2");
                                    arrObj.Add("noicap");
                                    arrObj.Add("bophankiemsoatkbnn");
                                    arrObj.Add("donvisudungns");

                                    arrObj.Add("Text66");
                                    arrObj.Add("ngaythangnamkbnn2");

                                    arrObj.Add("Text56");
                                    arrObj.Add("Text57");
                                    arrObj.Add("Text61");
                                    arrObj.Add("Text62");
                                    arrObj.Add("NOICAP1");
                                    arrObj.Add("LBKETOANTRUONG1");
                                    arrObj.Add("LBGIAMDOC1");

                                    // 608 is the largest third argument passed anywhere in this
                                    // handler. It is used here and for the same object in
                                    // GiaycamketchiNSNN.
                                    this.ChangLocationObject("TENDONVIDOITAC2", this.tendonvi_doitac, 608, arrObj, 200);

                                    arrObj.Clear();

                                    // Each following list in this chain is a tail of the previous
                                    // one. TENCTMTDOITAC2's list starts at sotkdoitac,
                                    // TENKHOBACNNDOITAC1's at nguoinhantien, and NOICAP1's at
                                    // bophankiemsoatkbnn, which also leaves out NOICAP1 itself.
                                    arrObj.Add("sotkdoitac");
                                    arrObj.Add("kbnndoitac");
                                    arrObj.Add("TENKHOBACNNDOITAC1");

                                    arrObj.Add("nguoinhantien");
                                    arrObj.Add("socmt");
                                    arrObj.Add("capngay");
                                    arrObj.Add("capngaycmt2");
                                    arrObj.Add("noicap");
                                    arrObj.Add("bophankiemsoatkbnn");
                                    arrObj.Add("donvisudungns");

                                    arrObj.Add("Text66");
                                    arrObj.Add("ngaythangnamkbnn2");

                                    arrObj.Add("Text56");
                                    arrObj.Add("Text57");
                                    arrObj.Add("Text61");
                                    arrObj.Add("Text62");
                                    arrObj.Add("NOICAP1");
                                    arrObj.Add("LBKETOANTRUONG1");
                                    arrObj.Add("LBGIAMDOC1");

                                    // TENCTMTDOITAC2 is passed with the counterpart text TENCTMT_K
                                    // and 390.
                                    this.ChangLocationObject("TENCTMTDOITAC2", this.TENCTMT_K, 390, arrObj, 200);

                                    arrObj.Clear();

                                    arrObj.Add("nguoinhantien");
                                    arrObj.Add("socmt");
                                    arrObj.Add("capngay");
                                    arrObj.Add("capngaycmt2");
                                    arrObj.Add("noicap");
                                    arrObj.Add("bophankiemsoatkbnn");
                                    arrObj.Add("donvisudungns");

                                    arrObj.Add("Text66");
                                    arrObj.Add("ngaythangnamkbnn2");

                                    arrObj.Add("Text56");
                                    arrObj.Add("Text57");
                                    arrObj.Add("Text61");
                                    arrObj.Add("Text62");
                                    arrObj.Add("NOICAP1");
                                    arrObj.Add("LBKETOANTRUONG1");
                                    arrObj.Add("LBGIAMDOC1");

                                    // This is the only call in the chain with 220 as the fifth
                                    // argument; the others pass 200.
                                    this.ChangLocationObject("TENKHOBACNNDOITAC1", this.TENKHOBAC_DOITAC, 325, arrObj, 220);

                                    arrObj.Clear();

                                    arrObj.Add("bophankiemsoatkbnn");
                                    arrObj.Add("donvisudungns");

                                    arrObj.Add("Text66");
                                    arrObj.Add("ngaythangnamkbnn2");

                                    arrObj.Add("Text56");
                                    arrObj.Add("Text57");
                                    arrObj.Add("Text61");
                                    arrObj.Add("Text62");
                                    arrObj.Add("LBKETOANTRUONG1");
                                    arrObj.Add("LBGIAMDOC1");

                                    // NOICAP1 is passed with NOICAPCMT and 102, the smallest third
                                    // argument in this handler. Its list is the ten names from
                                    // bophankiemsoatkbnn to LBGIAMDOC1.
                                    this.ChangLocationObject("NOICAP1", this.NOICAPCMT, 102, arrObj, 200);
                                }
                                else
                                {
                                    // In this chain the TENDONVI1 call receives the 21-name list,
                                    // the eight extra names included, with 420 and 150.
                                    this.ChangLocationObject("TENDONVI1", this.tendonvi, 420, arrObj, 150);
                            
                                    arrObj.Clear();

                                    // After Clear, the list is rebuilt from exactly the eight
                                    // names that were appended under isGiayRutDuToanNGOAI_TE
                                    // above, in the same order.
                                    arrObj.Add("nguoinhantien");

                                    arrObj.Add("cmtnd");
                                    arrObj.Add("SOCMTND1");

                                    arrObj.Add("ngaycap");
                                    arrObj.Add("ngaycapcmt1");

                                    arrObj.Add("noicap");
                                    arrObj.Add("noicapcmt");

                                    arrObj.Add("noidungchi");

                                    // tenctmt11 is passed with TENCTMT, 480 and 100. The 100 is
                                    // the smallest fifth argument in this handler. tenctmt11 was
                                    // in the first list but is not in this one.
                                    this.ChangLocationObject("tenctmt11", this.TENCTMT, 480,arrObj, 100);
                                }
                            }
                            #endregion
                            break;
                        // With the new form, the first two calls match
                        // DutoanngansachKiemChuyenkhoan: TENDONVI1 with 420/200 and TENKHOBACNN1
                        // with 279/200. Then come TENDONVIDOITAC2 with 608/200, TENCTMTDOITAC2
                        // with 390/200 and TENKHOBACNNDOITAC1 with 325/220, each with a shorter
                        // list than in that case.
                        case frmPrintPreview.TypeReport.GiaycamketchiNSNN:
                            #region GiaycamketchiNSNN
                            arrObj = new ArrayList();

                            if (!m_blSuDungPhieuMoi)
                            {
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("TENDONVIDOITAC1");

                                arrObj.Add("madvsdns_k");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");


                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Clear();

                                if (this.blHasCTMT)
                                {
                                    arrObj.Add("MASODVSDNSDOITAC1");
                                    arrObj.Add("madvsdns_k");

                                }
                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("madiaban_k");
                                arrObj.Add("MADIABANDOITAC1");

                                arrObj.Clear();


                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("TENDONVIDOITAC1");

                                arrObj.Add("madvsdns_k");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("diachi_k");
                                arrObj.Add("DIACHIDOITAC1");

                                arrObj.Add("sotaikhoan_k");
                                arrObj.Add("SOTAIKHOANDOITAC1");


                                arrObj.Add("taikbnn_k");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("madiaban_k");
                                arrObj.Add("MADIABANDOITAC1");

                            }
                            else
                            {
                                // Eight names for TENDONVI1. Unlike the new-form list of the
                                // previous case, the macapns pair and the tenctmt names are not in
                                // it; they are passed only with TENKHOBACNN1.
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("taikhoanso");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("taikhobacnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("mactmtdan");
                                arrObj.Add("MAKHOBAC1");


                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 420, arrObj, 200);

                                arrObj.Clear();

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");


                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");

                                arrObj.Add("mactmt");
                                arrObj.Add("mactmtdan");


                                this.ChangLocationObject("TENKHOBACNN1", this.TENKHOBAC, 279, arrObj, 200);

                                arrObj.Clear();


                                // The counterpart list holds sotkdoitac, kbnndoitac,
                                // TENKHOBACNNDOITAC1, nguoinhantien, donvisudungns and the two LB
                                // names. The cmt and Text names passed in the previous case are
                                // absent.
                                arrObj.Add("sotkdoitac");
                                arrObj.Add("kbnndoitac");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("nguoinhantien");

                                arrObj.Add("donvisudungns");


                                arrObj.Add("LBKETOANTRUONG1");
                                arrObj.Add("LBGIAMDOC1");

                                this.ChangLocationObject("TENDONVIDOITAC2", this.tendonvi_doitac, 608, arrObj, 200);

                                arrObj.Clear();

                                // Same as the list above without nguoinhantien.
                                arrObj.Add("sotkdoitac");
                                arrObj.Add("kbnndoitac");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("donvisudungns");

                                arrObj.Add("LBKETOANTRUONG1");
                                arrObj.Add("LBGIAMDOC1");

                                this.ChangLocationObject("TENCTMTDOITAC2", this.TENCTMT_K, 390, arrObj, 200);

                                arrObj.Clear();

                                // ngaythangnamkbnn2 appears here although neither of the two lists
                                // above it holds that name.
                                arrObj.Add("donvisudungns");
                                arrObj.Add("ngaythangnamkbnn2");

                                arrObj.Add("LBKETOANTRUONG1");
                                arrObj.Add("LBGIAMDOC1");

                                // 325 and 220 are the same numbers the previous case passes with
                                // TENKHOBACNNDOITAC1.
                                this.ChangLocationObject("TENKHOBACNNDOITAC1", this.TENKHOBAC_DOITAC, 325, arrObj, 220);

                                arrObj.Clear();

                                arrObj.Add("bophankiemsoatkbnn");
                                arrObj.Add("donvisudungns");

                                arrObj.Add("ngaythangnamkbnn2");

                                arrObj.Add("LBKETOANTRUONG1");
                                arrObj.Add("LBGIAMDOC1");
                            }

                            #endregion
                            break;
                        // Only the old form (m_blSuDungPhieuMoi false) gets layout in this case.
                        // With the flag set, the list is created and the case ends with no call.
                        case frmPrintPreview.TypeReport.DutoanNganSachKiemLinhTienMat:
                            #region DutoanNganSachKiemLinhTienMat
                            arrObj = new ArrayList();

                            if (!m_blSuDungPhieuMoi)
                            {
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("madiaban");
                                arrObj.Add("MADIABAN1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("nguoilinhtien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("diachinguoilinhtien");
                                arrObj.Add("DIACHINGUOINHAN1");


                                arrObj.Add("cmnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycapcmt");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicapcmnd");
                                arrObj.Add("NOICAP1");


                                // blHasCTMT changes only the number here, not the list. True gives
                                // 454 and false gives 445, so false yields
                                // ChangLocationObject("TENDONVI1", tendonvi, 445, 22 names, 360).
                                this.ChangLocationObject("TENDONVI1", this.tendonvi, (this.blHasCTMT) ? 454 : 445, arrObj, 360);

                                arrObj.Clear();



                                // TENCTMT1's list starts from sotaikhoan. The unit-code, madiaban,
                                // tenctmt and mactmt pairs that came before TENCTMT1 are dropped,
                                // leaving 14 names.
                                arrObj.Add("sotaikhoan");
                                arrObj.Add("SOTAIKHOAN1");


                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("nguoilinhtien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("diachinguoilinhtien");
                                arrObj.Add("DIACHINGUOINHAN1");


                                arrObj.Add("cmnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycapcmt");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicapcmnd");
                                arrObj.Add("NOICAP1");

                                // 279 and 350 for TENCTMT1; the TENDONVI1 call above used 360.
                                this.ChangLocationObject("TENCTMT1", this.TENCTMT, 279, arrObj, 350);

                            }
                            #endregion
                            break;
                        // PhieuThu, BienLaiThu and BienLaiThuPhiLePhi set imaxXuongdong to 3 and
                        // then pass tendonvi twice, with TENDONVI1 and with TENDONVI2. Both calls
                        // use 326 and a three-name list.
                        case frmPrintPreview.TypeReport.PhieuThu://Phiếu thu
                            // Set before both calls of the case, so both run with the field at 3.
                            // The handler assigns imaxXuongdong only in some cases; in the others
                            // it keeps the value it had on entry.
                            imaxXuongdong = 3;
                            arrObj = new ArrayList();

                            // Each list has one BPDC name and two unit-code names. MASODVSDNS2
                            // goes with TENDONVI1 and MASODVSDNS1 with TENDONVI2, the reverse of
                            // their numbering.
                            arrObj.Add("BPDC1");
                            arrObj.Add("madonvisdns");
                            arrObj.Add("MASODVSDNS2");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 326, arrObj, 300);

                            arrObj.Clear();

                            arrObj.Add("BPDC2");
                            arrObj.Add("madonvisdns2");
                            arrObj.Add("MASODVSDNS1");

                            // Same text and third argument as the first call, but the fifth
                            // argument is 250 here against 300 for TENDONVI1.
                            this.ChangLocationObject("TENDONVI2", this.tendonvi, 326, arrObj, 250);
                            break;
                        // Same steps as PhieuThu, name for name and number for number.
                        case frmPrintPreview.TypeReport.BienLaiThu://Biên lai thu
                            imaxXuongdong = 3;
                            arrObj = new ArrayList();

                            arrObj.Add("BPDC1");
                            arrObj.Add("madonvisdns");
                            arrObj.Add("MASODVSDNS2");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 326, arrObj, 300);

                            arrObj.Clear();

                            arrObj.Add("BPDC2");
                            arrObj.Add("madonvisdns2");
                            arrObj.Add("MASODVSDNS1");

                            this.ChangLocationObject("TENDONVI2", this.tendonvi, 326, arrObj, 250);
                            break;
                        // Same steps as PhieuThu and BienLaiThu.
                        case frmPrintPreview.TypeReport.BienLaiThuPhiLePhi://Biên lai thu
                            imaxXuongdong = 3;
                            arrObj = new ArrayList();

                            arrObj.Add("BPDC1");
                            arrObj.Add("madonvisdns");
                            arrObj.Add("MASODVSDNS2");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 326, arrObj, 300);

                            arrObj.Clear();

                            arrObj.Add("BPDC2");
                            arrObj.Add("madonvisdns2");
                            arrObj.Add("MASODVSDNS1");

                            this.ChangLocationObject("TENDONVI2", this.tendonvi, 326, arrObj, 250);
                            break;
                        // Same names and third arguments as PhieuThu, but the fifth arguments are
                        // swapped: TENDONVI1 gets 250 and TENDONVI2 gets 300.
                        case frmPrintPreview.TypeReport.PhieuChi://Phiếu chi
                            imaxXuongdong = 3;
                            arrObj = new ArrayList();

                            arrObj.Add("BPDC1");
                            arrObj.Add("madonvisdns");
                            arrObj.Add("MASODVSDNS2");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 326, arrObj, 250);

                            arrObj.Clear();

                            arrObj.Add("BPDC2");
                            arrObj.Add("madonvisdns2");
                            arrObj.Add("MASODVSDNS1");

                            this.ChangLocationObject("TENDONVI2", this.tendonvi, 326, arrObj, 300);
                            break;
                        // Six calls: TENDUAN1 (467), CHUDAUTU1 (287), TENKHOBACNN1 (246),
                        // tenctmt21 (368), TENDONVIDOITAC2 (401) and khobacdoitac (340). The first
                        // four share one shrinking list. The last two get names that were not
                        // passed before.
                        case frmPrintPreview.TypeReport.Rutvondautu://rút vốn đầu tư
                            #region Rutvondautu
                            arrObj = new ArrayList();

                            arrObj.Add("maduan");
                            arrObj.Add("MADUAN1");

                            arrObj.Add("madibanhc");
                            arrObj.Add("MADIABANDOITAC1");

                            arrObj.Add("chudautu");
                            arrObj.Add("CHUDAUTU1");

                            arrObj.Add("madvcqhns");
                            arrObj.Add("MASODVSDNS1");

                            arrObj.Add("tk");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("tenkbnn");
                            arrObj.Add("TENKHOBACNN1");


                            arrObj.Add("macns");
                            arrObj.Add("MACAPNS1");


                            // tenctmt is followed by tenctmt11 and tenctmt21 with no second name
                            // of a pair. tenctmt21 stays in the next two lists and then becomes
                            // the fourth call's first argument, whose list no longer holds it.
                            arrObj.Add("tenctmt");
                            arrObj.Add("tenctmt11");
                            arrObj.Add("tenctmt21");


                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMT1");

                            arrObj.Add("cancugiaydenghi");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");
                            arrObj.Add("ngaycancu");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocnguonvdt");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            // The fifth argument is 220 for the first three calls, 250 for
                            // tenctmt21 and 200 for the last two.
                            this.ChangLocationObject("TENDUAN1", this.TENDUAN, 467, arrObj, 220);

                            arrObj.Clear();

                            arrObj.Add("tk");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("tenkbnn");
                            arrObj.Add("TENKHOBACNN1");

                            arrObj.Add("macns");
                            arrObj.Add("MACAPNS1");

                            arrObj.Add("tenctmt");
                            arrObj.Add("tenctmt11");
                            arrObj.Add("tenctmt21");


                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMT1");

                            arrObj.Add("cancugiaydenghi");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");
                            arrObj.Add("ngaycancu");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocnguonvdt");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            // CHUDAUTU1 is passed with the CHUDAUTU field. Its list drops the
                            // maduan, madibanhc, chudautu and madvcqhns pairs, going from 28 names
                            // to 20.
                            this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 287, arrObj, 220);

                            arrObj.Clear();

                            arrObj.Add("macns");
                            arrObj.Add("MACAPNS1");

                            arrObj.Add("tenctmt");
                            arrObj.Add("tenctmt11");
                            arrObj.Add("tenctmt21");


                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMT1");

                            arrObj.Add("cancugiaydenghi");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");
                            arrObj.Add("ngaycancu");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocnguonvdt");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            // TENKHOBACNN1 gets the list from macns onward, 16 names.
                            this.ChangLocationObject("TENKHOBACNN1", this.TENKHOBAC, 246, arrObj, 220);

                            arrObj.Clear();

                            // Changed to 4 between calls. The three calls above ran with the value
                            // the field held on entry, since this case does not set it earlier,
                            // and the calls from here on see 4.
                            imaxXuongdong = 4;
                            arrObj.Add("cancugiaydenghi");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");
                            arrObj.Add("ngaycancu");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocnguonvdt");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            // The text passed is CutBoCTMT1(TENCTMT, 35), not TENCTMT itself.
                            // GiayNopTraKinhPhiBangTienMat passes TENCTMT with 25 for the same
                            // object, and GiayNopTraVDTBangTienMat passes TENCTMT_K with 35.
                            this.ChangLocationObject("tenctmt21", this.CutBoCTMT1(this.TENCTMT, 35), 368, arrObj, 250);

                            arrObj.Clear();

                            // None of these ten names appear in the four lists above, so they are
                            // passed only with TENDONVIDOITAC2 and, for the six from nguoilinhtien
                            // to NOICAP1, again with khobacdoitac. khobacdoitac is added last,
                            // after the names later passed with it.
                            arrObj.Add("diachi");
                            arrObj.Add("sotaikhoandoitac");
                            arrObj.Add("taikhobacnndoitac");
                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("socmt");
                            arrObj.Add("ngaycap");
                            arrObj.Add("ngaythangnamcapcmt2");
                            arrObj.Add("noicap");
                            arrObj.Add("NOICAP1");
                            arrObj.Add("khobacdoitac");


                            this.ChangLocationObject("TENDONVIDOITAC2", this.tendonvi_doitac, 401, arrObj, 200);

                            arrObj.Clear();

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("socmt");
                            arrObj.Add("ngaycap");
                            arrObj.Add("ngaythangnamcapcmt2");
                            arrObj.Add("noicap");
                            arrObj.Add("NOICAP1");

                            // khobacdoitac is passed with TENKHOBAC_DOITAC, 340 and 200, and its
                            // list keeps the six names before it in the previous list.
                            this.ChangLocationObject("khobacdoitac", this.TENKHOBAC_DOITAC, 340, arrObj, 200);

                            #endregion
                            break;
                        // Four calls: TENDUAN1 276, CHUDAUTU1 264, TENDONVI1 264 and
                        // TENCTMTDOITAC1 268, all with 250. TENDONVI1 is a name inside the first
                        // two lists and later gets its own call with the tendonvi text.
                        case frmPrintPreview.TypeReport.RutvondautuCK://rút vốn đầu tư theo dự toán - chuyển khoản
                            #region RutvondautuCK
                            arrObj = new ArrayList();

                            arrObj.Add("chudautu");
                            arrObj.Add("CHUDAUTU1");

                            arrObj.Add("masodvsdns");
                            arrObj.Add("MASODVSDNSDOITAC1");

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            // Line11 is added singly. It is passed with TENDUAN1, CHUDAUTU1 and
                            // TENCTMTDOITAC1 but not with TENDONVI1.
                            arrObj.Add("Line11");

                            // nguoilinhtien is paired here with TENDONVI1. RutvondautuTM pairs it
                            // with NGUOINHANTIEN1 instead.
                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("TENDONVI1");

                            arrObj.Add("diachi");
                            arrObj.Add("DIACHI1");
                            arrObj.Add("taikhoankhach");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("taikbnn");
                            arrObj.Add("TENKHOBACNN1");

                            this.ChangLocationObject("TENDUAN1", this.TENDUAN, 276, arrObj, 250);

                            arrObj.Clear();

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("Line11");

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("TENDONVI1");

                            arrObj.Add("diachi");
                            arrObj.Add("DIACHI1");
                            arrObj.Add("taikhoankhach");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("taikbnn");
                            arrObj.Add("TENKHOBACNN1");

                            this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 264, arrObj, 250);

                            arrObj.Clear();

                            // The TENDONVI1 call gets only the six names that follow TENDONVI1 in
                            // the first list, from diachi to TENKHOBACNN1.
                            arrObj.Add("diachi");
                            arrObj.Add("DIACHI1");
                            arrObj.Add("taikhoankhach");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("taikbnn");
                            arrObj.Add("TENKHOBACNN1");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 264, arrObj, 250);

                            arrObj.Clear();

                            // This list still holds TENDONVI1 and the six names that were just
                            // passed with it. Those names are passed again with TENCTMTDOITAC1
                            // after TENDONVI1's own call has run.
                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("Line11");

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("TENDONVI1");

                            arrObj.Add("diachi");
                            arrObj.Add("DIACHI1");
                            arrObj.Add("taikhoankhach");
                            arrObj.Add("SOTAIKHOAN1");

                            arrObj.Add("taikbnn");
                            arrObj.Add("TENKHOBACNN1");

                            // TENCTMTDOITAC1 is passed with TENCTMT_K and 268. RutvondautuTM uses
                            // 271 for the same object.
                            this.ChangLocationObject("TENCTMTDOITAC1", this.TENCTMT_K, 268, arrObj, 250);

                            #endregion
                            break;
                        // The first two calls match RutvondautuCK in first argument, text and
                        // numbers: TENDUAN1 276/250 and CHUDAUTU1 264/250. TENCTMTDOITAC1 follows
                        // with 271. The lists end with the cmnd names instead of the address and
                        // account names, and TENDONVI1 gets no call.
                        case frmPrintPreview.TypeReport.RutvondautuTM://rút vốn đầu tư theo dự toán TM
                            #region RutvondautuTM
                            arrObj = new ArrayList();

                            arrObj.Add("chudautu");
                            arrObj.Add("CHUDAUTU1");

                            arrObj.Add("masodvsdns");
                            arrObj.Add("MASODVSDNSDOITAC1");

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("Line11");

                            // These eight names, nguoilinhtien/NGUOINHANTIEN1 and the socmnd,
                            // ngaycap and noicap pairs, end each of the three lists in this case.
                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");
                            arrObj.Add("socmnd");
                            arrObj.Add("SOCMTND1");
                            arrObj.Add("ngaycap");
                            arrObj.Add("capngaycmt1");
                            arrObj.Add("noicap");
                            arrObj.Add("NOICAP1");




                            this.ChangLocationObject("TENDUAN1", this.TENDUAN, 276, arrObj, 250);

                            arrObj.Clear();

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("Line11");

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");
                            arrObj.Add("socmnd");
                            arrObj.Add("SOCMTND1");
                            arrObj.Add("ngaycap");
                            arrObj.Add("capngaycmt1");
                            arrObj.Add("noicap");
                            arrObj.Add("NOICAP1");


                            // The list is cleared after this pass, so the next call gets only the
                            // objects added after it.
                            this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 264, arrObj, 250);

                            arrObj.Clear();

                            // The last list drops the four names before taikhoan, one of which is
                            // TENCTMTDOITAC1, this call's own first argument.
                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("CANCUTHONGTRIDUYETSO1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangcancu1");
                            arrObj.Add("thuocvondautu");
                            arrObj.Add("THUOCNGUONVONDAUTU1");
                            arrObj.Add("kehoachnam");
                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("Line11");

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");
                            arrObj.Add("socmnd");
                            arrObj.Add("SOCMTND1");
                            arrObj.Add("ngaycap");
                            arrObj.Add("capngaycmt1");
                            arrObj.Add("noicap");
                            arrObj.Add("NOICAP1");

                            // The anchor is the counterpart project object, and the text measured
                            // is TENCTMT_K.
                            this.ChangLocationObject("TENCTMTDOITAC1", this.TENCTMT_K, 271, arrObj, 250);

                            #endregion
                            break;
                        // Only the old form is handled. With m_blSuDungPhieuMoi set, the case does
                        // nothing and arrObj is not created.
                        case frmPrintPreview.TypeReport.UyNhiemChi: //Ủy nhiệm chi
                            #region UyNhiemChi
                            if(!m_blSuDungPhieuMoi)
                            {
                                arrObj = new ArrayList();
                                // 21 names for TENDONVI1. The list ends with the amount names
                                // sotienghibangso/tongsotien1, then sotienchu, sotienchu11 and
                                // sotienchu21.
                                arrObj.Add("masodvcoqhns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("taikhoanso");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("khobacnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("nguoinhantien");
                                arrObj.Add("TENDONVIDOITAC1");

                                arrObj.Add("diachinhantien");
                                arrObj.Add("DIACHIDOITAC1");


                                arrObj.Add("taikhoannhantien");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("khobacnnnhantien");
                                arrObj.Add("TENKHOBACNNDOITAC1");


                                arrObj.Add("noidung");
                                arrObj.Add("LIDO1");


                                arrObj.Add("sotienghibangso");
                                arrObj.Add("tongsotien1");

                                arrObj.Add("sotienchu");
                                arrObj.Add("sotienchu11");
                                arrObj.Add("sotienchu21");

                                // 404 and 360 for TENDONVI1; the counterpart call below uses 384
                                // and 360.
                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 404, arrObj, 360);

                                arrObj.Clear();

                                // The TENDONVIDOITAC1 list is the first list from diachinhantien
                                // on, 13 names. It skips the first eight names, TENDONVIDOITAC1
                                // among them.
                                arrObj.Add("diachinhantien");
                                arrObj.Add("DIACHIDOITAC1");


                                arrObj.Add("taikhoannhantien");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("khobacnnnhantien");
                                arrObj.Add("TENKHOBACNNDOITAC1");


                                arrObj.Add("noidung");
                                arrObj.Add("LIDO1");


                                arrObj.Add("sotienghibangso");
                                arrObj.Add("tongsotien1");

                                arrObj.Add("sotienchu");
                                arrObj.Add("sotienchu11");
                                arrObj.Add("sotienchu21");

                                // The counterpart unit object is measured with the counterpart
                                // unit name, tendonvi_doitac.
                                this.ChangLocationObject("TENDONVIDOITAC1", this.tendonvi_doitac, 384, arrObj, 360);
                            }
                            #endregion
                            break;
                        // Two calls. TENDONVI1 gets a 12-name list with 250/240. Then
                        // imaxXuongdong is set to 8, and tenkhobac gets the last seven of those
                        // names with TENKHOBAC and 236/220.
                        case frmPrintPreview.TypeReport.RutTienMat: //Giấy rút dự toán TM
                            #region RutTienMat
                            arrObj = new ArrayList();

                            // The first five names are added singly, not in pairs. tenkhobac, the
                            // fifth, is the second call's first argument and is not in that call's
                            // list.
                            arrObj.Add("diachi");
                            arrObj.Add("masodvcqhns");
                            arrObj.Add("taikhoanso");
                            arrObj.Add("taikbnn");
                            arrObj.Add("tenkhobac");

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");

                            arrObj.Add("cmnd");
                            arrObj.Add("ngaycapcmnd");
                            arrObj.Add("ngaycapcmt1");
                            arrObj.Add("noicapcmnd");
                            arrObj.Add("NOICAP1");
                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 250, arrObj, 240);

                            // Set after the TENDONVI1 call and before Clear, so only the tenkhobac
                            // call sees 8. The TENDONVI1 call ran with the value the field had on
                            // entry.
                            imaxXuongdong = 8;
                            arrObj.Clear();

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");

                            arrObj.Add("cmnd");
                            arrObj.Add("ngaycapcmnd");
                            arrObj.Add("ngaycapcmt1");
                            arrObj.Add("noicapcmnd");
                            arrObj.Add("NOICAP1");
                            this.ChangLocationObject("tenkhobac", this.TENKHOBAC, 236, arrObj, 220);
                            #endregion
                            break;
                        // Same as RutTienMat: the same 12 and 7 names, the same two calls and
                        // numbers, and imaxXuongdong set to 8 between them.
                        case frmPrintPreview.TypeReport.NopTienMatVaoTK:
                            #region NopTienMatVaoTK
                            arrObj = new ArrayList();
                            arrObj.Add("diachi");
                            arrObj.Add("masodvcqhns");
                            arrObj.Add("taikhoanso");
                            arrObj.Add("taikbnn");
                            arrObj.Add("tenkhobac");
                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");
                            arrObj.Add("cmnd");
                            arrObj.Add("ngaycapcmnd");
                            arrObj.Add("ngaycapcmt1");
                            arrObj.Add("noicapcmnd");
                            arrObj.Add("NOICAP1");

                            this.ChangLocationObject("TENDONVI1", this.tendonvi, 250, arrObj, 240);

                            imaxXuongdong = 8;
                            arrObj.Clear();

                            arrObj.Add("nguoilinhtien");
                            arrObj.Add("NGUOINHANTIEN1");
                            arrObj.Add("cmnd");
                            arrObj.Add("ngaycapcmnd");
                            arrObj.Add("ngaycapcmt1");
                            arrObj.Add("noicapcmnd");
                            arrObj.Add("NOICAP1");
                            this.ChangLocationObject("tenkhobac", this.TENKHOBAC, 236, arrObj, 220);

                            #endregion
                            break;

                        // The old form makes two calls, TENDONVI1 and TENCTMT1, both with 249/280.
                        // The new form makes three: TENDONVI1 181/250, khobacnn 204/250, then
                        // imaxXuongdong 5 and tenctmt21 336/250.
                        case frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangTienMat:
                            #region GiayNopTraKinhPhiBangTienMat
                            if (!m_blSuDungPhieuMoi)
                            {
                                arrObj = new ArrayList();

                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("noptrakp");
                                arrObj.Add("NOPTRAKINHPHI1");

                                // theocacchitiet is added singly and closes both old-form lists.
                                arrObj.Add("theocacchitiet");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 249, arrObj, 280);

                                // A new ArrayList rather than Clear. The instance given to the
                                // TENDONVI1 call keeps its 13 names, and TENCTMT1 gets a separate
                                // 7-name list.
                                arrObj = new ArrayList();

                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("noptrakp");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitiet");

                                // TENCTMT1 is passed with the same 249 and 280 as TENDONVI1.
                                this.ChangLocationObject("TENCTMT1", this.TENCTMT, 249, arrObj, 280);
                            }
                            else
                            {
                                arrObj = new ArrayList();

                                // taikbnn is followed by khobacnn, which is not paired and is the
                                // second call's first argument. The macapns pair, then tenctmt,
                                // tenctmt11 and tenctmt21, follow it.
                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");
                                arrObj.Add("taikbnn");
                                arrObj.Add("khobacnn");

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");
                                arrObj.Add("tenctmt21");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("taikhoannoptra");
                                arrObj.Add("TKNOPTRA1");

                                arrObj.Add("noptrakhinhphi");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitietsau");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 181, arrObj, 250);

                                arrObj.Clear();

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");
                                arrObj.Add("tenctmt21");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("taikhoannoptra");
                                arrObj.Add("TKNOPTRA1");

                                arrObj.Add("noptrakhinhphi");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitietsau");

                                // khobacnn is passed with TENKHOBAC. Its list starts at macapns,
                                // the names after khobacnn in the first list.
                                this.ChangLocationObject("khobacnn", this.TENKHOBAC, 204, arrObj, 250);

                                // Set to 5 after the khobacnn call. The first two calls of this
                                // branch ran with the field's entry value, and the tenctmt21 call
                                // sees 5.
                                imaxXuongdong = 5;
                                arrObj.Clear();
                                arrObj.Add("taikhoannoptra");
                                arrObj.Add("TKNOPTRA1");

                                arrObj.Add("noptrakhinhphi");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitietsau");

                                // CutBoCTMT1 gets TENCTMT and 25 here, where Rutvondautu passes
                                // 35.
                                this.ChangLocationObject("tenctmt21", this.CutBoCTMT1(this.TENCTMT, 25), 336, arrObj, 250);
                            }
                            #endregion
                            break;
                        // The old form makes two calls: TENDONVI1 with 262/280 and TENCTMT1 with
                        // 253/280. The new form makes one: TENDONVI1 with 185/320.
                        case frmPrintPreview.TypeReport.GiayNopTraKinhPhiBangChuyenKhoan:
                            #region GiayNopTraKinhPhiBangChuyenKhoan
                            if (!m_blSuDungPhieuMoi)
                            {
                                arrObj = new ArrayList();

                                // SOTAIKHOANDOITAC1 and TENKHOBACNNDOITAC1 are the first two names
                                // of both old-form lists, ahead of the unit-code pair.
                                arrObj.Add("SOTAIKHOANDOITAC1");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("tkso");
                                arrObj.Add("taikbnn");

                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("Text13");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("noptrakp");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitiet");

                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 262, arrObj, 280);

                                arrObj.Clear();

                                // The TENCTMT1 list is the first one without the masodvsdns,
                                // tenctmt and mactmt pairs, 13 names. The two counterpart names at
                                // its head are kept.
                                arrObj.Add("SOTAIKHOANDOITAC1");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("tkso");
                                arrObj.Add("taikbnn");

                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("Text13");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("noptrakp");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitiet");

                                this.ChangLocationObject("TENCTMT1", this.TENCTMT, 253, arrObj, 280);
                            }
                            else
                            {
                                // The new form makes a single call, so TENCTMT1 and MACTMT1,
                                // though in this list, get no call of their own as they do in the
                                // old form.
                                arrObj = new ArrayList();

                                arrObj.Add("tkchins");
                                arrObj.Add("SOTAIKHOAN1");

                                arrObj.Add("taikbnn");
                                arrObj.Add("TENKHOBACNN1");

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMT1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMT1");

                                arrObj.Add("taikhoannoptra");
                                arrObj.Add("TKNOPTRA1");

                                arrObj.Add("noptrakhinhphi");
                                arrObj.Add("NOPTRAKINHPHI1");

                                arrObj.Add("theocacchitietsau");

                                // 320 is passed as the fifth argument only here in this handler.
                                this.ChangLocationObject("TENDONVI1", this.tendonvi, 185, arrObj, 320);
                            }
                            #endregion
                            break;
                        // Three calls, TENDUAN1 269, CHUDAUTU1 269 and TENCTMTDOITAC1 271, all
                        // with 250. Each list drops the names before the next call's first
                        // argument.
                        case frmPrintPreview.TypeReport.GiayNopTraVDTBangChuyenKhoan:
                            #region GiayNopTraVDTBangChuyenKhoan
                            arrObj = new ArrayList();

                            arrObj.Add("chudautu");
                            arrObj.Add("CHUDAUTU1");


                            arrObj.Add("masodvsdns");
                            arrObj.Add("MASODVSDNSDOITAC1");

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("THEOYEUCAUCUA1");

                            arrObj.Add("taivanban");
                            arrObj.Add("SOVANBAN1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangvanban1");

                            // denghikbnn, KEHOACHNAM1 and theochitiet are added singly and close
                            // each of the three lists.
                            arrObj.Add("denghikbnn");

                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("theochitiet");

                            this.ChangLocationObject("TENDUAN1", this.TENDUAN, 269, arrObj, 250);

                            arrObj.Clear();

                            arrObj.Add("tenctmt");
                            arrObj.Add("TENCTMTDOITAC1");

                            arrObj.Add("mactmt");
                            arrObj.Add("MACTMTDOITAC1");

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("THEOYEUCAUCUA1");

                            arrObj.Add("taivanban");
                            arrObj.Add("SOVANBAN1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangvanban1");

                            arrObj.Add("denghikbnn");

                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("theochitiet");

                            this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 269, arrObj, 250);

                            // Clear empties the instance already given to the CHUDAUTU1 call. The
                            // next line then points the variable at a new list, so the
                            // TENCTMTDOITAC1 call gets a separate instance.
                            arrObj.Clear();

                            arrObj = new ArrayList();

                            arrObj.Add("taikhoan");
                            arrObj.Add("SOTAIKHOANDOITAC1");

                            arrObj.Add("taikbac");
                            arrObj.Add("TENKHOBACNNDOITAC1");

                            arrObj.Add("yeucaucua");
                            arrObj.Add("THEOYEUCAUCUA1");

                            arrObj.Add("taivanban");
                            arrObj.Add("SOVANBAN1");

                            arrObj.Add("ngayvanban");
                            arrObj.Add("ngaythangvanban1");

                            arrObj.Add("denghikbnn");

                            arrObj.Add("KEHOACHNAM1");

                            arrObj.Add("theochitiet");

                            // 271 for TENCTMTDOITAC1, the same as in RutvondautuTM.
                            this.ChangLocationObject("TENCTMTDOITAC1", this.TENCTMT_K, 271, arrObj, 250);
                            #endregion
                            break;
                        // The branches here are the reverse of most cases: the if tests
                        // m_blSuDungPhieuMoi itself, so the first block is the new form, with five
                        // calls, and the else is the old form, with three. The region markers
                        // above enclose no code.
                        case frmPrintPreview.TypeReport.GiayNopTraVDTBangTienMat:
                            #region GiayNopTraVDTBangTienMat
                            #endregion
                            // This instance is the one the old-form branch fills. The new-form
                            // branch replaces it with another instance before adding anything.
                            arrObj = new ArrayList();
                            if (m_blSuDungPhieuMoi)
                            {
                                arrObj = new ArrayList();


                                arrObj.Add("chudautu");
                                arrObj.Add("CHUDAUTU1");
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");
                                arrObj.Add("tenctmt21");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMTDOITAC1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbac");
                                arrObj.Add("khobacnn");

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");
                                arrObj.Add("SOVANBAN1");

                                arrObj.Add("ngayvanban");
                                arrObj.Add("ngaythangvanban1");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // The new form adds the nguoinhantien pair and the cmtnd, ngaycap
                                // and noicap pairs, which are not in the old-form lists of this
                                // case.
                                arrObj.Add("nguoinhantien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("cmtnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycap");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicap");
                                arrObj.Add("noicapcmt");

                                // 200/240 for TENDUAN1 in the new form, against 272/250 in the
                                // old.
                                this.ChangLocationObject("TENDUAN1", this.TENDUAN, 200, arrObj, 240);

                                arrObj.Clear();

                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");
                                arrObj.Add("tenctmt21");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMTDOITAC1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbac");
                                arrObj.Add("khobacnn");

                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");
                                arrObj.Add("SOVANBAN1");

                                arrObj.Add("ngayvanban");
                                arrObj.Add("ngaythangvanban1");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                arrObj.Add("nguoinhantien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("cmtnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycap");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicap");
                                arrObj.Add("noicapcmt");


                                // CHUDAUTU1 gets 275/240 here; the old form uses 274/250.
                                this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 275, arrObj, 240);

                                arrObj.Clear();

                                // The khobacnn list puts the macapns, tenctmt and mactmt names
                                // first, then the cmt names, then yeucaucua onward. Here taivanban
                                // is added without SOVANBAN1, and the ngayvanban pair is absent.
                                arrObj.Add("macapns");
                                arrObj.Add("MACAPNS1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("tenctmt11");
                                arrObj.Add("tenctmt21");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMTDOITAC1");


                                arrObj.Add("nguoinhantien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("cmtnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycap");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicap");
                                arrObj.Add("noicapcmt");




                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // khobacnn is passed with TENKHOBAC_DOITAC here.
                                // GiayNopTraKinhPhiBangTienMat passes TENKHOBAC for the same
                                // object name.
                                this.ChangLocationObject("khobacnn", this.TENKHOBAC_DOITAC, 250, arrObj, 240);

                                arrObj.Clear();

                                // noicapcmt gets the six names from yeucaucua on, with NOICAPCMT,
                                // 165 and 240.
                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                this.ChangLocationObject("noicapcmt", this.NOICAPCMT, 165, arrObj, 240);
                                arrObj.Clear();

                                // The last list joins the eight cmt-related names, noicapcmt
                                // included, with the six names just passed to noicapcmt.
                                arrObj.Add("nguoinhantien");
                                arrObj.Add("NGUOINHANTIEN1");

                                arrObj.Add("cmtnd");
                                arrObj.Add("SOCMTND1");

                                arrObj.Add("ngaycap");
                                arrObj.Add("ngaycapcmt1");

                                arrObj.Add("noicap");
                                arrObj.Add("noicapcmt");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // The text is CutBoCTMT1 applied to the counterpart name TENCTMT_K
                                // with 35. This call comes last in the branch, although tenctmt21
                                // is listed before the cmt names in the first list.
                                this.ChangLocationObject("tenctmt21", this.CutBoCTMT1(this.TENCTMT_K, 35), 340, arrObj, 240);
                            }
                            else
                            {

                                // The old-form lists use TENCTMTDOITAC1 and TENKHOBACNNDOITAC1
                                // where the new form has the tenctmt11/tenctmt21 names and
                                // khobacnn. They pair ngayvanban with ngaythangcancu1, where
                                // GiayNopTraVDTBangChuyenKhoan uses ngaythangvanban1.
                                arrObj.Add("chudautu");
                                arrObj.Add("CHUDAUTU1");
                                arrObj.Add("masodvsdns");
                                arrObj.Add("MASODVSDNSDOITAC1");

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMTDOITAC1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMTDOITAC1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbac");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");
                                arrObj.Add("SOVANBAN1");

                                arrObj.Add("ngayvanban");
                                arrObj.Add("ngaythangcancu1");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // 272/250 for TENDUAN1 in the old form.
                                this.ChangLocationObject("TENDUAN1", this.TENDUAN, 272, arrObj, 250);

                                arrObj.Clear();

                                arrObj.Add("tenctmt");
                                arrObj.Add("TENCTMTDOITAC1");

                                arrObj.Add("mactmt");
                                arrObj.Add("MACTMTDOITAC1");

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbac");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");
                                arrObj.Add("SOVANBAN1");

                                arrObj.Add("ngayvanban");
                                arrObj.Add("ngaythangcancu1");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // CHUDAUTU1 gets 274/250, one less in the third argument than the
                                // new form's 275.
                                this.ChangLocationObject("CHUDAUTU1", this.CHUDAUTU, 274, arrObj, 250);


                                arrObj.Clear();

                                arrObj.Add("taikhoan");
                                arrObj.Add("SOTAIKHOANDOITAC1");

                                arrObj.Add("taikbac");
                                arrObj.Add("TENKHOBACNNDOITAC1");

                                arrObj.Add("yeucaucua");
                                arrObj.Add("THEOYEUCAUCUA1");

                                arrObj.Add("taivanban");
                                arrObj.Add("SOVANBAN1");

                                arrObj.Add("ngayvanban");
                                arrObj.Add("ngaythangcancu1");

                                arrObj.Add("denghikbnn");
                                arrObj.Add("KEHOACHNAM1");

                                arrObj.Add("theochitiet");

                                // 266 for TENCTMTDOITAC1 here, against 271 in
                                // GiayNopTraVDTBangChuyenKhoan and RutvondautuTM.
                                this.ChangLocationObject("TENCTMTDOITAC1", this.TENCTMT_K, 266, arrObj, 250);

                            }
                            break;
                    }
                }
            }
            catch(Exception exc)
            {
                // The full exception text, stack trace included, is shown in a message box, and
                // the catch does nothing else. The form is neither closed nor reset, so it stays
                // open with whatever layout steps ran before the exception.
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }
        }
	}
}
