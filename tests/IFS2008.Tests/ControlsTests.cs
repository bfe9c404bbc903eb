/*
 * Tests three controls from IFS2008_Controls: the number box, the date box and the catalogue box
 * that looks a code up in a DataTable. The number tests read and write frmParent's static
 * separators through WithSeparators. The "db" collection gives the class the shared session
 * fixture, and xUnit runs the tests of one collection one at a time, so changing the statics does
 * not race with the other tests in that collection.
 */
using System;
using System.Data;
using IFS2008_Controls;
using Xunit;

namespace IFS2008.Tests
{
    [Collection("db")]
    public class ControlsTests
    {
        /// <summary>
        /// The separators are statics shared by every control. The finally block puts the old ones
        /// back even when an assert throws, so later tests see the configured values.
        /// </summary>
        private static void WithSeparators(string sepa, string dec, Action test)
        {
            string oldSepa = frmParent.m_strSepaNumber, oldDec = frmParent.m_strDecimal;
            frmParent.m_strSepaNumber = sepa;
            frmParent.m_strDecimal = dec;
            try
            {
                test();
            }
            finally
            {
                frmParent.m_strSepaNumber = oldSepa;
                frmParent.m_strDecimal = oldDec;
            }
        }

        [Fact]
        public void NumberBox_ShowsAndReadsWithTheSystemSeparators()
        {
            WithSeparators(".", ",", () =>
            {
                using (IFS2008_TextBoxNumber txt = new IFS2008_TextBoxNumber())
                {
                    txt.DecimalDigits = 2;
                    txt.AllowSoAm = true;
                    // With two decimal digits, -1234567.456 rounds to -1234567.46. It is grouped
                    // with "." and split with ",", which gives the text below.
                    txt.Value = -1234567.456m;
                    Assert.Equal("-1.234.567,46", txt.Text);
                    txt.Text = "2.500,5";
                    Assert.Equal(2500.5m, txt.Value);
                    // Value takes an object. An empty string clears the text and reads back as 0.
                    txt.Value = "";
                    Assert.Equal("", txt.Text);
                    Assert.Equal(0m, txt.Value);
                }
            });
            // With the separators swapped back to "," for grouping and "." for decimals, the
            // helper must turn "1,500,000" into text that Convert.ToDecimal reads as 1500000.
            WithSeparators(",", ".", () => Assert.Equal(1500000m, Convert.ToDecimal(IFS2008_TextBoxNumber.ReplaceSotheoHeThong("1,500,000"))));
        }

        [Fact]
        public void NumberBox_IntegerTypeRoundsAndCanCellPutsTheOldValueBack()
        {
            using (IFS2008_TextBoxNumber txt = new IFS2008_TextBoxNumber())
            {
                txt.TypeTextBoxNumBer = TypeTextBox.Integer;
                txt.DecimalDigits = 2;
                txt.MaxLengthInteger = 7;
                // 2.5 reads back as 3, so the integer type rounds halves up, not to even. With
                // seven integer digits the maximum is seven nines.
                txt.Value = 2.5m;
                Assert.Equal(3m, txt.Value);
                Assert.Equal(9999999m, txt.MaxNumberValue);
                // The handler reads the sender's Value, so the new value is already readable when
                // the event fires. 500 is over 100, so it is refused and the box keeps 3.
                txt.ValueChangerEventHandler += (s, e) => e.CanCell = (decimal)((IFS2008_TextBoxNumber)s).Value > 100;
                txt.Value = 500m;
                Assert.Equal(3m, txt.Value);
                Assert.Equal("3", txt.Text);
            }
        }

        [Fact]
        public void DateBox_GivesTheDatabaseFormAndRefusesAnImpossibleDate()
        {
            using (IFS2008_DateTextBox dt = new IFS2008_DateTextBox())
            {
                dt.displayDateDefault = false;
                dt.isShowAlert = false;
                dt.Date_DatabaseType = new DateTime(2026, 3, 5);
                // The database form is yyyy/MM/dd, and Date is the day of the month, 5.
                Assert.Equal("2026/03/05", dt.Text_DateDatabaseType);
                Assert.Equal(5, dt.Date);
                dt.Text_DateDatabaseType = "2026-12-31";
                Assert.Equal(new DateTime(2026, 12, 31), dt.GetValue2());
                // ddMMyyyy for 31 February, a day that does not exist. The text is not empty, but
                // it fails validation and gives no database form.
                dt.Text = "31022026";
                Assert.False(dt.isTextNull);
                Assert.False(dt.checkDateValidate());
                Assert.Equal("", dt.Text_DateDatabaseType);
                dt.Text = "";
                Assert.True(dt.isTextNull);
                Assert.True(dt.checkDateValidate());
            }
        }

        [Fact]
        public void CatalogueBox_LooksTheCodeUpAndRefusesGroupRows()
        {
            DataTable tk = new DataTable();
            tk.Columns.Add("MA_TK");
            tk.Columns.Add("TEN_TK");
            // SPLITS marks a group row, here account 111. ParentName below names this column for
            // the box.
            tk.Columns.Add("SPLITS", typeof(bool));
            tk.Rows.Add("111", "Tiền mặt", true);
            tk.Rows.Add("1111", "Tiền Việt Nam", false);
            using (IFS2008_cbbListview_Label cbb = new IFS2008_cbbListview_Label())
            {
                int changes = 0;
                // Each of the three Text changes moves the index (1, then 0, then -1), so the
                // handler runs three times.
                cbb.selectedIndexChange += (s, e) => { Assert.Same(cbb, s); changes++; };
                cbb.ParentName = "SPLITS";
                cbb.dataTable = tk;
                cbb.Text = "1111";
                Assert.Equal(1, cbb.SelectedIndex);
                Assert.Equal("Tiền Việt Nam", cbb.col2ListviewValue);
                Assert.True(cbb.IsValidate);
                // The group row is still found at index 0 but is not valid. oldText keeps the last
                // accepted code, 1111.
                cbb.Text = "111";
                Assert.Equal(0, cbb.SelectedIndex);
                Assert.False(cbb.IsValidate);
                Assert.False(cbb.checkValue1("111"));
                Assert.Equal("1111", cbb.oldText);
                // An unknown code selects nothing and clears the second column's value.
                cbb.Text = "999";
                Assert.Equal(-1, cbb.SelectedIndex);
                Assert.Equal("", cbb.col2ListviewValue);
                Assert.Equal(3, changes);
            }
        }
    }
}
