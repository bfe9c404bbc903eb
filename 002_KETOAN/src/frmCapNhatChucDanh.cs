/*
 * Lays out the title-update form: ten text boxes with their labels in two columns, plus Save and
 * Cancel buttons. Their Click events and the form's Load event are wired to handlers in the other
 * part of the class. Those handlers fill the boxes on load and on Cancel, and write trimmed text
 * back into hstChucDanh on Save, so hstChucDanh must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace KETOAN
{
    public partial class frmCapNhatChucDanh : frmParent
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDM_DONVI__KETOAN_TRUONG = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_DONVI__TEN_THUKHO = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__THU_QUY = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__KETOAN_TRUONG = new IFS2008_Controls.IFS2008_Label();
            this.txtDM_DONVI__CHUCDANH_NLB = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__CHUCDANH_KTT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__TEN_NLB = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__TEN_THUKHO = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__THU_QUY = new IFS2008_Controls.IFS2008_TextBox();
            this.txtDM_DONVI__CHUCDANH_GD = new IFS2008_Controls.IFS2008_TextBox();
            this.lblDM_DONVI__CHUCDANH_NLB = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__CHUCDANH_KTT = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__CHUCDANH_GD = new IFS2008_Controls.IFS2008_Label();
            this.lblDM_DONVI__TEN_NLB = new IFS2008_Controls.IFS2008_Label();
            this.btnSave = new IFS2008_Controls.IFS2008_Button();
            this.bbtnCancel = new IFS2008_Controls.IFS2008_Button();
            this.txtKBNN__CHUCDANH_NPT = new IFS2008_Controls.IFS2008_TextBox();
            this.txtKBNN__CHUCDANH_NKS = new IFS2008_Controls.IFS2008_TextBox();
            this.ifS2008_Label1 = new IFS2008_Controls.IFS2008_Label();
            this.ifS2008_Label2 = new IFS2008_Controls.IFS2008_Label();
            this.SuspendLayout();
            // 
            // txtDM_DONVI__KETOAN_TRUONG
            // 
            this.txtDM_DONVI__KETOAN_TRUONG.app1 = null;
            this.txtDM_DONVI__KETOAN_TRUONG.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__KETOAN_TRUONG.currHeight = 0;
            this.txtDM_DONVI__KETOAN_TRUONG.currWidth = 0;
            this.txtDM_DONVI__KETOAN_TRUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__KETOAN_TRUONG.FormName = "";
            this.txtDM_DONVI__KETOAN_TRUONG.isUpper = false;
            this.txtDM_DONVI__KETOAN_TRUONG.keyName = "F3";
            this.txtDM_DONVI__KETOAN_TRUONG.keyNameOpenForm = "F10";
            this.txtDM_DONVI__KETOAN_TRUONG.keyPressActive = true;
            this.txtDM_DONVI__KETOAN_TRUONG.Location = new System.Drawing.Point(444, 39);
            this.txtDM_DONVI__KETOAN_TRUONG.MaxLength = 30;
            this.txtDM_DONVI__KETOAN_TRUONG.Name = "txtDM_DONVI__KETOAN_TRUONG";
            this.txtDM_DONVI__KETOAN_TRUONG.NewFont = null;
            this.txtDM_DONVI__KETOAN_TRUONG.NewSize = 0F;
            this.txtDM_DONVI__KETOAN_TRUONG.onlyInputNumber = false;
            this.txtDM_DONVI__KETOAN_TRUONG.RegExNot = "";
            this.txtDM_DONVI__KETOAN_TRUONG.Size = new System.Drawing.Size(167, 20);
            this.txtDM_DONVI__KETOAN_TRUONG.strToolTip = null;
            this.txtDM_DONVI__KETOAN_TRUONG.TabIndex = 25;
            // 
            // txtDM_DONVI__TEN_GIAMDOC_TTDV
            // 
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.app1 = null;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.currHeight = 0;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.currWidth = 0;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.FormName = "";
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.isUpper = false;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.keyName = "F3";
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.keyNameOpenForm = "F10";
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.keyPressActive = true;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.Location = new System.Drawing.Point(444, 12);
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.MaxLength = 30;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.Name = "txtDM_DONVI__TEN_GIAMDOC_TTDV";
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.NewFont = null;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.NewSize = 0F;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.onlyInputNumber = false;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.RegExNot = "";
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.Size = new System.Drawing.Size(167, 20);
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.strToolTip = null;
            this.txtDM_DONVI__TEN_GIAMDOC_TTDV.TabIndex = 24;
            // 
            // lblDM_DONVI__TEN_THUKHO
            // 
            this.lblDM_DONVI__TEN_THUKHO.app1 = null;
            this.lblDM_DONVI__TEN_THUKHO.AutoSize = true;
            this.lblDM_DONVI__TEN_THUKHO.currHeight = 0;
            this.lblDM_DONVI__TEN_THUKHO.currWidth = 0;
            this.lblDM_DONVI__TEN_THUKHO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__TEN_THUKHO.Location = new System.Drawing.Point(324, 99);
            this.lblDM_DONVI__TEN_THUKHO.Name = "lblDM_DONVI__TEN_THUKHO";
            this.lblDM_DONVI__TEN_THUKHO.NewFont = null;
            this.lblDM_DONVI__TEN_THUKHO.NewSize = 0F;
            this.lblDM_DONVI__TEN_THUKHO.Size = new System.Drawing.Size(65, 13);
            this.lblDM_DONVI__TEN_THUKHO.TabIndex = 30;
            this.lblDM_DONVI__TEN_THUKHO.Text = "Tên thủ kho";
            // 
            // lblDM_DONVI__THU_QUY
            // 
            this.lblDM_DONVI__THU_QUY.app1 = null;
            this.lblDM_DONVI__THU_QUY.AutoSize = true;
            this.lblDM_DONVI__THU_QUY.currHeight = 0;
            this.lblDM_DONVI__THU_QUY.currWidth = 0;
            this.lblDM_DONVI__THU_QUY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__THU_QUY.Location = new System.Drawing.Point(1, 102);
            this.lblDM_DONVI__THU_QUY.Name = "lblDM_DONVI__THU_QUY";
            this.lblDM_DONVI__THU_QUY.NewFont = null;
            this.lblDM_DONVI__THU_QUY.NewSize = 0F;
            this.lblDM_DONVI__THU_QUY.Size = new System.Drawing.Size(46, 13);
            this.lblDM_DONVI__THU_QUY.TabIndex = 31;
            this.lblDM_DONVI__THU_QUY.Text = "Thủ quỹ";
            // 
            // lblDM_DONVI__TEN_GIAMDOC_TTDV
            // 
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.app1 = null;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.AutoSize = true;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.currHeight = 0;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.currWidth = 0;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.Location = new System.Drawing.Point(324, 15);
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.Name = "lblDM_DONVI__TEN_GIAMDOC_TTDV";
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.NewFont = null;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.NewSize = 0F;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.Size = new System.Drawing.Size(114, 13);
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.TabIndex = 28;
            this.lblDM_DONVI__TEN_GIAMDOC_TTDV.Text = "Tên Thủ trưởng đơn vị";
            // 
            // lblDM_DONVI__KETOAN_TRUONG
            // 
            this.lblDM_DONVI__KETOAN_TRUONG.app1 = null;
            this.lblDM_DONVI__KETOAN_TRUONG.AutoSize = true;
            this.lblDM_DONVI__KETOAN_TRUONG.currHeight = 0;
            this.lblDM_DONVI__KETOAN_TRUONG.currWidth = 0;
            this.lblDM_DONVI__KETOAN_TRUONG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__KETOAN_TRUONG.Location = new System.Drawing.Point(324, 42);
            this.lblDM_DONVI__KETOAN_TRUONG.Name = "lblDM_DONVI__KETOAN_TRUONG";
            this.lblDM_DONVI__KETOAN_TRUONG.NewFont = null;
            this.lblDM_DONVI__KETOAN_TRUONG.NewSize = 0F;
            this.lblDM_DONVI__KETOAN_TRUONG.Size = new System.Drawing.Size(99, 13);
            this.lblDM_DONVI__KETOAN_TRUONG.TabIndex = 29;
            this.lblDM_DONVI__KETOAN_TRUONG.Text = "Tên Kế toán trưởng";
            // 
            // txtDM_DONVI__CHUCDANH_NLB
            // 
            this.txtDM_DONVI__CHUCDANH_NLB.app1 = null;
            this.txtDM_DONVI__CHUCDANH_NLB.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__CHUCDANH_NLB.currHeight = 0;
            this.txtDM_DONVI__CHUCDANH_NLB.currWidth = 0;
            this.txtDM_DONVI__CHUCDANH_NLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__CHUCDANH_NLB.FormName = "";
            this.txtDM_DONVI__CHUCDANH_NLB.isUpper = false;
            this.txtDM_DONVI__CHUCDANH_NLB.keyName = "F3";
            this.txtDM_DONVI__CHUCDANH_NLB.keyNameOpenForm = "F10";
            this.txtDM_DONVI__CHUCDANH_NLB.keyPressActive = true;
            this.txtDM_DONVI__CHUCDANH_NLB.Location = new System.Drawing.Point(172, 68);
            this.txtDM_DONVI__CHUCDANH_NLB.MaxLength = 100;
            this.txtDM_DONVI__CHUCDANH_NLB.Name = "txtDM_DONVI__CHUCDANH_NLB";
            this.txtDM_DONVI__CHUCDANH_NLB.NewFont = null;
            this.txtDM_DONVI__CHUCDANH_NLB.NewSize = 0F;
            this.txtDM_DONVI__CHUCDANH_NLB.onlyInputNumber = false;
            this.txtDM_DONVI__CHUCDANH_NLB.RegExNot = "";
            this.txtDM_DONVI__CHUCDANH_NLB.Size = new System.Drawing.Size(136, 20);
            this.txtDM_DONVI__CHUCDANH_NLB.strToolTip = null;
            this.txtDM_DONVI__CHUCDANH_NLB.TabIndex = 22;
            // 
            // txtDM_DONVI__CHUCDANH_KTT
            // 
            this.txtDM_DONVI__CHUCDANH_KTT.app1 = null;
            this.txtDM_DONVI__CHUCDANH_KTT.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__CHUCDANH_KTT.currHeight = 0;
            this.txtDM_DONVI__CHUCDANH_KTT.currWidth = 0;
            this.txtDM_DONVI__CHUCDANH_KTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__CHUCDANH_KTT.FormName = "";
            this.txtDM_DONVI__CHUCDANH_KTT.isUpper = false;
            this.txtDM_DONVI__CHUCDANH_KTT.keyName = "F3";
            this.txtDM_DONVI__CHUCDANH_KTT.keyNameOpenForm = "F10";
            this.txtDM_DONVI__CHUCDANH_KTT.keyPressActive = true;
            this.txtDM_DONVI__CHUCDANH_KTT.Location = new System.Drawing.Point(172, 39);
            this.txtDM_DONVI__CHUCDANH_KTT.MaxLength = 100;
            this.txtDM_DONVI__CHUCDANH_KTT.Name = "txtDM_DONVI__CHUCDANH_KTT";
            this.txtDM_DONVI__CHUCDANH_KTT.NewFont = null;
            this.txtDM_DONVI__CHUCDANH_KTT.NewSize = 0F;
            this.txtDM_DONVI__CHUCDANH_KTT.onlyInputNumber = false;
            this.txtDM_DONVI__CHUCDANH_KTT.RegExNot = "";
            this.txtDM_DONVI__CHUCDANH_KTT.Size = new System.Drawing.Size(136, 20);
            this.txtDM_DONVI__CHUCDANH_KTT.strToolTip = null;
            this.txtDM_DONVI__CHUCDANH_KTT.TabIndex = 21;
            // 
            // txtDM_DONVI__TEN_NLB
            // 
            this.txtDM_DONVI__TEN_NLB.app1 = null;
            this.txtDM_DONVI__TEN_NLB.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__TEN_NLB.currHeight = 0;
            this.txtDM_DONVI__TEN_NLB.currWidth = 0;
            this.txtDM_DONVI__TEN_NLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__TEN_NLB.FormName = "";
            this.txtDM_DONVI__TEN_NLB.isUpper = false;
            this.txtDM_DONVI__TEN_NLB.keyName = "F3";
            this.txtDM_DONVI__TEN_NLB.keyNameOpenForm = "F10";
            this.txtDM_DONVI__TEN_NLB.keyPressActive = true;
            this.txtDM_DONVI__TEN_NLB.Location = new System.Drawing.Point(444, 68);
            this.txtDM_DONVI__TEN_NLB.MaxLength = 100;
            this.txtDM_DONVI__TEN_NLB.Name = "txtDM_DONVI__TEN_NLB";
            this.txtDM_DONVI__TEN_NLB.NewFont = null;
            this.txtDM_DONVI__TEN_NLB.NewSize = 0F;
            this.txtDM_DONVI__TEN_NLB.onlyInputNumber = false;
            this.txtDM_DONVI__TEN_NLB.RegExNot = "";
            this.txtDM_DONVI__TEN_NLB.Size = new System.Drawing.Size(167, 20);
            this.txtDM_DONVI__TEN_NLB.strToolTip = null;
            this.txtDM_DONVI__TEN_NLB.TabIndex = 26;
            // 
            // txtDM_DONVI__TEN_THUKHO
            // 
            this.txtDM_DONVI__TEN_THUKHO.app1 = null;
            this.txtDM_DONVI__TEN_THUKHO.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__TEN_THUKHO.currHeight = 0;
            this.txtDM_DONVI__TEN_THUKHO.currWidth = 0;
            this.txtDM_DONVI__TEN_THUKHO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__TEN_THUKHO.FormName = "";
            this.txtDM_DONVI__TEN_THUKHO.isUpper = false;
            this.txtDM_DONVI__TEN_THUKHO.keyName = "F3";
            this.txtDM_DONVI__TEN_THUKHO.keyNameOpenForm = "F10";
            this.txtDM_DONVI__TEN_THUKHO.keyPressActive = true;
            this.txtDM_DONVI__TEN_THUKHO.Location = new System.Drawing.Point(444, 96);
            this.txtDM_DONVI__TEN_THUKHO.MaxLength = 100;
            this.txtDM_DONVI__TEN_THUKHO.Name = "txtDM_DONVI__TEN_THUKHO";
            this.txtDM_DONVI__TEN_THUKHO.NewFont = null;
            this.txtDM_DONVI__TEN_THUKHO.NewSize = 0F;
            this.txtDM_DONVI__TEN_THUKHO.onlyInputNumber = false;
            this.txtDM_DONVI__TEN_THUKHO.RegExNot = "";
            this.txtDM_DONVI__TEN_THUKHO.Size = new System.Drawing.Size(167, 20);
            this.txtDM_DONVI__TEN_THUKHO.strToolTip = null;
            this.txtDM_DONVI__TEN_THUKHO.TabIndex = 27;
            // 
            // txtDM_DONVI__THU_QUY
            // 
            this.txtDM_DONVI__THU_QUY.app1 = null;
            this.txtDM_DONVI__THU_QUY.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__THU_QUY.currHeight = 0;
            this.txtDM_DONVI__THU_QUY.currWidth = 0;
            this.txtDM_DONVI__THU_QUY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__THU_QUY.FormName = "";
            this.txtDM_DONVI__THU_QUY.isUpper = false;
            this.txtDM_DONVI__THU_QUY.keyName = "F3";
            this.txtDM_DONVI__THU_QUY.keyNameOpenForm = "F10";
            this.txtDM_DONVI__THU_QUY.keyPressActive = true;
            this.txtDM_DONVI__THU_QUY.Location = new System.Drawing.Point(172, 99);
            this.txtDM_DONVI__THU_QUY.MaxLength = 30;
            this.txtDM_DONVI__THU_QUY.Name = "txtDM_DONVI__THU_QUY";
            this.txtDM_DONVI__THU_QUY.NewFont = null;
            this.txtDM_DONVI__THU_QUY.NewSize = 0F;
            this.txtDM_DONVI__THU_QUY.onlyInputNumber = false;
            this.txtDM_DONVI__THU_QUY.RegExNot = "";
            this.txtDM_DONVI__THU_QUY.Size = new System.Drawing.Size(136, 20);
            this.txtDM_DONVI__THU_QUY.strToolTip = null;
            this.txtDM_DONVI__THU_QUY.TabIndex = 23;
            // 
            // txtDM_DONVI__CHUCDANH_GD
            // 
            this.txtDM_DONVI__CHUCDANH_GD.app1 = null;
            this.txtDM_DONVI__CHUCDANH_GD.booAlowSendTabByKeyArrow = true;
            this.txtDM_DONVI__CHUCDANH_GD.currHeight = 0;
            this.txtDM_DONVI__CHUCDANH_GD.currWidth = 0;
            this.txtDM_DONVI__CHUCDANH_GD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDM_DONVI__CHUCDANH_GD.FormName = "";
            this.txtDM_DONVI__CHUCDANH_GD.isUpper = false;
            this.txtDM_DONVI__CHUCDANH_GD.keyName = "F3";
            this.txtDM_DONVI__CHUCDANH_GD.keyNameOpenForm = "F10";
            this.txtDM_DONVI__CHUCDANH_GD.keyPressActive = true;
            this.txtDM_DONVI__CHUCDANH_GD.Location = new System.Drawing.Point(172, 12);
            this.txtDM_DONVI__CHUCDANH_GD.MaxLength = 100;
            this.txtDM_DONVI__CHUCDANH_GD.Name = "txtDM_DONVI__CHUCDANH_GD";
            this.txtDM_DONVI__CHUCDANH_GD.NewFont = null;
            this.txtDM_DONVI__CHUCDANH_GD.NewSize = 0F;
            this.txtDM_DONVI__CHUCDANH_GD.onlyInputNumber = false;
            this.txtDM_DONVI__CHUCDANH_GD.RegExNot = "";
            this.txtDM_DONVI__CHUCDANH_GD.Size = new System.Drawing.Size(136, 20);
            this.txtDM_DONVI__CHUCDANH_GD.strToolTip = null;
            this.txtDM_DONVI__CHUCDANH_GD.TabIndex = 20;
            // 
            // lblDM_DONVI__CHUCDANH_NLB
            // 
            this.lblDM_DONVI__CHUCDANH_NLB.app1 = null;
            this.lblDM_DONVI__CHUCDANH_NLB.AutoSize = true;
            this.lblDM_DONVI__CHUCDANH_NLB.currHeight = 0;
            this.lblDM_DONVI__CHUCDANH_NLB.currWidth = 0;
            this.lblDM_DONVI__CHUCDANH_NLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__CHUCDANH_NLB.Location = new System.Drawing.Point(1, 71);
            this.lblDM_DONVI__CHUCDANH_NLB.Name = "lblDM_DONVI__CHUCDANH_NLB";
            this.lblDM_DONVI__CHUCDANH_NLB.NewFont = null;
            this.lblDM_DONVI__CHUCDANH_NLB.NewSize = 0F;
            this.lblDM_DONVI__CHUCDANH_NLB.Size = new System.Drawing.Size(128, 13);
            this.lblDM_DONVI__CHUCDANH_NLB.TabIndex = 35;
            this.lblDM_DONVI__CHUCDANH_NLB.Text = "Chức danh người lập biểu";
            // 
            // lblDM_DONVI__CHUCDANH_KTT
            // 
            this.lblDM_DONVI__CHUCDANH_KTT.app1 = null;
            this.lblDM_DONVI__CHUCDANH_KTT.AutoSize = true;
            this.lblDM_DONVI__CHUCDANH_KTT.currHeight = 0;
            this.lblDM_DONVI__CHUCDANH_KTT.currWidth = 0;
            this.lblDM_DONVI__CHUCDANH_KTT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__CHUCDANH_KTT.Location = new System.Drawing.Point(1, 42);
            this.lblDM_DONVI__CHUCDANH_KTT.Name = "lblDM_DONVI__CHUCDANH_KTT";
            this.lblDM_DONVI__CHUCDANH_KTT.NewFont = null;
            this.lblDM_DONVI__CHUCDANH_KTT.NewSize = 0F;
            this.lblDM_DONVI__CHUCDANH_KTT.Size = new System.Drawing.Size(132, 13);
            this.lblDM_DONVI__CHUCDANH_KTT.TabIndex = 34;
            this.lblDM_DONVI__CHUCDANH_KTT.Text = "Chức danh Kế toán trưởng";
            // 
            // lblDM_DONVI__CHUCDANH_GD
            // 
            this.lblDM_DONVI__CHUCDANH_GD.app1 = null;
            this.lblDM_DONVI__CHUCDANH_GD.AutoSize = true;
            this.lblDM_DONVI__CHUCDANH_GD.currHeight = 0;
            this.lblDM_DONVI__CHUCDANH_GD.currWidth = 0;
            this.lblDM_DONVI__CHUCDANH_GD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__CHUCDANH_GD.Location = new System.Drawing.Point(1, 15);
            this.lblDM_DONVI__CHUCDANH_GD.Name = "lblDM_DONVI__CHUCDANH_GD";
            this.lblDM_DONVI__CHUCDANH_GD.NewFont = null;
            this.lblDM_DONVI__CHUCDANH_GD.NewSize = 0F;
            this.lblDM_DONVI__CHUCDANH_GD.Size = new System.Drawing.Size(147, 13);
            this.lblDM_DONVI__CHUCDANH_GD.TabIndex = 33;
            this.lblDM_DONVI__CHUCDANH_GD.Text = "Chức danh Thủ trưởng đơn vị";
            // 
            // lblDM_DONVI__TEN_NLB
            // 
            this.lblDM_DONVI__TEN_NLB.app1 = null;
            this.lblDM_DONVI__TEN_NLB.AutoSize = true;
            this.lblDM_DONVI__TEN_NLB.currHeight = 0;
            this.lblDM_DONVI__TEN_NLB.currWidth = 0;
            this.lblDM_DONVI__TEN_NLB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDM_DONVI__TEN_NLB.Location = new System.Drawing.Point(324, 71);
            this.lblDM_DONVI__TEN_NLB.Name = "lblDM_DONVI__TEN_NLB";
            this.lblDM_DONVI__TEN_NLB.NewFont = null;
            this.lblDM_DONVI__TEN_NLB.NewSize = 0F;
            this.lblDM_DONVI__TEN_NLB.Size = new System.Drawing.Size(95, 13);
            this.lblDM_DONVI__TEN_NLB.TabIndex = 32;
            this.lblDM_DONVI__TEN_NLB.Text = "Tên người lập biểu";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.app1 = null;
            this.btnSave.currHeight = 0;
            this.btnSave.currWidth = 0;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Image = global::KETOAN.Properties.Resources.save;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(424, 201);
            this.btnSave.Name = "btnSave";
            this.btnSave.NewFont = null;
            this.btnSave.NewSize = 0F;
            this.btnSave.Size = new System.Drawing.Size(56, 23);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "&Lưu";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // bbtnCancel
            // 
            this.bbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bbtnCancel.app1 = null;
            this.bbtnCancel.currHeight = 0;
            this.bbtnCancel.currWidth = 0;
            this.bbtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bbtnCancel.Image = global::KETOAN.Properties.Resources.cancel;
            this.bbtnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bbtnCancel.Location = new System.Drawing.Point(501, 201);
            this.bbtnCancel.Name = "bbtnCancel";
            this.bbtnCancel.NewFont = null;
            this.bbtnCancel.NewSize = 0F;
            this.bbtnCancel.Size = new System.Drawing.Size(56, 23);
            this.bbtnCancel.TabIndex = 37;
            this.bbtnCancel.Text = "&Hủy";
            this.bbtnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bbtnCancel.UseVisualStyleBackColor = true;
            this.bbtnCancel.Click += new System.EventHandler(this.bbtnCancel_Click);
            // 
            // txtKBNN__CHUCDANH_NPT
            // 
            this.txtKBNN__CHUCDANH_NPT.app1 = null;
            this.txtKBNN__CHUCDANH_NPT.booAlowSendTabByKeyArrow = true;
            this.txtKBNN__CHUCDANH_NPT.currHeight = 0;
            this.txtKBNN__CHUCDANH_NPT.currWidth = 0;
            this.txtKBNN__CHUCDANH_NPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKBNN__CHUCDANH_NPT.FormName = "";
            this.txtKBNN__CHUCDANH_NPT.isUpper = false;
            this.txtKBNN__CHUCDANH_NPT.keyName = "F3";
            this.txtKBNN__CHUCDANH_NPT.keyNameOpenForm = "F10";
            this.txtKBNN__CHUCDANH_NPT.keyPressActive = true;
            this.txtKBNN__CHUCDANH_NPT.Location = new System.Drawing.Point(172, 162);
            this.txtKBNN__CHUCDANH_NPT.MaxLength = 100;
            this.txtKBNN__CHUCDANH_NPT.Name = "txtKBNN__CHUCDANH_NPT";
            this.txtKBNN__CHUCDANH_NPT.NewFont = null;
            this.txtKBNN__CHUCDANH_NPT.NewSize = 0F;
            this.txtKBNN__CHUCDANH_NPT.onlyInputNumber = false;
            this.txtKBNN__CHUCDANH_NPT.RegExNot = "";
            this.txtKBNN__CHUCDANH_NPT.Size = new System.Drawing.Size(136, 20);
            this.txtKBNN__CHUCDANH_NPT.strToolTip = null;
            this.txtKBNN__CHUCDANH_NPT.TabIndex = 39;
            // 
            // txtKBNN__CHUCDANH_NKS
            // 
            this.txtKBNN__CHUCDANH_NKS.app1 = null;
            this.txtKBNN__CHUCDANH_NKS.booAlowSendTabByKeyArrow = true;
            this.txtKBNN__CHUCDANH_NKS.currHeight = 0;
            this.txtKBNN__CHUCDANH_NKS.currWidth = 0;
            this.txtKBNN__CHUCDANH_NKS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKBNN__CHUCDANH_NKS.FormName = "";
            this.txtKBNN__CHUCDANH_NKS.isUpper = false;
            this.txtKBNN__CHUCDANH_NKS.keyName = "F3";
            this.txtKBNN__CHUCDANH_NKS.keyNameOpenForm = "F10";
            this.txtKBNN__CHUCDANH_NKS.keyPressActive = true;
            this.txtKBNN__CHUCDANH_NKS.Location = new System.Drawing.Point(172, 130);
            this.txtKBNN__CHUCDANH_NKS.MaxLength = 100;
            this.txtKBNN__CHUCDANH_NKS.Name = "txtKBNN__CHUCDANH_NKS";
            this.txtKBNN__CHUCDANH_NKS.NewFont = null;
            this.txtKBNN__CHUCDANH_NKS.NewSize = 0F;
            this.txtKBNN__CHUCDANH_NKS.onlyInputNumber = false;
            this.txtKBNN__CHUCDANH_NKS.RegExNot = "";
            this.txtKBNN__CHUCDANH_NKS.Size = new System.Drawing.Size(136, 20);
            this.txtKBNN__CHUCDANH_NKS.strToolTip = null;
            this.txtKBNN__CHUCDANH_NKS.TabIndex = 38;
            // 
            // ifS2008_Label1
            // 
            this.ifS2008_Label1.app1 = null;
            this.ifS2008_Label1.AutoSize = true;
            this.ifS2008_Label1.currHeight = 0;
            this.ifS2008_Label1.currWidth = 0;
            this.ifS2008_Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label1.Location = new System.Drawing.Point(1, 165);
            this.ifS2008_Label1.Name = "ifS2008_Label1";
            this.ifS2008_Label1.NewFont = null;
            this.ifS2008_Label1.NewSize = 0F;
            this.ifS2008_Label1.Size = new System.Drawing.Size(169, 13);
            this.ifS2008_Label1.TabIndex = 41;
            this.ifS2008_Label1.Text = "Chức danh người phụ trách KBNN";
            // 
            // ifS2008_Label2
            // 
            this.ifS2008_Label2.app1 = null;
            this.ifS2008_Label2.AutoSize = true;
            this.ifS2008_Label2.currHeight = 0;
            this.ifS2008_Label2.currWidth = 0;
            this.ifS2008_Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ifS2008_Label2.Location = new System.Drawing.Point(1, 133);
            this.ifS2008_Label2.Name = "ifS2008_Label2";
            this.ifS2008_Label2.NewFont = null;
            this.ifS2008_Label2.NewSize = 0F;
            this.ifS2008_Label2.Size = new System.Drawing.Size(140, 13);
            this.ifS2008_Label2.TabIndex = 40;
            this.ifS2008_Label2.Text = "Chức danh kiểm soát KBNN";
            // 
            // frmCapNhatChucDanh
            // 
            this.AllowReSizeForm = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 227);
            this.Controls.Add(this.txtKBNN__CHUCDANH_NPT);
            this.Controls.Add(this.txtKBNN__CHUCDANH_NKS);
            this.Controls.Add(this.ifS2008_Label1);
            this.Controls.Add(this.ifS2008_Label2);
            this.Controls.Add(this.bbtnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtDM_DONVI__KETOAN_TRUONG);
            this.Controls.Add(this.txtDM_DONVI__TEN_GIAMDOC_TTDV);
            this.Controls.Add(this.lblDM_DONVI__TEN_THUKHO);
            this.Controls.Add(this.lblDM_DONVI__THU_QUY);
            this.Controls.Add(this.lblDM_DONVI__TEN_GIAMDOC_TTDV);
            this.Controls.Add(this.lblDM_DONVI__KETOAN_TRUONG);
            this.Controls.Add(this.txtDM_DONVI__CHUCDANH_NLB);
            this.Controls.Add(this.txtDM_DONVI__CHUCDANH_KTT);
            this.Controls.Add(this.txtDM_DONVI__TEN_NLB);
            this.Controls.Add(this.txtDM_DONVI__TEN_THUKHO);
            this.Controls.Add(this.txtDM_DONVI__THU_QUY);
            this.Controls.Add(this.txtDM_DONVI__CHUCDANH_GD);
            this.Controls.Add(this.lblDM_DONVI__CHUCDANH_NLB);
            this.Controls.Add(this.lblDM_DONVI__CHUCDANH_KTT);
            this.Controls.Add(this.lblDM_DONVI__CHUCDANH_GD);
            this.Controls.Add(this.lblDM_DONVI__TEN_NLB);
            this.Name = "frmCapNhatChucDanh";
            this.Text = "Cập nhật chức danh";
            this.Load += new System.EventHandler(this.frmCapNhatChucDanh_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// These boxes are read and written by hashtable key in the other part of the class, so a
        /// rename must be made in both places.
        /// </summary>
        private IFS2008_TextBox txtDM_DONVI__KETOAN_TRUONG;
        private IFS2008_TextBox txtDM_DONVI__TEN_GIAMDOC_TTDV;
        private IFS2008_Label lblDM_DONVI__TEN_THUKHO;
        private IFS2008_Label lblDM_DONVI__THU_QUY;
        private IFS2008_Label lblDM_DONVI__TEN_GIAMDOC_TTDV;
        private IFS2008_Label lblDM_DONVI__KETOAN_TRUONG;
        private IFS2008_TextBox txtDM_DONVI__CHUCDANH_NLB;
        private IFS2008_TextBox txtDM_DONVI__CHUCDANH_KTT;
        private IFS2008_TextBox txtDM_DONVI__TEN_NLB;
        private IFS2008_TextBox txtDM_DONVI__TEN_THUKHO;
        private IFS2008_TextBox txtDM_DONVI__THU_QUY;
        private IFS2008_TextBox txtDM_DONVI__CHUCDANH_GD;
        private IFS2008_Label lblDM_DONVI__CHUCDANH_NLB;
        private IFS2008_Label lblDM_DONVI__CHUCDANH_KTT;
        private IFS2008_Label lblDM_DONVI__CHUCDANH_GD;
        private IFS2008_Label lblDM_DONVI__TEN_NLB;
        private IFS2008_Button btnSave;
        private IFS2008_Button bbtnCancel;
        private IFS2008_TextBox txtKBNN__CHUCDANH_NPT;
        private IFS2008_TextBox txtKBNN__CHUCDANH_NKS;
        private IFS2008_Label ifS2008_Label1;
        private IFS2008_Label ifS2008_Label2;
    }
}
