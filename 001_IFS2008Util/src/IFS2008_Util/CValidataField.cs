/*
 * Checks input controls against column metadata read from a database's INFORMATION_SCHEMA, and
 * keeps a small XML file of translated error messages. ValidataField looks up each labelled
 * column's nullability, type and size, then calls Check_Field for character columns or
 * Check_Field2 for numeric ones. Each check returns an empty string or the field label followed by
 * text from GetMessageError, and ValidataField numbers the non-empty results into one report and
 * focuses the first failing control. ReadMessage takes an error code, looks it up in msg.xml in
 * the language chosen by the static language field, and appends unknown codes to that file. Grid
 * helpers collect selected IDs and remove a deleted row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using IFS2008_Controls;
using IFS2008_DataAccess;
using System.Collections;
using System.Text;

namespace IFS2008_Util
{
    /// <summary>
    /// Summary description for CValidDataField.
    /// </summary>
    public class CValidataField
    {
        #region //////////// check chuoi --- kiem tra tu cac thuong tin tu gia tri cua tu truyen vao ham --/////////////
        /// <param name="tile">ten tieu de cua component</param>
        /// <param name="txt">control cua truong</param>
        /// <param name="type">kieu kiem tra</param>
        /// <param name="Maxlength">tong so ki tu toi da (MAXLENGTH)</param>
        /// <param name="MinLength">tong so ki tu toi thieu</param>
        private string Check_Field(System.String tile, IFS2008_TextBox txt, TypeCheck type, int Maxlength, int MinLength)
        {
            // Stays empty when the text passes; only a failing check produces the label followed
            // by its message.
            String RetVal = "";
            bool isValidate = false;
            switch (type)
            {
                case TypeCheck.IsNull:
                    // Every length check uses the trimmed text, so a field holding only spaces has
                    // length 0 and counts as empty.
                    isValidate = (txt.Text.Trim().Length == 0);
                    break;
                case TypeCheck.IsLargerMaxlength:
                    //nếu lớn hơn maxlengt
                    isValidate = (txt.Text.Trim().Length > Maxlength);
                    break;
                case TypeCheck.IsGreatMinLength:
                    //nếu số kí tự nhập vào nhỏ hợn số kí tự cho phếp
                    isValidate = (txt.Text.Trim().Length < MinLength);
                    break;
                case TypeCheck.IsMinAndMax:
                    // nếu số kí tự nhập vào nhỏ hợn số kí tự cho phếp
                    isValidate = ((txt.Text.Trim().Length < MinLength) || (txt.Text.Trim().Length > Maxlength));
                    break;
            }
            if (isValidate)
                RetVal = tile + this.GetMessageError(type, MinLength, Maxlength);
            return RetVal;
        }

        /// <summary>
        /// The numeric counterpart of Check_Field reads the control's Value instead of its text.
        /// Only the IsNull check fails on a missing value; each range check treats null as passing,
        /// so an empty optional field raises no range message.
        /// </summary>
        public string Check_Field2(System.String tile, IFS2008_TextBoxNumber txt, TypeCheck type, double MaxValue, double MinValues)
        {
            String RetVal = "";
            bool isValidate = false;
            object val = txt.Value;
            switch (type)
            {
                case TypeCheck.IsNull:
                    {
                        isValidate = (val == null);
                        break;
                    }
                case TypeCheck.IsMaxValue:
                    {
                        if (val == null)
                        {
                            isValidate = false;
                            break;
                        }
                        // The value goes through its string form into a double so it can be
                        // compared against the double bounds whatever its boxed type.
                        double vals = double.Parse(val.ToString());
                        isValidate = (vals > MaxValue);
                        break;
                    }

                case TypeCheck.IsMinAndMax:
                    {
                        if (val == null)
                        {
                            isValidate = false;
                            break;
                        }
                        double vals = double.Parse(val.ToString());
                        // Both bounds are inclusive: with MinValues 0 and MaxValue 100, the values
                        // 0 and 100 pass and 100.5 fails.
                        isValidate = (!(vals >= MinValues && vals <= MaxValue));
                        break;
                    }
                case TypeCheck.IsMaxAndMinValues:
                    {
                        if (val == null)
                        {
                            isValidate = false;
                            break;
                        }
                        double vals = double.Parse(val.ToString());
                        // Same test as IsMinAndMax; the two types differ only in the wording
                        // GetMessageError picks, and this one has no unit of characters.
                        isValidate = (!(vals >= MinValues && vals <= MaxValue));
                        break;
                    }
            }
            if (isValidate)
                RetVal = tile + this.GetMessageError(type, MinValues, MaxValue);
            return RetVal;
        }

        /// <summary>
        /// Builds the text placed after a field label. Limits are inserted with double.ToString, so
        /// an int limit of 50 shows as 50. A type with no case here gives an empty string.
        /// </summary>
        public String GetMessageError(TypeCheck type, double min, double max)
        {
            String msg = "";
            switch (type)
            {
                case TypeCheck.IsNull:
                    msg = " Không được để trống ! \n";
                    break;
                case TypeCheck.IsLargerMaxlength:
                    msg = " Không được vượt quá " + max.ToString() + " kí tự . \n";
                    break;
                case TypeCheck.IsGreatMinLength:
                    msg = " Phải nhỏ hơn " + max.ToString() + " kí tự !\n";
                    break;
                case TypeCheck.IsMinAndMax:
                    msg = " Phải nằm trong khoảng  từ " + min.ToString() + " đến " + max.ToString() + " kí tự !\n";
                    break;
                case TypeCheck.IsTrungID:
                    // The {0} placeholder is returned unfilled; nothing in this class formats it.
                    msg = " \" {0} \" đã tồn tại ,Bạn phải chọn mã khác!\n";
                    break;
                case TypeCheck.IsMaxValue:
                    msg = " phải nhỏ hơn hoặc bằng " + max.ToString() + " !\n";
                    break;
                case TypeCheck.IsMaxAndMinValues:
                    msg = " phải nằm trong khoảng từ " + min.ToString() + " đến " + max.ToString() + " !\n";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// // dua ra thong báo toan  truong cuar he thong.
        /// </summary>
        public string GetMessageError(TypeCheck type)
        {
            // This overload covers delete confirmations and the delete-failure notice; any other
            // type gives an empty string.
            string msg = "";
            switch (type)
            {
                case TypeCheck.GetmsgQuestionMultiDelRows:
                    msg = " Bạn muốn xóa bỏ những thông tin này ?";
                    break;
                case TypeCheck.GetmsgQuestionSingleDelRow:
                    msg = " Bạn muốn xóa bỏ thông tin này ?";
                    break;
                case TypeCheck.GetmsgErroRowNotDel:
                    msg = " Bản ghi không thể xóa được !";
                    break;
            }
            return msg;
        }
        #endregion

        #region //// lay ghi sach ID itro them vao mang de xóa ,đựa vào listview truyề vào  (dễ hiểu ) kiem tra khong cho phep chon bi 2 thang . //

        /// <summary>
        /// // lay ghi sach ID itro them vao mang de xóa --Phai dư lieu la 2 côt ID thui nha....thiet ke kiem tra truoc nha --/
        /// </summary>
        /// <param name="dgr">truyen vao gridview hien thi ban</param>
        /// <returns>Mang chuoi</returns>
        public ArrayList GetMultiRowSelectedForDelete(ref IFS2008_DataGridView dgr, int ColumnIndexID)
        {
            // Each selected cell contributes the ID in column ColumnIndexID of its row, and the
            // Contains test drops repeats, so selecting three cells of one row yields that row's
            // ID once. IDs keep the order in which SelectedCells lists them.
            ArrayList a = new ArrayList();
            foreach (DataGridViewCell cell in dgr.SelectedCells)
            {
                if (a.Contains(dgr[ColumnIndexID, cell.RowIndex].Value.ToString()) == true)
                    continue;
                a.Add(dgr[ColumnIndexID, cell.RowIndex].Value.ToString());
            }
            return a;
        }
        /// <summary>
        /// xoa bo hang tren so sanh bang ID
        /// </summary>
        /// <param name="dgr">truyen gridview</param>
        /// <param name="ID">truyen ID xoa</param>
        public void RefreshGridviewApterDeleteRow(ref IFS2008_DataGridView dgr, string ID)
        {
            // duyet trong gridview de tim dòng can xóa ra ...
            foreach (DataGridViewCell cell in dgr.SelectedCells)
            {
                // A cell with row index -1 is skipped before the grid is indexed with it.
                if (cell.RowIndex == -1) continue;

                // Always compares column 0, unlike GetMultiRowSelectedForDelete, which takes the
                // ID column as a parameter; only rows with a selected cell are searched.
                if (dgr[0, cell.RowIndex].Value.ToString() == ID)
                {
                    dgr.Rows.Remove(dgr.Rows[cell.RowIndex]);
                    // Stops at the first match, so at most one row is removed per call.
                    break;
                }
            }
        }
        #endregion

        #region kiem tra cac truong Textbox hop le

        /// <summary>
        /// Keys of cListLabel are column names and its values are the labels shown in messages;
        /// htbTextBox maps the same column names to their input controls. Returns the numbered
        /// report of failures, or an empty string when every check passes.
        /// </summary>
        public string ValidataField(string sqlCon, string tblName, CustomList cListLabel, Hashtable htbTextBox)
        {
            // Range limits for integer and smallint columns, both held as int so they can be
            // passed as double bounds.
            int i4_Min = int.MinValue;
            int i4_Max = int.MaxValue;
            int i2_Min = (int)System.Int16.MinValue;
            int i2_Max = (int)System.Int16.MaxValue;

            StringBuilder sb = new StringBuilder();

            CGetData obj = new CGetData(sqlCon);
            string strSql = "SELECT column_name, is_nullable, data_type, character_maximum_length ,numeric_precision,numeric_scale " +
                            " FROM INFORMATION_SCHEMA.Columns WHERE table_name = '" + (tblName == null ? null : tblName.Replace("'", "''")) + "';";
            // Each schema row is read by position below: 0 name, 1 is_nullable, 2 data_type, 3
            // character length, 4 numeric precision, 5 numeric scale.
            DataTable dtb = obj.GetDataTableBySql(strSql);

            ArrayList arrKey = cListLabel.GetKeys();
            bool isNotNull = false;
            // Stt numbers the messages across all columns, starting at 1, so the report reads "1 )
            // ...", "2 ) ..." in the order failures are found.
            int Stt = 1;
            // One buffer is reused for every check, so it is cleared before each Append and its
            // length tells whether that single check failed.
            StringBuilder sb_item = new StringBuilder();

            // Holds the first failing control only; later failures never replace it.
            TextBox FocusTo = null;
            // Columns are visited in the order of cListLabel's keys, and for each one every schema
            // row is scanned. A key with no matching schema row, or whose type is not one of the
            // five handled below, produces no message.
            for (int i = 0; i < arrKey.Count; i++)
            {
                string ColumnField = arrKey[i].ToString();
                foreach (DataRow r in dtb.Rows)
                {
                    // An is_nullable value of "NO" marks the column as required.
                    isNotNull = (r[1].ToString() == "NO" ? true : false);
                    // kiem tra varchar
                    if (r[2].ToString() == "character varying")
                    {
                        if (r[0].ToString() == ColumnField)
                        {
                            sb_item.Remove(0, sb_item.Length);
                            // A required text column gets two checks, so an empty one fails both:
                            // IsNull, then IsMinAndMax with a minimum of 1, since its trimmed
                            // length of 0 is below 1. It therefore appears twice in the report.
                            if (isNotNull == true)
                            {
                                sb_item.Append(Check_Field(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBox)htbTextBox[ColumnField], TypeCheck.IsNull, (int)(r[3]), 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }

                                sb_item.Remove(0, sb_item.Length);
                                sb_item.Append(Check_Field(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBox)htbTextBox[ColumnField], TypeCheck.IsMinAndMax, (int)(r[3]), 1));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                            else
                            {
                                sb_item.Remove(0, sb_item.Length);
                                // An optional text column is checked only against its maximum
                                // length, so leaving it empty passes.
                                sb_item.Append(Check_Field(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBox)htbTextBox[ColumnField], TypeCheck.IsLargerMaxlength, (int)(r[3]), 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                        }
                    }
                    // kiem tra numeric
                    else if (r[2].ToString() == "numeric")
                    {
                        // Precision and scale fall back to 0 when the column does not declare
                        // them.
                        int npreci = (r[4] is DBNull ? 0 : (int)(r[4]));
                        int nscale = (r[5] is DBNull ? 0 : (int)(r[5]));
                        // Upper bound from the column's integer digits: numeric(10,2) gives
                        // 10^(10-2) = 100000000. A numeric declared without precision has no bound.
                        double hesomax = (r[4] is DBNull ? double.MaxValue : Math.Pow(10, npreci - nscale));
                        if (r[0].ToString() == ColumnField)
                        {
                            sb_item.Remove(0, sb_item.Length);
                            if (isNotNull == true)
                            {
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsNull, hesomax, 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }

                                sb_item.Remove(0, sb_item.Length);
                                // The lower bound here is 0, so a negative value in a required
                                // numeric column fails the range check.
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxAndMinValues, hesomax, 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                            else
                            {
                                sb_item.Remove(0, sb_item.Length);
                                String Number = cListLabel.GetValue(arrKey[i]).ToString();
                                // An optional numeric column is checked only against the upper
                                // bound, so negative values pass.
                                sb_item.Append(Check_Field2(Number, (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxValue, hesomax, 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                        }
                    }
                    // kiem tra int
                    else if (r[2].ToString() == "integer")
                    {
                        if (r[0].ToString() == ColumnField)
                        {
                            sb_item.Remove(0, sb_item.Length);
                            if (isNotNull == true)
                            {
                                // Integer columns use the full Int32 range, from -2147483648 to
                                // 2147483647.
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsNull, i4_Max, i4_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }

                                sb_item.Remove(0, sb_item.Length);
                                // Since the bounds are the type's own limits, this fails only for
                                // values outside what the column can store.
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxAndMinValues, i4_Max, i4_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                            else
                            {
                                sb_item.Remove(0, sb_item.Length);
                                String Number = cListLabel.GetValue(arrKey[i]).ToString();
                                sb_item.Append(Check_Field2(Number, (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxValue, i4_Max, i4_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                        }

                    }
                        // kiem tra kieu small int
                    else if (r[2].ToString() == "smallint")
                    {
                        if (r[0].ToString() == ColumnField)
                        {
                            sb_item.Remove(0, sb_item.Length);
                            if (isNotNull == true)
                            {
                                // Smallint columns use the Int16 range, from -32768 to 32767.
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsNull, i2_Max, i2_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }

                                sb_item.Remove(0, sb_item.Length);
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxAndMinValues, i2_Max, i2_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                            else
                            {
                                sb_item.Remove(0, sb_item.Length);
                                String Number = cListLabel.GetValue(arrKey[i]).ToString();
                                sb_item.Append(Check_Field2(Number, (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsMaxValue, i2_Max, i2_Min));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                        }
                    }
                        // kiem tra moeny
                    else if (r[2].ToString() == "money")
                    {
                        if (r[0].ToString() == ColumnField)
                        {
                            sb_item.Remove(0, sb_item.Length);
                            if (isNotNull == true)
                            {
                                // Money columns get only the null check; no range is tested, and
                                // optional money columns are not checked at all.
                                sb_item.Append(Check_Field2(cListLabel.GetValue(arrKey[i]).ToString(), (IFS2008_TextBoxNumber)htbTextBox[ColumnField], TypeCheck.IsNull, 0, 0));
                                if (sb_item.Length > 0)
                                {
                                    sb.Append(Stt++ + " ) " + sb_item);
                                    if (FocusTo == null) FocusTo = (IFS2008_TextBox)htbTextBox[ColumnField];
                                }
                            }
                        }
                    }
                }
            }
            // Moves the cursor to the first failing field and selects its text so the user can
            // type over it.
            if (FocusTo != null)
            {
                FocusTo.Focus();
                FocusTo.SelectAll();
            }
            // An empty result means every labelled column passed.
            return sb.ToString();
        }

        /// <summary>
        /// Estimates the width of a formatted number: integer digits, one group separator per full
        /// group of three digits, decimal digits and the decimal mark. Example with a one-character
        /// separator and mark: PhanNguyen 7 and PhanTP 2 give Comma 2, so 7 + 2 + 2 + 1 = 12.
        /// </summary>
        public static int GetMaxLenght(int PhanNguyen, int PhanTP)
        {
            int _Lenght = 0;
            int Comma = PhanNguyen / 3;
            if (Comma == 0)
                if (PhanTP > 0) Comma = 1;
            _Lenght = PhanNguyen + Comma * frmParent.m_strSepaNumber.Length + PhanTP + (PhanTP == 0 ? 0 : frmParent.m_strDecimal.Length);
            return _Lenght;
        }
        #endregion

        #region /////////////// bắt lỗi từ database chuyển thành dạng dọc  ////////////
        /// <summary>
        /// "en" selects the English column; any other value selects the Vietnamese column.
        /// </summary>
        public static string language = "vn";

        /// <summary>
        /// A relative path, so it is resolved against the process's current directory.
        /// </summary>
        private static string msgFile = "msg.xml";
        /// <summary>
        /// Name of the table inside the XML file; ReadXml must find a table under this name for
        /// stored messages to be looked up.
        /// </summary>
        private static string tbname = "tbMsg";
        /// <summary>
        /// An empty message table (code, English, Vietnamese), for a file that holds no table.
        /// </summary>
        private static DataTable NewMessageTable()
        {
            // Readers index the columns by position, so this order (code, English, Vietnamese)
            // must match the stored file.
            DataTable tb = new DataTable(tbname);
            tb.Columns.Add("ERROR");
            tb.Columns.Add("English");
            tb.Columns.Add("VietNam");
            return tb;
        }

        /// <summary>
        /// đọc thông báo lỗi từ database trả về (đọc từ file)
        /// </summary>
        public static string ReadMessage(Exception ex)
        {
            string strMsg = "";
            string exMessage = "";

            // Searches the full exception text, which includes type and stack trace, for "ERROR:
            // ". What follows up to the next colon becomes the code and the rest the detail.
            // Example: "... ERROR: E1: bad value ..." gives code "E1" and detail " bad value ..."
            // including any text after it.
            int i = ex.ToString().IndexOf("ERROR: ");
            if (i != -1)
            {
                // 7 is the length of "ERROR: ", so the substring starts right after the marker.
                strMsg = ex.ToString().Substring(i + 7);
                exMessage = strMsg.Substring(strMsg.IndexOf(":") + 1);
                strMsg = strMsg.Substring(0, strMsg.IndexOf(":"));
            }

            string msg = "";
            if (File.Exists(msgFile))
            {
                try
                {
                    DataSet ds = new DataSet("MSG");
                    ds.ReadXml(msgFile);
                    DataTable tb = ds.Tables[tbname];
                    // A file that holds no message table gets an empty one, so the lookup below
                    // finds nothing and the code is added.
                    if (tb == null)
                    {
                        tb = NewMessageTable();
                        ds.Tables.Add(tb);
                    }

                    bool haveFound = false;
                    foreach (DataRow r in tb.Rows)
                    {
                        if (r[0].ToString() == strMsg)
                        {
                            // The stored text for the chosen language is returned with the code; a
                            // code whose Vietnamese text was never filled in shows nothing after
                            // the colon in Vietnamese.
                            msg = (language == "en" ? "ERROR: " + strMsg + " : " + r[1].ToString() : "Lỗi: " + strMsg + " : " + r[2].ToString());
                            haveFound = true;
                            break;
                        }
                    }
                    // An unknown code is appended with the exception detail as its English text
                    // and an empty Vietnamese text, and the whole file is rewritten so later calls
                    // find it.
                    if (!haveFound)
                    {
                        DataRow row = tb.NewRow();
                        // An empty code is replaced by the day, month, two-digit year and minute
                        // concatenated without separators.
                        if (strMsg == "") strMsg = (DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString().Substring(2) + DateTime.Now.Minute.ToString());
                        row[0] = strMsg;
                        row[1] = exMessage;
                        row[2] = "";
                        tb.Rows.Add(row);

                        ds.Tables.Remove(tbname);
                        ds.Tables.Add(tb);
                        ds.WriteXml(msgFile);
                    }
                }
                catch (Exception e)
                {
                    CSupportMethod.msgError(e.ToString(), "Error");
                }
            }
            else
            {
                // With no file present, a new one is created holding only this code.
                DataSet ds = new DataSet("MSG");
                DataTable tb = new DataTable(tbname);
                DataColumn col = new DataColumn("ERROR");
                tb.Columns.Add(col);
                col = new DataColumn("English");
                tb.Columns.Add(col);
                col = new DataColumn("VietNam");
                tb.Columns.Add(col);

                if (strMsg == "") strMsg = (DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString().Substring(2) + DateTime.Now.Minute.ToString());
                DataRow row = tb.NewRow();
                row[0] = strMsg;
                row[1] = exMessage;
                row[2] = "";
                tb.Rows.Add(row);

                ds.Tables.Add(tb);
                ds.WriteXml(msgFile);
            }

            // When no stored text was found, including for a code just added, the raw detail from
            // the exception is used.
            if (msg == "")
                msg = (language == "en" ? "ERROR: " + strMsg + " : " + exMessage : "Lỗi: " + strMsg + " : " + exMessage);

            return msg;
        }

        /// <summary>
        /// đọc thông báo lỗi từ database trả về (đọc từ file)
        /// </summary>
        public static string ReadMessage(string ERRORCODE)
        {
            // Same lookup as the Exception overload, but for a code given directly. A new code is
            // stored with both texts empty, and the fallback message ends after the colon with no
            // detail.
            string msg = "";
            if (File.Exists(msgFile))
            {
                try
                {
                    DataSet ds = new DataSet("MSG");
                    ds.ReadXml(msgFile);
                    DataTable tb = ds.Tables[tbname];
                    if (tb == null)
                    {
                        tb = NewMessageTable();
                        ds.Tables.Add(tb);
                    }

                    bool haveFound = false;
                    foreach (DataRow r in tb.Rows)
                    {
                        if (r[0].ToString() == ERRORCODE)
                        {
                            msg = (language == "en" ? "ERROR: " + ERRORCODE + " : " + r[1].ToString() : "Lỗi: " + ERRORCODE + " : " + r[2].ToString());
                            haveFound = true;
                            break;
                        }
                    }
                    if (!haveFound)
                    {
                        DataRow row = tb.NewRow();
                        // An empty code gets the same day, month, two-digit year and minute key as
                        // in the Exception overload.
                        if (ERRORCODE == "") ERRORCODE = (DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString().Substring(2) + DateTime.Now.Minute.ToString());
                        row[0] = ERRORCODE;
                        row[1] = "";
                        row[2] = "";
                        tb.Rows.Add(row);

                        ds.Tables.Remove(tbname);
                        ds.Tables.Add(tb);
                        // The whole file is rewritten each time a new code is added.
                        ds.WriteXml(msgFile);
                    }
                }
                catch (Exception e)
                {
                    CSupportMethod.msgError(e.ToString(), "Error");
                }
            }
            else
            {
                DataSet ds = new DataSet("MSG");
                DataTable tb = new DataTable(tbname);
                DataColumn col = new DataColumn("ERROR");
                tb.Columns.Add(col);
                col = new DataColumn("English");
                tb.Columns.Add(col);
                col = new DataColumn("VietNam");
                tb.Columns.Add(col);

                if (ERRORCODE == "") ERRORCODE = (DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString().Substring(2) + DateTime.Now.Minute.ToString());
                DataRow row = tb.NewRow();
                row[0] = ERRORCODE;
                row[1] = "";
                row[2] = "";
                tb.Rows.Add(row);

                ds.Tables.Add(tb);
                ds.WriteXml(msgFile);
            }

            // The fallback carries only the code, since this overload has no exception detail.
            if (msg == "") msg = (language == "en" ? "ERROR: " + ERRORCODE + " : " : "Lỗi: " + ERRORCODE + " : ");

            return msg;
        }

        /// <summary>
        /// Returns the message table for display or editing. When the file is missing, an empty
        /// three-column table is created and saved as a new file.
        /// </summary>
        public DataTable ReadFileMessage()
        {
            DataSet ds = new DataSet("MSG");
            DataTable tb = new DataTable(tbname);

            if (File.Exists(msgFile))
            {
                try
                {
                    ds.ReadXml(msgFile);
                    tb = ds.Tables[tbname];
                    if (tb == null)
                        tb = NewMessageTable();
                }
                catch (IOException e)
                {
                    CSupportMethod.msgError(e.ToString(), "Error");
                }
            }
            else
            {
                DataColumn col = new DataColumn("ERROR");
                tb.Columns.Add(col);
                col = new DataColumn("English");
                tb.Columns.Add(col);
                col = new DataColumn("VietNam");
                tb.Columns.Add(col);
                ds.Tables.Add(tb);
                ds.WriteXml(msgFile);
            }

            return tb;
        }

        /// <summary>
        /// The grid's DataSource must be a DataTable, and its contents replace the whole file.
        /// </summary>
        public void WriteFileMessage(ref IFS2008_DataGridView dgr)
        {
            if (dgr.DataSource != null)
            {
                DataSet ds = new DataSet("MSG");
                // A DataTable can belong to only one DataSet, so a copy is added instead of the
                // grid's own table.
                DataTable tb = ((DataTable)dgr.DataSource).Copy();
                // Renamed so that ReadMessage and ReadFileMessage find it under the expected table
                // name.
                tb.TableName = tbname;
                ds.Tables.Add(tb);
                ds.WriteXml(msgFile);
            }
        }
        #endregion
    }
}
