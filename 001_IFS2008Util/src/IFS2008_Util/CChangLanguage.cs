/*
 * Renames the columns of a grid's DataTable source using the "dataPublic" DataTable entry in
 * Language.resx in the working directory. A column is renamed when its Caption matches column 0 of
 * a row, taking the new name from column 2 when the language is "vn" and from column 1 otherwise.
 * If the file is missing, the entry is absent or any step throws, the grid is left unchanged.
 */
using System.Data;
using System.Resources;
using System.IO;
using System.Collections;
using IFS2008_Controls;

namespace IFS2008_Util
{
    public class CChangLanguage
    {
        #region Declare Variables
        private string _language;
        #endregion

        public void ChangHeaderGridView(ref IFS2008_DataGridView dgr, string language)
        {
            _language = language;
            if (File.Exists("Language.resx"))
            {
                try
                {
                    ResourceReader resxReader = new ResourceReader("Language.resx");
                    IDictionaryEnumerator enumerator = resxReader.GetEnumerator();
                    DataTable tb = null;
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Key.ToString() == "dataPublic")
                        {
                            tb = (DataTable)enumerator.Value;
                            break;
                        }
                    }
                    if (tb != null)
                    {
                        ChangHeader(ref dgr, ref tb);
                    }
                }
                catch
                {
                }
            }
        }
        private void ChangHeader(ref IFS2008_DataGridView dgr, ref DataTable tbNewHeader)
        {
            // Column 1 holds the default-language names and column 2 the "vn" names; any other
            // language value uses column 1.
            int column = 1;
            if (_language == "vn")
            {
                column = 2;
            }
            for (int i = 0; i < ((DataTable)dgr.DataSource).Columns.Count; i++)
            {
                string header = ((DataTable)dgr.DataSource).Columns[i].Caption.ToString();
                for (int j = 0; j < tbNewHeader.Rows.Count; j++)
                {
                    // The first row whose column 0 matches wins; later matches are ignored.
                    if (tbNewHeader.Rows[j][0].ToString() == header)
                    {
                        ((DataTable)dgr.DataSource).Columns[i].ColumnName = tbNewHeader.Rows[j][column].ToString();
                        break;
                    }
                }
            }
        }
    }
}
