using System;
using System.Drawing;
using System.Windows.Forms;
namespace DynamicReport
{
    public partial class frmTotalReport 
    {
        private void InitializeComponentPart3()
        {

            this.pnGrid.Controls.Add(this.ifS2008_Button13);
            this.pnGrid.Controls.Add(this.pn_AnHeader);
            this.pnGrid.Controls.Add(this.pn_InDongChiTiet);
            
            this.pnGrid.Controls.Add(this.pn_XacNhanKhoBac);
            this.pnGrid.Controls.Add(this.ifS2008_Button11);
            this.pnGrid.Controls.Add(this.ifS2008_Button12);
            this.pnGrid.Controls.Add(this.pn_MauSo);
            this.pnGrid.Controls.Add(this.ifS2008_Button10);
            this.pnGrid.Controls.Add(this.ifS2008_Button1);
            this.pnGrid.Controls.Add(this.pn_NguoiAnKy);
            this.pnGrid.Controls.Add(this.ifS2008_Button9);
            this.pnGrid.Controls.Add(this.ifS2008_Button6);
            this.pnGrid.Controls.Add(this.pn_CoQuanBH);
            this.pnGrid.Controls.Add(this.ifS2008_Button8);
            this.pnGrid.Controls.Add(this.pn_BangCanDoi);
            this.pnGrid.Controls.Add(this.ifS2008_Panel13);
            this.pnGrid.Controls.Add(this.ifS2008_Button7);
            this.pnGrid.Controls.Add(this.pn_NgayIn);
            this.pnGrid.Controls.Add(this.btnDM_BAOCAO__TITLE5);
            this.pnGrid.Controls.Add(this.cbbDM_BAOCAO__TITLE5);
            this.pnGrid.Controls.Add(this.ifS2008_Panel45);
            this.pnGrid.Controls.Add(this.ifS2008_Button5);
            this.pnGrid.Controls.Add(this.ckDM_BAOCAO__NOIBANHANH);
            this.pnGrid.Controls.Add(this.btnDM_BAOCAO__TITLE4);
            this.pnGrid.Controls.Add(this.ifS2008_Button4);
            this.pnGrid.Controls.Add(this.btnDM_BAOCAO__TITLE3);
            this.pnGrid.Controls.Add(this.btnDM_BAOCAO__TITLE2);
            this.pnGrid.Controls.Add(this.ifS2008_Button3);
            this.pnGrid.Controls.Add(this.btnDM_BAOCAO__TITLE1);
            this.pnGrid.Controls.Add(this.ifS2008_Panel6);
            this.pnGrid.Controls.Add(this.ifS2008_Button2);
            this.pnGrid.Controls.Add(this.ifS2008_Panel39);
            this.pnGrid.Controls.Add(this.ifS2008_Panel28);
            this.pnGrid.Controls.Add(this.pn_tieuDe_ck);
            this.pnGrid.Controls.Add(this.ifS2008_CheckBox5);
            this.pnGrid.Controls.Add(this.ifS2008_CheckBox4);

            this.pnGrid.Controls.Add(this.ck_KiBaoCao);
            this.pnGrid.Controls.Add(this.ifS2008_CheckBox1);
            this.pnGrid.Controls.Add(this.ifS2008_Panel15);
            this.pnGrid.Controls.Add(this.ifS2008_Panel11);
            this.pnGrid.Controls.Add(this.cbbDM_BAOCAO__TITLE4);
            this.pnGrid.Controls.Add(this.ifS2008_Panel10);
            this.pnGrid.Controls.Add(this.cbbDM_BAOCAO__TITLE3);
            this.pnGrid.Controls.Add(this.cbbDM_BAOCAO__TITLE2);
            this.pnGrid.Controls.Add(this.cbbDM_BAOCAO__TITLE1);
            this.pnGrid.Controls.Add(this.ifS2008_Panel14);
            this.pnGrid.Controls.Add(this.ifS2008_Panel9);
            this.pnGrid.Controls.Add(this.ifS2008_Panel8);
            this.pnGrid.Controls.Add(this.ifS2008_Panel7);
            this.pnGrid.Controls.Add(this.ifS2008_Panel5);
            this.pnGrid.Controls.Add(this.ifS2008_Panel4);
            this.pnGrid.Controls.Add(this.ifS2008_Panel3);

            this.pnGrid.Location = new System.Drawing.Point(8, 7);
            this.pnGrid.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pnGrid.Name = "pnGrid";
            this.pnGrid.Size = new System.Drawing.Size(847, 727);
            this.pnGrid.TabIndex = 0;

            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblHienMa);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.pn_nhom5);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblHiddenCol);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Button21);
            
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblDorong);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.pn_nhom4);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblDodai);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Button20);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel31);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.pn_nhom3);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel30);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Button19);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel29);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.pn_nhom2);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel27);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Button18);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel26);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.pn_nhom1);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel46);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel25);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Button17);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.ifS2008_Panel24);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblChon);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblDoituong);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblTieuDeCot);
            this.pn_BIEU_CNO_AUTO.Controls.Add(this.lblTuViTri);
            this.pn_BIEU_CNO_AUTO.Location = new System.Drawing.Point(0, 529);
            this.pn_BIEU_CNO_AUTO.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_BIEU_CNO_AUTO.Name = "pn_BIEU_CNO_AUTO";
            this.pn_BIEU_CNO_AUTO.Size = new System.Drawing.Size(855, 190);
            this.pn_BIEU_CNO_AUTO.TabIndex = 31;
            // 
            // lblHienMa
            // 
            this.lblHienMa.app1 = null;
            this.lblHienMa.AutoSize = true;
            this.lblHienMa.currHeight = 0;
            this.lblHienMa.currWidth = 0;
            this.lblHienMa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHienMa.ForeColor = System.Drawing.Color.Black;
            this.lblHienMa.Location = new System.Drawing.Point(781, 7);
            this.lblHienMa.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHienMa.Name = "lblHienMa";
            this.lblHienMa.NewFont = null;
            this.lblHienMa.NewSize = 0F;
            this.lblHienMa.Size = new System.Drawing.Size(60, 17);
            this.lblHienMa.TabIndex = 132;
            this.lblHienMa.Text = "Hiện mã";
            // 
            // pn_nhom5
            // 
            this.pn_nhom5.BackColor = System.Drawing.Color.Transparent;
            this.pn_nhom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_nhom5.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG);
            this.pn_nhom5.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel54);
            this.pn_nhom5.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM5_CHON);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel84);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel83);
            this.pn_nhom5.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel79);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel82);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel80);
            this.pn_nhom5.Controls.Add(this.ifS2008_Panel81);
            this.pn_nhom5.Controls.Add(this.cbb_FD_FLD__FIELD_ID_NHOM5);
            this.pn_nhom5.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI);
            this.pn_nhom5.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT);
            this.pn_nhom5.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI);
            this.pn_nhom5.Location = new System.Drawing.Point(237, 150);
            this.pn_nhom5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_nhom5.Name = "pn_nhom5";
            this.pn_nhom5.Size = new System.Drawing.Size(609, 32);
            this.pn_nhom5.TabIndex = 63;

            // 
            // txt_FD_FLD__FIELD_ID_NHOM5_DORONG
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._AllowCelling = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._DecimalSeperate = '.';
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._GroupSeperate = ' ';
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._MaxLength = IFS2008_Controls.OverDecimal.lk17So;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.lk0So;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._NumOfGroup = IFS2008_Controls.NumofGroup.lk_3So;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG._SetPathFileConfig = "confnb.resx";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.AllowSoAm = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Calculated = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.DecimalDigits = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.DecimalSeparator = ".";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.GroupSeparator = " ";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.IsShow_Message = true;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.keyNameOpenForm = "F9";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Location = new System.Drawing.Point(404, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.MaxLengthInteger = 17;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Name = "txt_FD_FLD__FIELD_ID_NHOM5_DORONG";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.NewSize = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Required = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Size = new System.Drawing.Size(65, 29);
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.TabIndex = 68;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Integer;
            this.txt_FD_FLD__FIELD_ID_NHOM5_DORONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Location = new System.Drawing.Point(565, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Name = "ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE";
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.TabIndex = 70;
            this.ck_FD_FLD__FIELD_ID_NHOM5_SHOWGROUP_VALUE.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel54
            // 
            this.ifS2008_Panel54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel54.Location = new System.Drawing.Point(64, 0);
            this.ifS2008_Panel54.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel54.Name = "ifS2008_Panel54";
            this.ifS2008_Panel54.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel54.TabIndex = 123;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM5_CHON
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.Location = new System.Drawing.Point(23, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.Name = "ck_FD_FLD__FIELD_ID_NHOM5_CHON";
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.TabIndex = 63;
            this.ck_FD_FLD__FIELD_ID_NHOM5_CHON.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel84
            // 
            this.ifS2008_Panel84.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel84.Location = new System.Drawing.Point(539, -1);
            this.ifS2008_Panel84.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel84.Name = "ifS2008_Panel84";
            this.ifS2008_Panel84.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel84.TabIndex = 130;
            // 
            // ifS2008_Panel83
            // 
            this.ifS2008_Panel83.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel83.Location = new System.Drawing.Point(171, 0);
            this.ifS2008_Panel83.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel83.Name = "ifS2008_Panel83";
            this.ifS2008_Panel83.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel83.TabIndex = 130;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Location = new System.Drawing.Point(497, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Name = "ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL";
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.TabIndex = 69;
            this.ck_FD_FLD__FIELD_ID_NHOM5_HIDDENCOL.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel79
            // 
            this.ifS2008_Panel79.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel79.Location = new System.Drawing.Point(471, 0);
            this.ifS2008_Panel79.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel79.Name = "ifS2008_Panel79";
            this.ifS2008_Panel79.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel79.TabIndex = 130;
            // 
            // ifS2008_Panel82
            // 
            this.ifS2008_Panel82.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel82.Location = new System.Drawing.Point(267, 0);
            this.ifS2008_Panel82.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel82.Name = "ifS2008_Panel82";
            this.ifS2008_Panel82.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel82.TabIndex = 130;
            // 
            // ifS2008_Panel80
            // 
            this.ifS2008_Panel80.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel80.Location = new System.Drawing.Point(403, 0);
            this.ifS2008_Panel80.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel80.Name = "ifS2008_Panel80";
            this.ifS2008_Panel80.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel80.TabIndex = 130;
            // 
            // ifS2008_Panel81
            // 
            this.ifS2008_Panel81.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel81.Location = new System.Drawing.Point(336, 0);
            this.ifS2008_Panel81.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel81.Name = "ifS2008_Panel81";
            this.ifS2008_Panel81.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel81.TabIndex = 130;
            // 
            // cbb_FD_FLD__FIELD_ID_NHOM5
            // 
            this.cbb_FD_FLD__FIELD_ID_NHOM5.AcceptNull = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.AlowParentFormBackcolor = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.autoSetDataTable = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.BackColor = System.Drawing.Color.Transparent;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.charHot = "xx";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ChildControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.col2ListviewValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.colorOfText = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbb_FD_FLD__FIELD_ID_NHOM5.CurrHeight = 27;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.CurrWidth = 103;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.dataTable = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.DRG = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.EnterTab = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.FontListviewChild = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.FontListviewParent = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.FormName = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Index = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.InvisibleLine = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.isOpenForm = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.isStandard = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.IsValidate = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.keyHotLsv = "F9";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.keyName = "F3";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.listviewColWidth1 = 70;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.listviewHeigh = 140;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.listviewWidth = 267;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Location = new System.Drawing.Point(67, 1);
            this.cbb_FD_FLD__FIELD_ID_NHOM5.lsvWidthMax = 400;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Msg = "Yêu cầu nhập giá trị";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.msgOpenForm = "Không có form này";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Name = "cbb_FD_FLD__FIELD_ID_NHOM5";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ParentControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ParentIsForm = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ParentName = "SPLITS";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.ParentValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.RowDisplayNumber = 8;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.SelectedIndex = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.SelectedItem = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.SelectedText = "";
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Size = new System.Drawing.Size(103, 27);
            this.cbb_FD_FLD__FIELD_ID_NHOM5.Sql = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.strToolTip = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.TabIndex = 64;
            this.cbb_FD_FLD__FIELD_ID_NHOM5.TextForDgr = "";
            // 
            // nud_FD_FLD__FIELD_ID_NHOM5_VITRI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Location = new System.Drawing.Point(269, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Name = "nud_FD_FLD__FIELD_ID_NHOM5_VITRI";
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM5_VITRI.TabIndex = 66;
            // 
            // txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.keyNameOpenForm = "F10";
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Location = new System.Drawing.Point(173, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Name = "txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT";
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.NewSize = 0F;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.Size = new System.Drawing.Size(93, 27);
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.TabIndex = 65;
            this.txt_FD_FLD__FIELD_ID_NHOM5_TIEUDECOT.TabStop = false;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM5_DODAI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Location = new System.Drawing.Point(339, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Name = "nud_FD_FLD__FIELD_ID_NHOM5_DODAI";
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM5_DODAI.TabIndex = 67;
            // 
            // lblHiddenCol
            // 
            this.lblHiddenCol.app1 = null;
            this.lblHiddenCol.AutoSize = true;
            this.lblHiddenCol.currHeight = 0;
            this.lblHiddenCol.currWidth = 0;
            this.lblHiddenCol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHiddenCol.ForeColor = System.Drawing.Color.Black;
            this.lblHiddenCol.Location = new System.Drawing.Point(720, 9);
            this.lblHiddenCol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHiddenCol.Name = "lblHiddenCol";
            this.lblHiddenCol.NewFont = null;
            this.lblHiddenCol.NewSize = 0F;
            this.lblHiddenCol.Size = new System.Drawing.Size(48, 17);
            this.lblHiddenCol.TabIndex = 132;
            this.lblHiddenCol.Text = "Ẩn cột";
            // 
            // ifS2008_Button21
            // 
            this.ifS2008_Button21.app1 = null;
            this.ifS2008_Button21.currHeight = 0;
            this.ifS2008_Button21.currWidth = 0;
            this.ifS2008_Button21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button21.Image = global::DynamicReport.Properties.Resources.a39;
            this.ifS2008_Button21.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button21.Location = new System.Drawing.Point(0, 149);
            this.ifS2008_Button21.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Button21.Name = "ifS2008_Button21";
            this.ifS2008_Button21.NewFont = null;
            this.ifS2008_Button21.NewSize = 0F;
            this.ifS2008_Button21.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button21.TabIndex = 162;
            this.ifS2008_Button21.TabStop = false;
            this.ifS2008_Button21.Text = "&Nhóm 5";
            this.ifS2008_Button21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button21.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button21.UseVisualStyleBackColor = true;
            // 
            // lblDorong
            // 
            this.lblDorong.app1 = null;
            this.lblDorong.AutoSize = true;
            this.lblDorong.currHeight = 0;
            this.lblDorong.currWidth = 0;
            this.lblDorong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDorong.ForeColor = System.Drawing.Color.Black;
            this.lblDorong.Location = new System.Drawing.Point(647, 9);
            this.lblDorong.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDorong.Name = "lblDorong";
            this.lblDorong.NewFont = null;
            this.lblDorong.NewSize = 0F;
            this.lblDorong.Size = new System.Drawing.Size(59, 17);
            this.lblDorong.TabIndex = 131;
            this.lblDorong.Text = "Độ rộng";
            // 
            // pn_nhom4
            // 
            this.pn_nhom4.BackColor = System.Drawing.Color.Transparent;
            this.pn_nhom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_nhom4.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG);
            this.pn_nhom4.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel52);
            this.pn_nhom4.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM4_CHON);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel78);
            this.pn_nhom4.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel77);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel73);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel76);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel74);
            this.pn_nhom4.Controls.Add(this.ifS2008_Panel75);
            this.pn_nhom4.Controls.Add(this.cbb_FD_FLD__FIELD_ID_NHOM4);
            this.pn_nhom4.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI);
            this.pn_nhom4.Controls.Add(this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT);
            this.pn_nhom4.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI);
            this.pn_nhom4.Location = new System.Drawing.Point(237, 119);
            this.pn_nhom4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pn_nhom4.Name = "pn_nhom4";
            this.pn_nhom4.Size = new System.Drawing.Size(609, 32);
            this.pn_nhom4.TabIndex = 55;

            // 
            // txt_FD_FLD__FIELD_ID_NHOM4_DORONG
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._AllowCelling = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._DecimalSeperate = '.';
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._GroupSeperate = ' ';
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._MaxLength = IFS2008_Controls.OverDecimal.lk17So;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.lk0So;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._NumOfGroup = IFS2008_Controls.NumofGroup.lk_3So;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG._SetPathFileConfig = "confnb.resx";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.AllowSoAm = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Calculated = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.DecimalDigits = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.DecimalSeparator = ".";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.GroupSeparator = " ";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.IsShow_Message = true;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.keyNameOpenForm = "F9";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Location = new System.Drawing.Point(404, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.MaxLengthInteger = 17;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Name = "txt_FD_FLD__FIELD_ID_NHOM4_DORONG";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.NewSize = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Required = false;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Size = new System.Drawing.Size(65, 29);
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.TabIndex = 60;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Integer;
            this.txt_FD_FLD__FIELD_ID_NHOM4_DORONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Location = new System.Drawing.Point(565, 7);
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Name = "ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE";
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.TabIndex = 62;
            this.ck_FD_FLD__FIELD_ID_NHOM4_SHOWGROUP_VALUE.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel52
            // 
            this.ifS2008_Panel52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel52.Location = new System.Drawing.Point(64, 0);
            this.ifS2008_Panel52.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel52.Name = "ifS2008_Panel52";
            this.ifS2008_Panel52.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel52.TabIndex = 123;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM4_CHON
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.Location = new System.Drawing.Point(23, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.Name = "ck_FD_FLD__FIELD_ID_NHOM4_CHON";
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.TabIndex = 55;
            this.ck_FD_FLD__FIELD_ID_NHOM4_CHON.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel78
            // 
            this.ifS2008_Panel78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel78.Location = new System.Drawing.Point(539, -1);
            this.ifS2008_Panel78.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel78.Name = "ifS2008_Panel78";
            this.ifS2008_Panel78.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel78.TabIndex = 130;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Location = new System.Drawing.Point(497, 7);
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Name = "ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL";
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.TabIndex = 61;
            this.ck_FD_FLD__FIELD_ID_NHOM4_HIDDENCOL.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel77
            // 
            this.ifS2008_Panel77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel77.Location = new System.Drawing.Point(171, 0);
            this.ifS2008_Panel77.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel77.Name = "ifS2008_Panel77";
            this.ifS2008_Panel77.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel77.TabIndex = 130;
            // 
            // ifS2008_Panel73
            // 
            this.ifS2008_Panel73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel73.Location = new System.Drawing.Point(267, 0);
            this.ifS2008_Panel73.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel73.Name = "ifS2008_Panel73";
            this.ifS2008_Panel73.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel73.TabIndex = 130;
            // 
            // ifS2008_Panel76
            // 
            this.ifS2008_Panel76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel76.Location = new System.Drawing.Point(336, 0);
            this.ifS2008_Panel76.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel76.Name = "ifS2008_Panel76";
            this.ifS2008_Panel76.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel76.TabIndex = 130;
            // 
            // ifS2008_Panel74
            // 
            this.ifS2008_Panel74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel74.Location = new System.Drawing.Point(403, 0);
            this.ifS2008_Panel74.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel74.Name = "ifS2008_Panel74";
            this.ifS2008_Panel74.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel74.TabIndex = 130;
            // 
            // ifS2008_Panel75
            // 
            this.ifS2008_Panel75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel75.Location = new System.Drawing.Point(471, 0);
            this.ifS2008_Panel75.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.ifS2008_Panel75.Name = "ifS2008_Panel75";
            this.ifS2008_Panel75.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel75.TabIndex = 130;
            // 
            // cbb_FD_FLD__FIELD_ID_NHOM4
            // 
            this.cbb_FD_FLD__FIELD_ID_NHOM4.AcceptNull = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.AlowParentFormBackcolor = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.autoSetDataTable = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.BackColor = System.Drawing.Color.Transparent;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.charHot = "xx";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ChildControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.col2ListviewValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.colorOfText = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbb_FD_FLD__FIELD_ID_NHOM4.CurrHeight = 27;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.CurrWidth = 103;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.dataTable = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.DRG = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.EnterTab = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.FontListviewChild = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.FontListviewParent = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.FormName = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Index = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.InvisibleLine = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.isOpenForm = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.isStandard = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.IsValidate = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.keyHotLsv = "F9";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.keyName = "F3";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.listviewColWidth1 = 70;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.listviewHeigh = 140;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.listviewWidth = 267;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Location = new System.Drawing.Point(67, 1);
            this.cbb_FD_FLD__FIELD_ID_NHOM4.lsvWidthMax = 400;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Msg = "Yêu cầu nhập giá trị";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.msgOpenForm = "Không có form này";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Name = "cbb_FD_FLD__FIELD_ID_NHOM4";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ParentControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ParentIsForm = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ParentName = "SPLITS";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.ParentValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.RowDisplayNumber = 8;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.SelectedIndex = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.SelectedItem = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.SelectedText = "";
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Size = new System.Drawing.Size(103, 27);
            this.cbb_FD_FLD__FIELD_ID_NHOM4.Sql = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.strToolTip = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.TabIndex = 56;
            this.cbb_FD_FLD__FIELD_ID_NHOM4.TextForDgr = "";
            // 
            // nud_FD_FLD__FIELD_ID_NHOM4_DODAI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Location = new System.Drawing.Point(339, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Name = "nud_FD_FLD__FIELD_ID_NHOM4_DODAI";
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM4_DODAI.TabIndex = 59;
            // 
            // txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT
            // 
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.app1 = null;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.currHeight = 0;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.currWidth = 0;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.FormName = "";
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.isUpper = false;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.keyName = "F3";
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.keyNameOpenForm = "F10";
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.keyPressActive = true;

        }
    }
}
