using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace DynamicReport
{
    /// <summary>
    /// The report-definition writer of frmRpViewer. It is RDLGenerator_THQT under another name: the THQT copy reads its
    /// state from frmRpViewer_THQT and CDataSourceForDR_THQT, so the viewer's state is handed over to those first.
    /// The main viewer's call also passes a page-break mode, a part label ("2/3") and two unused arguments; the
    /// THQT writer lays the report out the same way for every part.
    /// </summary>
    public class RDLGenerator
    {
        public static string Mabieu = "";
        public static string Ma_MauBC = "";

        public static void GenerateRdl(int pageBreak, string Mabieu, string Ma_MauBC, string LoaiBC, int paramLoaibieu, string RpPathFile, DataTable dtableColumns,
            TreeView tvField, ArrayList arrHeight, TreeView tvGroup, TreeView[] arrTviewGroup, ArrayList arrIndexTitle, int paperStyle, Hashtable htParams_Type,
            DataTable dtTableFont, string TopMargin, string BottomMargin, string LeftMargin, string RightMargin, Hashtable htCotSodu_LuyKe,
            Hashtable htAnHienCacTextbox, TreeView tvChenVB, Hashtable htCVB_Align, ArrayList arrCotDuocChia, ArrayList arrDuanInfo, ArrayList arrInLK,
            int soDongInra, string heightTableRow, string PageofPages, Hashtable htOther, bool isOther)
        {
            RDLGenerator.Mabieu = Mabieu;
            RDLGenerator.Ma_MauBC = Ma_MauBC;

            frmRpViewer_THQT.decimalSymbol = frmRpViewer.decimalSymbol;
            frmRpViewer_THQT.inChiTiet = frmRpViewer.inChiTiet;
            frmRpViewer_THQT.is_bieu2_chiacot_cotLKDN = frmRpViewer.is_bieu2_chiacot_cotLKDN;
            frmRpViewer_THQT.nhomChaLoaikhoan = frmRpViewer.nhomChaLoaikhoan;
            frmRpViewer_THQT.strTextOf_NoneColParent = frmRpViewer.strTextOf_NoneColParent;
            frmRpViewer_THQT.tachrieng_TKTB_TKNB = frmRpViewer.tachrieng_TKTB_TKNB;
            frmRpViewer_THQT.tvB02_1H = frmRpViewer.tvB02_1H;
            frmRpViewer_THQT.tygiaNT = frmRpViewer.tygiaNT;
            frmRpViewer_THQT.donvitinh = frmRpViewer.donvitinh;
            frmRpViewer_THQT.strDinhdangSoam = frmRpViewer.strDinhdangSoam;
            CDataSourceForDR_THQT.dsSumGroup = CDataSourceForDR.dsSumGroup;
            CDataSourceForDR_THQT.dtBangsolieu = CDataSourceForDR.dtBangsolieu;
            CDataSourceForDR_THQT.dtDKsummary = CDataSourceForDR.dtDKsummary;

            string folder = System.IO.Path.GetDirectoryName(RpPathFile);
            if (folder != "" && !System.IO.Directory.Exists(folder))
                System.IO.Directory.CreateDirectory(folder);

            RDLGenerator_THQT.GenerateRdl(Mabieu, Ma_MauBC, LoaiBC, paramLoaibieu, RpPathFile, dtableColumns, tvField, arrHeight, tvGroup, arrTviewGroup,
                arrIndexTitle, paperStyle, htParams_Type, dtTableFont, TopMargin, BottomMargin, LeftMargin, RightMargin, htCotSodu_LuyKe,
                htAnHienCacTextbox, tvChenVB, htCVB_Align, arrCotDuocChia, arrDuanInfo, arrInLK, soDongInra, heightTableRow);
        }
    }
}
