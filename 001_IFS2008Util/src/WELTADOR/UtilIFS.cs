/*
 * Helpers for IFS2008_DataGridView screens and the server clock: they show or hide columns, set
 * columns or single cells read-only, and read the current time from the database through CGetData.
 * Column names the grid lacks are skipped rather than throwing.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;
using IFS2008_DataAccess;

namespace WELTADOR
{
    public class UtilIFS
    {
        public static void VisibleColumnsDataGridView(IFS2008_DataGridView grid, bool b, params string[] colName)
        {
            foreach (string col in colName)
            {
                if (grid.Columns.Contains(col))
                {
                    grid.Columns[col].Visible = b;
                }
            }
        }

        /// <summary>
        /// Only visible columns change; a hidden column keeps its ReadOnly setting.
        /// </summary>
        public static void ReadOnlyColumnsDataGridView(IFS2008_DataGridView grid, bool b, params string[] colName)
        {
            foreach (string col in colName)
            {
                if (grid.Columns.Contains(col))
                {
                    if (grid.Columns[col].Visible)
                    {
                        grid.Columns[col].ReadOnly = b;
                    }
                }
            }
        }

        public static void ReadOnlyDataGridViewCell(DataGridViewRow row, bool b, params string[] colName)
        {
            foreach (string col in colName)
            {
                if (row.DataGridView.Columns.Contains(col))
                {
                    if (row.DataGridView.Columns[col].Visible)
                    {
                        row.Cells[col].ReadOnly = b;
                    }
                }
            }
        }

        /// <summary>
        /// The time comes from the database's now() rather than the local clock. It passes through
        /// text and ConvertIFS.ToDateTime, so unreadable text yields that method's fallback date.
        /// </summary>
        public static DateTime GetDateTimeFromServer(CGetData m_getData)
        {
            string sql = "select now()";
            object value = m_getData.GetDataAsObject(sql);
            return ConvertIFS.ToDateTime(value.ToString());
        }
    }
}
