/*
 * Creates or edits one report group row in the DM_BAOCAO table. When MaNhom is left null, OK
 * inserts a row under a random unused KEY. When MaNhom is set, Load fills the fields from that row
 * and OK updates it. Each write is mirrored into the DataTable passed through dtDM_BAOCAO, which
 * must be set first. InsertNhomByCode runs the same insert without the dialog and returns the new
 * key.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DynamicReport
{
	public partial class frmDM_BAOCAO_ThemNhom : frmDReport_Parent
	{
		/// <summary>
		/// Holds the KEY made by the last insert; GetHtbDM_BAOCAO writes it and InsertNhomByCode
		/// hands it back.
		/// </summary>
		private string maDanhMucCha = "";
		private string _TenNhom;
		private string _MaNhom;
		private DataTable _dtDM_BAOCAO;
		private bool isInsertByCode;

		public DataTable dtDM_BAOCAO { set { _dtDM_BAOCAO = value; } }
		public string TenNhom { set { _TenNhom = value; } }
		public string MaNhom { set { _MaNhom = value; } }

		public frmDM_BAOCAO_ThemNhom()
		{
			InitializeComponent();
			this.Text = "Them nhom bao cao";
		}

		private void frmDM_BAOCAO_ThemNhom_Load(object sender, EventArgs e)
		{
			// Shows the checkbox only when the trimmed, lowercased group name is "dev", so " Dev "
			// matches.
			if (GetNhomQuyen().ToLower().Trim() == "dev")
				chkHidden.Visible = true;
			else
				chkHidden.Visible = false;
			if (_MaNhom != null)
				GanThongTin();
			
		}

		private void GanThongTin()
		{
			DataTable _dt = GetBieuByMaBieu(_MaNhom);
			if (_dt.Rows.Count > 0)
			{
				txtTenBieu.Text = _dt.Rows[0]["TEN_BIEU"].ToString();
				txtSoThuTu.Text = _dt.Rows[0]["SORTINDEX"].ToString();
				bool _HIDDEN = false;
				try
				{
					// A missing or non-boolean HIDDEN value makes Parse throw, leaving the box
					// unchecked.
					_HIDDEN = bool.Parse(_dt.Rows[0]["HIDDEN"].ToString());
				}
				catch { }
				chkHidden.Checked = _HIDDEN;
			}
		}

		private void btnBoQua_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnDongY_Click(object sender, EventArgs e)
		{
			// A null key means a new group. An exception from either path propagates, so Close is
			// skipped.
			if (_MaNhom == null)
				DM_BAOCAO_Insert();
			else
				DM_BAOCAO_Update();
			this.Close();
		}

		private void DM_BAOCAO_Update()
		{
			string tableName = "DM_BAOCAO";
			Hashtable htbDM_BAOCAO = GetHtbDM_BAOCAO();
			try
			{
				// The hashtable has no KEY here, because GetHtbDM_BAOCAO adds one only for
				// inserts, so the row key is never rewritten.
				m_updateData.Update(tableName, htbDM_BAOCAO, "\"KEY\" = '" + EscapeSql(_MaNhom) + "'");
				UpdateRowToDataTableDM_BaoCao(htbDM_BAOCAO);
				alert.showDialog("Thành công.", alertStyle.Information);
			}
			catch (Exception Err)
			{
				throw Err;
			}
		}
		/// <summary>
		/// Needs _MaNhom to be null, so that a KEY is generated, and dtDM_BAOCAO to be set, because
		/// the insert also adds a cached row.
		/// </summary>
		public void InsertNhomByCode(string tenbieu,string soThuTu,ref string maCha)
		{
			isInsertByCode = true;
			this.txtSoThuTu.Text = soThuTu;
			this.txtTenBieu.Text = tenbieu;
			DM_BAOCAO_Insert();
			maCha = maDanhMucCha;
			isInsertByCode = false;
		}
		public void DM_BAOCAO_Insert()
		{
			string tableName = "DM_BAOCAO";
			Hashtable htbDM_BAOCAO = GetHtbDM_BAOCAO();
			try
			{
				m_updateData.Insert(tableName, htbDM_BAOCAO);				
				AddRowToDataTableDM_BaoCao(htbDM_BAOCAO);
				alert.showDialog("Thành công.", alertStyle.Information);
			}
			catch (Exception Err)
			{
				throw Err;
			}
		}
		private void AddRowToDataTableDM_BaoCao(Hashtable htb)
		{
			DataRow newRow = _dtDM_BAOCAO.NewRow();
			newRow["KEY"] = htb["KEY"];
			newRow["LEVEL"] = 0;
			newRow["HIDDEN"] = false;
			newRow["TEN_BIEU"] = htb["TEN_BIEU"];
			newRow["SORTINDEX"] = htb["SORTINDEX"];
			_dtDM_BAOCAO.Rows.Add(newRow);
		}
		private void UpdateRowToDataTableDM_BaoCao(Hashtable htb)
		{
			// Indexing [0] assumes the cached table holds this key; otherwise it throws after the
			// database was already updated.
			DataRow updRow = _dtDM_BAOCAO.Select("KEY = '" + _MaNhom + "'")[0];
			updRow["TEN_BIEU"] = htb["TEN_BIEU"];
			updRow["SORTINDEX"] = htb["SORTINDEX"];
		}

		private Hashtable GetHtbDM_BAOCAO()
		{
			Hashtable htb = new Hashtable();
			if (_MaNhom == null)
			{
				htb.Add("KEY", CreateKEY());
				maDanhMucCha = htb["KEY"].ToString();
			}
			htb.Add("MA_BIEU", "");
			htb.Add("TEN_BIEU", txtTenBieu.Text);
			htb.Add("LEVEL", 0);
			// Uses the numeric control's Value rather than its Text.
			htb.Add("SORTINDEX", txtSoThuTu.Value);
			htb.Add("HIDDEN", chkHidden.Checked);
			return htb;
		}
		private string CreateKEY()
		{
			Random ra = new Random();
			// The first try draws from 0 to 9999999; retries after a collision use the full
			// non-negative int range.
			int number = ra.Next(10000000);
			bool isKey = IsExits("DM_BAOCAO", "KEY", "", number.ToString(), false);
			while (isKey)
			{
				number = ra.Next();
				isKey = IsExits("DM_BAOCAO", "KEY", "", number.ToString(), false);
			}
			return number.ToString();
		}
		private bool IsExits(string tableName,string columnName, object oldKey, object newKey, bool isUpdate)
		{
			bool isReturn = false;
			string checkNewKey = "";

			// oldKey only matters in the isUpdate query.
			if (oldKey != null)
				oldKey = oldKey.ToString().Replace("'", "''").Replace(@"\", @"\\");

			newKey = newKey.ToString().Replace("'", "''").Replace(@"\", @"\\");

			checkNewKey = isUpdate
				? "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "' and  \"" + columnName + "\" <>'" + oldKey + "'"
				: "Select \"" + columnName + "\" FROM \"" + tableName + "\" WHERE \"" + columnName + "\" ='" + newKey + "'";
			DataSet ds = m_getData.GetDataSetBySql(checkNewKey);
			// True when the query returns at least one row.
			if (ds.Tables.Count > 0)
			{
				if (ds.Tables[0].Rows.Count > 0)
					isReturn = true;
			}
			return isReturn;
		}

		private DataTable GetBieuByMaBieu(string maBieu)
		{
			string query = @"select ""KEY"", ""MA_BIEU"", ""SORTINDEX"", ""TEN_BIEU"", ""TITLE"", ""HIDDEN"" from ""DM_BAOCAO"" where ""KEY"" = '" + EscapeSql(maBieu) + @"'";
			return m_getData.GetDataTableBySql(query);
		}

		private string GetNhomQuyen()
		{
			string query = @"SELECT ""POSGROUP_NAME"" FROM ""USER_POSGROUP"" inner join ""POS_GROUP"" on ""USER_POSGROUP"".""POSGROUP_ID"" = ""POS_GROUP"".""POSGROUP_ID"" where ""USER_ID"" = '" + EscapeSql(frmParent.m_strUserID) + @"'";
			return m_getData.GetDataAsString(query);
		}

		private static string EscapeSql(string value)
		{
			// Doubles quotes and backslashes, so O'Brien becomes O''Brien; null stays null.
			return value == null ? null : value.Replace("'", "''").Replace(@"\", @"\\");
		}
	}
}
