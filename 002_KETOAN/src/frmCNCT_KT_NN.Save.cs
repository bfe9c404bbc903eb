/*
 * Checks and saves an accounting voucher (one header plus the detail rows in dgrChiTiet) to
 * PostgreSQL. IsValid reads the form's controls, walking the grid row by row, and returns false at
 * the first failed check. SaveData opens a connection and transaction, keeps them in the shared
 * fields connection and transaction so every insert and update helper writes inside it, and rolls
 * back and closes on any false step. On edit it updates the header and replaces the detail rows;
 * on a new voucher it inserts all of them and the last-number record. After commit it logs the
 * event, copies the header hashtable _htbCTU_NXHH, filled by GetHtbCTKT, into the left list grid,
 * and drops zero-amount rows from the detail table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using WELTADOR;
using WELTADOR.Util;
using IFS2008_Controls;
using IFS2008_DataAccess;
using IFS2008_Util;
using Npgsql;
using NpgsqlTypes;

namespace KETOAN
{
	public partial class frmCNCT_KT_NN : frmCNCT_KT_Parent
	{
		private bool IsValid()
		{
			// The flag stays raised only while pending grid changes are accepted and the edit is
			// ended, and is lowered before any check runs.
			_boolHandleRowEnter = true;
			(this.dgrChiTiet.DataSource as DataTable).AcceptChanges();
			this.dgrChiTiet.EndEdit();
			_boolHandleRowEnter = false;
			if (!checkMATHUE())
			{
				return false;
			}
			bool result = false;
			// Sending a Return key to the focused CTGS box lets its key handler process the typed
			// value before the checks read it.
			if (this.txtSoCTGS.Focused)
			{
				txtSoCTGS_KeyDown(this.txtSoCTGS, new KeyEventArgs(Keys.Return));
			}
			this.dgrChiTiet.EndEdit();
			// The three date checks only mark the control with isShowAlert and show no dialog of
			// their own.
			if (!CSupportMethod.checkDateValiedate(this.txtNgayCTU))
			{
				this.txtNgayCTU.isShowAlert = true;
				return false;
			}
			if (!CSupportMethod.checkDateValiedate(this.txtNgayHT))
			{
				this.txtNgayHT.isShowAlert = true;
				return false;
			}
			if (!CSupportMethod.checkDateValiedate(this.txtNgayHoaDon))
			{
				this.txtNgayHoaDon.isShowAlert = true;
				return false;
			}
			// While the voucher date box still has focus, its date is copied into the posting
			// date, so the period-lock check below sees the same date.
			if (this.txtNgayCTU.Focused)
			{
				this.txtNgayHT.Date_DatabaseType = this.txtNgayCTU.Date_DatabaseType;
			}
			if (!this.cbbLoaiCTU.IsValidate || this.cbbLoaiCTU.Text.Length == 0)
			{
				alert.showDialog("Bạn hãy chọn Loại chứng từ.");
				this.cbbLoaiCTU.Focus();
				return result;
			}
			// The closed-book check uses the month and year of the posting date NgayHT, not the
			// voucher date.
			if (getDataIFS.checkKSKT(this.txtNgayHT.Date_DatabaseType.Month, this.txtNgayHT.Date_DatabaseType.Year, LoaiCTU))
			{
				alert.showDialog("Đã khóa sổ kế toán bạn không được phép lưu chứng từ.");
				this.txtNgayHT.Focus();
				return false;
			}
			if (this.txtSoCTU.Text.Trim().Length == 0)
			{
				alert.showDialog("Bạn hãy nhập số chứng từ.");
				this.txtSoCTU.Focus();
				return result;
			}
			if (this.txtNgayCTU.isTextNull)
			{
				alert.showDialog("Bạn hãy nhập ngày.");
				this.txtNgayCTU.Focus();
				return false;
			}
			// A year that differs from frmParent.m_strNamBC is only a warning: answering Yes lets
			// validation continue.
			if (this.txtNgayCTU.Date_DatabaseType.Year.ToString() != frmParent.m_strNamBC && alert.showDialog("Năm nhập xuất phải giống với năm báo cáo, có muốn tiếp tục không?", alertStyle.questionYesNo) != DialogResult.Yes)
			{
				this.txtNgayCTU.Focus();
				return false;
			}
			if (this.txtNgayHT.isTextNull)
			{
				alert.showDialog("Bạn hãy nhập ngày hạch toán");
				this.txtNgayHT.Focus();
				return false;
			}
			if (this.txtNgayHT.Date_DatabaseType.Year.ToString() != frmParent.m_strNamBC && alert.showDialog("Năm hạch toán phải giống với năm báo cáo, có muốn tiếp tục không?", alertStyle.questionYesNo) != DialogResult.Yes)
			{
				this.txtNgayHT.Focus();
				return false;
			}
			// The CTGS number is checked only when its panel is visible and the text is not blank;
			// single quotes are doubled so the Select filter parses, e.g. A'1 becomes 'A''1'.
			if (this.pnlCTGS.Visible && this.txtSoCTGS.Text.Trim().Length > 0 && GetDM_CTGS().Select("SO_CTGS = '" + this.txtSoCTGS.Text.Replace("'", "''") + "'").Length == 0)
			{
				alert.showDialog("Số CTGS chưa đúng.");
				this.txtSoCTGS.Focus();
				return result;
			}
			if (this.pnlTTHoaDon.Visible && !CSupportMethod.checkDateValiedate(this.txtNgayHoaDon))
			{
				this.txtNgayHoaDon.isShowAlert = true;
				return false;
			}
			if (!this.cbbDTPN.IsValidate)
			{
				alert.showDialog(this.lblDTPN.Text + " chưa đúng.");
				return false;
			}
			this.cbbNVU.Focus();
			bool flag = false;
			isGhiDongThoi = false;
			int num = 0;
			// The checks inside this loop read the form's combo boxes rather than the row's cells,
			// so each row is first made current by moving CurrentCell onto it.
			while (num < this.dgrChiTiet.Rows.Count)
			{
				// Columns of features that are turned off are blanked on every row, so no leftover
				// values are saved for them.
				if (!SUDUNG_CLK)
				{
					this.dgrChiTiet.Rows[num].Cells["CHUONG_NO"].Value = "";
					this.dgrChiTiet.Rows[num].Cells["CHUONG_CO"].Value = "";
					this.dgrChiTiet.Rows[num].Cells["LOAIKHOAN_NO"].Value = "";
					this.dgrChiTiet.Rows[num].Cells["LOAIKHOAN_CO"].Value = "";
				}
				if (!SUDUNG_DINHKHOAN_DONGTHOI)
				{
					this.dgrChiTiet.Rows[num].Cells["TKNB_NO"].Value = "";
					this.dgrChiTiet.Rows[num].Cells["TKNB_CO"].Value = "";
				}
				if (!this.cbbPhongBan.Visible)
				{
					this.dgrChiTiet.Rows[num].Cells["PBAN_NO"].Value = "";
					this.dgrChiTiet.Rows[num].Cells["PBAN_CO"].Value = "";
				}
				this.dgrChiTiet.CurrentCell = this.dgrChiTiet.Rows[num].Cells[0];
				// Thousand separators are removed before the amount is parsed, so a value such as
				// 1,500 becomes 1500.
				decimal num2 = ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(this.dgrChiTiet.CurrentRow.Cells["SO_TIEN"].Value.ToString()));
				if (!CSupportMethod.CheckLogic(ref this.cbbTKCO, ref this.cbbTKNO))
				{
					return result;
				}
				if (SUDUNG_CLK)
				{
					if (!cbbCHUONG.IsValidate || this.cbbCHUONG.Text.Trim().Length == 0)
					{
						alert.showDialog("Bạn hãy chọn Mã chương.");
						this.cbbCHUONG.Focus();
						return result;
					}
				}
				if (SUDUNG_CLK)
				{
					if (!this.cbbLOAIKHOAN.IsValidate || this.cbbLOAIKHOAN.Text.Trim().Length == 0)
					{
						alert.showDialog("Bạn hãy chọn Mã loại khoản.");
						this.cbbLOAIKHOAN.Focus();
						return result;
					}
				}
				if (this.cbbPhongBan.Visible)
				{
					if (!this.cbbPhongBan.IsValidate || this.cbbPhongBan.Text.Trim().Length == 0)
					{
						alert.showDialog("Bạn hãy chọn Mã phòng ban.");
						this.cbbPhongBan.Focus();
						return result;
					}
				}
				// NB01 and NB02 voucher types skip this rule; every other type needs a valid debit
				// combo and at least one of debit or credit filled.
				if (this.cbbLoaiCTU.Text != "NB02" && this.cbbLoaiCTU.Text != "NB01" && (!this.cbbTKNO.IsValidate || (this.cbbTKNO.Text.Length == 0 && this.cbbTKCO.Text.Length == 0)))
				{
					alert.showDialog("Bạn hãy chọn Tài khoản nợ hoặc có.");
					this.cbbTKNO.Focus();
					return result;
				}
				if (!this.cbbTKNB_NO.IsValidate)
				{
					alert.showDialog("Bạn hãy chọn Tài khoản ngoài bảng nợ.");
					this.cbbTKNB_NO.Focus();
					return result;
				}
				if (!this.cbbTKNB_CO.IsValidate)
				{
					alert.showDialog("Bạn hãy chọn Tài khoản ngoài bảng có.");
					this.cbbTKNB_CO.Focus();
					return result;
				}
				if (!this.ucTK_MaDM_Left.IsValid())
				{
					return false;
				}
				if (!this.ucTK_MaDM_Right.IsValid())
				{
					return false;
				}
				// Currency, invoice and simultaneous-posting handling run only for rows with a
				// nonzero amount; zero rows are skipped later by InsertCTKT_NN.
				if (num2 != 0m)
				{
					if (this.chkNgoaiTe.Checked)
					{
						if (!this.cbbMaNTE.IsValidate || this.cbbMaNTE.Text.Length == 0)
						{
							alert.showDialog("Bạn hãy chọn Mã ngoại tệ.");
							this.cbbMaNTE.Focus();
							return false;
						}
						if (ConvertIFS.ToDecimal(this.txtTyGiaTT.TextBoxNumber.Value) == 0m)
						{
							alert.showDialog("Bạn hãy nhập tỷ giá > 0.");
							this.txtTyGiaTT.Focus();
							return false;
						}
					}
					else
					{
						// Without foreign currency, the foreign amount and rate of the row are
						// forced to zero.
						this.txtTienNTE.Value = 0;
						this.dgrChiTiet.CurrentRow.Cells["LUONG_NTE"].Value = "0";
						this.dgrChiTiet.CurrentRow.Cells["TYGIA_TTE"].Value = "0";
					}
					// With no invoice number, the invoice box is unchecked and the row's invoice
					// date is set to DBNull.
					if (this.txtSoHoaDon.Text.Trim().Length == 0)
					{
						this.chkTTHoaDon.Checked = false;
						this.dgrChiTiet.CurrentRow.Cells["NGAY_HDON"].Value = DBNull.Value;
					}
					// isGhiDongThoi becomes true if any nonzero row has GHIDONGTHOI equal to
					// "true" in any letter case; flag stops later rows from setting it again, and
					// the value is written into the header.
					if (this.dgrChiTiet.Rows[num].Cells["GHIDONGTHOI"].Value.ToString().ToLower().Equals("true") && !flag)
					{
						isGhiDongThoi = true;
						flag = true;
					}
				}
				num++;
			}
			// At least one row must have a nonzero amount; rows of 0, 0 and 0 fail here even
			// though each row passed the loop.
			bool flag2 = false;
			foreach (DataGridViewRow row in (IEnumerable)this.dgrChiTiet.Rows)
			{
				if (ConvertIFS.ToDecimal(CSupportMethod.removeSepaNumber(row.Cells["SO_TIEN"].Value.ToString())) != 0m)
				{
					flag2 = true;
					break;
				}
			}
			if (!flag2)
			{
				alert.showDialog("Bạn hãy nhập số tiền khác 0.");
				this.txtTienVND.Focus();
				return false;
			}
			if (this.txtSoCTU.Text.Trim().Length > 0)
			{
				string text = this.txtSoCTU.Text;
				string text2 = this.txtLAST_CTU.Text;
				// The duplicate-number lookup is skipped only when editing and the number equals
				// _soPhieuHienTai; a found duplicate still saves if the user answers Yes.
				if (action != ToolbarClick.Edit || !(_soPhieuHienTai == text))
				{
					result = IsExitsSO_CTU(LoaiCTU, this.txtSoCTU.Text, this.txtNgayCTU.Date_DatabaseType.Year);
					if (result && alert.showDialog("Số chứng từ này có rồi. Bạn có muốn lưu tiếp không?", alertStyle.questionYesNo) != DialogResult.Yes)
					{
						return false;
					}
				}
			}
			if (!checkLimitedRows())
			{
				return false;
			}
			// The voucher date is compared against frmParent.LimitedDate, and a date past that
			// limit blocks the save.
			if (check_Overdue30(this.txtNgayCTU.Text_DateDatabaseType, frmParent.LimitedDate))
			{
				alert.showDialog(frmParent.messageThongBaoHetHan);
				return false;
			}
			return true;
		}

		private bool SaveData()
		{
			bool flag = false;
			// A new connection and transaction are created on each save and stored in fields that
			// InsertCTKT, UpdateCTKT and the row helpers all pass on.
			connection = new NpgsqlConnection(frmParent.m_strCon);
			connection.Open();
			transaction = connection.BeginTransaction();
			DataTable data = new DataTable();
			this.dgrChiTiet.EndEdit();
			string text = this.txtSoCTU.Text;
			string s = this.txtLAST_CTU.Text;
			if (isUpdate)
			{
				// On edit, the voucher key is taken from the current row of the left list grid and
				// kept in key1.
				key1 = this.dgrLeft.CurrentRow.Cells["PR_KEY"].Value;
				flag = UpdateCTKT(key1);
				if (!flag)
				{
					transaction.Rollback();
					connection.Close();
					return flag;
				}
				// Old detail and SLGOC rows are deleted and then rewritten from the grid, so the
				// stored rows come to match the grid exactly.
				flag = DeleteCTKT_NN(key1);
				if (!flag)
				{
					transaction.Rollback();
					connection.Close();
					return flag;
				}
				flag = DeleteSLGOC(key1);
				if (!flag)
				{
					transaction.Rollback();
					connection.Close();
					return flag;
				}
				foreach (DataGridViewRow row in (IEnumerable)this.dgrChiTiet.Rows)
				{
					// For each row, the detail insert comes before the SLGOC insert, and either
					// failing rolls back the whole voucher, header update included.
					flag = InsertCTKT_NN(row);
					if (!flag)
					{
						transaction.Rollback();
						connection.Close();
						return flag;
					}
					flag = InsertSLGOC(row);
					if (!flag)
					{
						transaction.Rollback();
						connection.Close();
						return flag;
					}
				}
				// Commit runs only while the transaction is still tied to a connection.
				if (transaction.Connection != null)
				{
					transaction.Commit();
				}
				if (connection.State == ConnectionState.Open)
				{
					connection.Close();
				}
				// The log entry is written after commit and outside the transaction.
				CSupportMethod.insertToLOG(this.Text, EventsForLog.Edit, LoaiCTU, this.txtSoCTU.Text, this.txtNgayCTU.GetValue2(), ConvertIFS.ToDouble(this.txtTongVND.TextBoxNumber.Value));
				// The first list row with this PR_KEY is refreshed from _htbCTU_NXHH, which
				// GetHtbCTKT(key) filled during UpdateCTKT.
				DataRow obj = (this.dgrLeft.DataSource as DataTable).Select("PR_KEY = '" + key1.ToString() + "'")[0];
				AddValueToDataRow(obj, _htbCTU_NXHH, "MA_CTU");
				AddValueToDataRow(obj, _htbCTU_NXHH, "SO_CTU");
				AddValueToDataRow(obj, _htbCTU_NXHH, "NGAY_CTU");
				AddValueToDataRow(obj, _htbCTU_NXHH, "SO_TIEN");
				AddValueToDataRow(obj, _htbCTU_NXHH, "DIEN_GIAI");
				AddValueToDataRow(obj, _htbCTU_NXHH, "PR_KEY");
			}
			else
			{
				// The header insert result is checked before the line inserts run.
				flag = InsertCTKT();
				if (!flag)
				{
					transaction.Rollback();
					connection.Close();
					return flag;
				}
				foreach (DataGridViewRow row2 in (IEnumerable)this.dgrChiTiet.Rows)
				{
					flag = InsertCTKT_NN(row2);
					if (!flag)
					{
						transaction.Rollback();
						connection.Close();
						return flag;
					}
					flag = InsertSLGOC(row2);
					if (!flag)
					{
						transaction.Rollback();
						connection.Close();
						return flag;
					}
				}
				// The last used voucher number is recorded only for new vouchers, inside the same
				// transaction.
				flag = getDataIFS.UpdateLAST_CTU(this.cbbLoaiCTU.Text, this.txtSoCTU.Text, connection, ref transaction);
				if (!flag)
				{
					transaction.Rollback();
					connection.Close();
					return flag;
				}
				this.txtLAST_CTU.Text = text.ToString();
				if (transaction.Connection != null)
				{
					transaction.Commit();
				}
				if (connection.State == ConnectionState.Open)
				{
					connection.Close();
				}
				CSupportMethod.insertToLOG(this.Text, EventsForLog.Insert, LoaiCTU, this.txtSoCTU.Text, this.txtNgayCTU.GetValue2(), ConvertIFS.ToDouble(this.txtTongVND.TextBoxNumber.Value));
				// A copy of the detail table is kept before zero rows are removed, so it can be
				// restored if the removal empties the grid.
				data = (this.dgrChiTiet.DataSource as DataTable).Copy();
				DataTable dataTable = this.dgrLeft.DataSource as DataTable;
				DataRow dataRow = dataTable.NewRow();
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "MA_CTU");
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "SO_CTU");
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "NGAY_CTU");
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "SO_TIEN");
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "DIEN_GIAI");
				AddValueToDataRow(dataRow, _htbCTU_NXHH, "PR_KEY");
				// DA_DUYET here is the false value set by GetHtbCTKT.
				dataRow["DA_DUYET"] = DA_DUYET;
				dataRow["USER_NAME"] = frmParent.m_strUser;
				dataTable.Rows.Add(dataRow);
				// The newly appended list row is made current.
				this.dgrLeft.CurrentCell = this.dgrLeft.Rows[this.dgrLeft.Rows.Count - 1].Cells["SO_CTU"];
			}
			this.dgrChiTiet.ClearSelection();
			int num = this.dgrChiTiet.Rows.Count - 1;
			DataTable dataTable2 = this.dgrChiTiet.DataSource as DataTable;
			// Rows are removed from last to first so RemoveAt does not shift rows not yet visited;
			// amounts 5, 0 and 0 remove index 2 and then index 1.
			for (int num2 = num; num2 >= 0; num2--)
			{
				if (ConvertIFS.ToDecimal(CUtil.removeSepaNumber(dataTable2.Rows[num2]["SO_TIEN"].ToString())) == 0m)
				{
					dataTable2.Rows.RemoveAt(num2);
				}
			}
			this.dgrChiTiet.Refresh();
			// On edit the copy is still an empty table, so only a new voucher whose rows were all
			// zero gets its copy back.
			if (this.dgrChiTiet.Rows.Count == 0 && data.Rows.Count > 0)
			{
				this.dgrChiTiet.DataSource = data;
			}
			this.btnKeKhaiThue.Enabled = true;
			return flag;
		}

		private bool InsertCTKT()
		{
			string strTableName = "CTKT";
			return m_updateData.Insert(strTableName, GetHtbCTKT(), connection, ref transaction);
		}

		private bool UpdateCTKT(object key)
		{
			bool result = false;
			string strTableName = "CTKT";
			// The key is put in quotes in the where clause for the CTKT row.
			string strWhereClause = "\"PR_KEY\" = '" + key.ToString() + "'";
			// Any exception leaves the result false, which makes SaveData roll back.
			try
			{
				result = m_updateData.Update(strTableName, GetHtbCTKT(key), strWhereClause, connection, ref transaction);
			}
			catch (Exception)
			{
			}
			return result;
		}

		private Hashtable GetHtbCTKT()
		{
			Hashtable hashtable = new Hashtable();
			// Each helper call passes the column name, the control value, a fallback value and the
			// Npgsql type.
			UtilVTHH.AddValueToHashtable(hashtable, "MA_CTU", this.cbbLoaiCTU.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "SO_CTU", this.txtSoCTU.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_CTU", this.txtNgayCTU.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_HT", this.txtNgayHT.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
			UtilVTHH.AddValueToHashtable(hashtable, "SO_CTGS", this.txtSoCTGS.Text, "", NpgsqlDbType.Varchar);
			// NGAY_CTGS is passed as null when its date box is empty.
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_CTGS", this.txtNgayCTGS.isTextNull ? null : (object)this.txtNgayCTGS.GetValue2(), null, NpgsqlDbType.TimestampTZ);
			UtilVTHH.AddValueToHashtable(hashtable, "DIEN_GIAI", this.txtNoiDung.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "MA_DTPN", this.cbbDTPN.Text, null, NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "HO_TEN", this.txtTenDTPN.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "DIA_CHI", this.txtDiaChiDTPN.Text, "", NpgsqlDbType.Varchar);
			hashtable.Add("SO_TIEN", this.txtTongVND.TextBoxNumber.Value);
			hashtable.Add("USER_NAME", frmParent.m_strUser);
			// MA_DONVI is added only when a member unit code is set.
			if (frmParent.m_strMaDVthanhvien.Length > 0)
			{
				hashtable.Add("MA_DONVI", frmParent.m_strMaDVthanhvien);
			}
			hashtable.Add("GHIDONGTHOI", isGhiDongThoi);
			// A fresh PR_KEY is drawn for each call and also stored in key1; the hashtable is kept
			// in _htbCTU_NXHH for filling the list row after commit.
			hashtable.Add("PR_KEY", GetNextID("CTKT", "PR_KEY"));
			key1 = hashtable["PR_KEY"];
			hashtable.Add("NN_1N", 1);
			_htbCTU_NXHH = hashtable;
			DA_DUYET = false;
			return hashtable;
		}

		private Hashtable GetHtbCTKT(object key)
		{
			Hashtable hashtable = new Hashtable();
			UtilVTHH.AddValueToHashtable(hashtable, "MA_CTU", this.cbbLoaiCTU.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "SO_CTU", this.txtSoCTU.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_CTU", this.txtNgayCTU.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_HT", this.txtNgayHT.GetValue2(), DateTime.Now, NpgsqlDbType.TimestampTZ);
			// When _SoCTGS_SLGOC is true, SO_CTGS is left out of the update.
			if (!_SoCTGS_SLGOC)
			{
				UtilVTHH.AddValueToHashtable(hashtable, "SO_CTGS", this.txtSoCTGS.Text, "", NpgsqlDbType.Varchar);
			}
			UtilVTHH.AddValueToHashtable(hashtable, "NGAY_CTGS", this.txtNgayCTGS.isTextNull ? null : (object)this.txtNgayCTGS.GetValue2(), null, NpgsqlDbType.TimestampTZ);
			UtilVTHH.AddValueToHashtable(hashtable, "DIEN_GIAI", this.txtNoiDung.Text, "", NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "MA_DTPN", this.cbbDTPN.Text, null, NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "HO_TEN", this.txtTenDTPN.Text, null, NpgsqlDbType.Varchar);
			UtilVTHH.AddValueToHashtable(hashtable, "DIA_CHI", this.txtDiaChiDTPN.Text, "", NpgsqlDbType.Varchar);
			// Unlike the insert, the update writes no USER_NAME, MA_DONVI or NN_1N, and sets
			// SO_TIEN through AddDecimalValueToHashtable with 0 as the fallback.
			AddDecimalValueToHashtable(hashtable, "SO_TIEN", this.txtTongVND.TextBoxNumber.Value, 0);
			// int.Parse throws for a key that is not an integer; UpdateCTKT catches this and
			// returns false.
			hashtable.Add("PR_KEY", int.Parse(key.ToString()));
			hashtable.Add("GHIDONGTHOI", isGhiDongThoi);
			_htbCTU_NXHH = hashtable;
			// DA_DUYET is read from the current list row and later copied into the refreshed list
			// row.
			if (this.dgrLeft.CurrentRow != null)
			{
				DA_DUYET = ConvertIFS.ToBoolean(this.dgrLeft.CurrentRow.Cells["DA_DUYET"].Value);
			}
			return hashtable;
		}

		private bool InsertCTKT_NN(DataGridViewRow row)
		{
			bool result = false;
			string strTableName = "CTKT_NN";
			try
			{
				Hashtable hashtbDSach = GetHtbCTKT_NN(row);
				// A row with a zero amount counts as done and is not inserted, so empty grid rows
				// never block the save.
				if (ConvertIFS.ToDecimal(hashtbDSach["SO_TIEN"]) == 0m)
				{
					return true;
				}
				result = m_updateData.Insert(strTableName, hashtbDSach, connection, ref transaction);
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Builds the row hashtable like InsertCTKT_NN but has no zero-amount skip and no exception
		/// handling.
		/// </summary>
		private bool UpdateCTKT_NN(DataGridViewRow row)
		{
			string strTableName = "CTKT_NN";
			string strWhereClause = "";
			return m_updateData.Update(strTableName, GetHtbCTKT_NN(row), strWhereClause, connection, ref transaction);
		}
	}
}
