/*
 * Fills blank detail-grid cells and header combos with default codes, adds and deletes detail
 * rows, loads a CTU_DT01 header and its details by key, totals money and period columns, and wires
 * lookup forms to the combo boxes. Default codes are read through m_getData.GetMaNgamDinh and kept
 * in the strDEFA_* fields only when a row with that code exists in the matching combo's dataTable.
 * The shared fields action and strKey decide what deleting a row and changing the dgrLeft
 * selection do. Deletes in Edit mode run on base.m_updateData with the shared transaction, which
 * is committed or rolled back only when the last detail row is removed.
 */
using DANHMUC;
using IFS2008_Controls;
using Delegates = IFS2008_Controls.Delegates;
using IFS2008_DataAccess;
using IFS2008_Util;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
namespace KETOAN
{
	public partial class frmCNCT_DUTOAN : frmCNCT_KT_Parent
	{
		/// <summary>
		/// Runs only while action is not None. It calls getMaNgamDinh first so the strDEFA_* fields
		/// are current before any cell or combo is filled.
		/// </summary>
		private void loadMaNgamDinh()
		{
			try
			{
				if (this.action != frmCNCT_DUTOAN.Action.None)
				{
					bool flag = this.getMaNgamDinh();
					this.dgrDetail.booHandeCellValueChange = true;
					bool flag2 = this.checkSuDungCKL();
					// In per-row mode (rbChuongLoaiKhoan checked and checkSuDungCKL true) each
					// row's MA_NVON, MA_CHUONG and MA_LOAIKHOAN cells get defaults. Otherwise only
					// MA_NVON is set per row, and the chapter and loaikhoan defaults go into the
					// header combos.
					if (this.rbChuongLoaiKhoan.Checked && flag2)
					{
						foreach (DataGridViewRow dataGridViewRow in this.dgrDetail.Rows)
						{
							// The footer row is skipped because addNewRowToDgrDetail writes the
							// total label into its MA_TK cell.
							if (dataGridViewRow.Index != this.dgrDetail.intFootRowIndex)
							{
								if ("".Equals(dataGridViewRow.Cells["MA_NVON"].Value.ToString().Trim()))
								{
									dataGridViewRow.Cells["MA_NVON"].Value = this.strDEFA_NGUONVON;
								}
								// Only visible, blank cells are filled, so values the user already
								// typed are kept.
								if (dataGridViewRow.Cells["MA_CHUONG"].Visible && "".Equals(dataGridViewRow.Cells["MA_CHUONG"].Value.ToString().Trim()))
								{
									dataGridViewRow.Cells["MA_CHUONG"].Value = this.strDEFA_MACHUONG;
								}
								// flag is true only when getMaNgamDinh found a combo row for the
								// loaikhoan default. Without a match strDEFA_MALOAIKHOAN still
								// holds the code without its dotted prefix.
								if (flag && dataGridViewRow.Cells["MA_LOAIKHOAN"].Visible && "".Equals(dataGridViewRow.Cells["MA_LOAIKHOAN"].Value.ToString().Trim()))
								{
									dataGridViewRow.Cells["MA_LOAIKHOAN"].Value = this.strDEFA_MALOAIKHOAN;
								}
							}
						}
					}
					else
					{
						foreach (DataGridViewRow dataGridViewRow2 in this.dgrDetail.Rows)
						{
							if (dataGridViewRow2.Index != this.dgrDetail.intFootRowIndex && "".Equals(dataGridViewRow2.Cells["MA_NVON"].Value.ToString().Trim()))
							{
								dataGridViewRow2.Cells["MA_NVON"].Value = this.strDEFA_NGUONVON;
							}
						}
						if (flag2)
						{
							if ("".Equals(this.cbbCTU_DT01__MA_CHUONG.Text))
							{
								this.cbbCTU_DT01__MA_CHUONG.Text = this.strDEFA_MACHUONG;
							}
							if (flag && "".Equals(this.cbbCTU_DT01__MA_LOAIKHOAN.Text))
							{
								this.cbbCTU_DT01__MA_LOAIKHOAN.Text = this.strDEFA_MALOAIKHOAN;
							}
						}
					}
					this.dgrDetail.booHandeCellValueChange = false;
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Refreshes every strDEFA_* field and returns true only when checkSuDungCKL holds and a
		/// MA_LOAIKHOAN combo row matched the default. A default with no matching combo row becomes
		/// "". Any exception returns false.
		/// </summary>
		private bool getMaNgamDinh()
		{
			try
			{
				this.strDEFA_MADUAN = base.m_getData.GetMaNgamDinh("DEFA_MADUAN");
				DataRow[] array = this.cbbDM_DUAN.dataTable.Select(string.Format("MA_DUAN = '{0}'", this.strDEFA_MADUAN));
				if (array.Length == 0)
				{
					this.strDEFA_MADUAN = "";
				}
				this.strDEFA_MACTMT = base.m_getData.GetMaNgamDinh("DEFA_MACTMT");
				array = this.cbbDM_CTMT.dataTable.Select(string.Format("MA_CTMT = '{0}'", this.strDEFA_MACTMT));
				if (array.Length == 0)
				{
					this.strDEFA_MACTMT = "";
				}
				this.strDEFA_NGUONVON = base.m_getData.GetMaNgamDinh("DEFA_NGUONVON");
				array = this.cbbDM_NVON.dataTable.Select(string.Format("MA_NVON = '{0}'", this.strDEFA_NGUONVON));
				if (array.Length == 0)
				{
					this.strDEFA_NGUONVON = "";
				}
				bool result = false;
				if (this.checkSuDungCKL())
				{
					this.strDEFA_MACHUONG = base.m_getData.GetMaNgamDinh("DEFA_MACHUONG");
					array = this.cbbCTU_DT01__MA_CHUONG.dataTable.Select(string.Format("MA_CHUONG = '{0}'", this.strDEFA_MACHUONG));
					// Chapter default is kept only if the chapter combo contains it, the same
					// check as the three codes above.
					this.strDEFA_MACHUONG = ((array.Length != 0) ? this.strDEFA_MACHUONG : "");
					this.strDEFA_MALOAIKHOAN = base.m_getData.GetMaNgamDinh("DEFA_MALOAIKHOAN");
					if (this.cbbDM_LOAIKHOAN != null && this.cbbDM_LOAIKHOAN.dataTable != null)
					{
						foreach (DataRow dataRow in this.cbbDM_LOAIKHOAN.dataTable.Rows)
						{
							// Combo MA_LOAIKHOAN values are built as MA_LOAI, a dot, then
							// MA_LOAIKHOAN (see setDataTableForControl), so the stored default is
							// compared with the part after the dot. Example: default "123" and
							// combo row "A.123" make strDEFA_MALOAIKHOAN "A.123".
							string[] array2 = dataRow["MA_LOAIKHOAN"].ToString().Split(new char[]
							{
								'.'
							});
							// Rows without a dot are skipped, and the first match wins.
							if (array2.Length > 1 && array2[1].Equals(this.strDEFA_MALOAIKHOAN))
							{
								this.strDEFA_MALOAIKHOAN = dataRow["MA_LOAIKHOAN"].ToString();
								result = true;
								break;
							}
						}
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
				return false;
			}
		}
		/// <summary>
		/// Returns DM_CTGS rows for the year in frmParent.m_strNamBC, with NGAY_CTGS formatted
		/// DD/MM/YYYY. The table is cached in dtTableCTGS after the first call, so a later change
		/// of m_strNamBC is not reflected.
		/// </summary>
		private DataTable GetDM_CTGS()
		{
			if (this.dtTableCTGS == null)
			{
				// Quotes in the year are doubled so the value stays inside the SQL literal, and a
				// null year becomes "".
				string sqlCommand = "select \"SO_CTGS\",to_char(\"NGAY_CTGS\",'DD/MM/YYYY') AS \"NGAY_CTGS\",\"TEN_CTGS\" from \"DM_CTGS\" where to_char(\"NGAY_CTGS\",'YYYY') = '" + (frmParent.m_strNamBC ?? "").Replace("'", "''") + "'";
				this.dtTableCTGS = base.m_getData.GetDataTableBySql(sqlCommand);
			}
			return this.dtTableCTGS;
		}
		/// <summary>
		/// New rows get their defaults right after being added. The footer label is then rewritten,
		/// since loadMaNgamDinh leaves the footer alone.
		/// </summary>
		private void addNewRowToDgrDetail()
		{
			try
			{
				this.dgrDetail.addNewRow();
				this.dgrDetail.Focus();
				this.loadMaNgamDinh();
				// intFootRowIndex is -1 when the grid has no footer row.
				if (this.dgrDetail.intFootRowIndex > -1)
				{
					this.dgrDetail.Rows[this.dgrDetail.intFootRowIndex].Cells["MA_TK"].Value = "Tổng:";
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Acts on the row of the first selected cell and never on the footer. A row for which
		/// checkRowHasData is false is removed without asking, and nothing is written to the
		/// database.
		/// </summary>
		private void deleteRowOnDgrDetail()
		{
			try
			{
				if (this.dgrDetail.SelectedCells.Count > 0)
				{
					DataGridViewRow dataGridViewRow = this.dgrDetail.Rows[this.dgrDetail.SelectedCells[0].RowIndex];
					if (dataGridViewRow.Index != this.dgrDetail.intFootRowIndex)
					{
						if (CSupportMethod.checkRowHasData(dataGridViewRow))
						{
							string text = "Bạn có muốn xóa bản ghi này không?";
							// None does nothing. Edit removes unsaved rows (blank PR_KEY) only
							// from the grid and deletes saved rows from CTU_DT02. Any other action
							// removes the row from the grid only, after confirmation.
							switch (this.action)
							{
							case frmCNCT_DUTOAN.Action.None:
								break;
							case frmCNCT_DUTOAN.Action.Edit:
							{
								string text2 = dataGridViewRow.Cells["PR_KEY"].Value.ToString().Trim();
								if (text2.Equals(""))
								{
									if (IFS2008_Controls.alert.showDialog(text, alertStyle.OKCancel) == DialogResult.Yes)
									{
										this.dgrDetail.Rows.Remove(dataGridViewRow);
										// The total label is recomputed from SO_TIEN after
										// removal, so it never counts the deleted row.
										this.lblKetQuaTongCong.Text = this.sum("SO_TIEN").ToString();
									}
								}
								else if (this.dgrDetail.Rows.Count != 2)
								{
									// Because of the && operator, Delete runs only after the user
									// confirms. The grid row is removed only when Delete reports
									// success.
									if (IFS2008_Controls.alert.showDialog(text, alertStyle.OKCancel) == DialogResult.Yes && base.m_updateData.Delete("CTU_DT02", "\"PR_KEY\" = " + text2, base.m_updateData.m_dbConn, ref this.transaction))
									{
										this.dgrDetail.Rows.Remove(dataGridViewRow);
										this.lblKetQuaTongCong.Text = this.sum("SO_TIEN").ToString();
									}
								}
								else
								{
									text = "Đây là bản ghi cuối cùng của dự toán,\nxóa nó đồng nghĩa với việc dự toán này cũng bị xóa theo.Bạn có muốn xóa không?";
									if (IFS2008_Controls.alert.showDialog(text, alertStyle.OKCancel) == DialogResult.Yes)
									{
										try
										{
											if (base.m_updateData.Delete("CTU_DT02", "\"PR_KEY\" = " + text2, base.m_updateData.m_dbConn, ref this.transaction))
											{
												// The header CTU_DT01 row, keyed by strKey, is
												// deleted in the same transaction as its last detail
												// row. The grid row is removed before the header
												// result is checked.
												bool flag = base.m_updateData.Delete("CTU_DT01", "\"PR_KEY\" = " + this.strKey, base.m_updateData.m_dbConn, ref this.transaction);
												this.dgrDetail.Rows.Remove(dataGridViewRow);
												if (flag)
												{
													// After the commit the form resets: action becomes
													// None, the controls are cleared, and the matching
													// dgrLeft row is removed. The first still-selected
													// dgrLeft row, if any, is then loaded.
													this.transaction.Commit();
													this.action = frmCNCT_DUTOAN.Action.None;
													this.clearDataOnControl();
													this.lblKetQuaTongCong.Text = "0";
													this.dgrLeft.Rows.Remove(this.dgrLeft.Rows[this.dgrLeft.SelectedCells[0].RowIndex]);
													this.normalState();
													if (this.dgrLeft.RowCount > 0 && this.dgrLeft.SelectedRows.Count > 0)
													{
														this.loadDataToControl(this.dgrLeft.SelectedRows[0].Cells["PR_KEY"].Value.ToString());
													}
												}
												else
												{
													this.transaction.Rollback();
												}
											}
										}
										catch (Exception)
										{
											// Any exception rolls back both deletes. The finally
											// block then closes the connection on every path.
											this.transaction.Rollback();
										}
										finally
										{
											if (base.m_updateData.m_dbConn.State != ConnectionState.Closed)
											{
												base.m_updateData.m_dbConn.Close();
											}
										}
									}
								}
								break;
							}
							default:
								if (IFS2008_Controls.alert.showDialog(text, alertStyle.OKCancel) == DialogResult.Yes)
								{
									this.dgrDetail.Rows.Remove(dataGridViewRow);
									this.lblKetQuaTongCong.Text = this.sum("SO_TIEN").ToString();
								}
								break;
							}
						}
						else
						{
							this.dgrDetail.Rows.Remove(dataGridViewRow);
						}
					}
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Resets the header controls, with NGAY_CTU set to now and NGAY_CTGS blank. Chapter and
		/// loaikhoan defaults are read fresh from GetMaNgamDinh rather than from the strDEFA_*
		/// fields, so this works before getMaNgamDinh has ever run.
		/// </summary>
		private void clearDataOnControl()
		{
			this.txtCTU_DT01__SO_CTU.Clear();
			this.txtCTU_DT01__SO_CTGS.Clear();
			this.txtCTU_DT01__DIEN_GIAI.Clear();
			this.lblKetQuaTongCong.Text = "";
			this.dtbCTU_DT01__NGAY_CTU.Date_DatabaseType = DateTime.Now;
			this.dtbCTU_DT01__NGAY_CTGS.Text = "";
			if (this.checkSuDungCKL())
			{
				string mangamDinh = base.m_getData.GetMaNgamDinh("DEFA_MACHUONG");
				DataRow[] array = this.cbbCTU_DT01__MA_CHUONG.dataTable.Select(string.Format("MA_CHUONG = '{0}'", mangamDinh));
				this.cbbCTU_DT01__MA_CHUONG.Text = ((array.Length != 0) ? mangamDinh : "");
				// Cleared first so the combo stays blank when no dotted code matches the default.
				this.cbbCTU_DT01__MA_LOAIKHOAN.Text = "";
				string text = base.m_getData.GetMaNgamDinh("DEFA_MALOAIKHOAN");
				if (this.cbbDM_LOAIKHOAN != null)
				{
					foreach (DataRow dataRow in this.cbbDM_LOAIKHOAN.dataTable.Rows)
					{
						string[] array2 = dataRow["MA_LOAIKHOAN"].ToString().Split(new char[]
						{
							'.'
						});
						if (array2.Length > 1 && array2[1].Equals(text))
						{
							text = dataRow["MA_LOAIKHOAN"].ToString();
							this.cbbCTU_DT01__MA_LOAIKHOAN.Text = text;
							break;
						}
					}
				}
				// When checkSuDungCKL holds, the per-row mode radio is forced on.
				if (!this.rbChuongLoaiKhoan.Checked)
				{
					this.rbChuongLoaiKhoan.Checked = true;
				}
			}
		}
		/// <summary>
		/// Fills the header controls from the CTU_DT01 row whose PR_KEY is prKey, then loads its
		/// details through FR_KEY. Callers in this file pass the PR_KEY cell of a dgrLeft row.
		/// normalState runs even when no header row is found.
		/// </summary>
		private void loadDataToControl(string prKey)
		{
			try
			{
				DataTable dataTableBySqlWhere = base.m_getData.GetDataTableBySqlWhere("CTU_DT01", "\"PR_KEY\" = " + prKey);
				if (dataTableBySqlWhere.Rows.Count > 0)
				{
					this.txtCTU_DT01__SO_CTU.Text = dataTableBySqlWhere.Rows[0]["SO_CTU"].ToString();
					this.txtCTU_DT01__SO_CTGS.Text = dataTableBySqlWhere.Rows[0]["SO_CTGS"].ToString();
					this.txtCTU_DT01__DIEN_GIAI.Text = dataTableBySqlWhere.Rows[0]["DIEN_GIAI"].ToString();
					string text = dataTableBySqlWhere.Rows[0]["NGAY_CTU"].ToString();
					// An empty date blanks the control instead of reaching Convert.ToDateTime,
					// which would throw on "".
					if (!text.Equals(""))
					{
						this.dtbCTU_DT01__NGAY_CTU.Date_DatabaseType = Convert.ToDateTime(text);
					}
					else
					{
						this.dtbCTU_DT01__NGAY_CTU.Text = "";
					}
					// NGAY_CTGS is loaded only while the CTGS panel is shown.
					if (this.pnlCTGS.Visible)
					{
						string text2 = dataTableBySqlWhere.Rows[0]["NGAY_CTGS"].ToString();
						if (!text2.Equals(""))
						{
							this.dtbCTU_DT01__NGAY_CTGS.Date_DatabaseType = Convert.ToDateTime(text2);
						}
						else
						{
							this.dtbCTU_DT01__NGAY_CTGS.Text = "";
						}
					}
					this.cbbCTU_DT01__MA_LOAIDT.SelectedText = dataTableBySqlWhere.Rows[0]["MA_LOAIDT"].ToString();
					// booIsShowMonth is the inverse of checkCapNhatTheo and later tells tinhTong
					// whether to sum THANG_ or QUY_ columns. booHandeCheckedChanged on rbQuy is
					// raised while both radios are set and lowered afterwards.
					this.booIsShowMonth = !this.checkCapNhatTheo(prKey);
					this.rbQuy.booHandeCheckedChanged = true;
					this.rbThang.Checked = this.booIsShowMonth;
					this.rbQuy.Checked = !this.rbThang.Checked;
					this.rbQuy.booHandeCheckedChanged = false;
					this.loadDataToDgrDetail("WHERE \"FR_KEY\" = " + prKey);
					// Header chapter and loaikhoan are shown only outside per-row mode. The
					// loaikhoan combo is matched on the part after the dot in column 0, the same
					// rule used in getMaNgamDinh.
					if (!this.rbChuongLoaiKhoan.Checked)
					{
						this.cbbCTU_DT01__MA_CHUONG.SelectedText = dataTableBySqlWhere.Rows[0]["MA_CHUONG"].ToString();
						this.cbbCTU_DT01__MA_LOAIKHOAN.Text = "";
						for (int i = 0; i < this.cbbCTU_DT01__MA_LOAIKHOAN.dataTable.Rows.Count; i++)
						{
							if (this.cbbCTU_DT01__MA_LOAIKHOAN.dataTable.Rows[i][0].ToString().Split(new char[]
							{
								'.'
							})[1].Equals(dataTableBySqlWhere.Rows[0]["MA_LOAIKHOAN"].ToString()))
							{
								this.cbbCTU_DT01__MA_LOAIKHOAN.Text = this.cbbCTU_DT01__MA_LOAIKHOAN.dataTable.Rows[i][0].ToString();
								break;
							}
						}
					}
				}
				this.normalState();
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Sums one row's period columns, chosen by booIsShowMonth. Hidden or blank cells, and
		/// cells that fail conversion, add zero. The outer catch only writes to the console and
		/// returns the sum so far.
		/// </summary>
		private decimal tinhTong(DataGridViewRow row)
		{
			decimal num = default(decimal);
			try
			{
				if (!this.booIsShowMonth)
				{
					// Quarter mode: num2 takes 10, 7, 4, 1, which gives four passes while i counts
					// down. The columns read are QUY_4, QUY_3, QUY_2, QUY_1.
					int i = 4;
					for (int num2 = 10; num2 > 0; num2 -= 3)
					{
						string columnName = "QUY_" + i.ToString();
						decimal num3 = default(decimal);
						try
						{
							char c = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
							string text = row.Cells[columnName].Value.ToString().Trim();
							// A value ending in the culture decimal separator followed by "00" is
							// cut to the part before it. Example: with "." as separator, "1500.00"
							// splits into "1500" and "00" and becomes "1500".
							if (text.Contains(c.ToString()) && text.Split(new char[]
							{
								c
							})[text.Split(new char[]
							{
								c
							}).Length - 1].Equals("00"))
							{
								text = text.Split(new char[]
								{
									c
								})[text.Split(new char[]
								{
									c
								}).Length - 2];
							}
							if (row.Cells[columnName].Visible && !row.Cells[columnName].Value.ToString().Trim().Equals(""))
							{
								num3 = Convert.ToDecimal(IFS2008_TextBoxNumber.ReplaceSotheoHeThong(text));
							}
						}
						catch (Exception ex)
						{
							WELTADOR.ExceptionHandler.Process(ex);
						}
						finally
						{
							// The finally block adds num3 even after an exception. num3 is
							// assigned only by a successful conversion, so a failed cell adds
							// zero.
							num += num3;
						}
						i--;
					}
				}
				else
				{
					// Month mode reads THANG_12 down to THANG_01, padding numbers below 10 with a
					// leading zero. Example: 9 gives THANG_09.
					for (int num4 = 12; num4 > 0; num4--)
					{
						string text2 = "THANG_";
						text2 += ((num4 < 10) ? ("0" + num4.ToString()) : num4.ToString());
						decimal num5 = default(decimal);
						try
						{
							char c2 = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
							string text3 = row.Cells[text2].Value.ToString().Trim();
							if (text3.Contains(c2.ToString()) && text3.Split(new char[]
							{
								c2
							})[text3.Split(new char[]
							{
								c2
							}).Length - 1].Equals("00"))
							{
								text3 = text3.Split(new char[]
								{
									c2
								})[text3.Split(new char[]
								{
									c2
								}).Length - 2];
							}
							num5 = ((row.Cells[text2].Visible && !row.Cells[text2].Value.ToString().Trim().Equals("")) ? Convert.ToDecimal(CSupportMethod.removeSepaNumber(text3)) : decimal.Zero);
						}
						catch (Exception ex2)
						{
							WELTADOR.ExceptionHandler.Process(ex2);
						}
						finally
						{
							num += num5;
						}
					}
				}
			}
			catch (Exception ex3)
			{
				Console.WriteLine(ex3.ToString());
			}
			return num;
		}
		/// <summary>
		/// Totals column colName over all rows except the footer. It uses the same trailing ".00"
		/// trimming as tinhTong, and hidden, blank or unconvertible cells count as zero. Callers
		/// use it for the SO_TIEN total label.
		/// </summary>
		private decimal sum(string colName)
		{
			decimal num = default(decimal);
			foreach (DataGridViewRow dataGridViewRow in this.dgrDetail.Rows)
			{
				decimal num2 = default(decimal);
				try
				{
					char c = Convert.ToChar(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
					string text = dataGridViewRow.Cells[colName].Value.ToString().Trim();
					if (text.Contains(c.ToString()) && text.Split(new char[]
					{
						c
					})[text.Split(new char[]
					{
						c
					}).Length - 1].Equals("00"))
					{
						text = text.Split(new char[]
						{
							c
						})[text.Split(new char[]
						{
							c
						}).Length - 2];
					}
					if (dataGridViewRow.Cells[colName].Visible && !dataGridViewRow.Cells[colName].Value.ToString().Trim().Equals("") && dataGridViewRow.Index != this.dgrDetail.intFootRowIndex)
					{
						num2 = Convert.ToDecimal(CSupportMethod.removeSepaNumber(text));
					}
				}
				catch (Exception ex)
				{
					WELTADOR.ExceptionHandler.Process(ex);
				}
				finally
				{
					num += num2;
				}
			}
			return num;
		}
		private bool checkSaveByKMCP()
		{
			return CSupportMethod.checkColumnHasData(this.dgrDetail, "MA_KMCP");
		}
		/// <summary>
		/// Clears the header controls and removes the current dgrLeft row. Only when dgrLeft
		/// becomes empty are all detail rows removed, from the last index down so the remaining
		/// indexes stay valid.
		/// </summary>
		private void clearAll()
		{
			try
			{
				this.clearDataOnControl();
				this.dgrLeft.Rows.Remove(this.dgrLeft.CurrentRow);
				if (this.dgrLeft.Rows.Count == 0)
				{
					for (int i = this.dgrDetail.RowCount - 1; i >= 0; i--)
					{
						this.dgrDetail.Rows.RemoveAt(i);
						// strKey is cleared inside the loop, so it keeps its value if dgrDetail
						// already had no rows.
						this.strKey = "";
					}
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Every combo in arrlstCbbs gets the hint-label focus handlers and F9 as its lookup key.
		/// All except the chapter and loaikhoan combos open their list form through
		/// openFrmDM_cbbTop. Handlers are added with +=, so calling this twice attaches them twice.
		/// </summary>
		private void addEventsForCbbs()
		{
			try
			{
				foreach (IFS2008_cbbListview_Label iFS2008_cbbListview_Label in this.arrlstCbbs)
				{
					if (!iFS2008_cbbListview_Label.Name.Equals(this.cbbCTU_DT01__MA_CHUONG.Name) && !iFS2008_cbbListview_Label.Name.Equals(this.cbbCTU_DT01__MA_LOAIKHOAN.Name))
					{
						iFS2008_cbbListview_Label.openForm = new Delegates.openFormHandle(this.openFrmDM_cbbTop);
					}
					iFS2008_cbbListview_Label.gotFocusDelegate += new Delegates.gotFocusHandler(this.HienLabelGoiY);
					iFS2008_cbbListview_Label.lostFocusDelegate += new Delegates.gotFocusHandler(this.AnLabelGoiY);
					iFS2008_cbbListview_Label.keyHotLsv = "F9";
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Callback that a lookup form uses, through IFS2008_DataGridView.Setvalue, to hand back
		/// the chosen code ma. The loaikhoan combo matches ma against the part after the dot. Other
		/// combos accept ma only when checkValue1 or checkValue allows it, and otherwise show a
		/// refusal message.
		/// </summary>
		private void setTextForControl(object sender, string ma)
		{
			try
			{
				if (sender != null)
				{
					// GetType() is compared exactly, so subclasses of either combo type are
					// ignored.
					if (sender.GetType() == typeof(IFS2008_cbbListview_Label))
					{
						IFS2008_cbbListview_Label iFS2008_cbbListview_Label = (IFS2008_cbbListview_Label)sender;
						bool flag = false;
						if (iFS2008_cbbListview_Label.Name.Equals(this.cbbCTU_DT01__MA_LOAIKHOAN.Name))
						{
							foreach (DataRow dataRow in this.cbbCTU_DT01__MA_LOAIKHOAN.dataTable.Rows)
							{
								if (dataRow[0].ToString().Split(new char[]
								{
									'.'
								})[1].Equals(ma))
								{
									this.cbbCTU_DT01__MA_LOAIKHOAN.Text = dataRow[0].ToString();
									flag = true;
									break;
								}
							}
						}
						else if (iFS2008_cbbListview_Label.checkValue1(ma))
						{
							iFS2008_cbbListview_Label.Text = ma;
							flag = true;
						}
						if (!flag)
						{
							alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.OK);
						}
						else
						{
							iFS2008_cbbListview_Label.Focus();
						}
					}
					else if (sender.GetType() == typeof(IFS2008_cbbListview))
					{
						IFS2008_cbbListview iFS2008_cbbListview = (IFS2008_cbbListview)sender;
						if (iFS2008_cbbListview.checkValue(ma))
						{
							iFS2008_cbbListview.Text = ma;
							iFS2008_cbbListview.Focus();
						}
						else
						{
							alert.showDialog("Bạn không được phép chọn giá trị này", alertStyle.OK);
						}
					}
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Any sender that is not exactly IFS2008_cbbListview is cast as the label combo. The
		/// static IFS2008_DataGridView fields are set before the form opens so the form can call
		/// setTextForControl back with this sender.
		/// </summary>
		private void openfrmDM_cbbInGrid(object sender, string formName)
		{
			string text = "";
			string text2 = "";
			try
			{
				if (!sender.GetType().ToString().Equals("IFS2008_Controls.IFS2008_cbbListview"))
				{
					text = ((IFS2008_cbbListview_Label)sender).FormName;
					text2 = ((IFS2008_cbbListview_Label)sender).Text;
				}
				else
				{
					text = ((IFS2008_cbbListview)sender).FormName;
					text2 = ((IFS2008_cbbListview)sender).Text;
				}
				IFS2008_DataGridView.objOpent = sender;
				IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(this.setTextForControl);
				frmDANHMUC_Parent.OpenFormByName(text, base.ParentForm, sender);
				// Jumps the opened form to the combo's current text.
				frmDANHMUC_Parent.DM_DelegateJump(sender, text2);
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// The MA_LOAIDT combo never opens a lookup form from here.
		/// </summary>
		private void openFrmDM_cbbTop(object sender, string formName)
		{
			try
			{
				if (!object.Equals(sender, this.cbbCTU_DT01__MA_LOAIDT))
				{
					IFS2008_cbbListview_Label iFS2008_cbbListview_Label = (IFS2008_cbbListview_Label)sender;
					IFS2008_DataGridView.objOpent = sender;
					IFS2008_DataGridView.Setvalue = new IFS2008_DataGridView.DlgSetValue(this.setTextForControl);
					frmDANHMUC_Parent.OpenFormByName(iFS2008_cbbListview_Label.FormName, base.ParentForm, sender);
					if (frmDANHMUC_Parent.DM_DelegateJump != null)
					{
						frmDANHMUC_Parent.DM_DelegateJump(iFS2008_cbbListview_Label, iFS2008_cbbListview_Label.Text.Trim());
					}
					// Each call appends setDataTableForControl to DM_Delegate through
					// Delegate.Combine, and nothing in this file removes it.
					frmDANHMUC_Parent.DM_Delegate = (frmDANHMUC_Parent.DM_DelegateHandel)Delegate.Combine(frmDANHMUC_Parent.DM_Delegate, new frmDANHMUC_Parent.DM_DelegateHandel(this.setDataTableForControl));
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Receives a refreshed list from a lookup form, a frmParent whose objOpen is the combo
		/// that opened it, and installs it on that combo. The loaikhoan combo is instead requeried
		/// from DM_LOAIKHOAN so its values keep the dotted MA_LOAI.MA_LOAIKHOAN form that the other
		/// methods split on.
		/// </summary>
		private void setDataTableForControl(object sender, DataTable dtTable)
		{
			try
			{
				frmParent frmParent = (frmParent)sender;
				if (frmParent.objOpen != null)
				{
					if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview))
					{
						((IFS2008_cbbListview)frmParent.objOpen).dataTable = dtTable;
					}
					else if (frmParent.objOpen.GetType() == typeof(IFS2008_cbbListview_Label))
					{
						IFS2008_cbbListview_Label iFS2008_cbbListview_Label = (IFS2008_cbbListview_Label)frmParent.objOpen;
						if (iFS2008_cbbListview_Label.Name == "cbbCTU_DT01__MA_LOAIKHOAN")
						{
							this.cbbCTU_DT01__MA_LOAIKHOAN.dataTable = base.m_getData.GetDataTableBySql("SELECT (\"MA_LOAI\" || '.' || \"MA_LOAIKHOAN\") AS \"MA_LOAIKHOAN\", \"TEN_LOAIKHOAN\" FROM \"DM_LOAIKHOAN\" WHERE \"SPLITS\"='FALSE'");
						}
						else
						{
							iFS2008_cbbListview_Label.dataTable = dtTable;
						}
					}
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Handles a dgrLeft selection change. booHandleDgrLeft blocks re-entry while save or
		/// selectNextCell moves the selection. With a pending action it asks whether to save before
		/// loading the newly selected record.
		/// </summary>
		private void confirmBeforeChange()
		{
			try
			{
				if (this.dgrLeft.CurrentCell != null && this.dgrLeft.SelectedCells.Count > 0 && !this.booHandleDgrLeft)
				{
					this.intDgrLeftCurrentRowIndex = (this.btnGoTo.booBtnIsClicked ? this.dgrLeft.SelectedCells[0].RowIndex : this.dgrLeft.CurrentCell.RowIndex);
					if (this.action != frmCNCT_DUTOAN.Action.None)
					{
						// With btnGoTo clicked, successive calls take intRunTime from 0 to 1, 2
						// and 3. The next call wraps it to 0 and clears the click flag, and the
						// prompt is skipped only while intRunTime is 3.
						if (this.btnGoTo.booBtnIsClicked)
						{
							this.intRunTime++;
							if (this.intRunTime == 4)
							{
								this.intRunTime = 0;
								this.btnGoTo.booBtnIsClicked = false;
							}
						}
						else if (this.intDgrLeftPreviewRowIndex == this.intDgrLeftCurrentRowIndex)
						{
							this.intRunTime = 0;
						}
						if (this.dgrLeft.SelectedCells.Count > 0)
						{
							bool flag = false;
							if (this.intRunTime < 3)
							{
								// Yes saves under the re-entry guard, and flag becomes the save
								// result. No reloads the selected record and drops the unsaved
								// edits.
								flag = (IFS2008_Controls.alert.showDialog("Bạn có muốn lưu dữ liệu lại không?", alertStyle.OKCancel) == DialogResult.Yes);
								if (flag)
								{
									this.booHandleDgrLeft = true;
									flag = this.save(true);
									this.booHandleDgrLeft = false;
								}
								else
								{
									this.strKey = this.dgrLeft["PR_KEY", this.intDgrLeftCurrentRowIndex].Value.ToString();
									this.loadDataToControl(this.strKey);
								}
							}
							if (flag)
							{
								this.strKey = this.dgrLeft["PR_KEY", this.intDgrLeftCurrentRowIndex].Value.ToString();
								this.loadDataToControl(this.strKey);
							}
							else if (this.action == frmCNCT_DUTOAN.Action.Edit)
							{
								this.booHandleDgrLeft = true;
								this.intDgrLeftCurrentRowIndex = this.intDgrLeftPreviewRowIndex;
								this.dgrLeft.selectNextCell(0, this.intDgrLeftPreviewRowIndex);
								this.booHandleDgrLeft = false;
							}
						}
					}
					else
					{
						// With no pending action, the selected record loads directly and the GoTo
						// counter restarts.
						this.strKey = this.dgrLeft["PR_KEY", this.intDgrLeftCurrentRowIndex].Value.ToString();
						this.loadDataToControl(this.strKey);
						this.intRunTime = 0;
					}
				}
				else if (this.action != frmCNCT_DUTOAN.Action.None)
				{
					if (IFS2008_Controls.alert.showDialog("Bạn có muốn lưu dữ liệu lại không?", alertStyle.OKCancel) == DialogResult.Yes)
					{
						this.save(false);
					}
					else
					{
						this.action = frmCNCT_DUTOAN.Action.None;
					}
				}
			}
			catch (Exception ex)
			{
				WELTADOR.ExceptionHandler.Process(ex);
			}
		}
		/// <summary>
		/// Paired with HienLabelGoiY in addEventsForCbbs; clears the hint text when a combo loses
		/// focus.
		/// </summary>
		private void AnLabelGoiY(object sender)
		{
			this.lblNote.Text = "";
		}
	}
}
