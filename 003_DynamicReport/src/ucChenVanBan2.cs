/*
 * Loads the FD_FLD rows of one report code (keyValue) into an editable grid and writes them back
 * by UNIQUEID. BindDgr fills the DataTable "TB", hides the raw bound columns and inserts unbound
 * combo columns beside them. A 500 ms timer started on Load then copies the bound values into the
 * combos, hides rows whose COMMENT is empty and sets the add and delete buttons. Edits in a combo
 * flow back to its bound column through dgr_CellValueChanged, and a sort reruns the timer's
 * refresh. Add reveals a hidden row, delete clears a row and nulls its columns in the database at
 * once, and SaveData writes every table row through frm.m_updateData.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using WELTADOR;
using IFS2008_Controls;
using WELTADOR.Data.DynamicReport;

namespace DynamicReport
{
    public partial class ucChenVanBan2 : UserControl
    {
        /// <summary>
        /// MA_BIEU value passed as the query parameter in BindDgr. Load runs that query, so a
        /// caller must set this before the control is loaded.
        /// </summary>
        public object keyValue = "B06_2H";
        object reportType;
        /// <summary>
        /// Supplies m_updateData, which SaveData and btnXoa_Click both call, so it must be assigned
        /// before either can run.
        /// </summary>
        public frmDReport_Parent frm;
        /// <summary>
        /// False until a full refresh in timer1_Tick has finished. The timer stops itself on the
        /// first tick that finds it true, and dgr_CellValueChanged checks it before starting a
        /// refresh after a sort.
        /// </summary>
        bool isLoadCbo = false;
        /// <summary>
        /// Adapter for the FD_FLD query. Its DataSet ds holds table "TB", which is the grid's
        /// DataSource and the table SaveData walks.
        /// </summary>
        NpgsqlDataAdapter adt;
        /// <summary>
        /// Rebuilt, together with ds1, on every call to GetNguonSoLieuAsDataTable.
        /// </summary>
        NpgsqlDataAdapter adt1;
        DataSet ds;
        DataSet ds1;
        /// <summary>
        /// Chooses the GHI_CHU filter and sort order in GetNguonSoLieuAsDataTable. BindDgr reads it
        /// during Load, so set it before then.
        /// </summary>
        public string _PhanHe = "";
        public ucChenVanBan2()
        {
            InitializeComponent();
            // Decimal format from the parent form, set before BindDgr registers its decimal
            // columns.
            dgr.TypeDecimal = frmParent.m_strDecimal;
        }
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

        }
        private void ucChenVanBan2_Load(object sender, EventArgs e)
        {
            // BindDgr leaves dgr hidden. Only the timer's refresh fills the combo columns, hides
            // the empty rows and shows the grid again.
            BindDgr();
            // The timer is a local, so the only way it is stopped is through the sender argument
            // inside the tick handler.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += new EventHandler(timer1_Tick);
            timer.Start();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The stop happens on the tick after the first full refresh, but the body below still
            // runs on that tick, so the timer refreshes at least twice. Calls with a null sender
            // only come after isLoadCbo has been set false, so they never reach Stop.
            if (isLoadCbo)
            {
                (sender as Timer).Stop();
            }
            // Every row is copied, hidden ones included, so a row that is revealed later already
            // shows its stored choices.
            for (int i = 0; i < dgr.Rows.Count; i++)
            {
                try
                {
                    // The combo columns are unbound, so every refresh copies each value from its
                    // hidden bound column. If the text ALIGNMENT does not convert, for example a DBNull,
                    // the row gets position 0 and the remaining copies for that row are skipped.
                    dgr.Rows[i].Cells["ALIGNMENT2"].Value = Convert.ToInt32(dgr.Rows[i].Cells["ALIGNMENT"].Value);
                    // The source combo uses FIELD_ID_VB as its value member, so the raw string
                    // stored in the row selects the matching source item.
                    dgr.Rows[i].Cells["NGUON_SL2"].Value = dgr.Rows[i].Cells["FIELD_ID_VB"].Value;
                    dgr.Rows[i].Cells["THOI_GIAN2"].Value = dgr.Rows[i].Cells["THOI_GIAN_VB"].Value;
                    dgr.Rows[i].Cells["BORDERSTYLE_LEFT2"].Value = dgr.Rows[i].Cells["BORDERSTYLE_LEFT"].Value;
                    dgr.Rows[i].Cells["BORDERSTYLE_RIGHT2"].Value = dgr.Rows[i].Cells["BORDERSTYLE_RIGHT"].Value;
                    dgr.Rows[i].Cells["BORDERSTYLE_TOP2"].Value = dgr.Rows[i].Cells["BORDERSTYLE_TOP"].Value;
                    dgr.Rows[i].Cells["BORDERSTYLE_BOTTOM2"].Value = dgr.Rows[i].Cells["BORDERSTYLE_BOTTOM"].Value;

                }
                catch
                {
                    dgr.Rows[i].Cells["ALIGNMENT2"].Value = 0;
                }

            }

            int lastRowIndex = dgr.Rows.Count - 1;
            // The current cell is cleared before any row is hidden. A bound grid will not hide the
            // row that sits at the CurrencyManager position, and that position is chosen next.
            dgr.CurrentCell = null;
            CurrencyManager cm = (CurrencyManager)dgr.BindingContext[dgr.DataSource];
            // The position moves to the first row whose COMMENT is non-empty. A DBNull COMMENT
            // gives "" through ToString and counts as empty. Example: COMMENTs "", "A", "" give
            // position 1. If no row has text, the position keeps its current value.
            for (int i = 0; i <= lastRowIndex; i++)
                if (dgr.Rows[i].Cells["COMMENT"].Value.ToString().Length > 0)
                {
                    cm.Position = i;
                    break;
                }
            // Rows are hidden from the bottom up, skipping the position row, so that row stays
            // visible even when its COMMENT is empty. Example: "", "A", "" hides rows 2 and 0 and
            // leaves row 1 shown.
            for (int i = lastRowIndex; i >= 0; i--)
            {
                if (dgr.Rows[i].Cells["COMMENT"].Value.ToString().Length == 0 && i != cm.Position)
                {
                    dgr.Rows[i].Visible = false;
                }
            }
            // Add is turned off when every row is visible, because adding only reveals hidden
            // rows. Delete is turned off when no row is visible.
            int dongVisile = dgr.Rows.GetRowCount(DataGridViewElementStates.Visible);
            lastRowIndex = dgr.Rows.Count;
            if (dongVisile == lastRowIndex)
            {
                btnThem.Enabled = false;
            }
            else
            {
                btnThem.Enabled = true;
            }
            //Xử lý khi ko có dòng nào (Reset)
            if (dongVisile == 0)
            {
                btnXoa.Enabled = false;
            }
            else
            {
                btnXoa.Enabled = true;
            }
            dgr.Visible = true;
            isLoadCbo = true;
            // Setting CurrentCell while the grid has focus fires dgr_CellEnter, which opens the
            // first visible COMMENT cell for editing.
            int rIndex = dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            if (rIndex > -1)
            {
                dgr.Focus();
                dgr.CurrentCell = dgr.Rows[rIndex].Cells["COMMENT"];
            }

        }
        /// <summary>
        /// Entering a cell starts editing at once, and on a combo cell it also drops the list open.
        /// This only happens while dgr has focus, so cells set by code while the grid is hidden or
        /// unfocused are left alone.
        /// </summary>
        private void dgr_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgr.Focused)
            {
                dgr.BeginEdit(false);
                // The cell type is compared exactly, so only plain DataGridViewComboBoxCell cells
                // open their list.
                if (dgr.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
                    (dgr.EditingControl as ComboBox).DroppedDown = true;
            }

        }
        /// <summary>
        /// Copies each edited unbound combo back into its hidden bound column, so the DataTable
        /// that SaveData writes holds the user's choice. A cleared combo stores a default:
        /// ALIGNMENT 0, FIELD_ID_VB "", THOI_GIAN_VB 1, and "" for each border side. The refresh's
        /// own copies also raise this event and simply write the same value back.
        /// </summary>
        private void dgr_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the event is not about a data row, so there is no cell to
            // read.
            if (e.RowIndex == -1)//bug when deleted row
                return;
            // Clearing a COMMENT resets only the bound ALIGNMENT column. The ALIGNMENT2 combo does
            // not show 0 until the next refresh copies it over.
            if (dgr.Columns[e.ColumnIndex].Name == "COMMENT" && dgr.Rows[e.RowIndex].Cells["COMMENT"].Value.ToString().Length == 0)
            {
                dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = 0;
            }
            if (dgr.Columns[e.ColumnIndex].Name == "ALIGNMENT2")
            {
                if (dgr.Rows[e.RowIndex].Cells["ALIGNMENT2"].Value == null)
                {
                    dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = 0;
                }
                else
                {
                    dgr.Rows[e.RowIndex].Cells["ALIGNMENT"].Value = dgr.Rows[e.RowIndex].Cells["ALIGNMENT2"].Value;
                }
                
            }
            //2 cột ghép thành 1
            if (dgr.Columns[e.ColumnIndex].Name == "NGUON_SL2")
            {
                if (dgr.Rows[e.RowIndex].Cells["NGUON_SL2"].Value == null)
                {
                    dgr.Rows[e.RowIndex].Cells["FIELD_ID_VB"].Value = "";
                }
                else
                {
                    dgr.Rows[e.RowIndex].Cells["FIELD_ID_VB"].Value = dgr.Rows[e.RowIndex].Cells["NGUON_SL2"].Value;
                }
            }
            if (dgr.Columns.Contains("THOI_GIAN2"))
            {
                if (dgr.Columns[e.ColumnIndex].Name == "THOI_GIAN2")
                {
                    if (dgr.Rows[e.RowIndex].Cells["THOI_GIAN2"].Value == null)
                    {
                        // Unlike the other bound columns, a cleared time combo stores 1 rather
                        // than an empty value.
                        dgr.Rows[e.RowIndex].Cells["THOI_GIAN_VB"].Value = 1;
                    }
                    else
                    {
                        dgr.Rows[e.RowIndex].Cells["THOI_GIAN_VB"].Value = dgr.Rows[e.RowIndex].Cells["THOI_GIAN2"].Value;
                    }

                }
            }
            if (dgr.Columns.Contains("BORDERSTYLE_LEFT2"))
            {
                if (dgr.Columns[e.ColumnIndex].Name == "BORDERSTYLE_LEFT2")
                {
                    if (dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_LEFT2"].Value == null)
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_LEFT"].Value = "";
                    }
                    else
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_LEFT"].Value = dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_LEFT2"].Value;
                    }

                }
            }
            if (dgr.Columns.Contains("BORDERSTYLE_RIGHT2"))
            {
                if (dgr.Columns[e.ColumnIndex].Name == "BORDERSTYLE_RIGHT2")
                {
                    if (dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_RIGHT2"].Value == null)
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_RIGHT"].Value = "";
                    }
                    else
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_RIGHT"].Value = dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_RIGHT2"].Value;
                    }

                }
            }
            if (dgr.Columns.Contains("BORDERSTYLE_TOP2"))
            {
                if (dgr.Columns[e.ColumnIndex].Name == "BORDERSTYLE_TOP2")
                {
                    if (dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_TOP2"].Value == null)
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_TOP"].Value = "";
                    }
                    else
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_TOP"].Value = dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_TOP2"].Value;
                    }
                }
            }
            if (dgr.Columns.Contains("BORDERSTYLE_BOTTOM2"))
            {
                if (dgr.Columns[e.ColumnIndex].Name == "BORDERSTYLE_BOTTOM2")
                {
                    if (dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_BOTTOM2"].Value == null)
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_BOTTOM"].Value = "";
                    }
                    else
                    {
                        dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_BOTTOM"].Value = dgr.Rows[e.RowIndex].Cells["BORDERSTYLE_BOTTOM2"].Value;
                    }

                }
            }
            // With a sort applied the refresh runs again. isLoadCbo is cleared first because the
            // refresh is called with a null sender; it stays false until the refresh ends, so the
            // values the refresh copies do not start it again.
            if (dgr.SortedColumn != null && isLoadCbo)
            {
                isLoadCbo = false;
                timer1_Tick(null, null);
            }
        }

        /// <summary>
        /// A sort reorders the grid rows, so the refresh is run again to reapply the combo values
        /// and which rows are hidden. Clearing isLoadCbo first keeps the null sender away from the
        /// Stop call.
        /// </summary>
        private void dgr_Sorted(object sender, EventArgs e)
        {

            isLoadCbo = false;
            timer1_Tick(null, null);
        }
        /// <summary>
        /// The designer starts this button hidden. Unlike btnSave_Click, any error from SaveData
        /// goes to ExceptionHandler instead of rising out of the click.
        /// </summary>
        private void btnApDung_Click(object sender, EventArgs e)
        {
            try
            {
                SaveData();
            }
            catch (Exception ex)
            {
                ExceptionHandler.Process(ex);
            }
        }


        /// <summary>
        /// Binds FD_FLD rows for keyValue and builds the columns. The inserts at fixed positions
        /// rely on the SELECT column order. THOI_GIAN2 goes in at 1, NGUON_SL2 at 1 pushes it to 2,
        /// and ALIGNMENT2 at 1 pushes both along. That leaves BORDERSTYLE_RIGHT at 13, so the
        /// border combos land at 14 to 17, just before BORDERSTYLE_TOP.
        /// </summary>
        private void BindDgr()
        {
            dgr.Visible = false;

            // The column order matters in two places. GetHtb treats index 0, 1 and 2 as
            // FIELD_ID_VB, THOI_GIAN_VB and COMMENT, and the border combo positions are counted
            // from it. Ordering by FIELD_NUMB fixes the row order that add and delete walk
            // through.
            string sql = "SELECT \"FIELD_ID_VB\" as \"FIELD_ID_VB\", \"THOI_GIAN_VB\",\"COMMENT\", \"CACH_DONG\", \"FONTBOLD\", \"ALIGNMENT\",\"LEFT_VB\",\"TOP_VB\",\"WIDTH_VB\",  \"BORDERSTYLE_LEFT\",\"BORDERSTYLE_RIGHT\",\"BORDERSTYLE_TOP\",\"BORDERSTYLE_BOTTOM\", \"UNIQUEID\" FROM \"FD_FLD\" where \"MA_BIEU\" = @MA_BIEU order by \"FIELD_NUMB\"";


            adt = new NpgsqlDataAdapter(sql, frmParent.m_strCon);
            adt.SelectCommand.Parameters.AddWithValue("MA_BIEU", keyValue.ToString());
            ds = new DataSet();
            // The default "Table" name is mapped to "TB", which is the name SaveData later looks
            // up in ds.
            adt.TableMappings.Add("Table", "TB");
            adt.Fill(ds, "TB");
            DataTable dt = ds.Tables["TB"];

            // Binding generates one column per table field. The name-based hide and width calls
            // below depend on those generated names.
            dgr.DataSource = dt;
            dgr.Columns["ALIGNMENT"].Visible = false;
            dgr.Columns["UNIQUEID"].Visible = false;
            if (dgr.Columns.Contains("THOI_GIAN_VB"))
            {
                dgr.Columns["THOI_GIAN_VB"].Visible = false;
            }
            if (dgr.Columns.Contains("FIELD_ID_VB"))
            {
                dgr.Columns["FIELD_ID_VB"].Visible = false;
            }
            if (dgr.Columns.Contains("BORDERSTYLE_LEFT"))
            {
                dgr.Columns["BORDERSTYLE_LEFT"].Visible = false;
            }
            if (dgr.Columns.Contains("BORDERSTYLE_RIGHT"))
            {
                dgr.Columns["BORDERSTYLE_RIGHT"].Visible = false;
            }
            if (dgr.Columns.Contains("BORDERSTYLE_TOP"))
            {
                dgr.Columns["BORDERSTYLE_TOP"].Visible = false;
            }
            if (dgr.Columns.Contains("BORDERSTYLE_BOTTOM"))
            {
                dgr.Columns["BORDERSTYLE_BOTTOM"].Visible = false;
            }
            dgr.Columns["COMMENT"].Width = 400;
            dgr.Columns["CACH_DONG"].Width = 100;
            dgr.Columns["FONTBOLD"].Width = 100;



            #region Insert CBO
            // These combo columns are unbound. Their cells get values only from the timer refresh,
            // and user edits leave them only through dgr_CellValueChanged.
            AddCboThoiGian();
            AddCboNguonSoLieu();
            ///Chèn vị trí
            BindCboViTri();
            ///BorderStyle
            BindCboborderstype();
            #endregion


            ///Cột ghép vị trí
            dgr.Columns["ALIGNMENT2"].Width = 200;
            dgr.Columns["ALIGNMENT2"].HeaderText = "Vị trí";
            ///BorderStyle
            dgr.Columns["BORDERSTYLE_LEFT2"].Width = 200;
            dgr.Columns["BORDERSTYLE_LEFT2"].HeaderText = "Kiểu viền trái";
            dgr.Columns["BORDERSTYLE_RIGHT2"].Width = 200;
            dgr.Columns["BORDERSTYLE_RIGHT2"].HeaderText = "Kiểu viền phải";
            dgr.Columns["BORDERSTYLE_TOP2"].Width = 200;
            dgr.Columns["BORDERSTYLE_TOP2"].HeaderText = "Kiểu viền trên";
            dgr.Columns["BORDERSTYLE_BOTTOM2"].Width = 200;
            dgr.Columns["BORDERSTYLE_BOTTOM2"].HeaderText = "Kiểu viền dưới";

            // Each column gets its own style object from a separate call, so changing one column's
            // style does not affect the others.
            dgr.Columns["CACH_DONG"].DefaultCellStyle = GetCellStyleNumber();
            dgr.Columns["LEFT_VB"].DefaultCellStyle = GetCellStyleNumber();
            dgr.Columns["TOP_VB"].DefaultCellStyle = GetCellStyleNumber();
            dgr.Columns["WIDTH_VB"].DefaultCellStyle = GetCellStyleNumber();

            dgr.addDecimalCol(dgr.Columns["CACH_DONG"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["LEFT_VB"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["TOP_VB"].Index, 100, true);
            dgr.addDecimalCol(dgr.Columns["WIDTH_VB"].Index, 100, true);



            // This runs before the timer has hidden anything, so the first row of the table is the
            // one that gets selected here.
            int rIndex = dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            if (rIndex > -1)
                dgr.CurrentCell = dgr.Rows[rIndex].Cells["COMMENT"];
        }
        /// <summary>
        /// Builds the fixed position list, codes 0 to 14, for the ALIGNMENT2 combo. It is inserted
        /// at index 1, so it ends up ahead of the source and time combos that were inserted before
        /// it.
        /// </summary>
        private void BindCboViTri()
        {
            DataTable data = new DataTable();
            // MA is typed Int32 because ALIGNMENT values are converted to int before they reach this
            // column. A cell value whose type does not match an item's MA is not found in the
            // list.
            data.Columns.Add("MA", System.Type.GetType("System.Int32"));
            data.Columns.Add("TEN");
            //vi tri
            DataRow myrow = data.NewRow();
            myrow["MA"] = 0;
            myrow["TEN"] = "0-Trái cuối biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 1;
            myrow["TEN"] = "1-Phải cuối biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 2;
            myrow["TEN"] = "2-Giữa cuối biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 3;
            myrow["TEN"] = "3-Trên người lập biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 4;
            myrow["TEN"] = "4-Trên người phụ trách kế toán";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 5;
            myrow["TEN"] = "5-Trên giám đốc";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 6;
            myrow["TEN"] = "6-Trái cuối tiêu đề biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 7;
            myrow["TEN"] = "7-Phải cuối tiêu đề biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 8;
            myrow["TEN"] = "8-Giữa cuối tiêu đề biểu";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 9;
            myrow["TEN"] = "9-Trái tiêu đề đầu trang";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 10;
            myrow["TEN"] = "10-Phải tiêu đề đầu trang";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 11;
            myrow["TEN"] = "11-Giữa tiêu đề đầu trang";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 12;
            myrow["TEN"] = "12-Trái tiêu đề cuối trang";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 13;
            myrow["TEN"] = "13-Phải tiêu đề cuối trang";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = 14;
            myrow["TEN"] = "14-Giữa tiêu đề cuối trang";
            data.Rows.Add(myrow);
            DataGridViewComboBoxColumn cbo_ViTri = new DataGridViewComboBoxColumn();
            cbo_ViTri.DataSource = data;
            cbo_ViTri.DisplayMember = "TEN";
            cbo_ViTri.ValueMember = "MA";
            cbo_ViTri.Name = "ALIGNMENT2";

            dgr.Columns.Insert(1, cbo_ViTri);
            
        }

        /// <summary>
        /// Builds one list of ten border style strings and shares the same DataTable among the four
        /// border combos. The MA string is what gets stored in the bound column, so a stored value
        /// must equal one of these strings exactly to be shown.
        /// </summary>
        private void BindCboborderstype()
        {
            DataTable data = new DataTable();
            data.Columns.Add("MA", System.Type.GetType("System.String"));
            data.Columns.Add("TEN");
            DataRow myrow = data.NewRow();
            myrow["MA"] = "None";
            myrow["TEN"] = "0-None";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Solid";
            myrow["TEN"] = "1-Solid";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Dotted";
            myrow["TEN"] = "2-Dotted";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Dashed";
            myrow["TEN"] = "3-Dashed";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Double";
            myrow["TEN"] = "4-Double";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Groove";
            myrow["TEN"] = "5-Groove";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Ridge";
            myrow["TEN"] = "6-Ridge";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Inset";
            myrow["TEN"] = "7-Inset";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "WindowInset";
            myrow["TEN"] = "8-WindowInset";
            data.Rows.Add(myrow);
            myrow = data.NewRow();
            myrow["MA"] = "Outset";
            myrow["TEN"] = "9-Outset";
            data.Rows.Add(myrow);
            DataGridViewComboBoxColumn cbo_border_l = new DataGridViewComboBoxColumn();
            cbo_border_l.DataSource = data;
            cbo_border_l.DisplayMember = "TEN";
            cbo_border_l.ValueMember = "MA";
            cbo_border_l.Name = "BORDERSTYLE_LEFT2";

            // Index 14 places the combo right after BORDERSTYLE_RIGHT, given the SELECT order and
            // the three combos already inserted. The next three inserts each follow the one
            // before.
            dgr.Columns.Insert(14, cbo_border_l);

            DataGridViewComboBoxColumn cbo_border_r = new DataGridViewComboBoxColumn();
            cbo_border_r.DataSource = data;
            cbo_border_r.DisplayMember = "TEN";
            cbo_border_r.ValueMember = "MA";
            cbo_border_r.Name = "BORDERSTYLE_RIGHT2";

            dgr.Columns.Insert(15, cbo_border_r);

            DataGridViewComboBoxColumn cbo_border_t = new DataGridViewComboBoxColumn();
            cbo_border_t.DataSource = data;
            cbo_border_t.DisplayMember = "TEN";
            cbo_border_t.ValueMember = "MA";
            cbo_border_t.Name = "BORDERSTYLE_TOP2";

            dgr.Columns.Insert(16, cbo_border_t);

            DataGridViewComboBoxColumn cbo_border_b = new DataGridViewComboBoxColumn();
            cbo_border_b.DataSource = data;
            cbo_border_b.DisplayMember = "TEN";
            cbo_border_b.ValueMember = "MA";
            cbo_border_b.Name = "BORDERSTYLE_BOTTOM2";

            dgr.Columns.Insert(17, cbo_border_b);

        }

        /// <summary>
        /// Added only once, guarded by the column name. Items come from NGUON_SL, show TEN_GOI and
        /// store FIELD_ID_VB, and the list shows at most 16 rows before it scrolls.
        /// </summary>
        private void AddCboNguonSoLieu()
        {
            if (!dgr.Columns.Contains("NGUON_SL2"))
            {
                DataGridViewComboBoxColumn cbo = new DataGridViewComboBoxColumn();
                cbo.DataSource = GetNguonSoLieuAsDataTable();
                cbo.DisplayMember = "TEN_GOI";
                cbo.ValueMember = "FIELD_ID_VB";
                cbo.Name = "NGUON_SL2";
                cbo.MaxDropDownItems = 16;
                dgr.Columns.Insert(1, cbo);
            }
        }
        /// <summary>
        /// Added only once. Items come from GetDataIFSDRP and are read through their MA and TEN
        /// columns, the same value and display names the refresh relies on.
        /// </summary>
        private void AddCboThoiGian()
        {
            if (!dgr.Columns.Contains("THOI_GIAN2"))
            {
                DataGridViewComboBoxColumn cbo = new DataGridViewComboBoxColumn();
                cbo.DataSource = new GetDataIFSDRP().GetThoiGian_FD_2();
                cbo.DisplayMember = "TEN";
                cbo.ValueMember = "MA";
                cbo.Name = "THOI_GIAN2";
                cbo.MaxDropDownItems = 16;
                dgr.Columns.Insert(1, cbo);
            }
        }
        /// <summary>
        /// Reads the source list for the current _PhanHe. VTHH, CCDC, LUONG and TSCD each filter
        /// GHI_CHU on their own code, and any other value, including the default "", filters on
        /// KTCB. TSCD sorts by TEN_GOI and the rest by NGUONSL_ID. Example: "LUONG" gives where
        /// GHI_CHU = 'LUONG' order by NGUONSL_ID.
        /// </summary>
        DataTable GetNguonSoLieuAsDataTable()
        {
            DataTable data = new DataTable();
            string sql = "SELECT \"FIELD_ID\" as \"FIELD_ID_VB\", \"TEN_GOI\", \"NO_CO\", \"THOI_GIAN\", \"DBFS_SL\", \"SOTIEN_HT\", \"SOTIEN_NTE\", \"SOTIEN_QD\", \"GHI_CHU\" FROM \"NGUON_SL\"  ";
            switch (_PhanHe)
            {
                case "VTHH":
                    sql += " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "CCDC":
                    sql += " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "LUONG":
                    sql += " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                case "TSCD":
                    sql += " where \"GHI_CHU\" = '" + _PhanHe + "'";
                    break;
                default:
                    sql += " where \"GHI_CHU\" = 'KTCB'";
                    break;
            }
            switch (_PhanHe)
            {
                case "TSCD":
                    sql += " order by \"TEN_GOI\"";
                    break;
                default:
                    sql += " order by \"NGUONSL_ID\"";
                    break;
            }

            adt1 = new NpgsqlDataAdapter(sql, frmParent.m_strCon);
            ds1 = new DataSet();
            adt1.TableMappings.Add("Table", "TB1");
            adt1.Fill(ds1, "TB1");
            return ds1.Tables["TB1"];
        }

        /// <summary>
        /// Writes every row of table TB, hidden rows included, each matched on its own UNIQUEID. It
        /// returns false, writing nothing, only when KiemTraDuLieu fails and the user answers Yes.
        /// Otherwise it returns true after all the updates.
        /// </summary>
        public bool SaveData()
        {
            // Commits any open cell edit first, so dgr_CellValueChanged has copied the last combo
            // choice into its bound column before the rows are read.
            dgr.EndEdit();
            if (!KiemTraDuLieu())
            {
                if (alert.showDialog("Có nhưng dòng dữ liệu trống. Bạn có muốn nhập không?", alertStyle.YesNo) == DialogResult.Yes)
                    return false;
            }
            foreach (DataRow dr in ds.Tables["TB"].Rows)
            {
                // GetHtb may write into dr itself, so the DataTable also ends up holding the
                // defaults it fills in.
                frm.m_updateData.Update("FD_FLD", GetHtb(dr), "\"UNIQUEID\" = '" + dr["UNIQUEID"].ToString() + "'");
            }
            return true;
        }
        /// <summary>
        /// Maps each column name to its value, UNIQUEID included. A DBNull in position 0 or 2 is
        /// replaced by "" and one in position 1 by 0, written into the row itself. A DBNull in any
        /// other column is passed through unchanged.
        /// </summary>
        Hashtable GetHtb(DataRow dr)
        {
            Hashtable htb = new Hashtable();
            int count = dr.Table.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                if (dr[i] == DBNull.Value)
                {
                    if (i == 0)
                        dr[i] = "";
                    else if (i == 1)
                        dr[i] = 0;
                    else if (i == 2)
                        dr[i] = "";
                }
                htb.Add(dr.Table.Columns[i].ColumnName, dr[i]);
            }
            return htb;
        }
        bool KiemTraDuLieu()
        {
            int currRow = dgr.Rows.GetFirstRow(DataGridViewElementStates.Visible);
            while (currRow >= 0)
            {
                string comment = dgr.Rows[currRow].Cells["COMMENT"].Value.ToString();
                currRow = dgr.Rows.GetNextRow(currRow, System.Windows.Forms.DataGridViewElementStates.Visible);
            }
            return true;
        }
        /// <summary>
        /// A new style each call. The "###.##" format shows at most two decimals and drops leading
        /// and trailing zeros: 12.345 shows "12.35", 3.5 shows "3.5" and 0 shows an empty cell.
        /// Values are right-aligned at the bottom of the cell.
        /// </summary>
        DataGridViewCellStyle GetCellStyleNumber()
        {
            DataGridViewCellStyle cs = new DataGridViewCellStyle()
            {
                Format = "###.##",
                Alignment = DataGridViewContentAlignment.BottomRight
            };
            return cs;
        }
        private void btnThem_Click(object sender, EventArgs e)
        {
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == 0)
            {
                dgr.Rows[0].Cells["COMMENT"].Value = "";
                btnXoa.Enabled = true;
                return;
            }

            // The new line is the next hidden row below the current one, skipping any visible rows
            // in between, else the first hidden row above it. It gets position 1, spacing 0 and no bold.
            int currRow = 0;
            // Selecting the grid gives it a current row to start from. Example: visibility
            // V,V,H,V,H with current row 0 reveals row 2, and with current row 4 the search wraps
            // around and also finds row 2.
            if (dgr.CurrentRow == null)
                dgr.Select();
            currRow = dgr.CurrentRow.Index + 1;
            while (currRow < dgr.Rows.Count && dgr.Rows[currRow].Visible == true)
                currRow = currRow + 1;
            if (currRow == dgr.Rows.Count)
            {
                currRow = 0;
                // The wrap-around scan needs at least one hidden row. The Enabled state kept on
                // this button makes sure of that.
                while (dgr.Rows[currRow].Visible == true)
                    currRow = currRow + 1;
            }

            dgr.Rows[currRow].Visible = true;
            dgr.Rows[currRow].Cells["COMMENT"].Value = "";
            dgr.Rows[currRow].Cells["ALIGNMENT"].Value = 1;
            dgr.Rows[currRow].Cells["CACH_DONG"].Value = 0;
            dgr.Rows[currRow].Cells["FONTBOLD"].Value = false;
            dgr.selectNextCell(dgr.Columns["COMMENT"].Index, currRow);
            btnXoa.Enabled = true;

            // Once no row is left hidden there is nothing to reveal, so add is turned off.
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == dgr.Rows.Count)
            {
                btnThem.Enabled = false;
                return;
            }
            btnThem.Enabled = true;
        }
        /// <summary>
        /// Deletes a line by blanking the current row's cells, then hiding the row, which stays in
        /// the table and is still written by SaveData. Setting COMMENT to "" fires
        /// dgr_CellValueChanged, which also sets ALIGNMENT to 0.
        /// </summary>
        private void btnXoa_Click(object sender, EventArgs e)
        {
            if (dgr.CurrentCell == null) return;

            int currRow = dgr.CurrentCell.RowIndex;
            int prevRow = dgr.Rows.GetPreviousRow(0, DataGridViewElementStates.Visible);
            int nextRow = dgr.Rows.GetNextRow(0, DataGridViewElementStates.Visible);
            DataGridViewRow rowNext = null, rowPrev = null;

            dgr.Rows[currRow].Cells["COMMENT"].Value = "";
            dgr.Rows[currRow].Cells["FIELD_ID_VB"].Value = "";
            dgr.Rows[currRow].Cells["THOI_GIAN_VB"].Value = "";
            dgr.Rows[currRow].Cells["WIDTH_VB"].Value = DBNull.Value;
            dgr.Rows[currRow].Cells["LEFT_VB"].Value = DBNull.Value;
            dgr.Rows[currRow].Cells["TOP_VB"].Value = DBNull.Value;
            dgr.Rows[currRow].Cells["BORDERSTYLE_LEFT"].Value = "";
            dgr.Rows[currRow].Cells["BORDERSTYLE_RIGHT"].Value = "";
            dgr.Rows[currRow].Cells["BORDERSTYLE_TOP"].Value = "";
            dgr.Rows[currRow].Cells["BORDERSTYLE_BOTTOM"].Value = "";
            ///delete DB
            string sSQL = "UPDATE \"FD_FLD\"  set \"FIELD_ID_VB\"=null, \"THOI_GIAN_VB\"=null,  \"WIDTH_VB\"=null, \"LEFT_VB\"=null, \"TOP_VB\"=null, \"BORDERSTYLE_LEFT\"=null,"
                                         + "   \"BORDERSTYLE_RIGHT\"=null, \"BORDERSTYLE_TOP\"=null, \"BORDERSTYLE_BOTTOM\"=null WHERE \"UNIQUEID\"="
                                         + ConvertIFS.ToInt32(dgr.Rows[currRow].Cells["UNIQUEID"].Value) + " ";

            // The UPDATE runs right away and nulls nine columns for this UNIQUEID, converted to an
            // int. COMMENT and ALIGNMENT are not in it, so those reach FD_FLD only through a later
            // SaveData.
            try
            {
                frm.m_updateData.UpdateBySql(sSQL);
            }
            catch (Exception ex)
            {
            }

            if (prevRow > 0)
                rowPrev = dgr.Rows[prevRow];
            if (nextRow > 0)
                rowNext = dgr.Rows[nextRow];

            // The current cell has to leave currRow before that row is hidden. When no other row
            // can take it, the current cell is cleared.
            if (rowPrev == null)
            {
                if (rowNext == null || rowNext == dgr.CurrentRow)
                    dgr.CurrentCell = null;
                else
                    dgr.CurrentCell = rowNext.Cells[dgr.GetColumnIndexByName("COMMENT")];

            }
            else
                dgr.CurrentCell = rowPrev.Cells[dgr.GetColumnIndexByName("COMMENT")];

            try
            {
                // Once hidden, the row counts toward the hidden rows that btnThem_Click can reveal
                // again.
                dgr.Rows[currRow].Visible = false;
            }
            catch (Exception ex)
            {
            }
            dgr.Select();

            // Selection moves to the next visible row after the deleted one. If that index is past
            // the last visible row, it is pulled back to the visible count minus one.
            if (dgr.Rows.GetNextRow(currRow, DataGridViewElementStates.Visible) > -1)
                currRow = dgr.Rows.GetNextRow(currRow, DataGridViewElementStates.Visible);

            if (currRow > dgr.Rows.GetLastRow(DataGridViewElementStates.Visible))
                currRow = dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) - 1;

            dgr.selectNextCell(dgr.Columns["COMMENT"].Index, currRow);

            // The deleted row is now hidden, so there is always at least one row that add can
            // reveal.
            btnThem.Enabled = true;
            if (dgr.Rows.GetRowCount(DataGridViewElementStates.Visible) == 0)
                btnXoa.Enabled = false;
            else
                btnXoa.Enabled = true;

            // When nothing ended up selected, another selection is tried, using the visible row
            // count as the row index.
            if (dgr.CurrentCell == null)
                dgr.selectNextCell(dgr.Columns["COMMENT"].Index, dgr.Rows.GetRowCount(DataGridViewElementStates.Visible));
        }

        private void dgr_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }
        private void ChangeCausesValidation(bool b)
        {
            dgr.CausesValidation = b;
        }
        /// <summary>
        /// Having this handler stops the grid's default error dialog, so a stored value that no
        /// combo item matches does not bring up a prompt.
        /// </summary>
        private void dgr_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Calls SaveData with no try, so errors rise out of the click, unlike btnApDung_Click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }



    }
}
