/*
 * Sets the position, size and behaviour of each group row's controls and adds those controls to
 * their group panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using IFS2008_Util;

namespace DynamicReport
{
    public partial class frmTotalReport : frmDReport_Parent
    {

        #region <Windows Designer>
        /// <summary>
        /// Groups 2 and 3 load their button images from the form's resources, while group 4 uses a
        /// project resource.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTotalReport));
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Location = new System.Drawing.Point(173, 1);
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Name = "txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT";
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.NewFont = null;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.NewSize = 0;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.onlyInputNumber = false;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.RegExNot = "";
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.Size = new System.Drawing.Size(93, 27);
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.strToolTip = null;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.TabIndex = 57;
            this.txt_FD_FLD_FIELD_ID_NHOM4__TIEUDECOT.TabStop = false;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM4_VITRI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Location = new System.Drawing.Point(269, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Name = "nud_FD_FLD__FIELD_ID_NHOM4_VITRI";
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM4_VITRI.TabIndex = 58;
            this.lblDodai.app1 = null;
            this.lblDodai.AutoSize = true;
            this.lblDodai.currHeight = 0;
            this.lblDodai.currWidth = 0;
            this.lblDodai.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDodai.ForeColor = System.Drawing.Color.Black;
            this.lblDodai.Location = new System.Drawing.Point(584, 9);
            this.lblDodai.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDodai.Name = "lblDodai";
            this.lblDodai.NewFont = null;
            this.lblDodai.NewSize = 0F;
            this.lblDodai.Size = new System.Drawing.Size(49, 17);
            this.lblDodai.TabIndex = 131;
            this.lblDodai.Text = "Độ dài";
            // 
            // ifS2008_Button20
            // 
            this.ifS2008_Button20.app1 = null;
            this.ifS2008_Button20.currHeight = 0;
            this.ifS2008_Button20.currWidth = 0;
            this.ifS2008_Button20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button20.Image = global::DynamicReport.Properties.Resources.a39;
            this.ifS2008_Button20.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button20.Location = new System.Drawing.Point(0, 118);
            this.ifS2008_Button20.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button20.Name = "ifS2008_Button20";
            this.ifS2008_Button20.NewFont = null;
            this.ifS2008_Button20.NewSize = 0F;
            this.ifS2008_Button20.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button20.TabIndex = 162;
            this.ifS2008_Button20.TabStop = false;
            this.ifS2008_Button20.Text = "&Nhóm 4";
            this.ifS2008_Button20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button20.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button20.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel31
            // 
            this.ifS2008_Panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel31.Location = new System.Drawing.Point(777, -7);
            this.ifS2008_Panel31.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel31.Name = "ifS2008_Panel31";
            this.ifS2008_Panel31.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel31.TabIndex = 130;
            // 
            // pn_nhom3
            // 
            this.pn_nhom3.BackColor = System.Drawing.Color.Transparent;
            this.pn_nhom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_nhom3.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG);
            this.pn_nhom3.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel50);
            this.pn_nhom3.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM3_CHON);
            this.pn_nhom3.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel72);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel71);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel67);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel70);
            this.pn_nhom3.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel68);
            this.pn_nhom3.Controls.Add(this.ifS2008_Panel69);
            this.pn_nhom3.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI);
            this.pn_nhom3.Controls.Add(this.cbb_FD_FLD__FIELD_ID_NHOM3);
            this.pn_nhom3.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT);
            this.pn_nhom3.Location = new System.Drawing.Point(237, 91);
            this.pn_nhom3.Margin = new System.Windows.Forms.Padding(4);
            this.pn_nhom3.Name = "pn_nhom3";
            this.pn_nhom3.Size = new System.Drawing.Size(609, 32);
            this.pn_nhom3.TabIndex = 47;
            // 
            // txt_FD_FLD__FIELD_ID_NHOM3_DORONG
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._AllowCelling = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._DecimalSeperate = '.';
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._GroupSeperate = ' ';
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._MaxLength = ((IFS2008_Controls.OverDecimal)(((IFS2008_Controls.OverDecimal.Number_M_1) 
            | IFS2008_Controls.OverDecimal.Number_M_6)));
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(((IFS2008_Controls.ApterDecimal.Number_m_0) 
            | IFS2008_Controls.ApterDecimal.Number_m_1)));
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG._SetPathFileConfig = "confnb.resx";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.AllowSoAm = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Calculated = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.DecimalDigits = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.DecimalSeparator = ".";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.GroupSeparator = " ";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.IsShow_Message = true;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.keyNameOpenForm = "F9";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Location = new System.Drawing.Point(404, -1);
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.MaxLengthInteger = 17;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Name = "txt_FD_FLD__FIELD_ID_NHOM3_DORONG";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.NewSize = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Required = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Size = new System.Drawing.Size(65, 29);
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.TabIndex = 52;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Money;
            this.txt_FD_FLD__FIELD_ID_NHOM3_DORONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Location = new System.Drawing.Point(565, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Name = "ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE";
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.TabIndex = 54;
            this.ck_FD_FLD__FIELD_ID_NHOM3_SHOWGROUP_VALUE.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel50
            // 
            this.ifS2008_Panel50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel50.Location = new System.Drawing.Point(64, 0);
            this.ifS2008_Panel50.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel50.Name = "ifS2008_Panel50";
            this.ifS2008_Panel50.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel50.TabIndex = 123;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM3_CHON
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.Location = new System.Drawing.Point(23, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.Name = "ck_FD_FLD__FIELD_ID_NHOM3_CHON";
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.TabIndex = 47;
            this.ck_FD_FLD__FIELD_ID_NHOM3_CHON.UseVisualStyleBackColor = true;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Location = new System.Drawing.Point(497, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Name = "ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL";
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.TabIndex = 53;
            this.ck_FD_FLD__FIELD_ID_NHOM3_HIDDENCOL.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel72
            // 
            this.ifS2008_Panel72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel72.Location = new System.Drawing.Point(539, -1);
            this.ifS2008_Panel72.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel72.Name = "ifS2008_Panel72";
            this.ifS2008_Panel72.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel72.TabIndex = 130;
            // 
            // ifS2008_Panel71
            // 
            this.ifS2008_Panel71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel71.Location = new System.Drawing.Point(171, 0);
            this.ifS2008_Panel71.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel71.Name = "ifS2008_Panel71";
            this.ifS2008_Panel71.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel71.TabIndex = 130;
            // 
            // ifS2008_Panel67
            // 
            this.ifS2008_Panel67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel67.Location = new System.Drawing.Point(336, 0);
            this.ifS2008_Panel67.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel67.Name = "ifS2008_Panel67";
            this.ifS2008_Panel67.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel67.TabIndex = 130;
            // 
            // ifS2008_Panel70
            // 
            this.ifS2008_Panel70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel70.Location = new System.Drawing.Point(471, 0);
            this.ifS2008_Panel70.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel70.Name = "ifS2008_Panel70";
            this.ifS2008_Panel70.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel70.TabIndex = 130;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM3_DODAI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Location = new System.Drawing.Point(339, 1);
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Name = "nud_FD_FLD__FIELD_ID_NHOM3_DODAI";
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM3_DODAI.TabIndex = 51;
            // 
            // ifS2008_Panel68
            // 
            this.ifS2008_Panel68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel68.Location = new System.Drawing.Point(403, 0);
            this.ifS2008_Panel68.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel68.Name = "ifS2008_Panel68";
            this.ifS2008_Panel68.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel68.TabIndex = 130;
            // 
            // ifS2008_Panel69
            // 
            this.ifS2008_Panel69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel69.Location = new System.Drawing.Point(267, 0);
            this.ifS2008_Panel69.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel69.Name = "ifS2008_Panel69";
            this.ifS2008_Panel69.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel69.TabIndex = 130;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM3_VITRI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Location = new System.Drawing.Point(269, 1);
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Name = "nud_FD_FLD__FIELD_ID_NHOM3_VITRI";
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM3_VITRI.TabIndex = 50;
            // 
            // cbb_FD_FLD__FIELD_ID_NHOM3
            // 
            this.cbb_FD_FLD__FIELD_ID_NHOM3.AcceptNull = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.AlowParentFormBackcolor = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.autoSetDataTable = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.BackColor = System.Drawing.Color.Transparent;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.charHot = "xx";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ChildControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.col2ListviewValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.colorOfText = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbb_FD_FLD__FIELD_ID_NHOM3.CurrHeight = 27;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.CurrWidth = 103;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.dataTable = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.DRG = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.EnterTab = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.FontListviewChild = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.FontListviewParent = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.FormName = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Index = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.InvisibleLine = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.isOpenForm = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.isStandard = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.IsValidate = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.keyHotLsv = "F9";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.keyName = "F3";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.listviewColWidth1 = 70;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.listviewHeigh = 140;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.listviewWidth = 267;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Location = new System.Drawing.Point(67, -1);
            this.cbb_FD_FLD__FIELD_ID_NHOM3.lsvWidthMax = 400;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Margin = new System.Windows.Forms.Padding(4);
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Msg = "Yêu cầu nhập giá trị";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.msgOpenForm = "Không có form này";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Name = "cbb_FD_FLD__FIELD_ID_NHOM3";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ParentControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ParentIsForm = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ParentName = "SPLITS";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.ParentValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.RowDisplayNumber = 8;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.SelectedIndex = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.SelectedItem = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.SelectedText = "";
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Size = new System.Drawing.Size(103, 27);
            this.cbb_FD_FLD__FIELD_ID_NHOM3.Sql = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.strToolTip = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.TabIndex = 48;
            this.cbb_FD_FLD__FIELD_ID_NHOM3.TextForDgr = "";
            // 
            // txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.keyNameOpenForm = "F10";
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Location = new System.Drawing.Point(173, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Name = "txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT";
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.NewSize = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.Size = new System.Drawing.Size(93, 27);
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.TabIndex = 49;
            this.txt_FD_FLD__FIELD_ID_NHOM3__TIEUDECOT.TabStop = false;
            // 
            // ifS2008_Panel30
            // 
            this.ifS2008_Panel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel30.Location = new System.Drawing.Point(709, -7);
            this.ifS2008_Panel30.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel30.Name = "ifS2008_Panel30";
            this.ifS2008_Panel30.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel30.TabIndex = 130;
            // 
            // ifS2008_Button19
            // 
            this.ifS2008_Button19.app1 = null;
            this.ifS2008_Button19.currHeight = 0;
            this.ifS2008_Button19.currWidth = 0;
            this.ifS2008_Button19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button19.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button19.Image")));
            this.ifS2008_Button19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button19.Location = new System.Drawing.Point(0, 90);
            this.ifS2008_Button19.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button19.Name = "ifS2008_Button19";
            this.ifS2008_Button19.NewFont = null;
            this.ifS2008_Button19.NewSize = 0F;
            this.ifS2008_Button19.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button19.TabIndex = 162;
            this.ifS2008_Button19.TabStop = false;
            this.ifS2008_Button19.Text = "&Nhóm 3";
            this.ifS2008_Button19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button19.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button19.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel29
            // 
            this.ifS2008_Panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel29.Location = new System.Drawing.Point(641, -7);
            this.ifS2008_Panel29.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel29.Name = "ifS2008_Panel29";
            this.ifS2008_Panel29.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel29.TabIndex = 130;
            // 
            // pn_nhom2
            // 
            this.pn_nhom2.BackColor = System.Drawing.Color.Transparent;
            this.pn_nhom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_nhom2.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG);
            this.pn_nhom2.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel48);
            this.pn_nhom2.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL);
            this.pn_nhom2.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM2_CHON);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel66);
            this.pn_nhom2.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel61);
            this.pn_nhom2.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel65);
            this.pn_nhom2.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel62);
            this.pn_nhom2.Controls.Add(this.cbb_FD_FLD__FIELD_ID_NHOM2);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel64);
            this.pn_nhom2.Controls.Add(this.ifS2008_Panel63);
            this.pn_nhom2.Location = new System.Drawing.Point(237, 63);
            this.pn_nhom2.Margin = new System.Windows.Forms.Padding(4);
            this.pn_nhom2.Name = "pn_nhom2";
            this.pn_nhom2.Size = new System.Drawing.Size(609, 32);
            this.pn_nhom2.TabIndex = 39;
            // 
            // txt_FD_FLD__FIELD_ID_NHOM2_DORONG
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._AllowCelling = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._DecimalSeperate = '.';
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._GroupSeperate = ' ';
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._MaxLength = ((IFS2008_Controls.OverDecimal)(((IFS2008_Controls.OverDecimal.Number_M_1) 
            | IFS2008_Controls.OverDecimal.Number_M_6)));
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._NumOfAfterDigitDecimal = ((IFS2008_Controls.ApterDecimal)(((IFS2008_Controls.ApterDecimal.Number_m_0) 
            | IFS2008_Controls.ApterDecimal.Number_m_1)));
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG._SetPathFileConfig = "confnb.resx";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.AllowSoAm = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Calculated = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.DecimalDigits = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.DecimalSeparator = ".";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.GroupSeparator = " ";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.IsShow_Message = true;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.keyNameOpenForm = "F9";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Location = new System.Drawing.Point(404, -1);
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.MaxLengthInteger = 17;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Name = "txt_FD_FLD__FIELD_ID_NHOM2_DORONG";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.NewSize = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Required = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Size = new System.Drawing.Size(65, 29);
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.TabIndex = 44;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Money;
            this.txt_FD_FLD__FIELD_ID_NHOM2_DORONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Location = new System.Drawing.Point(565, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Name = "ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE";
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.TabIndex = 46;
            this.ck_FD_FLD__FIELD_ID_NHOM2_SHOWGROUP_VALUE.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel48
            // 
            this.ifS2008_Panel48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel48.Location = new System.Drawing.Point(64, 0);
            this.ifS2008_Panel48.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel48.Name = "ifS2008_Panel48";
            this.ifS2008_Panel48.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel48.TabIndex = 123;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Location = new System.Drawing.Point(497, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Name = "ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL";
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.TabIndex = 45;
            this.ck_FD_FLD__FIELD_ID_NHOM2_HIDDENCOL.UseVisualStyleBackColor = true;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM2_CHON
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.Location = new System.Drawing.Point(23, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.Name = "ck_FD_FLD__FIELD_ID_NHOM2_CHON";
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.TabIndex = 39;
            this.ck_FD_FLD__FIELD_ID_NHOM2_CHON.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel66
            // 
            this.ifS2008_Panel66.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel66.Location = new System.Drawing.Point(539, -1);
            this.ifS2008_Panel66.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel66.Name = "ifS2008_Panel66";
            this.ifS2008_Panel66.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel66.TabIndex = 130;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM2_DODAI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Location = new System.Drawing.Point(339, 1);
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Name = "nud_FD_FLD__FIELD_ID_NHOM2_DODAI";
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM2_DODAI.TabIndex = 43;
            // 
            // ifS2008_Panel61
            // 
            this.ifS2008_Panel61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel61.Location = new System.Drawing.Point(171, 0);
            this.ifS2008_Panel61.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel61.Name = "ifS2008_Panel61";
            this.ifS2008_Panel61.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel61.TabIndex = 130;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM2_VITRI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Location = new System.Drawing.Point(269, 1);
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Name = "nud_FD_FLD__FIELD_ID_NHOM2_VITRI";
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM2_VITRI.TabIndex = 42;
            // 
            // ifS2008_Panel65
            // 
            this.ifS2008_Panel65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel65.Location = new System.Drawing.Point(471, 0);
            this.ifS2008_Panel65.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel65.Name = "ifS2008_Panel65";
            this.ifS2008_Panel65.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel65.TabIndex = 130;
            // 
            // txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.keyNameOpenForm = "F10";
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Location = new System.Drawing.Point(173, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Name = "txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT";
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.NewSize = 0F;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.Size = new System.Drawing.Size(93, 27);
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.TabIndex = 41;
            this.txt_FD_FLD__FIELD_ID_NHOM2_TIEUDECOT.TabStop = false;
            // 
            // ifS2008_Panel62
            // 
            this.ifS2008_Panel62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel62.Location = new System.Drawing.Point(267, 0);
            this.ifS2008_Panel62.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel62.Name = "ifS2008_Panel62";
            this.ifS2008_Panel62.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel62.TabIndex = 130;
            // 
            // cbb_FD_FLD__FIELD_ID_NHOM2
            // 
            this.cbb_FD_FLD__FIELD_ID_NHOM2.AcceptNull = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.AlowParentFormBackcolor = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.autoSetDataTable = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.BackColor = System.Drawing.Color.Transparent;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.charHot = "xx";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ChildControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.col2ListviewValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.colorOfText = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbb_FD_FLD__FIELD_ID_NHOM2.CurrHeight = 27;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.CurrWidth = 103;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.dataTable = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.DRG = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.EnterTab = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.FontListviewChild = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.FontListviewParent = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.FormName = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Index = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.InvisibleLine = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.isOpenForm = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.isStandard = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.IsValidate = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.keyHotLsv = "F9";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.keyName = "F3";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.listviewColWidth1 = 70;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.listviewHeigh = 140;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.listviewWidth = 267;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Location = new System.Drawing.Point(67, -1);
            this.cbb_FD_FLD__FIELD_ID_NHOM2.lsvWidthMax = 400;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Margin = new System.Windows.Forms.Padding(4);
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Msg = "Yêu cầu nhập giá trị";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.msgOpenForm = "Không có form này";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Name = "cbb_FD_FLD__FIELD_ID_NHOM2";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ParentControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ParentIsForm = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ParentName = "SPLITS";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.ParentValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.RowDisplayNumber = 8;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.SelectedIndex = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.SelectedItem = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.SelectedText = "";
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Size = new System.Drawing.Size(103, 27);
            this.cbb_FD_FLD__FIELD_ID_NHOM2.Sql = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.strToolTip = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.TabIndex = 40;
            this.cbb_FD_FLD__FIELD_ID_NHOM2.TextForDgr = "";
            // 
            // ifS2008_Panel64
            // 
            this.ifS2008_Panel64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel64.Location = new System.Drawing.Point(403, 0);
            this.ifS2008_Panel64.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel64.Name = "ifS2008_Panel64";
            this.ifS2008_Panel64.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel64.TabIndex = 130;
            // 
            // ifS2008_Panel63
            // 
            this.ifS2008_Panel63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel63.Location = new System.Drawing.Point(336, 0);
            this.ifS2008_Panel63.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel63.Name = "ifS2008_Panel63";
            this.ifS2008_Panel63.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel63.TabIndex = 130;
            // 
            // ifS2008_Panel27
            // 
            this.ifS2008_Panel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel27.Location = new System.Drawing.Point(575, -7);
            this.ifS2008_Panel27.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel27.Name = "ifS2008_Panel27";
            this.ifS2008_Panel27.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel27.TabIndex = 130;
            // 
            // ifS2008_Button18
            // 
            this.ifS2008_Button18.app1 = null;
            this.ifS2008_Button18.currHeight = 0;
            this.ifS2008_Button18.currWidth = 0;
            this.ifS2008_Button18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button18.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button18.Image")));
            this.ifS2008_Button18.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button18.Location = new System.Drawing.Point(0, 62);
            this.ifS2008_Button18.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button18.Name = "ifS2008_Button18";
            this.ifS2008_Button18.NewFont = null;
            this.ifS2008_Button18.NewSize = 0F;
            this.ifS2008_Button18.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button18.TabIndex = 162;
            this.ifS2008_Button18.TabStop = false;
            this.ifS2008_Button18.Text = "&Nhóm 2";
            this.ifS2008_Button18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button18.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button18.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel26
            // 
            this.ifS2008_Panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel26.Location = new System.Drawing.Point(505, -7);
            this.ifS2008_Panel26.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel26.Name = "ifS2008_Panel26";
            this.ifS2008_Panel26.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel26.TabIndex = 130;
            // 
            // pn_nhom1
            // 
            this.pn_nhom1.BackColor = System.Drawing.Color.Transparent;
            this.pn_nhom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pn_nhom1.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG);
            this.pn_nhom1.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE);
            this.pn_nhom1.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL);
            this.pn_nhom1.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI);
            this.pn_nhom1.Controls.Add(this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI);
            this.pn_nhom1.Controls.Add(this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT);
            this.pn_nhom1.Controls.Add(this.cbb_FD_FLD__FIELD_ID_NHOM1);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel22);
            this.pn_nhom1.Controls.Add(this.ck_FD_FLD__FIELD_ID_NHOM1_CHON);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel60);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel59);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel58);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel57);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel56);
            this.pn_nhom1.Controls.Add(this.ifS2008_Panel55);
            this.pn_nhom1.Location = new System.Drawing.Point(237, 32);
            this.pn_nhom1.Margin = new System.Windows.Forms.Padding(4);
            this.pn_nhom1.Name = "pn_nhom1";
            this.pn_nhom1.Size = new System.Drawing.Size(609, 32);
        }
        #endregion
    }
}
