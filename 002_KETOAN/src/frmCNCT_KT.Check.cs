/*
 * Validates the accounting voucher form and turns its header and detail grid into key/value tables
 * for saving. check() runs its steps in a fixed order: dates, voucher code and number (with a
 * duplicate lookup in CTKT), report year, posting date and period lock, CTGS number, account,
 * foreign currency, then each grid row against the DM_TK flags, and finally the trial row limit
 * when adding. addDataToHashtableCTKT builds the header table and addDataToHashtableCTKT_CT builds
 * one table per grid row, both reading the shared key fields intCTKT__PR_KEY and
 * intCTKT_CT__PR_KEY. Both builders return an empty Hashtable on any uncaught exception.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using IFS2008_Controls;
using IFS2008_Util;
using System.Text;
using NpgsqlTypes;
using System.Collections.Generic;
using WELTADOR;

namespace KETOAN {
	public partial class frmCNCT_KT : frmCNCT_KT_Parent {
		#region Private Method
		#region check
		/// <summary>
		/// Returns true only when every step passes. At the first failure it shows a message, puts
		/// focus or grid selection on the offending field and returns false, so the order of steps
		/// decides which error the user sees.
		/// </summary>
		private bool check() {
			#region check ngày
			List<IFS2008_DateTextBox> lstDatetime = new List<IFS2008_DateTextBox>();
			lstDatetime.Add(txtNgay);
			lstDatetime.Add(txtNgayHT);
			// Stops at the first invalid date. Only that box gets isShowAlert, and no dialog is
			// shown for it here.
			foreach(IFS2008_DateTextBox dtime in lstDatetime) {
				if(!CSupportMethod.checkDateValiedate(dtime)) {
					dtime.isShowAlert = true;
					return false;
				}
			}
			#endregion
			#region check số chứng từ

			if(string.Empty.Equals(cbbDM_CTUKT__MA_CTU.Text)) {
				alert.showDialog(string.Format("Trường \"{0}\" không được nhập thiếu.", "Mã chứng từ"));
				cbbDM_CTUKT__MA_CTU.Focus();
				return false;
			}

			if(string.Empty.Equals(txtSoCTU.Text.Trim())){
				alert.showDialog(string.Format("Trường \"{0}\" không được nhập thiếu.", "Số chứng từ"));
				txtSoCTU.Focus();
				return false;
			}
			// Length is measured after trimming, so "  AB12  " counts as 4 characters.
			if(txtSoCTU.Text.Trim().Length > 10) {
				alert.showDialog(string.Format("Trường \"{0}\" không được nhập quá {1} ký tự.", "Số chứng từ", 10));
				txtSoCTU.Focus();
				return false;
			}
			// SO_CTU must equal the typed number, and MA_CTU must match the whole code through an
			// anchored regex (~'^code$'). Single quotes are doubled before the values go into the
			// SQL text.
			string strCheckSql = string.Format("SELECT COUNT('') > 0 FROM \"CTKT\" WHERE \"SO_CTU\" = '{0}' AND \"MA_CTU\" ~'^{1}$'", txtSoCTU.Text.Replace("'", "''"), cbbDM_CTUKT__MA_CTU.Text.Replace("'", "''"));
			// When editing, the record keyed by strKey is excluded so it does not count as its own
			// duplicate.
			if("Edit".Equals(strAction)) {
				strCheckSql += string.Format( " AND \"PR_KEY\" <> {0}", strKey);
			}
			// The unit filter is added only when m_strMaDVthanhvien is neither empty nor "1"; with
			// "1" the count spans all units.
			if(!string.Empty.Equals(frmParent.m_strMaDVthanhvien) && !"1".Equals(frmParent.m_strMaDVthanhvien)) {
				strCheckSql += string.Format(" AND \"MA_DONVI\" ~'^{0}$'",  frmParent.m_strMaDVthanhvien.Replace("'", "''"));
			}

			string str = m_getData.GetDataAsString(strCheckSql);
			// The boolean comes back as text, and only "True" triggers the prompt. A duplicate is
			// only a warning: answering Yes lets the remaining checks continue.
			if("True".Equals(str)) {
				if(alert.showDialog(string.Format("Số Chứng từ \"{0}\" đã có, bạn có muốn lưu tiếp hay không?", txtSoCTU.Text)
					   , alertStyle.YesNo) == DialogResult.No) {
					txtSoCTU.Focus();
					return false;
				}
			}
			#endregion

			// Compares the voucher date's year as text with m_strNamBC, for example 2023 against
			// "2023".
			if(!txtNgay.Date_DatabaseType.Year.ToString().Equals(frmParent.m_strNamBC)) {
				alert.showDialog("Năm chứng từ phải giống với năm báo cáo.");
				txtNgay.Focus();
				return false;
			}

			#region check người hoạch toán
			// The posting date is validated only while its box is visible.
			if(txtNgayHT.Visible) {
				bool _isPass = true;
				string strErr = "";
				if(txtNgayHT.isTextNull) {
					strErr = string.Format("Trường \"{0}\" không được nhập thiếu.", "Ngày hạnh toán");
					_isPass = false;
				}
				// The year and lock checks run only when a posting date is present. The
				// locked-period check runs only when the year matches the report year.
				else if(!txtNgayHT.Date_DatabaseType.Year.ToString().Equals(frmParent.m_strNamBC)) {
					strErr = "Năm hoạch toán phải giống với năm báo cáo.";
					_isPass = false;
				}
				else {
					strErr = "Đã khóa sổ kế toán bạn không được phép thêm mới, sửa đổi chứng từ.";
					// checkKSKT returning true means the period is locked, so pass is its
					// negation. The lock message is set beforehand and shown only when that check
					// fails.
					_isPass = !checkKSKT(txtNgayHT.Date_DatabaseType.Month,
						txtNgayHT.Date_DatabaseType.Year, cbbDM_CTUKT__MA_CTU.Text);
				}
				if(!_isPass) {
					alert.showDialog(strErr);
					txtNgayHT.Focus();
					return false;
				}
			}
			#endregion
			#region check ctgs
			// The CTGS number is checked only when the box is visible and not blank. On failure
			// the search form opens for the user to pick a valid one.
			if(txtDM_CTGS.Visible) {
				if(!string.Empty.Equals(txtDM_CTGS.Text.Trim())) {
					if(!CheckTxtSoCTGS()) {
						alert.showDialog("Trường số chứng từ ghi sổ nhập sai.");
						OpenFormSearchCTGS(this);
						return false;
					}
				}
			}
			#endregion
			#region check txtMA_TK
			string strOldMACTU, strNewMACTU;
			// An account is required unless the new voucher code is NB or DC.
			getOldAndNewValueOfcbbMA_CTU(out strOldMACTU, out strNewMACTU);
			if(!("NB".Equals(strNewMACTU) || "DC".Equals(strNewMACTU)) &&
				string.Empty.Equals(cbbDM_TK__MA_TK.Text.Trim())) {
				alert.showDialog(string.Format("Trường \"{0}\" không được nhập thiếu.", "Tài khoản"));
				cbbDM_TK__MA_TK.Focus();
				return false;
			}
			#endregion
			#region ngoại tệ
			if(chbNGOAI_TE.Checked) {
				if(string.Empty.Equals(cbbNgoaiTe.Text.Trim())) {
					alert.showDialog("Bạn chưa nhập ngoại tệ");
					cbbNgoaiTe.Focus();
					return false;
				}
				// Separators are stripped first. A true result from checkMaxLength is treated as
				// too many digits: more than 8 before or 2 after the decimal point.
				if(CSupportMethod.checkMaxLength(
						CSupportMethod.removeSepaNumber(txtTyGiaThucTe.setText.Trim()), 8, 2)) {
					alert.showDialog("Tỷ giá thực tế bạn nhập quá lớn.\nTối đa chỉ được 8 chữ số phần nguyên và 2 chữ số phần thập phân.");
					txtTyGiaThucTe.Focus();
					return false;
				}
			}
			#endregion
			#region datagridview
			// Loads every account once for all rows. MA_TK is aliased TK_DOI_UNG and each flag is
			// aliased to a grid column name, so dtbTK columns line up with dgrDetail columns by
			// name.
			StringBuilder strSql = new StringBuilder("SELECT \"MA_TK\" AS \"TK_DOI_UNG\"");
			strSql.Append(", \"DM_DTPN\" AS \"DTPN\"");
			strSql.Append(", \"DM_DUAN\" AS \"DUAN\"");
			strSql.Append(", \"DM_CPXD\" AS \"CPXD\"");
			strSql.Append(", \"DM_KMCP\" AS \"KMCP\"");
			strSql.Append(", \"DM_DTTH\" AS \"DTTH\"");
			strSql.Append(", \"DM_NVON\" AS \"NVON\"");
			strSql.Append(", \"DM_HMCT\" AS \"HMCT\"");
			strSql.Append(", \"DM_HDKT\" AS \"HDKT\"");
			strSql.Append(", \"DM_CHUONG\" AS \"CHUONG\"");
			strSql.Append(", \"DM_LOAIKHOAN\" AS \"LOAIKHOAN\"");
			strSql.Append(", \"DM_LQ1\" AS \"LQ1\"");
			strSql.Append(", \"DM_LQ2\" AS \"LQ2\"");
			strSql.Append(", \"DM_LQ3\" AS \"LQ3\"");
			strSql.Append(", \"DM_LQ4\" AS \"LQ4\"");
			strSql.Append(", \"DM_LQ5\" AS \"LQ5\"");
			strSql.Append(" FROM \"DM_TK\"");
			var dtbTK = m_getData.GetDataTableBySql(strSql.ToString());
			var arColNotSearch = getArrColNotSearch();

			foreach(DataGridViewRow row in dgrDetail.Rows) {
				// Only rows accepted by checkRowHasData get the per-cell checks. The total check
				// below runs for every row either way.
				if(CSupportMethod.checkRowHasData(row, arColNotSearch)) {
					#region check null
					if(row.Cells["DIEN_GIAI"].Value.ToString().Trim().Length > 1000) {
						alert.showDialog(string.Format("Trường \"{0}\" không được nhập quá {1} ký tự.", dgrDetail.Columns["DIEN_GIAI"].HeaderText, 1000));
						dgrDetail.selectNextCell(
							row.Cells["DIEN_GIAI"].ColumnIndex, row.Index);
						return false;
					}
					if(row.Cells["TK_DOI_UNG"].Visible) {
						if(dgrDetail["TK_DOI_UNG", row.Index].Value.ToString().Trim().Equals("")) {
							alert.showDialog("Trường \"TK đối ứng\" không được nhập thiếu.");
							dgrDetail.selectNextCell(
								row.Cells["TK_DOI_UNG"].ColumnIndex, row.Index);
							return false;
						}

					}

					// The comparison is on text, so only an empty value or exactly "0" is caught
					// here.
					if(dgrDetail["SO_TIEN", row.Index].Value.ToString().Equals("") ||
					   dgrDetail["SO_TIEN", row.Index].Value.ToString().Equals("0")) {
						alert.showDialog("Trường \"Số tiền\" không được nhập thiếu.");
						dgrDetail.selectNextCell(
							row.Cells["SO_TIEN"].ColumnIndex, row.Index);
						return false;
					}
					// With (13, 0), the amount may have up to 13 integer digits and no decimal
					// part.
					if(CSupportMethod.checkMaxLength(
							CSupportMethod.removeSepaNumber(
									row.Cells["SO_TIEN"].Value.ToString().Trim()), 13, 0)) {
						alert.showDialog("Số tiền bạn nhập quá lớn hoặc quá bé.\nTối đa chỉ được 13 chữ số phần nguyên.");
						dgrDetail.selectNextCell(
							row.Cells["SO_TIEN"].ColumnIndex, row.Index);
						return false;
					}
					// The foreign amount is checked only while the NGOAI_TE column is visible,
					// using up to 13 integer digits and 2 decimals.
					if(dgrDetail.Columns["NGOAI_TE"].Visible) {
						if(dgrDetail["NGOAI_TE", row.Index].Value.ToString().Equals("") ||
						dgrDetail["NGOAI_TE", row.Index].Value.ToString().Equals("0")) {
							alert.showDialog("Trường \"Ngoại tệ\" không được nhập thiếu.");
							dgrDetail.selectNextCell(
								row.Cells["NGOAI_TE"].ColumnIndex, row.Index);
							return false;
						}
						if(CSupportMethod.checkMaxLength(
								CSupportMethod.removeSepaNumber(
										row.Cells["NGOAI_TE"].Value.ToString().Trim()), 13, 2)) {
							alert.showDialog("Ngoại tệ bạn nhập quá lớn hoặc quá bé.\nTối đa chỉ được 13 chữ số phần nguyên và 2 chữ số phần thập phân.");
							dgrDetail.selectNextCell(
								row.Cells["NGOAI_TE"].ColumnIndex, row.Index);
							return false;
						}
					}
					// Finds the DM_TK row for this grid row's counter account.
					DataRow[] viewProperty = dtbTK.Select("TK_DOI_UNG = '" + dgrDetail["TK_DOI_UNG", row.Index].Value.ToString() + "'");
					// For each dtbTK column, an empty grid cell is an error when the account's
					// flag is true. Any exception is logged and that column is skipped, for
					// example when viewProperty is empty because the account was not found, or
					// when the value is not a boolean.
					foreach(DataColumn col in dtbTK.Columns) {
						try {
							if(dgrDetail[col.ColumnName, row.Index].Value.ToString().Equals("") &&
							   Convert.ToBoolean(viewProperty[0][col.ColumnName].ToString()))//không có thiết lập ẩn dềm cho tài khoản
							{
								alert.showDialog("Nhập thiếu cột: " + dgrDetail.Columns[col.ColumnName].HeaderText);
								dgrDetail.selectNextCell(
									row.Cells[col.ColumnName].ColumnIndex, row.Index);
								return false;
							}
						}
						catch(Exception ex) {
							ExceptionHandler.Process(ex);
							continue;
						}
					}
					#endregion
				}
				// This sits inside the row loop, so it runs once per grid row and never when the
				// grid has no rows. It selects the SO_TIEN cell of row 0.
				if(CSupportMethod.checkMaxLength(
					CSupportMethod.removeSepaNumber(lblTongTien.Text), 13, 0)) {
					alert.showDialog("Tổng tiền bạn nhập quá lớn hoặc quá bé.\nTối đa chỉ được 13 chữ số phần nguyên.");
					dgrDetail.selectNextCell(
						dgrDetail.Columns["SO_TIEN"].Index, 0);
					return false;
				}
			}
			#endregion

			#region other
			// Edits skip the trial limit; only new vouchers are counted against it.
			if("Edit".Equals(strAction)) {
				return true;
			}
			else {
				return checkLimitedRows();
			}
			#endregion
		}
		/// <summary>
		/// version thử: chỉ dc nhập dữ liệu ≤ 100 bản ghi
		/// </summary>
		/// <returns></returns>
		private bool checkLimitedRows() {
			// When not registered, counts every CTKT row with no unit filter and blocks at 100 or
			// more. With 99 rows a new voucher is allowed (the 100th); with 100 rows it is
			// refused. Registered copies skip the query and return true.
			bool isRegister = false;
			if(eunmRegState.Registed != frmParent.eRegState) {
				string strSql = "SELECT COUNT('') FROM \"CTKT\"";
				int Current = Convert.ToInt32(m_getData.GetDataTableBySql(strSql).Rows[0][0].ToString());
				int Limited = 100;
				isRegister = (Current >= Limited);
				if(isRegister) {
					alert.showDialog(string.Format("Bản dùng thử chỉ cho phép nhập tối đa {0} bản ghi. Bạn nên đăng ký bản quyền để tiếp tục sử dụng."
						, Limited), alertStyle.OK);
				}
			}
			return !isRegister;
		}
		#endregion

		#region addDataToHashtable
		/// <summary>
		/// Builds the field table for one grid row. Errors not caught by the inner handlers make it
		/// return an empty Hashtable. The finally block resets booHandeCellValueChange, which the
		/// DanhMuc section leaves set to true.
		/// </summary>
		private Hashtable addDataToHashtableCTKT_CT(DataGridViewRow row) {
			try {
				var hashTable = new Hashtable();
				#region Add Data
				// Có nhiều trường thông tin dc định nghĩa khi tạo DGrid nên sẽ xuất hiện exception
				try {
					hashTable.Add("MA_NVU", dgrDetail["NGHIEP_VU", row.Index].Value.ToString());
				}
				catch(System.Exception ex) {
					ExceptionHandler.Process(ex);
				}
				hashTable.Add("DIEN_GIAI", dgrDetail["DIEN_GIAI", row.Index].Value.ToString().Trim());
				addDecimalValueToHashTable("SO_TIEN", dgrDetail["SO_TIEN", row.Index].Value.ToString(), hashTable);
				#region Ngoại tệ
				// LUONG_NTE is 0 when foreign currency is unchecked or the cell is empty, and in
				// both cases the cell is reset to "0" with booHandeCellValueChange set around the
				// write. If conversion throws, the error is logged and LUONG_NTE is absent.
				try {
					decimal ngoaite = default(decimal);
					if(chbNGOAI_TE.Checked) {
						string strNte = CSupportMethod.removeSepaNumber(dgrDetail["NGOAI_TE", row.Index].Value.ToString());
						if(!"".Equals(strNte)) {
							ngoaite = Convert.ToDecimal(strNte);
						}
						else {
							dgrDetail.booHandeCellValueChange = true;
							dgrDetail["NGOAI_TE", row.Index].Value = "0";
							dgrDetail.booHandeCellValueChange = false;
						}
					}
					else {
						dgrDetail.booHandeCellValueChange = true;
						dgrDetail["NGOAI_TE", row.Index].Value = "0";
						dgrDetail.booHandeCellValueChange = false;
					}
					hashTable.Add("LUONG_NTE", ngoaite);
				}
				catch(System.Exception ex) {
					ExceptionHandler.Process(ex);
				}
				#endregion
				#region TERM - TKNB - TK đối ứng - DanhMuc
				string str = "";
				// TERMS is taken only from a visible, editable cell; otherwise it is an empty
				// string.
				if(row.Cells["TERMS"].Visible && !row.Cells["TERMS"].ReadOnly) {
					str = dgrDetail["TERMS", row.Index].Value.ToString();
				}
				hashTable.Add("TERMS", str);

				#region TK nợ bù trừ
				str = "";
				if(row.Cells["TKNB_NO"].Visible && !row.Cells["TKNB_NO"].ReadOnly) {
					str = dgrDetail["TKNB_NO", row.Index].Value.ToString();
				}
				if(!str.Equals("")) {
					hashTable.Add("TKNB_NO", str);
				}
				else {
					hashTable.Add("TKNB_NO", DBNull.Value);
				}
				#endregion

				#region TK có bù trừ
				str = "";
				// Unlike TKNB_NO, TKNB_CO is read whenever the cell is visible, even when it is
				// read-only.
				if(row.Cells["TKNB_CO"].Visible) {
					str = dgrDetail["TKNB_CO", row.Index].Value.ToString();
				}
				if(!str.Equals("")) {
					hashTable.Add("TKNB_CO", str);
				}
				else {
					hashTable.Add("TKNB_CO", DBNull.Value);
				}
				#endregion

				#region TK đối ứng
				str = "";
				// MA_TK comes only from a visible, editable TK_DOI_UNG cell. Otherwise MA_TK is
				// DBNull and none of the DanhMuc keys are added.
				if(row.Cells["TK_DOI_UNG"].Visible && !row.Cells["TK_DOI_UNG"].ReadOnly) {
					str = dgrDetail["TK_DOI_UNG", row.Index].Value.ToString();
					hashTable.Add("MA_TK", str);

					#region - DanhMuc
					if(!str.Trim().Equals("")) {
						StringBuilder strBuilConditon = new StringBuilder("SELECT ");
						strBuilConditon.Append("\"DM_DTPN\" AS \"DTPN\"");
						strBuilConditon.Append(", \"DM_DUAN\" AS \"DUAN\"");
						strBuilConditon.Append(", \"DM_CPXD\" AS \"CPXD\"");
						strBuilConditon.Append(", \"DM_KMCP\" AS \"KMCP\"");
						strBuilConditon.Append(", \"DM_DTTH\" AS \"DTTH\"");
						strBuilConditon.Append(", \"DM_NVON\" AS \"NVON\"");
						strBuilConditon.Append(", \"DM_HMCT\" AS \"HMCT\"");
						strBuilConditon.Append(", \"DM_HDKT\" AS \"HDKT\"");
						strBuilConditon.Append(", \"DM_CHUONG\" AS \"CHUONG\"");
						strBuilConditon.Append(", \"DM_LOAIKHOAN\" AS \"LOAIKHOAN\"");
						strBuilConditon.Append(", \"DM_LQ1\" AS \"LQ1\"");
						strBuilConditon.Append(", \"DM_LQ2\" AS \"LQ2\"");
						strBuilConditon.Append(", \"DM_LQ3\" AS \"LQ3\"");
						strBuilConditon.Append(", \"DM_LQ4\" AS \"LQ4\"");
						strBuilConditon.Append(", \"DM_LQ5\" AS \"LQ5\"");
						strBuilConditon.Append(" FROM \"DM_TK\"");

						// This account's flags split the columns into those it uses (arrColSearch)
						// and those it does not. If the account is missing from DM_TK, Rows[0]
						// throws and the method returns an empty table.
						strBuilConditon.Append(" WHERE \"MA_TK\" = '" + str.Replace("'", "''") + "'");
						var dtb = m_getData.GetDataTableBySql(strBuilConditon.ToString());
						ArrayList arrColSearch = new ArrayList();
						ArrayList arrColNotSearch = new ArrayList();

						foreach(DataColumn col in dtb.Columns) {
							if(Convert.ToBoolean(dtb.Rows[0][col.ColumnName].ToString())) {
								arrColSearch.Add(col.ColumnName);
							}
							else {
								arrColNotSearch.Add(col.ColumnName);
							}
						}

						foreach(string strCol in arrColSearch) {
							// LOAIKHOAN text with a dot stores the part after the first dot, so
							// "A.B" gives MA_LOAIKHOAN "B". Text without a dot falls through to
							// the general branch. The catch rethrows to the outer handler.
							if(strCol.Equals("LOAIKHOAN") &&
							   row.Cells["LOAIKHOAN"].Value.ToString().Contains(".")) {
								try {
									string[] arrLOAIKHOAN = row.Cells["LOAIKHOAN"].Value.ToString().Split('.');
									if(arrLOAIKHOAN.Length > 1) {
										hashTable.Add("MA_LOAIKHOAN", arrLOAIKHOAN[1]);
									}
								}
								catch(Exception) {
									throw;
								}
							}
							else if(!dgrDetail[strCol, row.Index].ReadOnly) {
								hashTable.Add("MA_" + strCol, dgrDetail[strCol, row.Index].Value.ToString());
							}
						}
						// Unused columns are cleared in the grid and stored as DBNull. The flag
						// stays true until the finally block.
						dgrDetail.booHandeCellValueChange = true;
						foreach(string strCol in arrColNotSearch) {
							hashTable.Add("MA_" + strCol, DBNull.Value);
							dgrDetail[strCol, row.Index].Value = "";
						}
					}
					#endregion
				}
				else {
					hashTable.Add("MA_TK", DBNull.Value);
				}
				#endregion
				#endregion
				// SO_HDON is stored as the raw cell value.
				hashTable.Add("SO_HDON", row.Cells["SO_HDON"].Value);
				if(row.Cells["NGAY_HDON"].Value == null ||
					row.Cells["NGAY_HDON"].Value == DBNull.Value) {
					// With no invoice date, the enum member NpgsqlDbType.Date is stored in place
					// of a date. The same pattern is used for NGAY_CTU, NGAY_HT and NGAY_CTGS.
					hashTable.Add("NGAY_HDON", NpgsqlDbType.Date);
				}
				else {
					hashTable.Add("NGAY_HDON", row.Cells["NGAY_HDON"].Value);
				}


				// Both keys come from form fields, so those fields must already hold the right
				// values before this is called.
				hashTable.Add("FR_KEY", intCTKT__PR_KEY);
				hashTable.Add("PR_KEY", intCTKT_CT__PR_KEY);
				// Runs last, over the whole table.
				CSupportMethod.changeEmptyValueToDBNull(hashTable);
				#endregion
				return hashTable;
			}
			catch(Exception) {
				return new Hashtable();
			}
			finally {
				dgrDetail.booHandeCellValueChange = false;
			}
		}

		/// <summary>
		/// Builds the voucher header table. Any exception, including the ones rethrown after
		/// showing a dialog, yields an empty Hashtable.
		/// </summary>
		private Hashtable addDataToHashtableCTKT() {
			try {
				var hashTable = new Hashtable();
				#region Add Data
				hashTable.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
				#region Các Mã đánh giá
				// The first four combo boxes in lstcbblbl give evaluation codes, and the loop
				// stops at the first hidden one. The key is the part of the control name after
				// "__", as cbbDM_CTUKT__MA_CTU would give "MA_CTU".
				for(int index = 0; index < 4; index++) {
					var cbbMaKNN = lstcbblbl[index];
					if(!cbbMaKNN.Visible) {
						break;
					}
					string[] strName = cbbMaKNN.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);
					if(strName.Length > 1) {
						if(!"MA_LOAIKHOAN".Equals(strName[1])) {
							hashTable.Add(strName[1], cbbMaKNN.Text.Trim());
						}
						else {
							// MA_LOAIKHOAN stores only the part after the first dot; text without
							// a dot adds no key.
							if(cbbMaKNN.Text.Contains(".")) {
								string[] arrLOAIKHOAN = cbbMaKNN.Text.Split('.');
								hashTable.Add(strName[1], arrLOAIKHOAN[1]);
							}
						}
					}
				}
				#endregion
				#region Chi add Mã nghiệp vụ
				// Combo boxes from index 4 onward are added as they are, also stopping at the
				// first hidden one.
				for(int index = 4; index < lstcbblbl.Count; index++) {
					var cbbMaKNN = lstcbblbl[index];
					if(!cbbMaKNN.Visible) {
						break;
					}
					string[] strName = cbbMaKNN.Name.ToString().Split(new string[] { "__" }, StringSplitOptions.RemoveEmptyEntries);
					if(strName.Length > 1) {
						hashTable.Add(strName[1], cbbMaKNN.Text.Trim());
					}
				}
				#endregion
				hashTable.Add("MA_CTU", cbbDM_CTUKT__MA_CTU.Text.Trim());
				if(!txtNgay.isTextNull) {
					hashTable.Add("NGAY_CTU", txtNgay.Date_DatabaseType);
				}
				else {
					hashTable.Add("NGAY_CTU", NpgsqlDbType.Date);
				}
				if(txtNgayHT.Visible) {
					if(!txtNgayHT.isTextNull) {
						hashTable.Add("NGAY_HT", txtNgayHT.Date_DatabaseType);
					}
					else {
						hashTable.Add("NGAY_HT", NpgsqlDbType.Date);
					}
				}
				// A blank CTGS number stores an empty string together with NpgsqlDbType.Timestamp
				// for NGAY_CTGS.
				if(booIsHasCTGS) {
					if(!string.Empty.Equals(txtDM_CTGS.Text.Trim())) {
						hashTable.Add("SO_CTGS", txtDM_CTGS.Text.Trim());
						try {
							hashTable.Add("NGAY_CTGS", txtNgayCTGS.Date_DatabaseType);
						}
						catch(Exception) {
							alert.showDialog("NGAY_CTGS nhập không dúng chuẩn.", alertStyle.OK);
							throw;
						}
					}
					else {
						hashTable.Add("SO_CTGS", "");
						hashTable.Add("NGAY_CTGS", NpgsqlDbType.Timestamp);
					}
				}
				hashTable.Add("SO_CTU", txtSoCTU.Text.Trim());
				hashTable.Add("MA_TK", cbbDM_TK__MA_TK.Text);
				// NO_CO is taken from column index 4 of the dtGoc row matching the voucher code.
				// With no match, dtRow[0] throws and the method returns an empty table.
				var dtRow = dtGoc.Select("MA_CTU = '" + cbbDM_CTUKT__MA_CTU.Text.Trim() + "'");
				hashTable.Add("NO_CO", dtRow[0][4].ToString());
				addDecimalValueToHashTable("SO_TIEN", lblTongTien.Text, hashTable);

				// When foreign currency is checked but none is selected (empty text or
				// SelectedIndex -1), no currency keys are added. When unchecked, it stores DBNull
				// and zero rates and clears the three controls.
				if(chbNGOAI_TE.Checked) {
					if(!cbbNgoaiTe.Text.Trim().Equals("") && cbbNgoaiTe.SelectedIndex != -1) {
						hashTable.Add("MA_NTE", cbbNgoaiTe.Text);
						addDecimalValueToHashTable("TYGIA_HT", lblTyGiaHoachToan2.setText, hashTable);

						try {
							if(!txtTyGiaThucTe.setText.Equals("")) {
								hashTable.Add("TYGIA_TTE", txtTyGiaThucTe.setValue);
							}

						}
						catch(Exception) {
							alert.showDialog("TYGIA_TTE chi duoc nhap so.", alertStyle.OK);
							throw;
						}
					}
				}
				else {
					hashTable.Add("MA_NTE", DBNull.Value);
					hashTable.Add("TYGIA_HT", 0);
					hashTable.Add("TYGIA_TTE", 0);
					cbbNgoaiTe.Text = "";
					lblTyGiaHoachToan2.setValue = "";
					txtTyGiaThucTe.setValue = "";
				}
				hashTable.Add("DIEN_GIAI", txtCTKT__DIEN_GIAI.Text.Trim());
				// USER_NAME is added only when the action is not "Edit".
				if(!"Edit".Equals(strAction)) {
					hashTable.Add("USER_NAME", frmParent.m_strUser);
				}
				hashTable.Add("PR_KEY", intCTKT__PR_KEY);
				CSupportMethod.changeEmptyValueToDBNull(hashTable);
				#endregion
				return hashTable;
			}
			catch(Exception) {
				return new Hashtable();
			}
		}
		#endregion
		#endregion
	}
}
