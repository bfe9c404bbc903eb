/*
 * Sets the layout, fonts, tab order and input behaviour of the report form's group row, title
 * fields, separator panels and side buttons.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using IFS2008_DataAccess;
using IFS2008_Util;
using IFS2008_Controls;

using DANHMUC;
using KETOAN;
using System.Management;
using System.Data.SqlClient;
using Aspose.Cells;
namespace DynamicReport
{
    public partial class frmTotalReport : DynamicReport.frmDReport_Parent
    {
        /// <summary>
        /// Only assigns properties, so every referenced control field must already be constructed,
        /// or a NullReferenceException follows.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.pn_nhom1.TabIndex = 32;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._AllowCelling = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._DecimalSeperate = '.';
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._GroupSeperate = ' ';
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._MaxLength = IFS2008_Controls.OverDecimal.seventeen;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._NumOfAfterDigitDecimal = IFS2008_Controls.ApterDecimal.Decimalseroe;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._NumOfGroup = IFS2008_Controls.NumofGroup.Three;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG._SetPathFileConfig = "confnb.resx";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.AllowSoAm = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Calculated = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.DecimalDigits = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.DecimalSeparator = ".";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.GroupSeparator = " ";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.IsShow_Message = true;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.keyNameOpenForm = "F9";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Location = new System.Drawing.Point(404, 0);
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.MaxLengthDecimalTypeTexBoxNumber = 4;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.MaxLengthInteger = 17;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Name = "txt_FD_FLD__FIELD_ID_NHOM1_DORONG";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.NewSize = ((int)(0));
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Required = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Size = new System.Drawing.Size(65, 29);
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.TabIndex = 36;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.TypeTextBoxNumBer = IFS2008_Controls.TypeTextBox.Diablechange;
            this.txt_FD_FLD__FIELD_ID_NHOM1_DORONG.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Location = new System.Drawing.Point(565, 7);
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Name = "ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE";
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.TabIndex = 38;
            this.ck_FD_FLD__FIELD_ID_NHOM1_SHOWGROUP_VALUE.UseVisualStyleBackColor = true;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Location = new System.Drawing.Point(497, 7);
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Name = "ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL";
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.TabIndex = 37;
            this.ck_FD_FLD__FIELD_ID_NHOM1_HIDDENCOL.UseVisualStyleBackColor = true;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM1_DODAI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Location = new System.Drawing.Point(339, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Name = "nud_FD_FLD__FIELD_ID_NHOM1_DODAI";
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM1_DODAI.TabIndex = 35;
            // 
            // nud_FD_FLD__FIELD_ID_NHOM1_VITRI
            // 
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Location = new System.Drawing.Point(269, 2);
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Margin = new System.Windows.Forms.Padding(4);
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Name = "nud_FD_FLD__FIELD_ID_NHOM1_VITRI";
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.Size = new System.Drawing.Size(64, 22);
            this.nud_FD_FLD__FIELD_ID_NHOM1_VITRI.TabIndex = 34;
            // 
            // txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT
            // 
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.app1 = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.booAlowSendTabByKeyArrow = true;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.currHeight = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.currWidth = 0;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.FormName = "";
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.isUpper = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.keyName = "F3";
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.keyNameOpenForm = "F10";
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.keyPressActive = true;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Location = new System.Drawing.Point(173, 1);
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Margin = new System.Windows.Forms.Padding(4);
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Name = "txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT";
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.NewFont = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.NewSize = 0F;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.onlyInputNumber = false;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.RegExNot = "";
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.Size = new System.Drawing.Size(93, 27);
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.strToolTip = null;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.TabIndex = 33;
            this.txt_FD_FLD__FIELD_ID_NHOM1_TIEUDECOT.TabStop = false;
            // 
            // cbb_FD_FLD__FIELD_ID_NHOM1
            // 
            this.cbb_FD_FLD__FIELD_ID_NHOM1.AcceptNull = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.AlowParentFormBackcolor = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.autoSetDataTable = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.BackColor = System.Drawing.Color.Transparent;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.charHot = "xx";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ChildControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.col2ListviewValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ColorListviewChild = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ColorListviewParent = System.Drawing.Color.Blue;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.colorOfText = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cbb_FD_FLD__FIELD_ID_NHOM1.CurrHeight = 27;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.CurrWidth = 103;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.dataTable = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.DRG = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.EnterTab = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.FontListviewChild = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.FontListviewParent = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.FormName = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Index = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.InvisibleLine = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.isOpenForm = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.isStandard = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.IsValidate = true;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.keyHotLsv = "F9";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.keyName = "F3";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.listviewColWidth1 = 70;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.listviewHeigh = 140;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.listviewWidth = 267;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Location = new System.Drawing.Point(67, 1);
            this.cbb_FD_FLD__FIELD_ID_NHOM1.lsvWidthMax = 400;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Margin = new System.Windows.Forms.Padding(4);
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Msg = "Yêu cầu nhập giá trị";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.msgOpenForm = "Không có form này";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Name = "cbb_FD_FLD__FIELD_ID_NHOM1";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ParentControl = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ParentIsForm = false;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ParentName = "SPLITS";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.ParentValue = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.RowDisplayNumber = 8;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.SelectedIndex = -1;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.SelectedItem = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.SelectedText = "";
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Size = new System.Drawing.Size(103, 27);
            this.cbb_FD_FLD__FIELD_ID_NHOM1.Sql = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.strToolTip = null;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.TabIndex = 32;
            this.cbb_FD_FLD__FIELD_ID_NHOM1.TextForDgr = "";
            // 
            // ifS2008_Panel22
            // 
            this.ifS2008_Panel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel22.Location = new System.Drawing.Point(64, 0);
            this.ifS2008_Panel22.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel22.Name = "ifS2008_Panel22";
            this.ifS2008_Panel22.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel22.TabIndex = 123;
            // 
            // ck_FD_FLD__FIELD_ID_NHOM1_CHON
            // 
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.AutoSize = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.HandledOnCheckChanged = false;
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.keyPressActive = true;
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.Location = new System.Drawing.Point(23, 6);
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.Margin = new System.Windows.Forms.Padding(4);
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.Name = "ck_FD_FLD__FIELD_ID_NHOM1_CHON";
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.Size = new System.Drawing.Size(18, 17);
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.TabIndex = 31;
            this.ck_FD_FLD__FIELD_ID_NHOM1_CHON.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel60
            // 
            this.ifS2008_Panel60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel60.Location = new System.Drawing.Point(539, -1);
            this.ifS2008_Panel60.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel60.Name = "ifS2008_Panel60";
            this.ifS2008_Panel60.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel60.TabIndex = 130;
            // 
            // ifS2008_Panel59
            // 
            this.ifS2008_Panel59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel59.Location = new System.Drawing.Point(471, 0);
            this.ifS2008_Panel59.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel59.Name = "ifS2008_Panel59";
            this.ifS2008_Panel59.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel59.TabIndex = 130;
            // 
            // ifS2008_Panel58
            // 
            this.ifS2008_Panel58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel58.Location = new System.Drawing.Point(403, 0);
            this.ifS2008_Panel58.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel58.Name = "ifS2008_Panel58";
            this.ifS2008_Panel58.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel58.TabIndex = 130;
            // 
            // ifS2008_Panel57
            // 
            this.ifS2008_Panel57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel57.Location = new System.Drawing.Point(336, 0);
            this.ifS2008_Panel57.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel57.Name = "ifS2008_Panel57";
            this.ifS2008_Panel57.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel57.TabIndex = 130;
            // 
            // ifS2008_Panel56
            // 
            this.ifS2008_Panel56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel56.Location = new System.Drawing.Point(267, 0);
            this.ifS2008_Panel56.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel56.Name = "ifS2008_Panel56";
            this.ifS2008_Panel56.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel56.TabIndex = 130;
            // 
            // ifS2008_Panel55
            // 
            this.ifS2008_Panel55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel55.Location = new System.Drawing.Point(171, 0);
            this.ifS2008_Panel55.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel55.Name = "ifS2008_Panel55";
            this.ifS2008_Panel55.Size = new System.Drawing.Size(1, 31);
            this.ifS2008_Panel55.TabIndex = 130;
            // 
            // ifS2008_Panel46
            // 
            this.ifS2008_Panel46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel46.Location = new System.Drawing.Point(303, -10);
            this.ifS2008_Panel46.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel46.Name = "ifS2008_Panel46";
            this.ifS2008_Panel46.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel46.TabIndex = 130;
            // 
            // ifS2008_Panel25
            // 
            this.ifS2008_Panel25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel25.Location = new System.Drawing.Point(409, -7);
            this.ifS2008_Panel25.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel25.Name = "ifS2008_Panel25";
            this.ifS2008_Panel25.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel25.TabIndex = 130;
            // 
            // ifS2008_Button17
            // 
            this.ifS2008_Button17.app1 = null;
            this.ifS2008_Button17.currHeight = 0;
            this.ifS2008_Button17.currWidth = 0;
            this.ifS2008_Button17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button17.Image = global::DynamicReport.Properties.Resources.a39;
            this.ifS2008_Button17.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button17.Location = new System.Drawing.Point(0, 31);
            this.ifS2008_Button17.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button17.Name = "ifS2008_Button17";
            this.ifS2008_Button17.NewFont = null;
            this.ifS2008_Button17.NewSize = 0F;
            this.ifS2008_Button17.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button17.TabIndex = 162;
            this.ifS2008_Button17.TabStop = false;
            this.ifS2008_Button17.Text = "&Nhóm 1";
            this.ifS2008_Button17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button17.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button17.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel24
            // 
            this.ifS2008_Panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel24.Location = new System.Drawing.Point(237, -4);
            this.ifS2008_Panel24.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel24.Name = "ifS2008_Panel24";
            this.ifS2008_Panel24.Size = new System.Drawing.Size(1, 62);
            this.ifS2008_Panel24.TabIndex = 130;
            // 
            // lblChon
            // 
            this.lblChon.app1 = null;
            this.lblChon.AutoSize = true;
            this.lblChon.currHeight = 0;
            this.lblChon.currWidth = 0;
            this.lblChon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChon.ForeColor = System.Drawing.Color.Black;
            this.lblChon.Location = new System.Drawing.Point(248, 9);
            this.lblChon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblChon.Name = "lblChon";
            this.lblChon.NewFont = null;
            this.lblChon.NewSize = 0F;
            this.lblChon.Size = new System.Drawing.Size(41, 17);
            this.lblChon.TabIndex = 0;
            this.lblChon.Text = "Chọn";
            // 
            // lblDoituong
            // 
            this.lblDoituong.app1 = null;
            this.lblDoituong.AutoSize = true;
            this.lblDoituong.currHeight = 0;
            this.lblDoituong.currWidth = 0;
            this.lblDoituong.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoituong.ForeColor = System.Drawing.Color.Black;
            this.lblDoituong.Location = new System.Drawing.Point(323, 9);
            this.lblDoituong.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDoituong.Name = "lblDoituong";
            this.lblDoituong.NewFont = null;
            this.lblDoituong.NewSize = 0F;
            this.lblDoituong.Size = new System.Drawing.Size(69, 17);
            this.lblDoituong.TabIndex = 0;
            this.lblDoituong.Text = "Đối tượng";
            // 
            // lblTieuDeCot
            // 
            this.lblTieuDeCot.app1 = null;
            this.lblTieuDeCot.AutoSize = true;
            this.lblTieuDeCot.currHeight = 0;
            this.lblTieuDeCot.currWidth = 0;
            this.lblTieuDeCot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieuDeCot.ForeColor = System.Drawing.Color.Black;
            this.lblTieuDeCot.Location = new System.Drawing.Point(415, 9);
            this.lblTieuDeCot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTieuDeCot.Name = "lblTieuDeCot";
            this.lblTieuDeCot.NewFont = null;
            this.lblTieuDeCot.NewSize = 0F;
            this.lblTieuDeCot.Size = new System.Drawing.Size(79, 17);
            this.lblTieuDeCot.TabIndex = 0;
            this.lblTieuDeCot.Text = "Tiêu đề cột";
            // 
            // lblTuViTri
            // 
            this.lblTuViTri.app1 = null;
            this.lblTuViTri.AutoSize = true;
            this.lblTuViTri.currHeight = 0;
            this.lblTuViTri.currWidth = 0;
            this.lblTuViTri.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTuViTri.ForeColor = System.Drawing.Color.Black;
            this.lblTuViTri.Location = new System.Drawing.Point(511, 9);
            this.lblTuViTri.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTuViTri.Name = "lblTuViTri";
            this.lblTuViTri.NewFont = null;
            this.lblTuViTri.NewSize = 0F;
            this.lblTuViTri.Size = new System.Drawing.Size(55, 17);
            this.lblTuViTri.TabIndex = 0;
            this.lblTuViTri.Text = "Từ vị trí";
            // 
            // cbbDM_BAOCAO__SHOWNAME_TITLE5
            // 
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.FormattingEnabled = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.keyPressActive = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.Location = new System.Drawing.Point(676, 311);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.Name = "cbbDM_BAOCAO__SHOWNAME_TITLE5";
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.Size = new System.Drawing.Size(115, 24);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.Sorted = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE5.TabIndex = 28;
            // 
            // cbbDM_BAOCAO__SHOWNAME_TITLE4
            // 
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.FormattingEnabled = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.keyPressActive = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.Location = new System.Drawing.Point(676, 281);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.Name = "cbbDM_BAOCAO__SHOWNAME_TITLE4";
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.Size = new System.Drawing.Size(115, 24);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.Sorted = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE4.TabIndex = 25;
            // 
            // cbbDM_BAOCAO__SHOWNAME_TITLE3
            // 
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.FormattingEnabled = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.keyPressActive = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.Location = new System.Drawing.Point(676, 249);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.Name = "cbbDM_BAOCAO__SHOWNAME_TITLE3";
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.Size = new System.Drawing.Size(115, 24);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.Sorted = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE3.TabIndex = 22;
            // 
            // cbbDM_BAOCAO__SHOWNAME_TITLE2
            // 
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.FormattingEnabled = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.keyPressActive = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.Location = new System.Drawing.Point(676, 218);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.Name = "cbbDM_BAOCAO__SHOWNAME_TITLE2";
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.Size = new System.Drawing.Size(115, 24);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.Sorted = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE2.TabIndex = 19;
            // 
            // cbbDM_BAOCAO__SHOWNAME_TITLE1
            // 
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.FormattingEnabled = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.keyPressActive = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.Location = new System.Drawing.Point(676, 186);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.Margin = new System.Windows.Forms.Padding(4);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.Name = "cbbDM_BAOCAO__SHOWNAME_TITLE1";
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.Size = new System.Drawing.Size(115, 24);
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.Sorted = true;
            this.cbbDM_BAOCAO__SHOWNAME_TITLE1.TabIndex = 16;
            // 
            // txtDM_BAOCAO__LABEL_TITLE5
            // 
            this.txtDM_BAOCAO__LABEL_TITLE5.app1 = null;
            this.txtDM_BAOCAO__LABEL_TITLE5.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__LABEL_TITLE5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__LABEL_TITLE5.currHeight = 0;
            this.txtDM_BAOCAO__LABEL_TITLE5.currWidth = 0;
            this.txtDM_BAOCAO__LABEL_TITLE5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__LABEL_TITLE5.FormName = "";
            this.txtDM_BAOCAO__LABEL_TITLE5.isUpper = false;
            this.txtDM_BAOCAO__LABEL_TITLE5.keyName = "F3";
            this.txtDM_BAOCAO__LABEL_TITLE5.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__LABEL_TITLE5.keyPressActive = true;
            this.txtDM_BAOCAO__LABEL_TITLE5.Location = new System.Drawing.Point(305, 313);
            this.txtDM_BAOCAO__LABEL_TITLE5.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__LABEL_TITLE5.Name = "txtDM_BAOCAO__LABEL_TITLE5";
            this.txtDM_BAOCAO__LABEL_TITLE5.NewFont = null;
            this.txtDM_BAOCAO__LABEL_TITLE5.NewSize = 0F;
            this.txtDM_BAOCAO__LABEL_TITLE5.onlyInputNumber = false;
            this.txtDM_BAOCAO__LABEL_TITLE5.RegExNot = "";
            this.txtDM_BAOCAO__LABEL_TITLE5.Size = new System.Drawing.Size(180, 26);
            this.txtDM_BAOCAO__LABEL_TITLE5.strToolTip = null;
            this.txtDM_BAOCAO__LABEL_TITLE5.TabIndex = 26;
            this.txtDM_BAOCAO__LABEL_TITLE5.TabStop = false;
            // 
            // txtDM_BAOCAO__LABEL_TITLE4
            // 
            this.txtDM_BAOCAO__LABEL_TITLE4.app1 = null;
            this.txtDM_BAOCAO__LABEL_TITLE4.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__LABEL_TITLE4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__LABEL_TITLE4.currHeight = 0;
            this.txtDM_BAOCAO__LABEL_TITLE4.currWidth = 0;
            this.txtDM_BAOCAO__LABEL_TITLE4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__LABEL_TITLE4.FormName = "";
            this.txtDM_BAOCAO__LABEL_TITLE4.isUpper = false;
            this.txtDM_BAOCAO__LABEL_TITLE4.keyName = "F3";
            this.txtDM_BAOCAO__LABEL_TITLE4.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__LABEL_TITLE4.keyPressActive = true;
            this.txtDM_BAOCAO__LABEL_TITLE4.Location = new System.Drawing.Point(305, 281);
            this.txtDM_BAOCAO__LABEL_TITLE4.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__LABEL_TITLE4.Name = "txtDM_BAOCAO__LABEL_TITLE4";
            this.txtDM_BAOCAO__LABEL_TITLE4.NewFont = null;
            this.txtDM_BAOCAO__LABEL_TITLE4.NewSize = 0F;
            this.txtDM_BAOCAO__LABEL_TITLE4.onlyInputNumber = false;
            this.txtDM_BAOCAO__LABEL_TITLE4.RegExNot = "";
            this.txtDM_BAOCAO__LABEL_TITLE4.Size = new System.Drawing.Size(180, 26);
            this.txtDM_BAOCAO__LABEL_TITLE4.strToolTip = null;
            this.txtDM_BAOCAO__LABEL_TITLE4.TabIndex = 23;
            this.txtDM_BAOCAO__LABEL_TITLE4.TabStop = false;
            // 
            // txtDM_BAOCAO__LABEL_TITLE3
            // 
            this.txtDM_BAOCAO__LABEL_TITLE3.app1 = null;
            this.txtDM_BAOCAO__LABEL_TITLE3.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__LABEL_TITLE3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__LABEL_TITLE3.currHeight = 0;
            this.txtDM_BAOCAO__LABEL_TITLE3.currWidth = 0;
            this.txtDM_BAOCAO__LABEL_TITLE3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__LABEL_TITLE3.FormName = "";
            this.txtDM_BAOCAO__LABEL_TITLE3.isUpper = false;
            this.txtDM_BAOCAO__LABEL_TITLE3.keyName = "F3";
            this.txtDM_BAOCAO__LABEL_TITLE3.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__LABEL_TITLE3.keyPressActive = true;
            this.txtDM_BAOCAO__LABEL_TITLE3.Location = new System.Drawing.Point(305, 249);
            this.txtDM_BAOCAO__LABEL_TITLE3.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__LABEL_TITLE3.Name = "txtDM_BAOCAO__LABEL_TITLE3";
            this.txtDM_BAOCAO__LABEL_TITLE3.NewFont = null;
            this.txtDM_BAOCAO__LABEL_TITLE3.NewSize = 0F;
            this.txtDM_BAOCAO__LABEL_TITLE3.onlyInputNumber = false;
            this.txtDM_BAOCAO__LABEL_TITLE3.RegExNot = "";
            this.txtDM_BAOCAO__LABEL_TITLE3.Size = new System.Drawing.Size(180, 26);
            this.txtDM_BAOCAO__LABEL_TITLE3.strToolTip = null;
            this.txtDM_BAOCAO__LABEL_TITLE3.TabIndex = 20;
            this.txtDM_BAOCAO__LABEL_TITLE3.TabStop = false;
            // 
            // txtDM_BAOCAO__LABEL_TITLE2
            // 
            this.txtDM_BAOCAO__LABEL_TITLE2.app1 = null;
            this.txtDM_BAOCAO__LABEL_TITLE2.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__LABEL_TITLE2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__LABEL_TITLE2.currHeight = 0;
            this.txtDM_BAOCAO__LABEL_TITLE2.currWidth = 0;
            this.txtDM_BAOCAO__LABEL_TITLE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__LABEL_TITLE2.FormName = "";
            this.txtDM_BAOCAO__LABEL_TITLE2.isUpper = false;
            this.txtDM_BAOCAO__LABEL_TITLE2.keyName = "F3";
            this.txtDM_BAOCAO__LABEL_TITLE2.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__LABEL_TITLE2.keyPressActive = true;
            this.txtDM_BAOCAO__LABEL_TITLE2.Location = new System.Drawing.Point(305, 218);
            this.txtDM_BAOCAO__LABEL_TITLE2.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__LABEL_TITLE2.Name = "txtDM_BAOCAO__LABEL_TITLE2";
            this.txtDM_BAOCAO__LABEL_TITLE2.NewFont = null;
            this.txtDM_BAOCAO__LABEL_TITLE2.NewSize = 0F;
            this.txtDM_BAOCAO__LABEL_TITLE2.onlyInputNumber = false;
            this.txtDM_BAOCAO__LABEL_TITLE2.RegExNot = "";
            this.txtDM_BAOCAO__LABEL_TITLE2.Size = new System.Drawing.Size(180, 26);
            this.txtDM_BAOCAO__LABEL_TITLE2.strToolTip = null;
            this.txtDM_BAOCAO__LABEL_TITLE2.TabIndex = 17;
            this.txtDM_BAOCAO__LABEL_TITLE2.TabStop = false;
            // 
            // txtDM_BAOCAO__LABEL_TITLE1
            // 
            this.txtDM_BAOCAO__LABEL_TITLE1.app1 = null;
            this.txtDM_BAOCAO__LABEL_TITLE1.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__LABEL_TITLE1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__LABEL_TITLE1.currHeight = 0;
            this.txtDM_BAOCAO__LABEL_TITLE1.currWidth = 0;
            this.txtDM_BAOCAO__LABEL_TITLE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__LABEL_TITLE1.FormName = "";
            this.txtDM_BAOCAO__LABEL_TITLE1.isUpper = false;
            this.txtDM_BAOCAO__LABEL_TITLE1.keyName = "F3";
            this.txtDM_BAOCAO__LABEL_TITLE1.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__LABEL_TITLE1.keyPressActive = true;
            this.txtDM_BAOCAO__LABEL_TITLE1.Location = new System.Drawing.Point(305, 187);
            this.txtDM_BAOCAO__LABEL_TITLE1.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__LABEL_TITLE1.Name = "txtDM_BAOCAO__LABEL_TITLE1";
            this.txtDM_BAOCAO__LABEL_TITLE1.NewFont = null;
            this.txtDM_BAOCAO__LABEL_TITLE1.NewSize = 0F;
            this.txtDM_BAOCAO__LABEL_TITLE1.onlyInputNumber = false;
            this.txtDM_BAOCAO__LABEL_TITLE1.RegExNot = "";
            this.txtDM_BAOCAO__LABEL_TITLE1.Size = new System.Drawing.Size(180, 26);
            this.txtDM_BAOCAO__LABEL_TITLE1.strToolTip = null;
            this.txtDM_BAOCAO__LABEL_TITLE1.TabIndex = 14;
            this.txtDM_BAOCAO__LABEL_TITLE1.TabStop = false;
            // 
            // txt_KiBaocao
            // 
            this.txt_KiBaocao.app1 = null;
            this.txt_KiBaocao.booAlowSendTabByKeyArrow = true;
            this.txt_KiBaocao.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_KiBaocao.currHeight = 0;
            this.txt_KiBaocao.currWidth = 0;
            this.txt_KiBaocao.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_KiBaocao.FormName = "";
            this.txt_KiBaocao.isUpper = false;
            this.txt_KiBaocao.keyName = "F3";
            this.txt_KiBaocao.keyNameOpenForm = "F10";
            this.txt_KiBaocao.keyPressActive = true;
            this.txt_KiBaocao.Location = new System.Drawing.Point(307, 62);
            this.txt_KiBaocao.Margin = new System.Windows.Forms.Padding(4);
            this.txt_KiBaocao.Name = "txt_KiBaocao";
            this.txt_KiBaocao.NewFont = null;
            this.txt_KiBaocao.NewSize = 0F;
            this.txt_KiBaocao.onlyInputNumber = false;
            this.txt_KiBaocao.ReadOnly = true;
            this.txt_KiBaocao.RegExNot = "";
            this.txt_KiBaocao.Size = new System.Drawing.Size(540, 25);
            this.txt_KiBaocao.strToolTip = null;
            this.txt_KiBaocao.TabIndex = 4;
            this.txt_KiBaocao.TabStop = false;
            this.txt_KiBaocao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtDM_BAOCAO__CHILD_TITLE
            // 
            this.txtDM_BAOCAO__CHILD_TITLE.app1 = null;
            this.txtDM_BAOCAO__CHILD_TITLE.booAlowSendTabByKeyArrow = true;
            this.txtDM_BAOCAO__CHILD_TITLE.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDM_BAOCAO__CHILD_TITLE.currHeight = 0;
            this.txtDM_BAOCAO__CHILD_TITLE.currWidth = 0;
            this.txtDM_BAOCAO__CHILD_TITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_BAOCAO__CHILD_TITLE.FormName = "";
            this.txtDM_BAOCAO__CHILD_TITLE.isUpper = false;
            this.txtDM_BAOCAO__CHILD_TITLE.keyName = "F3";
            this.txtDM_BAOCAO__CHILD_TITLE.keyNameOpenForm = "F10";
            this.txtDM_BAOCAO__CHILD_TITLE.keyPressActive = true;
            this.txtDM_BAOCAO__CHILD_TITLE.Location = new System.Drawing.Point(304, 154);
            this.txtDM_BAOCAO__CHILD_TITLE.Margin = new System.Windows.Forms.Padding(4);
            this.txtDM_BAOCAO__CHILD_TITLE.Name = "txtDM_BAOCAO__CHILD_TITLE";
            this.txtDM_BAOCAO__CHILD_TITLE.NewFont = null;
            this.txtDM_BAOCAO__CHILD_TITLE.NewSize = 0F;
            this.txtDM_BAOCAO__CHILD_TITLE.onlyInputNumber = false;
            this.txtDM_BAOCAO__CHILD_TITLE.RegExNot = "";
            this.txtDM_BAOCAO__CHILD_TITLE.Size = new System.Drawing.Size(539, 28);
            this.txtDM_BAOCAO__CHILD_TITLE.strToolTip = null;
            this.txtDM_BAOCAO__CHILD_TITLE.TabIndex = 7;
            this.txtDM_BAOCAO__CHILD_TITLE.TabStop = false;
            // 
            // ck_TieuDePhu
            // 
            this.ck_TieuDePhu.AutoSize = true;
            this.ck_TieuDePhu.Checked = true;
            this.ck_TieuDePhu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_TieuDePhu.Enabled = false;
            this.ck_TieuDePhu.HandledOnCheckChanged = false;
            this.ck_TieuDePhu.keyPressActive = true;
            this.ck_TieuDePhu.Location = new System.Drawing.Point(261, 160);
            this.ck_TieuDePhu.Margin = new System.Windows.Forms.Padding(4);
            this.ck_TieuDePhu.Name = "ck_TieuDePhu";
            this.ck_TieuDePhu.Size = new System.Drawing.Size(18, 17);
            this.ck_TieuDePhu.TabIndex = 167;
            this.ck_TieuDePhu.TabStop = false;
            this.ck_TieuDePhu.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Panel18
            // 
            this.ifS2008_Panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ifS2008_Panel18.Location = new System.Drawing.Point(235, 182);
            this.ifS2008_Panel18.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Panel18.Name = "ifS2008_Panel18";
            this.ifS2008_Panel18.Size = new System.Drawing.Size(667, 1);
            this.ifS2008_Panel18.TabIndex = 166;
            // 
            // ifS2008_Button15
            // 
            this.ifS2008_Button15.app1 = null;
            this.ifS2008_Button15.currHeight = 0;
            this.ifS2008_Button15.currWidth = 0;
            this.ifS2008_Button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button15.Image = global::DynamicReport.Properties.Resources.Danhmuc;
            this.ifS2008_Button15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button15.Location = new System.Drawing.Point(-1, 151);
            this.ifS2008_Button15.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button15.Name = "ifS2008_Button15";
            this.ifS2008_Button15.NewFont = null;
            this.ifS2008_Button15.NewSize = 0F;
            this.ifS2008_Button15.Size = new System.Drawing.Size(241, 33);
            this.ifS2008_Button15.TabIndex = 165;
            this.ifS2008_Button15.TabStop = false;
            this.ifS2008_Button15.Text = "&Tiêu đề phụ";
            this.ifS2008_Button15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button15.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button15.UseVisualStyleBackColor = true;
            // 
            // txtTen_DONVI
            // 
            this.txtTen_DONVI.app1 = null;
            this.txtTen_DONVI.booAlowSendTabByKeyArrow = true;
            this.txtTen_DONVI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTen_DONVI.currHeight = 0;
            this.txtTen_DONVI.currWidth = 0;
            this.txtTen_DONVI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTen_DONVI.FormName = "";
            this.txtTen_DONVI.isUpper = false;
            this.txtTen_DONVI.keyName = "F3";
            this.txtTen_DONVI.keyNameOpenForm = "F10";
            this.txtTen_DONVI.keyPressActive = true;
            this.txtTen_DONVI.Location = new System.Drawing.Point(307, 32);
            this.txtTen_DONVI.Margin = new System.Windows.Forms.Padding(4);
            this.txtTen_DONVI.Name = "txtTen_DONVI";
            this.txtTen_DONVI.NewFont = null;
            this.txtTen_DONVI.NewSize = 0F;
            this.txtTen_DONVI.onlyInputNumber = false;
            this.txtTen_DONVI.ReadOnly = true;
            this.txtTen_DONVI.RegExNot = "";
            this.txtTen_DONVI.Size = new System.Drawing.Size(540, 25);
            this.txtTen_DONVI.strToolTip = null;
            this.txtTen_DONVI.TabIndex = 2;
            this.txtTen_DONVI.TabStop = false;
            this.txtTen_DONVI.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ifS2008_Button14
            // 
            this.ifS2008_Button14.app1 = null;
            this.ifS2008_Button14.currHeight = 0;
            this.ifS2008_Button14.currWidth = 0;
            this.ifS2008_Button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button14.Image = global::DynamicReport.Properties.Resources.a39;
            this.ifS2008_Button14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button14.Location = new System.Drawing.Point(0, 433);
            this.ifS2008_Button14.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button14.Name = "ifS2008_Button14";
            this.ifS2008_Button14.NewFont = null;
            this.ifS2008_Button14.NewSize = 0F;
            this.ifS2008_Button14.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button14.TabIndex = 162;
            this.ifS2008_Button14.TabStop = false;
            this.ifS2008_Button14.Text = "Ẩ&n Header";
            this.ifS2008_Button14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button14.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button14.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Button16
            // 
            this.ifS2008_Button16.app1 = null;
            this.ifS2008_Button16.currHeight = 0;
            this.ifS2008_Button16.currWidth = 0;
            this.ifS2008_Button16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button16.Image = global::DynamicReport.Properties.Resources.print;
            this.ifS2008_Button16.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button16.Location = new System.Drawing.Point(-1, 495);
            this.ifS2008_Button16.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button16.Name = "ifS2008_Button16";
            this.ifS2008_Button16.NewFont = null;
            this.ifS2008_Button16.NewSize = 0F;
            this.ifS2008_Button16.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button16.TabIndex = 162;
            this.ifS2008_Button16.TabStop = false;
            this.ifS2008_Button16.Text = "&In dòng chi tiết";
            this.ifS2008_Button16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button16.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ifS2008_Button16.UseVisualStyleBackColor = true;
            // 
            // ifS2008_Button13
            // 
            this.ifS2008_Button13.app1 = null;
            this.ifS2008_Button13.currHeight = 0;
            this.ifS2008_Button13.currWidth = 0;
            this.ifS2008_Button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Button13.Image = global::DynamicReport.Properties.Resources.planer1;
            this.ifS2008_Button13.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ifS2008_Button13.Location = new System.Drawing.Point(-1, 464);
            this.ifS2008_Button13.Margin = new System.Windows.Forms.Padding(4);
            this.ifS2008_Button13.Name = "ifS2008_Button13";
            this.ifS2008_Button13.NewFont = null;
            this.ifS2008_Button13.NewSize = 0F;
            this.ifS2008_Button13.Size = new System.Drawing.Size(240, 33);
            this.ifS2008_Button13.TabIndex = 162;
            this.ifS2008_Button13.TabStop = false;
            this.ifS2008_Button13.Text = "&Hiển thị xác nhận của kho bạc";
        }

    }
}
