/*
 * Sets the position, size, fonts, images and default text of this form's option panels, check
 * boxes, title text boxes and side buttons, and connects the title "fx" buttons to their Click
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Controls;
using DevExpress.XtraCharts;
using IFS2008_Util;
using IFS2008_DataAccess;
using Npgsql;
namespace DynamicReport {
	public partial class frmTotalReport : DynamicReport.frmDReport_Parent {

		#region User
		/// <summary>
		/// Button images come either from project resources or, by key, from this form's own
		/// resource file.
		/// </summary>
		private void InitializeComponentPart6() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTotalReport));
			this.ifS2008_Button13.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button13.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button13.UseVisualStyleBackColor = true;
			// 
			// pn_AnHeader
			// 
			this.pn_AnHeader.BackColor = System.Drawing.Color.Transparent;
			this.pn_AnHeader.BorderStyle = BorderStyle.FixedSingle;
			this.pn_AnHeader.Controls.Add(this.ckDM_BAOCAO__IN_HEADER);
			this.pn_AnHeader.Controls.Add(this.ifS2008_Panel16);
			this.pn_AnHeader.Location = new Point(235, 432);
			this.pn_AnHeader.Margin = new Padding(4);
			this.pn_AnHeader.Name = "pn_AnHeader";
			this.pn_AnHeader.Size = new Size(611, 34);
			this.pn_AnHeader.TabIndex = 161;
			// 
			// ckDM_BAOCAO__IN_HEADER
			// 
			this.ckDM_BAOCAO__IN_HEADER.AutoSize = true;
			this.ckDM_BAOCAO__IN_HEADER.HandledOnCheckChanged = false;
			this.ckDM_BAOCAO__IN_HEADER.keyPressActive = true;
			this.ckDM_BAOCAO__IN_HEADER.Location = new Point(25, 9);
			this.ckDM_BAOCAO__IN_HEADER.Margin = new Padding(4);
			this.ckDM_BAOCAO__IN_HEADER.Name = "ckDM_BAOCAO__IN_HEADER";
			this.ckDM_BAOCAO__IN_HEADER.Size = new Size(18, 17);
			this.ckDM_BAOCAO__IN_HEADER.TabIndex = 163;
			this.ckDM_BAOCAO__IN_HEADER.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Panel16
			// 
			this.ifS2008_Panel16.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel16.Location = new Point(67, 0);
			this.ifS2008_Panel16.Margin = new Padding(4);
			this.ifS2008_Panel16.Name = "ifS2008_Panel16";
			this.ifS2008_Panel16.Size = new Size(1, 62);
			this.ifS2008_Panel16.TabIndex = 123;

			// 
			// pn_InDongChiTiet
			// 
			this.pn_InDongChiTiet.BackColor = System.Drawing.Color.Transparent;
			this.pn_InDongChiTiet.BorderStyle = BorderStyle.FixedSingle;
			this.pn_InDongChiTiet.Controls.Add(this.ifS2008_Panel20);
			this.pn_InDongChiTiet.Controls.Add(this.ckDM_BAOCAO__IN_CHITIET);
			this.pn_InDongChiTiet.Location = new Point(235, 495);
			this.pn_InDongChiTiet.Margin = new Padding(4);
			this.pn_InDongChiTiet.Name = "pn_InDongChiTiet";
			this.pn_InDongChiTiet.Size = new Size(611, 34);
			this.pn_InDongChiTiet.TabIndex = 161;
			// 
			// ifS2008_Panel20
			// 
			this.ifS2008_Panel20.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel20.Location = new Point(67, 0);
			this.ifS2008_Panel20.Margin = new Padding(4);
			this.ifS2008_Panel20.Name = "ifS2008_Panel20";
			this.ifS2008_Panel20.Size = new Size(1, 62);
			this.ifS2008_Panel20.TabIndex = 123;
			// 
			// ckDM_BAOCAO__IN_CHITIET
			// 
			this.ckDM_BAOCAO__IN_CHITIET.AutoSize = true;
			this.ckDM_BAOCAO__IN_CHITIET.HandledOnCheckChanged = false;
			this.ckDM_BAOCAO__IN_CHITIET.keyPressActive = true;
			this.ckDM_BAOCAO__IN_CHITIET.Location = new Point(25, 6);
			this.ckDM_BAOCAO__IN_CHITIET.Margin = new Padding(4);
			this.ckDM_BAOCAO__IN_CHITIET.Name = "ckDM_BAOCAO__IN_CHITIET";
			this.ckDM_BAOCAO__IN_CHITIET.Size = new Size(18, 17);
			this.ckDM_BAOCAO__IN_CHITIET.TabIndex = 0;
			this.ckDM_BAOCAO__IN_CHITIET.TabStop = false;
			this.ckDM_BAOCAO__IN_CHITIET.UseVisualStyleBackColor = true;
			// 
			// pn_XacNhanKhoBac
			// 
			this.pn_XacNhanKhoBac.BackColor = System.Drawing.Color.Transparent;
			this.pn_XacNhanKhoBac.BorderStyle = BorderStyle.FixedSingle;
			this.pn_XacNhanKhoBac.Controls.Add(this.ifS2008_Panel2);
			this.pn_XacNhanKhoBac.Controls.Add(this.ckDM_BAOCAO__XACNHAN_KHOBAC);
			this.pn_XacNhanKhoBac.Location = new Point(235, 464);
			this.pn_XacNhanKhoBac.Margin = new Padding(4);
			this.pn_XacNhanKhoBac.Name = "pn_XacNhanKhoBac";
			this.pn_XacNhanKhoBac.Size = new Size(611, 34);
			this.pn_XacNhanKhoBac.TabIndex = 161;
			// 
			// ifS2008_Panel2
			// 
			this.ifS2008_Panel2.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel2.Location = new Point(67, 0);
			this.ifS2008_Panel2.Margin = new Padding(4);
			this.ifS2008_Panel2.Name = "ifS2008_Panel2";
			this.ifS2008_Panel2.Size = new Size(1, 62);
			this.ifS2008_Panel2.TabIndex = 123;
			// 
			// ckDM_BAOCAO__XACNHAN_KHOBAC
			// 
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.AutoSize = true;
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.HandledOnCheckChanged = false;
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.keyPressActive = true;
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.Location = new Point(25, 6);
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.Margin = new Padding(4);
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.Name = "ckDM_BAOCAO__XACNHAN_KHOBAC";
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.Size = new Size(18, 17);
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.TabIndex = 0;
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.TabStop = false;
			this.ckDM_BAOCAO__XACNHAN_KHOBAC.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Button11
			// 
			this.ifS2008_Button11.app1 = null;
			this.ifS2008_Button11.currHeight = 0;
			this.ifS2008_Button11.currWidth = 0;
			this.ifS2008_Button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button11.Image = DynamicReport.Properties.Resources.Cascade;
			this.ifS2008_Button11.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button11.Location = new Point(-1, 372);
			this.ifS2008_Button11.Margin = new Padding(4);
			this.ifS2008_Button11.Name = "ifS2008_Button11";
			this.ifS2008_Button11.NewFont = null;
			this.ifS2008_Button11.NewSize = 0F;
			this.ifS2008_Button11.Size = new Size(240, 33);
			this.ifS2008_Button11.TabIndex = 159;
			this.ifS2008_Button11.TabStop = false;
			this.ifS2008_Button11.Text = "&Cơ quan ban hành";
			this.ifS2008_Button11.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button11.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button11.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Button12
			// 
			this.ifS2008_Button12.app1 = null;
			this.ifS2008_Button12.currHeight = 0;
			this.ifS2008_Button12.currWidth = 0;
			this.ifS2008_Button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button12.Image = DynamicReport.Properties.Resources.nguoixanh;
			this.ifS2008_Button12.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button12.Location = new Point(-1, 402);
			this.ifS2008_Button12.Margin = new Padding(4);
			this.ifS2008_Button12.Name = "ifS2008_Button12";
			this.ifS2008_Button12.NewFont = null;
			this.ifS2008_Button12.NewSize = 0F;
			this.ifS2008_Button12.Size = new Size(240, 33);
			this.ifS2008_Button12.TabIndex = 160;
			this.ifS2008_Button12.TabStop = false;
			this.ifS2008_Button12.Text = "Ẩ&n người ký ";
			this.ifS2008_Button12.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button12.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button12.UseVisualStyleBackColor = true;
			// 
			// pn_MauSo
			// 
			this.pn_MauSo.BackColor = System.Drawing.Color.White;
			this.pn_MauSo.Controls.Add(this.ifS2008_Panel43);
			this.pn_MauSo.Controls.Add(this.txtDM_BACAO__MAU_SO);
			this.pn_MauSo.Location = new Point(305, 341);
			this.pn_MauSo.Margin = new Padding(4);
			this.pn_MauSo.Name = "pn_MauSo";
			this.pn_MauSo.Size = new Size(541, 32);
			this.pn_MauSo.TabIndex = 29;
			// 
			// ifS2008_Panel43
			// 
			this.ifS2008_Panel43.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel43.Location = new Point(0, 0);
			this.ifS2008_Panel43.Margin = new Padding(4);
			this.ifS2008_Panel43.Name = "ifS2008_Panel43";
			this.ifS2008_Panel43.Size = new Size(493, 1);
			this.ifS2008_Panel43.TabIndex = 127;
			// 
			// txtDM_BACAO__MAU_SO
			// 
			this.txtDM_BACAO__MAU_SO.app1 = null;
			this.txtDM_BACAO__MAU_SO.booAlowSendTabByKeyArrow = true;
			this.txtDM_BACAO__MAU_SO.BorderStyle = BorderStyle.None;
			this.txtDM_BACAO__MAU_SO.currHeight = 0;
			this.txtDM_BACAO__MAU_SO.currWidth = 0;
			this.txtDM_BACAO__MAU_SO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtDM_BACAO__MAU_SO.FormName = "";
			this.txtDM_BACAO__MAU_SO.isUpper = false;
			this.txtDM_BACAO__MAU_SO.keyName = "F3";
			this.txtDM_BACAO__MAU_SO.keyNameOpenForm = "F10";
			this.txtDM_BACAO__MAU_SO.keyPressActive = true;
			this.txtDM_BACAO__MAU_SO.Location = new Point(12, 5);
			this.txtDM_BACAO__MAU_SO.Margin = new Padding(4);
			this.txtDM_BACAO__MAU_SO.Name = "txtDM_BACAO__MAU_SO";
			this.txtDM_BACAO__MAU_SO.NewFont = null;
			this.txtDM_BACAO__MAU_SO.NewSize = 0F;
			this.txtDM_BACAO__MAU_SO.onlyInputNumber = false;
			this.txtDM_BACAO__MAU_SO.RegExNot = "";
			this.txtDM_BACAO__MAU_SO.Size = new Size(524, 25);
			this.txtDM_BACAO__MAU_SO.strToolTip = null;
			this.txtDM_BACAO__MAU_SO.TabIndex = 29;
			this.txtDM_BACAO__MAU_SO.Text = "Mẫu số : B01 - H";
			// 
			// ifS2008_Button10
			// 
			this.ifS2008_Button10.app1 = null;
			this.ifS2008_Button10.currHeight = 0;
			this.ifS2008_Button10.currWidth = 0;
			this.ifS2008_Button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button10.Image = DynamicReport.Properties.Resources.Baocao;
			this.ifS2008_Button10.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button10.Location = new Point(-1, 340);
			this.ifS2008_Button10.Margin = new Padding(4);
			this.ifS2008_Button10.Name = "ifS2008_Button10";
			this.ifS2008_Button10.NewFont = null;
			this.ifS2008_Button10.NewSize = 0F;
			this.ifS2008_Button10.Size = new Size(241, 34);
			this.ifS2008_Button10.TabIndex = 158;
			this.ifS2008_Button10.TabStop = false;
			this.ifS2008_Button10.Text = "&Mẫu sổ kế toán";
			this.ifS2008_Button10.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button10.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button10.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Button1
			// 
			this.ifS2008_Button1.app1 = null;
			this.ifS2008_Button1.currHeight = 0;
			this.ifS2008_Button1.currWidth = 0;
			this.ifS2008_Button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button1.Image = DynamicReport.Properties.Resources.wmaximize;
			this.ifS2008_Button1.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button1.Location = new Point(-1, 28);
			this.ifS2008_Button1.Margin = new Padding(4);
			this.ifS2008_Button1.Name = "ifS2008_Button1";
			this.ifS2008_Button1.NewFont = null;
			this.ifS2008_Button1.NewSize = 0F;
			this.ifS2008_Button1.Size = new Size(241, 33);
			this.ifS2008_Button1.TabIndex = 149;
			this.ifS2008_Button1.TabStop = false;
			this.ifS2008_Button1.Text = "&Tên đơn vị báo cáo";
			this.ifS2008_Button1.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button1.UseVisualStyleBackColor = true;
			// 
			// pn_NguoiAnKy
			// 
			this.pn_NguoiAnKy.BackColor = System.Drawing.Color.Transparent;
			this.pn_NguoiAnKy.BorderStyle = BorderStyle.FixedSingle;
			this.pn_NguoiAnKy.Controls.Add(this.ifS2008_Panel32);
			this.pn_NguoiAnKy.Controls.Add(this.ckDM_BAOCAO__KYTEN_NLB);
			this.pn_NguoiAnKy.Location = new Point(235, 404);
			this.pn_NguoiAnKy.Margin = new Padding(4);
			this.pn_NguoiAnKy.Name = "pn_NguoiAnKy";
			this.pn_NguoiAnKy.Size = new Size(611, 30);
			this.pn_NguoiAnKy.TabIndex = 119;
			// 
			// ifS2008_Panel32
			// 
			this.ifS2008_Panel32.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel32.Location = new Point(67, 0);
			this.ifS2008_Panel32.Margin = new Padding(4);
			this.ifS2008_Panel32.Name = "ifS2008_Panel32";
			this.ifS2008_Panel32.Size = new Size(1, 62);
			this.ifS2008_Panel32.TabIndex = 123;
			// 
			// ckDM_BAOCAO__KYTEN_NLB
			// 
			this.ckDM_BAOCAO__KYTEN_NLB.AutoSize = true;
			this.ckDM_BAOCAO__KYTEN_NLB.HandledOnCheckChanged = false;
			this.ckDM_BAOCAO__KYTEN_NLB.keyPressActive = true;
			this.ckDM_BAOCAO__KYTEN_NLB.Location = new Point(25, 6);
			this.ckDM_BAOCAO__KYTEN_NLB.Margin = new Padding(4);
			this.ckDM_BAOCAO__KYTEN_NLB.Name = "ckDM_BAOCAO__KYTEN_NLB";
			this.ckDM_BAOCAO__KYTEN_NLB.Size = new Size(18, 17);
			this.ckDM_BAOCAO__KYTEN_NLB.TabIndex = 0;
			this.ckDM_BAOCAO__KYTEN_NLB.TabStop = false;
			this.ckDM_BAOCAO__KYTEN_NLB.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Button9
			// 
			this.ifS2008_Button9.app1 = null;
			this.ifS2008_Button9.currHeight = 0;
			this.ifS2008_Button9.currWidth = 0;
			this.ifS2008_Button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button9.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button9.Image")));
			this.ifS2008_Button9.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button9.Location = new Point(-1, 308);
			this.ifS2008_Button9.Margin = new Padding(4);
			this.ifS2008_Button9.Name = "ifS2008_Button9";
			this.ifS2008_Button9.NewFont = null;
			this.ifS2008_Button9.NewSize = 0F;
			this.ifS2008_Button9.Size = new Size(241, 34);
			this.ifS2008_Button9.TabIndex = 157;
			this.ifS2008_Button9.TabStop = false;
			this.ifS2008_Button9.Text = "&Tiêu đề 5";
			this.ifS2008_Button9.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button9.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button9.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Button6
			// 
			this.ifS2008_Button6.app1 = null;
			this.ifS2008_Button6.currHeight = 0;
			this.ifS2008_Button6.currWidth = 0;
			this.ifS2008_Button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button6.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button6.Image")));
			this.ifS2008_Button6.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button6.Location = new Point(-1, 213);
			this.ifS2008_Button6.Margin = new Padding(4);
			this.ifS2008_Button6.Name = "ifS2008_Button6";
			this.ifS2008_Button6.NewFont = null;
			this.ifS2008_Button6.NewSize = 0F;
			this.ifS2008_Button6.Size = new Size(241, 34);
			this.ifS2008_Button6.TabIndex = 154;
			this.ifS2008_Button6.TabStop = false;
			this.ifS2008_Button6.Text = "&Tiêu đề 2";
			this.ifS2008_Button6.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button6.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button6.UseVisualStyleBackColor = true;
			// 
			// pn_CoQuanBH
			// 
			this.pn_CoQuanBH.BackColor = System.Drawing.Color.White;
			this.pn_CoQuanBH.Controls.Add(this.txtDM_BAOCAO__NOIBANHANH);
			this.pn_CoQuanBH.Location = new Point(305, 377);
			this.pn_CoQuanBH.Margin = new Padding(4);
			this.pn_CoQuanBH.Name = "pn_CoQuanBH";
			this.pn_CoQuanBH.Size = new Size(541, 32);
			this.pn_CoQuanBH.TabIndex = 30;
			// 
			// txtDM_BAOCAO__NOIBANHANH
			// 
			this.txtDM_BAOCAO__NOIBANHANH.app1 = null;
			this.txtDM_BAOCAO__NOIBANHANH.booAlowSendTabByKeyArrow = true;
			this.txtDM_BAOCAO__NOIBANHANH.BorderStyle = BorderStyle.None;
			this.txtDM_BAOCAO__NOIBANHANH.currHeight = 0;
			this.txtDM_BAOCAO__NOIBANHANH.currWidth = 0;
			this.txtDM_BAOCAO__NOIBANHANH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtDM_BAOCAO__NOIBANHANH.FormName = "";
			this.txtDM_BAOCAO__NOIBANHANH.isUpper = false;
			this.txtDM_BAOCAO__NOIBANHANH.keyName = "F3";
			this.txtDM_BAOCAO__NOIBANHANH.keyNameOpenForm = "F10";
			this.txtDM_BAOCAO__NOIBANHANH.keyPressActive = true;
			this.txtDM_BAOCAO__NOIBANHANH.Location = new Point(8, 4);
			this.txtDM_BAOCAO__NOIBANHANH.Margin = new Padding(4);
			this.txtDM_BAOCAO__NOIBANHANH.Name = "txtDM_BAOCAO__NOIBANHANH";
			this.txtDM_BAOCAO__NOIBANHANH.NewFont = null;
			this.txtDM_BAOCAO__NOIBANHANH.NewSize = 0F;
			this.txtDM_BAOCAO__NOIBANHANH.onlyInputNumber = false;
			this.txtDM_BAOCAO__NOIBANHANH.RegExNot = "";
			this.txtDM_BAOCAO__NOIBANHANH.Size = new Size(528, 22);
			this.txtDM_BAOCAO__NOIBANHANH.strToolTip = null;
			this.txtDM_BAOCAO__NOIBANHANH.TabIndex = 30;
			this.txtDM_BAOCAO__NOIBANHANH.Text = "  (Ban hành theo QĐ số : 19/2006/QĐ-BTC của Bộ trưởng BTC)";
			// 
			// ifS2008_Button8
			// 
			this.ifS2008_Button8.app1 = null;
			this.ifS2008_Button8.currHeight = 0;
			this.ifS2008_Button8.currWidth = 0;
			this.ifS2008_Button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button8.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button8.Image")));
			this.ifS2008_Button8.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button8.Location = new Point(-1, 276);
			this.ifS2008_Button8.Margin = new Padding(4);
			this.ifS2008_Button8.Name = "ifS2008_Button8";
			this.ifS2008_Button8.NewFont = null;
			this.ifS2008_Button8.NewSize = 0F;
			this.ifS2008_Button8.Size = new Size(241, 34);
			this.ifS2008_Button8.TabIndex = 156;
			this.ifS2008_Button8.TabStop = false;
			this.ifS2008_Button8.Text = "&Tiêu đề 4";
			this.ifS2008_Button8.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button8.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button8.UseVisualStyleBackColor = true;
			// 
			// pn_BangCanDoi
			// 
			this.pn_BangCanDoi.BackColor = System.Drawing.Color.White;
			this.pn_BangCanDoi.Controls.Add(this.txtDM_BAOCAO__TITLE);
			this.pn_BangCanDoi.Location = new Point(304, 122);
			this.pn_BangCanDoi.Margin = new Padding(4);
			this.pn_BangCanDoi.Name = "pn_BangCanDoi";
			this.pn_BangCanDoi.Size = new Size(543, 30);
			this.pn_BangCanDoi.TabIndex = 6;
			// 
			// txtDM_BAOCAO__TITLE
			// 
			this.txtDM_BAOCAO__TITLE.app1 = null;
			this.txtDM_BAOCAO__TITLE.booAlowSendTabByKeyArrow = true;
			this.txtDM_BAOCAO__TITLE.BorderStyle = BorderStyle.None;
			this.txtDM_BAOCAO__TITLE.currHeight = 0;
			this.txtDM_BAOCAO__TITLE.currWidth = 0;
			this.txtDM_BAOCAO__TITLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.txtDM_BAOCAO__TITLE.FormName = "";
			this.txtDM_BAOCAO__TITLE.isUpper = false;
			this.txtDM_BAOCAO__TITLE.keyName = "F3";
			this.txtDM_BAOCAO__TITLE.keyNameOpenForm = "F10";
			this.txtDM_BAOCAO__TITLE.keyPressActive = true;
			this.txtDM_BAOCAO__TITLE.Location = new Point(9, 4);
			this.txtDM_BAOCAO__TITLE.Margin = new Padding(4);
			this.txtDM_BAOCAO__TITLE.Name = "txtDM_BAOCAO__TITLE";
			this.txtDM_BAOCAO__TITLE.NewFont = null;
			this.txtDM_BAOCAO__TITLE.NewSize = 0F;
			this.txtDM_BAOCAO__TITLE.onlyInputNumber = false;
			this.txtDM_BAOCAO__TITLE.RegExNot = "";
			this.txtDM_BAOCAO__TITLE.Size = new Size(529, 23);
			this.txtDM_BAOCAO__TITLE.strToolTip = null;
			this.txtDM_BAOCAO__TITLE.TabIndex = 6;
			this.txtDM_BAOCAO__TITLE.Text = "  Bảng cân đối tài khoản";
			// 
			// ifS2008_Panel13
			// 
			this.ifS2008_Panel13.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel13.Location = new Point(232, 121);
			this.ifS2008_Panel13.Margin = new Padding(4);
			this.ifS2008_Panel13.Name = "ifS2008_Panel13";
			this.ifS2008_Panel13.Size = new Size(667, 1);
			this.ifS2008_Panel13.TabIndex = 148;
			// 
			// ifS2008_Button7
			// 
			this.ifS2008_Button7.app1 = null;
			this.ifS2008_Button7.currHeight = 0;
			this.ifS2008_Button7.currWidth = 0;
			this.ifS2008_Button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button7.Image = ((System.Drawing.Image)(resources.GetObject("ifS2008_Button7.Image")));
			this.ifS2008_Button7.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button7.Location = new Point(-1, 245);
			this.ifS2008_Button7.Margin = new Padding(4);
			this.ifS2008_Button7.Name = "ifS2008_Button7";
			this.ifS2008_Button7.NewFont = null;
			this.ifS2008_Button7.NewSize = 0F;
			this.ifS2008_Button7.Size = new Size(241, 34);
			this.ifS2008_Button7.TabIndex = 155;
			this.ifS2008_Button7.TabStop = false;
			this.ifS2008_Button7.Text = "&Tiêu đề 3";
			this.ifS2008_Button7.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button7.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button7.UseVisualStyleBackColor = true;
			// 
			// pn_NgayIn
			// 
			this.pn_NgayIn.BackColor = System.Drawing.Color.White;
			this.pn_NgayIn.Controls.Add(this.dtDM_BAOCAO__NGAY_IN);
			this.pn_NgayIn.Location = new Point(304, 91);
			this.pn_NgayIn.Margin = new Padding(4);
			this.pn_NgayIn.Name = "pn_NgayIn";
			this.pn_NgayIn.Size = new Size(543, 30);
			this.pn_NgayIn.TabIndex = 5;
			// 
			// dtDM_BAOCAO__NGAY_IN
			// 
			this.dtDM_BAOCAO__NGAY_IN.AllowNoValidate = true;
			this.dtDM_BAOCAO__NGAY_IN.AllowNull = true;
			this.dtDM_BAOCAO__NGAY_IN.BorderStyle = BorderStyle.None;
			this.dtDM_BAOCAO__NGAY_IN.Date_DatabaseType = new DateTime(2019, 1, 12, 0, 0, 0, 0);
			this.dtDM_BAOCAO__NGAY_IN.displayDateDefault = true;
			this.dtDM_BAOCAO__NGAY_IN.isValidate = true;
			this.dtDM_BAOCAO__NGAY_IN.keyPressActive = true;
			this.dtDM_BAOCAO__NGAY_IN.Language = "vi";
			this.dtDM_BAOCAO__NGAY_IN.Location = new Point(16, 6);
			this.dtDM_BAOCAO__NGAY_IN.Margin = new Padding(4);
			this.dtDM_BAOCAO__NGAY_IN.Mask = "00/00/0000";
			this.dtDM_BAOCAO__NGAY_IN.Name = "dtDM_BAOCAO__NGAY_IN";
			this.dtDM_BAOCAO__NGAY_IN.setCheckYearNow = false;
			this.dtDM_BAOCAO__NGAY_IN.setCheckYearNowEqual = false;
			this.dtDM_BAOCAO__NGAY_IN.Size = new Size(229, 15);
			this.dtDM_BAOCAO__NGAY_IN.TabIndex = 5;
			this.dtDM_BAOCAO__NGAY_IN.Text = "12012019";
			this.dtDM_BAOCAO__NGAY_IN.Text_DateDatabaseType = "2019/01/12";
			this.dtDM_BAOCAO__NGAY_IN.ValidatingType = typeof(DateTime);
			this.dtDM_BAOCAO__NGAY_IN.Year = 2019;
			// 
			// btnDM_BAOCAO__TITLE5
			// 
			this.btnDM_BAOCAO__TITLE5.app1 = null;
			this.btnDM_BAOCAO__TITLE5.BackColor = System.Drawing.SystemColors.Control;
			this.btnDM_BAOCAO__TITLE5.currHeight = 0;
			this.btnDM_BAOCAO__TITLE5.currWidth = 0;
			this.btnDM_BAOCAO__TITLE5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
			this.btnDM_BAOCAO__TITLE5.Location = new Point(795, 311);
			this.btnDM_BAOCAO__TITLE5.Margin = new Padding(4);
			this.btnDM_BAOCAO__TITLE5.Name = "btnDM_BAOCAO__TITLE5";
			this.btnDM_BAOCAO__TITLE5.NewFont = null;
			this.btnDM_BAOCAO__TITLE5.NewSize = 0F;
			this.btnDM_BAOCAO__TITLE5.Size = new Size(51, 28);
			this.btnDM_BAOCAO__TITLE5.TabIndex = 25;
			this.btnDM_BAOCAO__TITLE5.TabStop = false;
			this.btnDM_BAOCAO__TITLE5.Text = "&fx";
			this.btnDM_BAOCAO__TITLE5.UseVisualStyleBackColor = false;
			this.btnDM_BAOCAO__TITLE5.Click += new EventHandler(this.btnDM_BAOCAO__TITLE5_Click);
			// 
			// cbbDM_BAOCAO__TITLE5
			// 
			this.cbbDM_BAOCAO__TITLE5.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbDM_BAOCAO__TITLE5.FlatStyle = FlatStyle.Flat;
			this.cbbDM_BAOCAO__TITLE5.FormattingEnabled = true;
			this.cbbDM_BAOCAO__TITLE5.keyPressActive = true;
			this.cbbDM_BAOCAO__TITLE5.Location = new Point(489, 311);
			this.cbbDM_BAOCAO__TITLE5.Margin = new Padding(4);
			this.cbbDM_BAOCAO__TITLE5.Name = "cbbDM_BAOCAO__TITLE5";
			this.cbbDM_BAOCAO__TITLE5.Size = new Size(180, 24);
			this.cbbDM_BAOCAO__TITLE5.Sorted = true;
			this.cbbDM_BAOCAO__TITLE5.TabIndex = 27;
			// 
			// ifS2008_Panel45
			// 
			this.ifS2008_Panel45.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel45.Location = new Point(227, 374);
			this.ifS2008_Panel45.Margin = new Padding(4);
			this.ifS2008_Panel45.Name = "ifS2008_Panel45";
			this.ifS2008_Panel45.Size = new Size(667, 1);
			this.ifS2008_Panel45.TabIndex = 125;
			// 
			// ifS2008_Button5
			// 
			this.ifS2008_Button5.app1 = null;
			this.ifS2008_Button5.currHeight = 0;
			this.ifS2008_Button5.currWidth = 0;
			this.ifS2008_Button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button5.Image = DynamicReport.Properties.Resources.button_forward;
			this.ifS2008_Button5.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button5.Location = new Point(-1, 182);
			this.ifS2008_Button5.Margin = new Padding(4);
			this.ifS2008_Button5.Name = "ifS2008_Button5";
			this.ifS2008_Button5.NewFont = null;
			this.ifS2008_Button5.NewSize = 0F;
			this.ifS2008_Button5.Size = new Size(241, 34);
			this.ifS2008_Button5.TabIndex = 153;
			this.ifS2008_Button5.TabStop = false;
			this.ifS2008_Button5.Text = "&Tiêu đề 1";
			this.ifS2008_Button5.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button5.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button5.UseVisualStyleBackColor = true;
			// 
			// ckDM_BAOCAO__NOIBANHANH
			// 
			this.ckDM_BAOCAO__NOIBANHANH.AutoSize = true;
			this.ckDM_BAOCAO__NOIBANHANH.Checked = true;
			this.ckDM_BAOCAO__NOIBANHANH.CheckState = CheckState.Checked;
			this.ckDM_BAOCAO__NOIBANHANH.Enabled = false;
			this.ckDM_BAOCAO__NOIBANHANH.HandledOnCheckChanged = false;
			this.ckDM_BAOCAO__NOIBANHANH.keyPressActive = true;
			this.ckDM_BAOCAO__NOIBANHANH.Location = new Point(261, 383);
			this.ckDM_BAOCAO__NOIBANHANH.Margin = new Padding(4);
			this.ckDM_BAOCAO__NOIBANHANH.Name = "ckDM_BAOCAO__NOIBANHANH";
			this.ckDM_BAOCAO__NOIBANHANH.Size = new Size(18, 17);
			this.ckDM_BAOCAO__NOIBANHANH.TabIndex = 137;
			this.ckDM_BAOCAO__NOIBANHANH.TabStop = false;
			this.ckDM_BAOCAO__NOIBANHANH.UseVisualStyleBackColor = true;
			// 
			// btnDM_BAOCAO__TITLE4
			// 
			this.btnDM_BAOCAO__TITLE4.app1 = null;
			this.btnDM_BAOCAO__TITLE4.BackColor = System.Drawing.SystemColors.Control;
			this.btnDM_BAOCAO__TITLE4.currHeight = 0;
			this.btnDM_BAOCAO__TITLE4.currWidth = 0;
			this.btnDM_BAOCAO__TITLE4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
			this.btnDM_BAOCAO__TITLE4.Location = new Point(795, 279);
			this.btnDM_BAOCAO__TITLE4.Margin = new Padding(4);
			this.btnDM_BAOCAO__TITLE4.Name = "btnDM_BAOCAO__TITLE4";
			this.btnDM_BAOCAO__TITLE4.NewFont = null;
			this.btnDM_BAOCAO__TITLE4.NewSize = 0F;
			this.btnDM_BAOCAO__TITLE4.Size = new Size(51, 28);
			this.btnDM_BAOCAO__TITLE4.TabIndex = 22;
			this.btnDM_BAOCAO__TITLE4.TabStop = false;
			this.btnDM_BAOCAO__TITLE4.Text = "&fx";
			this.btnDM_BAOCAO__TITLE4.UseVisualStyleBackColor = false;
			this.btnDM_BAOCAO__TITLE4.Click += new EventHandler(this.btnDM_BAOCAO__TITLE4_Click);
			// 
			// ifS2008_Button4
			// 
			this.ifS2008_Button4.app1 = null;
			this.ifS2008_Button4.currHeight = 0;
			this.ifS2008_Button4.currWidth = 0;
			this.ifS2008_Button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button4.Image = DynamicReport.Properties.Resources.button_edit;
			this.ifS2008_Button4.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button4.Location = new Point(-1, 121);
			this.ifS2008_Button4.Margin = new Padding(4);
			this.ifS2008_Button4.Name = "ifS2008_Button4";
			this.ifS2008_Button4.NewFont = null;
			this.ifS2008_Button4.NewSize = 0F;
			this.ifS2008_Button4.Size = new Size(241, 33);
			this.ifS2008_Button4.TabIndex = 152;
			this.ifS2008_Button4.TabStop = false;
			this.ifS2008_Button4.Text = "&Tên báo biểu";
			this.ifS2008_Button4.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button4.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button4.UseVisualStyleBackColor = true;
			// 
			// btnDM_BAOCAO__TITLE3
			// 
			this.btnDM_BAOCAO__TITLE3.app1 = null;
			this.btnDM_BAOCAO__TITLE3.BackColor = System.Drawing.SystemColors.Control;
			this.btnDM_BAOCAO__TITLE3.currHeight = 0;
			this.btnDM_BAOCAO__TITLE3.currWidth = 0;
			this.btnDM_BAOCAO__TITLE3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
			this.btnDM_BAOCAO__TITLE3.Location = new Point(795, 249);
			this.btnDM_BAOCAO__TITLE3.Margin = new Padding(4);
			this.btnDM_BAOCAO__TITLE3.Name = "btnDM_BAOCAO__TITLE3";
			this.btnDM_BAOCAO__TITLE3.NewFont = null;
			this.btnDM_BAOCAO__TITLE3.NewSize = 0F;
			this.btnDM_BAOCAO__TITLE3.Size = new Size(51, 28);
			this.btnDM_BAOCAO__TITLE3.TabIndex = 19;
			this.btnDM_BAOCAO__TITLE3.TabStop = false;
			this.btnDM_BAOCAO__TITLE3.Text = "&fx";
			this.btnDM_BAOCAO__TITLE3.UseVisualStyleBackColor = false;
			this.btnDM_BAOCAO__TITLE3.Click += new EventHandler(this.btnDM_BAOCAO__TITLE3_Click);
			// 
			// btnDM_BAOCAO__TITLE2
			// 
			this.btnDM_BAOCAO__TITLE2.app1 = null;
			this.btnDM_BAOCAO__TITLE2.BackColor = System.Drawing.SystemColors.Control;
			this.btnDM_BAOCAO__TITLE2.currHeight = 0;
			this.btnDM_BAOCAO__TITLE2.currWidth = 0;
			this.btnDM_BAOCAO__TITLE2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
			this.btnDM_BAOCAO__TITLE2.Location = new Point(795, 218);
			this.btnDM_BAOCAO__TITLE2.Margin = new Padding(4);
			this.btnDM_BAOCAO__TITLE2.Name = "btnDM_BAOCAO__TITLE2";
			this.btnDM_BAOCAO__TITLE2.NewFont = null;
			this.btnDM_BAOCAO__TITLE2.NewSize = 0F;
			this.btnDM_BAOCAO__TITLE2.Size = new Size(51, 28);
			this.btnDM_BAOCAO__TITLE2.TabIndex = 16;
			this.btnDM_BAOCAO__TITLE2.TabStop = false;
			this.btnDM_BAOCAO__TITLE2.Text = "&fx";
			this.btnDM_BAOCAO__TITLE2.UseVisualStyleBackColor = false;
			this.btnDM_BAOCAO__TITLE2.Click += new EventHandler(this.btnDM_BAOCAO__TITLE2_Click);
			// 
			// ifS2008_Button3
			// 
			this.ifS2008_Button3.app1 = null;
			this.ifS2008_Button3.currHeight = 0;
			this.ifS2008_Button3.currWidth = 0;
			this.ifS2008_Button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button3.Image = DynamicReport.Properties.Resources.print;
			this.ifS2008_Button3.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button3.Location = new Point(-1, 90);
			this.ifS2008_Button3.Margin = new Padding(4);
			this.ifS2008_Button3.Name = "ifS2008_Button3";
			this.ifS2008_Button3.NewFont = null;
			this.ifS2008_Button3.NewSize = 0F;
			this.ifS2008_Button3.Size = new Size(241, 33);
			this.ifS2008_Button3.TabIndex = 151;
			this.ifS2008_Button3.TabStop = false;
			this.ifS2008_Button3.Text = "&Ngày in báo cáo";
			this.ifS2008_Button3.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button3.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button3.UseVisualStyleBackColor = true;
			// 
			// btnDM_BAOCAO__TITLE1
			// 
			this.btnDM_BAOCAO__TITLE1.app1 = null;
			this.btnDM_BAOCAO__TITLE1.BackColor = System.Drawing.SystemColors.Control;
			this.btnDM_BAOCAO__TITLE1.currHeight = 0;
			this.btnDM_BAOCAO__TITLE1.currWidth = 0;
			this.btnDM_BAOCAO__TITLE1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
			this.btnDM_BAOCAO__TITLE1.Location = new Point(795, 186);
			this.btnDM_BAOCAO__TITLE1.Margin = new Padding(4);
			this.btnDM_BAOCAO__TITLE1.Name = "btnDM_BAOCAO__TITLE1";
			this.btnDM_BAOCAO__TITLE1.NewFont = null;
			this.btnDM_BAOCAO__TITLE1.NewSize = 0F;
			this.btnDM_BAOCAO__TITLE1.Size = new Size(51, 28);
			this.btnDM_BAOCAO__TITLE1.TabIndex = 13;
			this.btnDM_BAOCAO__TITLE1.TabStop = false;
			this.btnDM_BAOCAO__TITLE1.Text = "&fx";
			this.btnDM_BAOCAO__TITLE1.UseVisualStyleBackColor = false;
			this.btnDM_BAOCAO__TITLE1.Click += new EventHandler(this.btnDM_BAOCAO__TITLE1_Click);
			// 
			// ifS2008_Panel6
			// 
			this.ifS2008_Panel6.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel6.Location = new Point(148, 121);
			this.ifS2008_Panel6.Margin = new Padding(4);
			this.ifS2008_Panel6.Name = "ifS2008_Panel6";
			this.ifS2008_Panel6.Size = new Size(67, 1);
			this.ifS2008_Panel6.TabIndex = 130;
			// 
			// ifS2008_Button2
			// 
			this.ifS2008_Button2.app1 = null;
			this.ifS2008_Button2.currHeight = 0;
			this.ifS2008_Button2.currWidth = 0;
			this.ifS2008_Button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ifS2008_Button2.Image = DynamicReport.Properties.Resources.view;
			this.ifS2008_Button2.ImageAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button2.Location = new Point(-1, 59);
			this.ifS2008_Button2.Margin = new Padding(4);
			this.ifS2008_Button2.Name = "ifS2008_Button2";
			this.ifS2008_Button2.NewFont = null;
			this.ifS2008_Button2.NewSize = 0F;
			this.ifS2008_Button2.Size = new Size(241, 33);
			this.ifS2008_Button2.TabIndex = 150;
			this.ifS2008_Button2.TabStop = false;
			this.ifS2008_Button2.Text = "&Kỳ báo cáo";
			this.ifS2008_Button2.TextAlign = ContentAlignment.MiddleLeft;
			this.ifS2008_Button2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ifS2008_Button2.UseVisualStyleBackColor = true;
			// 
			// ifS2008_Panel39
			// 
			this.ifS2008_Panel39.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel39.Location = new Point(148, 154);
			this.ifS2008_Panel39.Margin = new Padding(4);
			this.ifS2008_Panel39.Name = "ifS2008_Panel39";
			this.ifS2008_Panel39.Size = new Size(67, 1);
			this.ifS2008_Panel39.TabIndex = 129;
			// 
			// ifS2008_Panel28
			// 
			this.ifS2008_Panel28.BackColor = Color.FromArgb(0, 0, 0);
			this.ifS2008_Panel28.Location = new Point(144, 373);
			this.ifS2008_Panel28.Margin = new Padding(4);
			this.ifS2008_Panel28.Name = "ifS2008_Panel28";
			this.ifS2008_Panel28.Size = new Size(67, 1);
			this.ifS2008_Panel28.TabIndex = 120;
			// 
			// pn_tieuDe_ck
			// 
			this.pn_tieuDe_ck.BackColor = System.Drawing.Color.White;
			this.pn_tieuDe_ck.Controls.Add(this.ifS2008_Panel38);
			this.pn_tieuDe_ck.Controls.Add(this.ckDM_BAOCAO__TITLE5);
			this.pn_tieuDe_ck.Controls.Add(this.ckDM_BAOCAO__TITLE4);
			this.pn_tieuDe_ck.Controls.Add(this.ckDM_BAOCAO__TITLE3);
			this.pn_tieuDe_ck.Controls.Add(this.ckDM_BAOCAO__TITLE2);
			this.pn_tieuDe_ck.Controls.Add(this.ckDM_BAOCAO__TITLE1);
		}

		#endregion
	}
}
