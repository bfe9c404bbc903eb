/*
 * Creates and configures the report form's toolbars, tabs and filter controls, then continues
 * setup through the Part2 to Part8 methods, called in order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Aspose.Cells;
using Aspose.Words;
using IFS2008_Controls;
using IFS2008_DataAccess;
using DynamicReport.Properties;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {
        /// <summary>
        /// When this method hands off to the later parts, layout on the containers is still
        /// suspended and the grids and numeric boxes are still in BeginInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTotalReport));
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnLogin = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnLogout = new System.Windows.Forms.ToolStripButton();
            this.tbbtnOpenMenuForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbtnDMBC = new System.Windows.Forms.ToolStripButton();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.pnTop = new IFS2008_Controls.IFS2008_Panel();
            this.tviewChoice = new IFS2008_Controls.IFS2008_TreeView();
            this.mainToolbar = new IFS2008_Controls.IFS2008_ToolStrip();
            this.btnXem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.btnIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDinhDangbieu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.btnInsertEditor = new System.Windows.Forms.ToolStripButton();
            this.sepaGraPhics = new System.Windows.Forms.ToolStripSeparator();
            this.btnGraPhics = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.DropDButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.DDChiTieuLoc = new System.Windows.Forms.ToolStripMenuItem();
            this.DDExportCT = new System.Windows.Forms.ToolStripMenuItem();
            this.DDImportCT_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.DDImportCT_Insert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.btnThoat = new System.Windows.Forms.ToolStripButton();
            this.sepaViewDesign = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnViewDesign = new System.Windows.Forms.ToolStripButton();
            this.tab_main = new IFS2008_Controls.IFS2008_TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnLOCTHEO_DKPS = new IFS2008_Controls.IFS2008_Panel();
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS = new IFS2008_Controls.IFS2008_ComboBox();
            this.lblLOCTHEO_DKPS = new IFS2008_Controls.IFS2008_Label();
            this.pn_TSCD = new IFS2008_Controls.IFS2008_Panel();
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL = new IFS2008_Controls.IFS2008_RadioButton();
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM = new IFS2008_Controls.IFS2008_RadioButton();
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH = new IFS2008_Controls.IFS2008_RadioButton();
            this.ifS2008_GroupBox1 = new IFS2008_Controls.IFS2008_GroupBox();
            this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN = new IFS2008_Controls.IFS2008_CheckBox();
            this.pn_KINHPHI_DUYET = new IFS2008_Controls.IFS2008_Panel();
            this.lblSoKinhPhiDuocDuyet = new IFS2008_Controls.IFS2008_Label();
            this.txt_KINHPHI_DUYET = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.txtNam = new IFS2008_Controls.IFS2008_TextBox();
            this.pn_CTGS = new IFS2008_Controls.IFS2008_Panel();
            this.cbbDM_CTGS_TEN_CTGS = new IFS2008_Controls.IFS2008_cbbListview();
            this.ifS2008_Label7 = new IFS2008_Controls.IFS2008_Label();
            this.cbb_KieuIN = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Label5 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Panel44 = new IFS2008_Controls.IFS2008_Panel();
            this.txtDM_TTE__TYGIA_NTE = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.lblDM_TTE__TYGIA_NTE = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_TTE__TEN_DVT = new IFS2008_Controls.IFS2008_Label();
            this.cbbDM_TTE__TEN_DVT = new IFS2008_Controls.IFS2008_ComboBox();
            this.ckDM_BAOCAO__IN_DVT = new IFS2008_Controls.IFS2008_CheckBox();
            this.cbbDM_TTE__MA_TTE = new IFS2008_Controls.IFS2008_ComboBox();
            this.panelDayToDay = new IFS2008_Controls.IFS2008_Panel();
            this.dtDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.lblDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_BACAO__NGAY_CUOI = new IFS2008_Controls.IFS2008_Label();
            this.dtDM_BACAO__NGAY_DAU = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.cbbDM_BACAO__CHOICE_THANGQUY = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BACAO__CHOICE_PRIMARY = new IFS2008_Controls.IFS2008_ComboBox();
            this.ckDM_BAOCAO__TONGHOP_DV = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__QUYDOI_NTE = new IFS2008_Controls.IFS2008_CheckBox();
            this.dtDM_BACAO__LUYKE = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.cbbDM_BACAO__CHOICE1 = new IFS2008_Controls.IFS2008_ComboBox();
            this.lblDM_BACAO__LUYKE = new IFS2008_Controls.IFS2008_Label();
            this.lblDM__BAOCAO_CHOICE1 = new IFS2008_Controls.IFS2008_Label();
            this.dgr = new IFS2008_Controls.IFS2008_DataGridView();
            this.ckTK_TUDONG = new IFS2008_Controls.IFS2008_CheckBox();
            this.lbl_SO_TK = new IFS2008_Controls.IFS2008_Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ifS2008_Panel40 = new IFS2008_Controls.IFS2008_Panel();
            this.pnGrid = new IFS2008_Controls.IFS2008_Panel();
            this.pn_BIEU_CNO_AUTO = new IFS2008_Controls.IFS2008_Panel();
            this.lblHienMa = new IFS2008_Controls.IFS2008_Label();
            this.pn_nhom5 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel54 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel84 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel83 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel79 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel82 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel80 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel81 = new IFS2008_Controls.IFS2008_Panel();
            this.cbb_FD_FLD__FIELD_ID_NHOM5 = new IFS2008_Controls.IFS2008_cbbListview();
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT = new IFS2008_Controls.IFS2008_TextBox();
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.lblHiddenCol = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Button21 = new IFS2008_Controls.IFS2008_Button();
            this.lblDorong = new IFS2008_Controls.IFS2008_Label();
            this.pn_nhom4 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel52 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel78 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel77 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel73 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel76 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel74 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel75 = new IFS2008_Controls.IFS2008_Panel();
            this.cbb_FD_FLD__FIELD_ID_NHOM4 = new IFS2008_Controls.IFS2008_cbbListview();
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT = new IFS2008_Controls.IFS2008_TextBox();
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.lblDodai = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Button20 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Panel31 = new IFS2008_Controls.IFS2008_Panel();
            this.pn_nhom3 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel50 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON = new IFS2008_Controls.IFS2008_CheckBox();
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel72 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel71 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel67 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel70 = new IFS2008_Controls.IFS2008_Panel();
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.ifS2008_Panel68 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel69 = new IFS2008_Controls.IFS2008_Panel();
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.cbb_FD_FLD__FIELD_ID_NHOM3 = new IFS2008_Controls.IFS2008_cbbListview();
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Panel30 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button19 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Panel29 = new IFS2008_Controls.IFS2008_Panel();
            this.pn_nhom2 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel48 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL = new IFS2008_Controls.IFS2008_CheckBox();
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel66 = new IFS2008_Controls.IFS2008_Panel();
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.ifS2008_Panel61 = new IFS2008_Controls.IFS2008_Panel();
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.ifS2008_Panel65 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Panel62 = new IFS2008_Controls.IFS2008_Panel();
            this.cbb_FD_FLD__FIELD_ID_NHOM2 = new IFS2008_Controls.IFS2008_cbbListview();
            this.ifS2008_Panel64 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel63 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel27 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button18 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Panel26 = new IFS2008_Controls.IFS2008_Panel();
            this.pn_nhom1 = new IFS2008_Controls.IFS2008_Panel();
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG = new IFS2008_Controls.IFS2008_TextBoxNumber();
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE = new IFS2008_Controls.IFS2008_CheckBox();
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL = new IFS2008_Controls.IFS2008_CheckBox();
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT = new IFS2008_Controls.IFS2008_TextBox();
            this.cbb_FD_FLD__FIELD_ID_NHOM1 = new IFS2008_Controls.IFS2008_cbbListview();
            this.ifS2008_Panel22 = new IFS2008_Controls.IFS2008_Panel();
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel60 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel59 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel58 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel57 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel56 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel55 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel46 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel25 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button17 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Panel24 = new IFS2008_Controls.IFS2008_Panel();
            this.lblChon = new IFS2008_Controls.IFS2008_Label();
            this.lblDoituong = new IFS2008_Controls.IFS2008_Label();
            this.lblTieuDeCot = new IFS2008_Controls.IFS2008_Label();
            this.lblTuViTri = new IFS2008_Controls.IFS2008_Label();
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1 = new IFS2008_Controls.IFS2008_ComboBox();
            this.txtDM_BAOCAO__LABEL_TITLE5 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_BAOCAO__LABEL_TITLE4 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_BAOCAO__LABEL_TITLE3 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_BAOCAO__LABEL_TITLE2 = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_BAOCAO__LABEL_TITLE1 = new IFS2008_Controls.IFS2008_TextBox();
            this.txt_KiBaocao = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_BAOCAO__CHILD_TITLE = new IFS2008_Controls.IFS2008_TextBox();
            this.ck_TieuDePhu = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel18 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button15 = new IFS2008_Controls.IFS2008_Button();
            this.txtTen_DONVI = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Button14 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button16 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button13 = new IFS2008_Controls.IFS2008_Button();
            this.pn_AnHeader = new IFS2008_Controls.IFS2008_Panel();
            this.ckDM_BAOCAO__IN_HEADER = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel16 = new IFS2008_Controls.IFS2008_Panel();
            this.pn_InDongChiTiet = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel20 = new IFS2008_Controls.IFS2008_Panel();
            this.ckDM_BAOCAO__IN_CHITIET = new IFS2008_Controls.IFS2008_CheckBox();
            this.pn_XacNhanKhoBac = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel2 = new IFS2008_Controls.IFS2008_Panel();
            this.ckDM_BAOCAO__XACNHAN_KHOBAC = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Button11 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button12 = new IFS2008_Controls.IFS2008_Button();
            this.pn_MauSo = new System.Windows.Forms.Panel();
            this.ifS2008_Panel43 = new IFS2008_Controls.IFS2008_Panel();
            this.txtDM_BACAO__MAU_SO = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Button10 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button1 = new IFS2008_Controls.IFS2008_Button();
            this.pn_NguoiAnKy = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel32 = new IFS2008_Controls.IFS2008_Panel();
            this.ckDM_BAOCAO__KYTEN_NLB = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Button9 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Button6 = new IFS2008_Controls.IFS2008_Button();
            this.pn_CoQuanBH = new System.Windows.Forms.Panel();
            this.txtDM_BAOCAO__NOIBANHANH = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Button8 = new IFS2008_Controls.IFS2008_Button();
            this.pn_BangCanDoi = new System.Windows.Forms.Panel();
            this.txtDM_BAOCAO__TITLE = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Panel13 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button7 = new IFS2008_Controls.IFS2008_Button();
            this.pn_NgayIn = new System.Windows.Forms.Panel();
            this.dtDM_BAOCAO__NGAY_IN = new IFS2008_Controls.IFS2008_DateTextBox(this.components);
            this.btnDM_BAOCAO__TITLE5 = new IFS2008_Controls.IFS2008_ButtonText();
            this.cbbDM_BAOCAO__TITLE5 = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Panel45 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button5 = new IFS2008_Controls.IFS2008_Button();
            this.ckDM_BAOCAO__NOIBANHANH = new IFS2008_Controls.IFS2008_CheckBox();
            this.btnDM_BAOCAO__TITLE4 = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_Button4 = new IFS2008_Controls.IFS2008_Button();
            this.btnDM_BAOCAO__TITLE3 = new IFS2008_Controls.IFS2008_ButtonText();
            this.btnDM_BAOCAO__TITLE2 = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_Button3 = new IFS2008_Controls.IFS2008_Button();
            this.btnDM_BAOCAO__TITLE1 = new IFS2008_Controls.IFS2008_ButtonText();
            this.ifS2008_Panel6 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Button2 = new IFS2008_Controls.IFS2008_Button();
            this.ifS2008_Panel39 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel28 = new IFS2008_Controls.IFS2008_Panel();
            this.pn_tieuDe_ck = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel38 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel42 = new IFS2008_Controls.IFS2008_Panel();
            this.ckDM_BAOCAO__TITLE5 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__TITLE4 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__TITLE3 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__TITLE2 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ckDM_BAOCAO__TITLE1 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel37 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel36 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel35 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel34 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_CheckBox11 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_CheckBox5 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_CheckBox4 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ck_KiBaoCao = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_CheckBox1 = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Panel15 = new IFS2008_Controls.IFS2008_Panel();
            this.lblNoidung = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Panel41 = new IFS2008_Controls.IFS2008_Panel();
            this.lblHienthi = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Panel11 = new IFS2008_Controls.IFS2008_Panel();
            this.cbbDM_BAOCAO__TITLE4 = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Panel10 = new IFS2008_Controls.IFS2008_Panel();
            this.cbbDM_BAOCAO__TITLE3 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__TITLE2 = new IFS2008_Controls.IFS2008_ComboBox();
            this.cbbDM_BAOCAO__TITLE1 = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Panel14 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel9 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel8 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel7 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel5 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel4 = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Panel3 = new IFS2008_Controls.IFS2008_Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.GroupBox_PagePrint = new IFS2008_Controls.IFS2008_GroupBox();
            this.ck_DM_BAOCAO__CHIAPHAN_TUDONG = new IFS2008_Controls.IFS2008_CheckBox();
            this.ck_Draw = new IFS2008_Controls.IFS2008_CheckBox();
            this.ifS2008_Label17 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label4 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label15 = new IFS2008_Controls.IFS2008_Label();
            this.nudDM_BAOCAO__BOTTOMMARGIN = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.nudDM_BAOCAO__TOPMARGIN = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.nudDM_BAOCAO__LEFTMARGIN = new IFS2008_Controls.IFS2008_NumericUpDown();
            this.rdDM__BAOCAO__ORIENTATIO_Lan = new IFS2008_Controls.IFS2008_RadioButton();
            this.rdDM__BAOCAO__ORIENTATIO_Por = new IFS2008_Controls.IFS2008_RadioButton();
            this.cbbPageprint = new IFS2008_Controls.IFS2008_ComboBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnDelete = new IFS2008_Controls.IFS2008_Button();
            this.btnInsert = new IFS2008_Controls.IFS2008_Button();
            this.btnSave = new IFS2008_Controls.IFS2008_Button();
            this.cbbTK_TUDONG__TK_CHON = new IFS2008_Controls.IFS2008_ComboBox();
            this.ifS2008_Label6 = new IFS2008_Controls.IFS2008_Label();
            this.dgr_TK_TUDONG = new IFS2008_Controls.IFS2008_DataGridView();
            this.ifS2008_CheckBox2 = new IFS2008_Controls.IFS2008_CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.DDImportCT = new System.Windows.Forms.ToolStripMenuItem();
            this.ifS2008_cbbListview1 = new IFS2008_Controls.IFS2008_cbbListview();
            this.pnCTGS = new IFS2008_Controls.IFS2008_Panel();
            this.ifS2008_Cb_CapNhatChucDanh = new IFS2008_Controls.IFS2008_CheckBox();
            this.mainToolbar.SuspendLayout();
            this.tab_main.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnLOCTHEO_DKPS.SuspendLayout();
            this.pn_TSCD.SuspendLayout();
            this.ifS2008_GroupBox1.SuspendLayout();
            this.pn_KINHPHI_DUYET.SuspendLayout();
            this.pn_CTGS.SuspendLayout();
            this.panelDayToDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.pnGrid.SuspendLayout();
            this.pn_BIEU_CNO_AUTO.SuspendLayout();
            this.pn_nhom5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI)).BeginInit();
            this.pn_nhom4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI)).BeginInit();
            this.pn_nhom3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI)).BeginInit();
            this.pn_nhom2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI)).BeginInit();
            this.pn_nhom1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI)).BeginInit();
            this.pn_AnHeader.SuspendLayout();
            this.pn_InDongChiTiet.SuspendLayout();
            this.pn_XacNhanKhoBac.SuspendLayout();
            this.pn_MauSo.SuspendLayout();
            this.pn_NguoiAnKy.SuspendLayout();
            this.pn_CoQuanBH.SuspendLayout();
            this.pn_BangCanDoi.SuspendLayout();
            this.pn_NgayIn.SuspendLayout();
            this.pn_tieuDe_ck.SuspendLayout();
            this.ifS2008_Panel38.SuspendLayout();
            this.ifS2008_Panel15.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.GroupBox_PagePrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__BOTTOMMARGIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__TOPMARGIN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDM_BAOCAO__LEFTMARGIN)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgr_TK_TUDONG)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(37, 22);
            this.toolStripLabel1.Text = "Tháng";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.AutoSize = false;
            this.toolStripComboBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(40, 28);
            this.toolStripComboBox1.Text = "1";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(28, 22);
            this.toolStripLabel2.Text = "Năm";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Items.AddRange(new object[] {
            "2006",
            "2007",
            "2008",
            "2009",
            "1010"});
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(75, 28);
            this.toolStripComboBox2.Text = "2006";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DynamicReport.Properties.Resources.Dangnhap;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Đăng nhập";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::DynamicReport.Properties.Resources.Edit;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::DynamicReport.Properties.Resources.calendarBlue;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "Lọc dữ liệu";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnLogin
            // 
            this.tbbtnLogin.Image = global::DynamicReport.Properties.Resources.document;
            this.tbbtnLogin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnLogin.Name = "tbbtnLogin";
            this.tbbtnLogin.Size = new System.Drawing.Size(80, 22);
            this.tbbtnLogin.Text = "Đăng nhập";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnLogout
            // 
            this.tbbtnLogout.Image = global::DynamicReport.Properties.Resources.Dangxuat;
            this.tbbtnLogout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbbtnLogout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnLogout.Name = "tbbtnLogout";
            this.tbbtnLogout.Size = new System.Drawing.Size(78, 22);
            this.tbbtnLogout.Text = "Đăng xuất";
            this.tbbtnLogout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbbtnOpenMenuForm
            // 
            this.tbbtnOpenMenuForm.Image = global::DynamicReport.Properties.Resources.header;
            this.tbbtnOpenMenuForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbbtnOpenMenuForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnOpenMenuForm.Name = "tbbtnOpenMenuForm";
            this.tbbtnOpenMenuForm.Size = new System.Drawing.Size(104, 22);
            this.tbbtnOpenMenuForm.Text = "Mở cửa sổ chính";
            this.tbbtnOpenMenuForm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnConfig
            // 
            this.tbbtnConfig.Image = global::DynamicReport.Properties.Resources.config;
            this.tbbtnConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnConfig.Name = "tbbtnConfig";
            this.tbbtnConfig.Size = new System.Drawing.Size(103, 22);
            this.tbbtnConfig.Text = "Thiết lập kết nối";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbtnDMBC
            // 
            this.tbbtnDMBC.Image = global::DynamicReport.Properties.Resources.Conference;
            this.tbbtnDMBC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbtnDMBC.Name = "tbbtnDMBC";
            this.tbbtnDMBC.Size = new System.Drawing.Size(115, 20);
            this.tbbtnDMBC.Text = "Danh mục báo cáo";
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.Images.Add(global::DynamicReport.Properties.Resources.Folder2);
            this.imageListTreeView.Images.Add(global::DynamicReport.Properties.Resources._checked);
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "Folder2.ico");
            this.imageListTreeView.Images.SetKeyName(1, "checked.ico");
            // 
            // pnTop
            // 
            this.pnTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnTop.Location = new System.Drawing.Point(0, 33);
            this.pnTop.Margin = new System.Windows.Forms.Padding(4);
            this.pnTop.Name = "pnTop";
            this.pnTop.Size = new System.Drawing.Size(1075, 22);
            this.pnTop.TabIndex = 160;
            // 
            // tviewChoice
            // 
            this.tviewChoice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tviewChoice.HideSelection = false;
            this.tviewChoice.ImageIndex = 0;
            this.tviewChoice.ImageList = this.imageListTreeView;
            this.tviewChoice.Location = new System.Drawing.Point(0, 55);
            this.tviewChoice.Margin = new System.Windows.Forms.Padding(4);
            this.tviewChoice.Name = "tviewChoice";
            this.tviewChoice.SelectedImageIndex = 1;
            this.tviewChoice.ShowLines = false;
            this.tviewChoice.ShowRootLines = false;
            this.tviewChoice.Size = new System.Drawing.Size(167, 575);
            this.tviewChoice.TabIndex = 95;
            this.tviewChoice.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tviewChoice_AfterSelect);
            // 
            // mainToolbar
            // 
            this.mainToolbar.AutoSize = false;
            this.mainToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnXem,
            this.toolStripSeparator11,
            this.btnIn,
            this.toolStripSeparator12,
            this.btnDinhDangbieu,
            this.toolStripSeparator9,
            this.btnInsertEditor,
            this.sepaGraPhics,
            this.btnGraPhics,
            this.toolStripSeparator10,
            this.DropDButton,
            this.toolStripSeparator13,
            this.btnThoat,
            this.sepaViewDesign,
            this.tsbtnViewDesign});
            this.mainToolbar.Location = new System.Drawing.Point(0, 0);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.Size = new System.Drawing.Size(1075, 36);
            this.mainToolbar.TabIndex = 94;
            // 
            // btnXem
            // 
            this.btnXem.Image = global::DynamicReport.Properties.Resources.printpreview;
            this.btnXem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnXem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnXem.Name = "btnXem";
            this.btnXem.Size = new System.Drawing.Size(63, 33);
            this.btnXem.Text = "&Xem";
            this.btnXem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnXem.Click += new System.EventHandler(this.btnXem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 36);
            // 
            // btnIn
            // 
            this.btnIn.Image = global::DynamicReport.Properties.Resources.print;
            this.btnIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIn.Name = "btnIn";
            this.btnIn.Size = new System.Drawing.Size(45, 33);
            this.btnIn.Text = "&In";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 36);
            // 
            // btnDinhDangbieu
            // 
            this.btnDinhDangbieu.Image = global::DynamicReport.Properties.Resources.document;
            this.btnDinhDangbieu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDinhDangbieu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDinhDangbieu.Name = "btnDinhDangbieu";
            this.btnDinhDangbieu.Size = new System.Drawing.Size(116, 33);
            this.btnDinhDangbieu.Text = "&Khai CT biểu";
            this.btnDinhDangbieu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDinhDangbieu.Click += new System.EventHandler(this.btnDinhDangbieu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 36);
            // 
            // btnInsertEditor
            // 
            this.btnInsertEditor.Image = global::DynamicReport.Properties.Resources.Edit;
            this.btnInsertEditor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertEditor.Name = "btnInsertEditor";
            this.btnInsertEditor.Size = new System.Drawing.Size(122, 33);
            this.btnInsertEditor.Text = "Chèn văn bản";
            this.btnInsertEditor.Click += new System.EventHandler(this.btnInsertEditor_Click);
            // 
            // sepaGraPhics
            // 
            this.sepaGraPhics.Name = "sepaGraPhics";
            this.sepaGraPhics.Size = new System.Drawing.Size(6, 36);
            // 
            // btnGraPhics
            // 
            this.btnGraPhics.Image = global::DynamicReport.Properties.Resources.polls;
            this.btnGraPhics.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGraPhics.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGraPhics.Name = "btnGraPhics";
            this.btnGraPhics.Size = new System.Drawing.Size(84, 33);
            this.btnGraPhics.Text = "Biểu đồ";
            this.btnGraPhics.Click += new System.EventHandler(this.btnGraPhics_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 36);
            // 
            // DropDButton
            // 
            this.DropDButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DDChiTieuLoc,
            this.DDExportCT,
            this.DDImportCT_Update,
            this.DDImportCT_Insert});
            this.DropDButton.Image = global::DynamicReport.Properties.Resources.a27;
            this.DropDButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DropDButton.Name = "DropDButton";
            this.DropDButton.Size = new System.Drawing.Size(102, 33);
            this.DropDButton.Text = "Tùy chọn";
            // 
            // DDChiTieuLoc
            // 
            this.DDChiTieuLoc.Name = "DDChiTieuLoc";
            this.DDChiTieuLoc.Size = new System.Drawing.Size(234, 26);
            this.DDChiTieuLoc.Text = "Chỉ tiêu lọc";
            // 
            // DDExportCT
            // 
            this.DDExportCT.Name = "DDExportCT";
            this.DDExportCT.Size = new System.Drawing.Size(234, 26);
            this.DDExportCT.Text = "Kết xuất báo cáo";
            this.DDExportCT.Visible = false;
            // 
            // DDImportCT_Update
            // 
            this.DDImportCT_Update.Name = "DDImportCT_Update";
            this.DDImportCT_Update.Size = new System.Drawing.Size(234, 26);
            this.DDImportCT_Update.Text = "Cập nhật mẫu báo cáo";
            this.DDImportCT_Update.Visible = false;
            // 
            // DDImportCT_Insert
            // 
            this.DDImportCT_Insert.Name = "DDImportCT_Insert";
            this.DDImportCT_Insert.Size = new System.Drawing.Size(234, 26);
            this.DDImportCT_Insert.Text = "Cập nhật báo cáo";
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 36);
            // 
            // btnThoat
            // 
            this.btnThoat.Image = global::DynamicReport.Properties.Resources.Exit;
            this.btnThoat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(71, 33);
            this.btnThoat.Text = "&Thoát";
            this.btnThoat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sepaViewDesign
            // 
            this.sepaViewDesign.Name = "sepaViewDesign";
            this.sepaViewDesign.Size = new System.Drawing.Size(6, 36);
            // 
            // tsbtnViewDesign
            // 
            this.tsbtnViewDesign.Image = global::DynamicReport.Properties.Resources.planer1;
            this.tsbtnViewDesign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbtnViewDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnViewDesign.Name = "tsbtnViewDesign";
            this.tsbtnViewDesign.Size = new System.Drawing.Size(115, 33);
            this.tsbtnViewDesign.Text = "View Design";
            this.tsbtnViewDesign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbtnViewDesign.Click += new System.EventHandler(this.tsbtnViewDesign_Click);
            // 
            // tab_main
            // 
            this.tab_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_main.Controls.Add(this.tabPage1);
            this.tab_main.Controls.Add(this.tabPage2);
            this.tab_main.Controls.Add(this.tabPage3);
            this.tab_main.Controls.Add(this.tabPage4);
            this.tab_main.keyPressActive = true;
            this.tab_main.Location = new System.Drawing.Point(163, 27);
            this.tab_main.Margin = new System.Windows.Forms.Padding(4);
            this.tab_main.Name = "tab_main";
            this.tab_main.SelectedIndex = 0;
            this.tab_main.Size = new System.Drawing.Size(921, 602);
            this.tab_main.TabIndex = 93;
            this.tab_main.TabStop = false;
            this.tab_main.SelectedIndexChanged += new System.EventHandler(this.ifS2008_TabControl1_SelectedIndexChanged);
            this.tab_main.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.ifS2008_TabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pnLOCTHEO_DKPS);
            this.tabPage1.Controls.Add(this.pn_TSCD);
            this.tabPage1.Controls.Add(this.ifS2008_GroupBox1);
            this.tabPage1.Controls.Add(this.dgr);
            this.tabPage1.Controls.Add(this.ckTK_TUDONG);
            this.tabPage1.Controls.Add(this.lbl_SO_TK);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(913, 573);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Lọc số liệu";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnLOCTHEO_DKPS
            // 
            this.pnLOCTHEO_DKPS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnLOCTHEO_DKPS.Controls.Add(this.cbb_DM_BAOCAO__LOCTHEO_DKPS);
            this.pnLOCTHEO_DKPS.Controls.Add(this.lblLOCTHEO_DKPS);
            this.pnLOCTHEO_DKPS.Location = new System.Drawing.Point(8, 503);
            this.pnLOCTHEO_DKPS.Margin = new System.Windows.Forms.Padding(4);
            this.pnLOCTHEO_DKPS.Name = "pnLOCTHEO_DKPS";
            this.pnLOCTHEO_DKPS.Size = new System.Drawing.Size(347, 27);
            this.pnLOCTHEO_DKPS.TabIndex = 13;
            this.pnLOCTHEO_DKPS.Visible = false;
            // 
            // cbb_DM_BAOCAO__LOCTHEO_DKPS
            // 
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.FormattingEnabled = true;
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.keyPressActive = true;
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Location = new System.Drawing.Point(101, 0);
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Margin = new System.Windows.Forms.Padding(4);
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Name = "cbb_DM_BAOCAO__LOCTHEO_DKPS";
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Size = new System.Drawing.Size(236, 24);
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.Sorted = true;
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.TabIndex = 7;
            this.cbb_DM_BAOCAO__LOCTHEO_DKPS.TabStop = false;
            // 
            // lblLOCTHEO_DKPS
            // 
            this.lblLOCTHEO_DKPS.app1 = null;
            this.lblLOCTHEO_DKPS.AutoSize = true;
            this.lblLOCTHEO_DKPS.currHeight = 0;
            this.lblLOCTHEO_DKPS.currWidth = 0;
            this.lblLOCTHEO_DKPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLOCTHEO_DKPS.Location = new System.Drawing.Point(5, 5);
            this.lblLOCTHEO_DKPS.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLOCTHEO_DKPS.Name = "lblLOCTHEO_DKPS";
            this.lblLOCTHEO_DKPS.NewFont = null;
            this.lblLOCTHEO_DKPS.NewSize = 0F;
            this.lblLOCTHEO_DKPS.Size = new System.Drawing.Size(63, 17);
            this.lblLOCTHEO_DKPS.TabIndex = 0;
            this.lblLOCTHEO_DKPS.Text = "Lọc theo";
            // 
            // pn_TSCD
            // 
            this.pn_TSCD.Controls.Add(this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL);
            this.pn_TSCD.Controls.Add(this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM);
            this.pn_TSCD.Controls.Add(this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH);
            this.pn_TSCD.Location = new System.Drawing.Point(288, 282);
            this.pn_TSCD.Margin = new System.Windows.Forms.Padding(4);
            this.pn_TSCD.Name = "pn_TSCD";
            this.pn_TSCD.Size = new System.Drawing.Size(423, 36);
            this.pn_TSCD.TabIndex = 12;
            this.pn_TSCD.Visible = false;
            // 
            // rd_DM_BAOCA__KHAUHAO_HAOMON__ALL
            // 
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.AutoSize = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.keyPressActive = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Location = new System.Drawing.Point(325, 6);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Margin = new System.Windows.Forms.Padding(4);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Name = "rd_DM_BAOCA__KHAUHAO_HAOMON__ALL";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Size = new System.Drawing.Size(69, 21);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.TabIndex = 0;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.TabStop = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.Text = "Tất cả";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__ALL.UseVisualStyleBackColor = true;
            // 
            // rd_DM_BAOCA__KHAUHAO_HAOMON__HM
            // 
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.AutoSize = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.keyPressActive = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Location = new System.Drawing.Point(168, 6);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Margin = new System.Windows.Forms.Padding(4);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Name = "rd_DM_BAOCA__KHAUHAO_HAOMON__HM";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Size = new System.Drawing.Size(135, 21);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.TabIndex = 0;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.TabStop = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.Text = "Tài sản hao mòn";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__HM.UseVisualStyleBackColor = true;
            // 
            // rd_DM_BAOCA__KHAUHAO_HAOMON__KH
            // 
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.AutoSize = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.keyPressActive = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Location = new System.Drawing.Point(15, 6);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Margin = new System.Windows.Forms.Padding(4);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Name = "rd_DM_BAOCA__KHAUHAO_HAOMON__KH";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Size = new System.Drawing.Size(139, 21);
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.TabIndex = 0;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.TabStop = true;
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.Text = "Tài sản khấu hao";
            this.rd_DM_BAOCA__KHAUHAO_HAOMON__KH.UseVisualStyleBackColor = true;
            // 
            // ifS2008_GroupBox1
            // 
            this.ifS2008_GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Cb_CapNhatChucDanh);
            this.ifS2008_GroupBox1.Controls.Add(this.ckDM_BAOCAO__GOP_MA_MUC_MA_TMUC);
            this.ifS2008_GroupBox1.Controls.Add(this.ckDM_BAOCAO__GOP_MA_LOAI_MA_LOAIKHOAN);
            this.ifS2008_GroupBox1.Controls.Add(this.pn_KINHPHI_DUYET);
            this.ifS2008_GroupBox1.Controls.Add(this.txtNam);
            this.ifS2008_GroupBox1.Controls.Add(this.pn_CTGS);
            this.ifS2008_GroupBox1.Controls.Add(this.cbb_KieuIN);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Label5);
            this.ifS2008_GroupBox1.Controls.Add(this.ifS2008_Panel44);
            this.ifS2008_GroupBox1.Controls.Add(this.txtDM_TTE__TYGIA_NTE);
            this.ifS2008_GroupBox1.Controls.Add(this.lblDM_TTE__TYGIA_NTE);
            this.ifS2008_GroupBox1.Controls.Add(this.lblDM_TTE__TEN_DVT);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_TTE__TEN_DVT);
            this.ifS2008_GroupBox1.Controls.Add(this.ckDM_BAOCAO__IN_DVT);
            this.ifS2008_GroupBox1.Controls.Add(this.cbbDM_TTE__MA_TTE);
            this.ifS2008_GroupBox1.Controls.Add(this.panelDayToDay);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
            this.InitializeComponentPart8();
        }
    }
}
