/*
 * Drives a Windows Forms dialog that exports a set of report codes to XML files, zips them to a
 * path the user picks, and then offers to open the submission site. The constructor fills listAll
 * with the report-code lists, and the period combos and date boxes feed DateFirst, DateLast and
 * txt_KiBaocao. Clicking export checks for an Office 14.0 registry key, starts DoWork on a
 * background thread and then blocks on a modal waiting dialog. DoWork sends every control access
 * back to the UI thread through Invoke and collects XML paths in ListFileZip. It then zips them to
 * tempCZIP, deletes the XML files, and closes the waiting dialog and this form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml;
using System.Windows;
using IFS2008_Controls;
using Microsoft.VisualBasic;
using IFS2008_DataAccess;
using IFS2008_Util;
using WELTADOR;


namespace DynamicReport
{
   public partial class frmExportXML : Form
   {

       /// <summary>
       /// Progress callback signature; count is the current item number shown in the title.
       /// </summary>
       public delegate void UpdateTitle(int count);
       /// <summary>
       /// The constructor sets this to UpdateText, so each new form replaces it and it points at
       /// the most recently built instance.
       /// </summary>
       public static UpdateTitle updateTitle = null;
       /// <summary>
       /// Period key built by the period combo handlers from the report year followed by the first
       /// two characters of the month or quarter text. For example, "Q3 - Quý 3" appends "Q3", and
       /// the year option appends "Q0".
       /// </summary>
       public static string pathquynam = "";
       public static Hashtable htDuLieu = new Hashtable();
       public static List<ExportXML> listThamSo = new List<ExportXML>();

       string nameForm = "Kết xuất báo cáo gửi đơn vị cấp trên";
       /// <summary>
       /// Data access on the report connection; used for title lookups and passed to
       /// ExportXML.ExportXML_Core.
       /// </summary>
       private CGetData getData = new IFS2008_DataAccess.CGetData(frmParent.m_strCon);
       /// <summary>
       /// Target zip path; the file chosen in the save dialog replaces it, and any existing file
       /// here is deleted before zipping.
       /// </summary>
       private string tempCZIP = "C:/Temp/XML_BCTH.zip";
       /// <summary>
       /// Paths of the XML files written during a run; DoWork resets it, the export calls append to
       /// it, and DoWork's finally block deletes each listed file.
       /// </summary>
       private List<string> ListFileZip = new List<string>();
       List<string> arrMaBieuTT99 = new List<string>();
       List<string> arrMaBieuTT99_1 = new List<string>();
       List<string> arrMaBieuTT99_2 = new List<string>();
       List<string> arrMaBieuTT99_3 = new List<string>();
       List<string> arrMaBieuTT137 = new List<string>();
       List<CheckBox> listCb = new List<CheckBox>();
       /// <summary>
       /// One inner list per export batch; DoWork walks them in order and stops at the first batch
       /// that fails.
       /// </summary>
       List<List<string>> listAll = new List<List<string>>();
       ArrayList arChoiceDate;
       bool handelcbbDM_BACAO__CHOICE_PRIMARY = false;
       private frmWaiting dialogWating;

       string txt_KiBaocao = "";
       /// <summary>
       /// Period bounds computed from the preset combo; ExportXML_Core compares them to the date
       /// boxes to tell a preset period from dates the user edited.
       /// </summary>
       DateTime DateFirst = DateTime.Now;
       DateTime DateLast = DateTime.Now;

       public frmExportXML()
       {
           InitializeComponent();
           this.Text = nameForm;
           updateTitle = UpdateText;
           LoadDataMaBieu();
       }
       private void LoadDataMaBieu()
       {
           // Only arrMaBieuTT99_1 is filled and queued in listAll, with 15 codes, which matches
           // the fixed 15 in the progress titles. Codes with spaces keep them in file names, but
           // the spaces are removed from XML element names.
           var arr1 = new string[] { "B06_10H", "01_BCQT", "03_ BCQT", "05_ BCTC", "01-01_BCQT", "B04-BCTC", "01_BCTC", "02_BCTC", "03b_BCTC", "B06_2H", "B06_4H", "B06_3H", "B06- 2H", "01_BCTCBS", "01_BCTCBS2" };
           this.arrMaBieuTT99_1.AddRange(arr1);
           listAll.Add(arrMaBieuTT99_1);
       }
       private void UpdateText(int count)
       {
           // The total is fixed at 15, the number of codes loaded into the single batch.
           this.Text = "Đang xuất file xml ... " + string.Format("({0}/{1})", count, 15);
       }
       private void loadcbbDM_BACAO__CHOICE()
       {
           // Builds 21 items whose indexes getValuesDatefromDB relies on: 0 custom, 1–12 months,
           // 13–16 quarters, 17 first half, 18 nine months, 19 second half, 20 the report year.
           arChoiceDate = new ArrayList();
           cbbDM_BACAO__CHOICE1.Items.Clear();
           // The designer sets Sorted to true; turning it off keeps insertion order so each index
           // still maps to its period.
           cbbDM_BACAO__CHOICE1.Sorted = false;
           arChoiceDate.Add("---- Tùy chọn -----");
           for (int i = 1; i <= 12; i++)
           {
               arChoiceDate.Add(i + " - Tháng " + i);
           }
           for (int i = 1; i <= 4; i++)
           {
               arChoiceDate.Add("Q" + i + " - Quý " + i);
           }
           arChoiceDate.Add("06 tháng đầu năm");
           arChoiceDate.Add("09 tháng");
           arChoiceDate.Add("06 tháng cuối năm");
           for (int i = 0; i < arChoiceDate.Count; i++)
           {
               cbbDM_BACAO__CHOICE1.Items.Add(arChoiceDate[i]);
           }
           // Added last, at index 20, which the year option selects via Items.Count - 1.
           cbbDM_BACAO__CHOICE1.Items.Add("Năm " + frmParent.m_strNamBC);
           cbbDM_BACAO__CHOICE1.SelectedIndex = 0;
       }
       private void loadcbbDM_BACAO__CHOICE_PRIMARY()
       {
           cbbDM_BACAO__CHOICE_PRIMARY.Items.Clear();
           cbbDM_BACAO__CHOICE_PRIMARY.Sorted = false;
           // The order 0 day, 1 month, 2 quarter, 3 year is what the primary combo handler
           // branches on.
           cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Ngày");
           cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Tháng");
           cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Quý");
           cbbDM_BACAO__CHOICE_PRIMARY.Items.Add("Năm");
           cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex = 0;
       }
       private void loadCbbTHANGQUY(String type)
       {
           cbbDM_BACAO__CHOICE_THANGQUY.Items.Clear();
           cbbDM_BACAO__CHOICE_THANGQUY.Sorted = false;
           // Any type other than "THANG" yields the four quarter items, and each item's text
           // matches an entry in cbbDM_BACAO__CHOICE1 so the month/quarter handler can select by
           // text.
           if (type.Equals("THANG"))
           {
               for (int i = 1; i <= 12; i++)
               {
                   cbbDM_BACAO__CHOICE_THANGQUY.Items.Add(i + " - Tháng " + i);
               }
           }
           else
           {
               for (int i = 1; i <= 4; i++)
               {
                   cbbDM_BACAO__CHOICE_THANGQUY.Items.Add("Q" + i + " - Quý " + i);
               }
           }
       }
       private void getValuesDatefromDB(int indexCbbDM_BACAO__CHOICE1)
       {
           // Maps a preset index to DateFirst and DateLast in the report year and copies them into
           // both date boxes. Index 0 or an index outside the range leaves the previous bounds
           // unchanged but still writes them to the boxes. Convert.ToInt32 throws if the report
           // year text is not numeric.
           if (indexCbbDM_BACAO__CHOICE1 >= 1 && indexCbbDM_BACAO__CHOICE1 <= 12)//Tháng
           {
               int day = 1;
               int month = indexCbbDM_BACAO__CHOICE1;
               int year = Convert.ToInt32(frmParent.m_strNamBC);
               DateFirst = new DateTime(year, month, day);
               // The last day is the first of the next month minus one day: index 2 in a leap year
               // gives 1 February plus one month minus one day, which is 29 February, so the
               // result is 29.
               int numberDayOfMonth = DateFirst.AddMonths(1).AddDays(-1).Day;
               DateLast = new DateTime(year, month, numberDayOfMonth);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 13)// Quý 1
           {
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 3, 31);
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 1, 1);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 14)// Quý 2
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 4, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 6, 30);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 15)// Quý 3
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 7, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 9, 30);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 16)// Quý 4
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 10, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 12, 31);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 17)// 6 tháng đầu nắm
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 1, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 6, 30);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 18)// 9 tháng
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 1, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 9, 30);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 19)// 6 tháng cuối nắm
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 7, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 12, 31);
           }
           else if (indexCbbDM_BACAO__CHOICE1 == 20)// năm
           {
               DateFirst = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 1, 1);
               DateLast = new DateTime(Convert.ToInt32(frmParent.m_strNamBC), 12, 31);
           }
           dtDM_BACAO__NGAY_DAU.Date_DatabaseType = DateFirst;
           dtDM_BACAO__NGAY_CUOI.Date_DatabaseType = DateLast;
           // The custom entry at index 0 keeps the previous period label.
           if (indexCbbDM_BACAO__CHOICE1 > 0)
           {
               txt_KiBaocao = cbbDM_BACAO__CHOICE1.Text;
           }
       }

       private bool ExportXML_Core(List<string> arrMaBieuTemp)
       {
           // Writes one XML file per code under C:/Temp, each with five sections: Nam for the year
           // and Quy1–Quy4, each filled by a new frmTotalReport. Returns false when arrMaBieuTT99
           // is empty, when any section fails (stopping the remaining codes), or on an exception,
           // which is shown in an alert.
           bool result = false;
           // Quotes are doubled so the unit code stays inside the SQL string literal.
           string sqlMaQHNS = "SELECT  \"MASO_DV_SDNS\" FROM \"DONVI\" WHERE \"MA_DONVI\" = '" + (IFS2008_Controls.frmParent.m_strMaDV ?? "").Replace("'", "''") + "'";
           string MaQHNS = new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strConDBSYS).GetDataAsString(sqlMaQHNS);
           DateTime dateTime = DateTime.Now;
           DateTime date = dateTime.Date;
           List<string> arrayMaBieu = arrMaBieuTT99;
           // A preset whose computed bounds still equal the date boxes uses the text after the
           // first dash, so "3 - Tháng 3" becomes "Tháng 3". Presets without a dash, such as "09
           // tháng", keep the whole text.
           if (cbbDM_BACAO__CHOICE1.SelectedIndex > 0 && DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) == 0 && DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) == 0)
           {
               if (cbbDM_BACAO__CHOICE1.Text.Contains("-"))
               {
                   txt_KiBaocao = cbbDM_BACAO__CHOICE1.Text.Split('-')[1].TrimStart();
               }
               else
               {
                   txt_KiBaocao = cbbDM_BACAO__CHOICE1.Text;
               }
           }
           else if (DateFirst.CompareTo(dtDM_BACAO__NGAY_DAU.Date_DatabaseType) != 0 || DateLast.CompareTo(dtDM_BACAO__NGAY_CUOI.Date_DatabaseType) != 0)
           {
               // Edited date boxes instead give a label spanning both dates in dd/MM/yyyy.
               txt_KiBaocao = "Từ ngày " + dtDM_BACAO__NGAY_DAU.Date_DatabaseType.ToString("dd/MM/yyyy") + " đến ngày " + dtDM_BACAO__NGAY_CUOI.Date_DatabaseType.ToString("dd/MM/yyyy");
           }
           // This tests the class field, not the argument; the argument list replaces it only
           // after this check.
           if (arrayMaBieu.Count == 0)
           {
               alert.showDialog("Chưa có mã nào được chọn", alertStyle.Alert);
               return result;
           }
           else
           {
               try
               {
                   int i = 1;
                   arrayMaBieu = arrMaBieuTemp;
                   foreach (string ma_dm_baocao in arrayMaBieu)
                   {
                       this.Text = "Đang xuất file xml ... " + string.Format("({0}/{1})", i, arrayMaBieu.Count);
                       //lấy title
                       string title = getData.GetDataAsString("select \"TITLE\"  from \"DM_BAOCAO\" where \"KEY\" = '" + (ma_dm_baocao ?? "").Replace("'", "''") + "'");
                       //tạo file xml
                       string pathFile = @"C:/Temp/" + ma_dm_baocao + ".xml";
                       // The path is listed before the file is created, so cleanup also covers
                       // files left half written.
                       ListFileZip.Add(pathFile);
                       if (File.Exists(pathFile))
                       {
                           File.Delete(pathFile);
                       }
                       XmlTextWriter xtw = new XmlTextWriter(File.Create(pathFile), System.Text.Encoding.UTF8);
                       xtw.WriteStartDocument();
                       // XML names cannot contain spaces or start with a digit, so the code loses
                       // its spaces and gains the "M" prefix: "03_ BCQT" becomes "M03_BCQT".
                       xtw.WriteStartElement("M" + ma_dm_baocao.Replace(" ", ""));
                       xtw.WriteAttributeString("MaQHNS", MaQHNS);
                       xtw.WriteAttributeString("Title", title);
                       // Today's date, formatted with the current culture.
                       xtw.WriteAttributeString("Date", date.ToString());
                       xtw.WriteAttributeString("Nam", frmParent.m_strNamBC);
                       //lưu 5 lần -- 4 quý,1 năm
                       for (int quy = 0; quy < 5; quy++)
                       {
                           string kyBaoCao = "";
                           string tagKyBaoCao = "";
                           // Pass 0 writes the whole-year section "Nam" labelled "Năm <year>";
                           // passes 1–4 write Quy1 to Quy4 labelled "Quý n".
                           if (quy == 0)
                           {
                               kyBaoCao = "Năm " + frmParent.m_strNamBC;
                               tagKyBaoCao = "Nam";
                           }
                           else
                           {
                               kyBaoCao = "Quý " + quy;
                               tagKyBaoCao = "Quy" + quy;
                           }
                           xtw.WriteStartElement(tagKyBaoCao);
                           frmTotalReport frmTG = new frmTotalReport
                           {
                               MA_DM_BAOCAO = ma_dm_baocao
                           };
                           frmTG.txtKyBaoCaoFromExportXML = kyBaoCao;
                           // This is a static flag, so it applies to every frmTotalReport
                           // instance, not just this one.
                           frmTotalReport.isExportXML = true;
                           frmTG.loadTotal();
                           // The writer is passed by ref so the report appends its content inside
                           // the open section element, which is closed before the next pass opens
                           // another.
                           result = frmTG.ExportXML_BCTH(txt_PathExportXML.Text, ref xtw);
                           if (!result)
                           {
                               // On failure the writer is closed and the outer loop stops as well,
                               // so the remaining codes are not written.
                               xtw.Close();
                               break;
                           }
                           xtw.WriteEndElement();
                       }

                       if (!result)
                       {
                           break;
                       }
                       // Closes the root element and then the document; i advances only for
                       // completed files.
                       xtw.WriteEndElement();
                       xtw.WriteEndDocument();
                       xtw.Close();
                       i++;
                   }
               }
               catch (Exception ex)
               {
                   alert.showDialog("Lỗi: " + ex.ToString(), alertStyle.Error);
                   return false;
               }
           }

           return result;
       }

       private void DoWork()
       {
           // Runs on the worker thread, so control access goes through Invoke, which the UI thread
           // serves while pumping messages inside the waiting dialog's ShowDialog. Every path ends
           // by closing the waiting dialog and then this form.
           try
           {
               string pathExport = "";
               // Disables input and the close box for the run, and reads the path text on the UI
               // thread.
               this.Invoke((MethodInvoker)delegate
               {
                   this.panelMain.Enabled = false;
                   this.ControlBox = false;
                   pathExport = txt_PathExportXML.Text;
               });
               bool result = false;
               try
               {
                   // A new list per run means cleanup touches only files from this run.
                   ListFileZip = new List<string>();
                   int i = 1;
                   foreach (List<string> arrayMaBieu in listAll)
                   {
                       string progressText = "Đang xuất file xml ... " + string.Format("({0}/{1})", i, 15);
                       this.Invoke((MethodInvoker)delegate { this.Text = progressText; });
                       ExportXML exportXML = new ExportXML();
                       // i is passed by ref, so any change the callee makes carries into the next
                       // batch's progress title.
                       result = exportXML.ExportXML_Core(arrayMaBieu, ref ListFileZip, getData, pathExport, txt_KiBaocao, ref i);
                       if (!result)
                       {
                           break;
                       }
                   }
                   if (result)
                   {
                       // The existing zip is removed first so the archive holds only this run's
                       // files.
                       if (File.Exists(tempCZIP))
                       {
                           File.Delete(tempCZIP);
                       }
                       if (zipFile(tempCZIP, ListFileZip))
                       {
                           DialogResult answer = DialogResult.None;
                           // The answer is captured in the closure; Invoke waits for the delegate,
                           // so answer is set before the check below.
                           this.Invoke((MethodInvoker)delegate { answer = IFS2008_Controls.alert.showDialog("Hoàn thành kết xuất báo cáo, bạn có muốn gửi cấp trên không?.", IFS2008_Controls.alertStyle.Confirm); });
                           if (DialogResult.Yes == answer)
                           {
                               // Opens the submission site with the default handler, from the
                               // worker thread.
                               System.Diagnostics.ProcessStartInfo sInfo = new System.Diagnostics.ProcessStartInfo("http://thqt.mof.gov.vn");
                               System.Diagnostics.Process.Start(sInfo);
                           }
                       }
                       else
                       {
                           this.Invoke((MethodInvoker)delegate { IFS2008_Controls.alert.showDialog("Xuất file XML thất bại.", alertStyle.Error); });
                       }
                       this.Invoke((MethodInvoker)delegate { this.ControlBox = true; });
                   }
                   else
                   {
                       this.Invoke((MethodInvoker)delegate { IFS2008_Controls.alert.showDialog("Xuất file XML thất bại.", alertStyle.Error); });
                   }
               }
               catch
               {
                   this.Invoke((MethodInvoker)delegate { IFS2008_Controls.alert.showDialog("Xuất file XML thất bại.", alertStyle.Error); });
               }
               finally
               {
                   //delete file xml
                   foreach (string file_xml in ListFileZip)
                   {
                       // Cleanup runs whether the export succeeded, failed or threw; only the zip
                       // at tempCZIP remains.
                       if (File.Exists(file_xml))
                       {
                           File.Delete(file_xml);
                       }
                   }
                   // Closing the waiting dialog ends ShowDialog in the click handler.
                   MethodInvoker method = new MethodInvoker(this.onDone);
                   this.Invoke(method);
               }
               this.Invoke((MethodInvoker)delegate
               {
                   this.Text = nameForm;
                   this.panelMain.Enabled = true;
               });
           }
           catch (Exception)
           {
               // Still closes the waiting dialog if an error escapes the inner block.
               this.Invoke(new MethodInvoker(this.onDone));
           }
           // The form is closed after every run, whether it succeeded or failed.
           this.Invoke(new MethodInvoker(this.Close));
       }
       private void onDone()
       {
           // The null check covers the case where no waiting dialog was created.
           if (this.dialogWating != null)
           {
               this.dialogWating.Close();
           }
       }
       private bool zipFile(String fileNameZip, List<string> files)
       {
           // Hands the list to TelveLor.clsZipFile and turns any exception into false, so DoWork
           // shows its failure alert instead of throwing.
           try
           {
               //Nén file
               TelveLor.clsZipFile zpFile = new TelveLor.clsZipFile();
               zpFile.lstFileName = files;
               zpFile.zipFiles(fileNameZip);
           }
           catch
           {
               return false;
           }
           return true;
       }
       private void frmExportXML_Load(object sender, EventArgs e)
       {
           // Fills both combos, hides the period controls and the preset combo, and seeds the year
           // box with the report year, which the year option later parses.
           loadcbbDM_BACAO__CHOICE();
           panelDayToDay.Visible = false;
           cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
           txtNam.Visible = false;
           cbbDM_BACAO__CHOICE1.Visible = false;
           loadcbbDM_BACAO__CHOICE_PRIMARY();
           txtNam.Text = frmParent.m_strNamBC;
       }

       private void cbbDM_BACAO__CHOICE_PRIMARY_SelectedIndexChanged(object sender, EventArgs e)
       {
           // Shows the controls for the chosen granularity. Option 0 shows the date panel and
           // resets the preset to custom, while options 1 and 2 load months or quarters and select
           // the first. Option 3 selects the last preset and sets both date boxes' year from
           // txtNam.
           if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 0)//Ngày
           {
               cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
               panelDayToDay.Visible = true;
               txtNam.Visible = false;
               cbbDM_BACAO__CHOICE1.SelectedIndex = 0;
           }
           else if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1 || cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 2)//Tháng,Quý
           {
               cbbDM_BACAO__CHOICE_THANGQUY.Visible = true;
               panelDayToDay.Visible = false;
               txtNam.Visible = false;
               if (cbbDM_BACAO__CHOICE_PRIMARY.SelectedIndex == 1)//Tháng 
               {
                   loadCbbTHANGQUY("THANG");
                   cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
               }
               else//Quý
               {
                   loadCbbTHANGQUY("QUY");
                   cbbDM_BACAO__CHOICE_THANGQUY.SelectedIndex = 0;
                   // Takes the first two characters of the first quarter item, "Q1", and appends
                   // them to the year text.
                   pathquynam = cbbDM_BACAO__CHOICE_THANGQUY.Text.Substring(0, 2);
                   pathquynam = IFS2008_Controls.frmParent.m_strNamBC + pathquynam;
               }
           }
           else//năm
           {
               cbbDM_BACAO__CHOICE_THANGQUY.Visible = false;
               panelDayToDay.Visible = false;
               txtNam.Visible = true;
               cbbDM_BACAO__CHOICE1.SelectedIndex = cbbDM_BACAO__CHOICE1.Items.Count - 1;
               // Convert.ToInt32 throws if txtNam holds non-numeric text.
               dtDM_BACAO__NGAY_DAU.Year = Convert.ToInt32(txtNam.Text);
               dtDM_BACAO__NGAY_CUOI.Year = Convert.ToInt32(txtNam.Text);
               pathquynam = IFS2008_Controls.frmParent.m_strNamBC + "Q0";
           }
       }
       private void btnOpenBackupDialog_Click(object sender, EventArgs e)
       {
           // Suggests "IMAS__THQT__<name>__<unit code>__<year>.zip", where <name> is the part of
           // the version string before '@' plus createFileName's day stamp. The chosen path
           // becomes both the shown path and the zip target.
           string sqlMaQHNS = "SELECT  \"MASO_DV_SDNS\" FROM \"DONVI\" WHERE \"MA_DONVI\" = '" + (IFS2008_Controls.frmParent.m_strMaDV ?? "").Replace("'", "''") + "'";
           string MaQHNS = new IFS2008_DataAccess.CGetData(IFS2008_Controls.frmParent.m_strConDBSYS).GetDataAsString(sqlMaQHNS);
           SaveFileDialog sd = new SaveFileDialog();
           sd.FileName = String.Format("IMAS__THQT__{0}__{1}__{2}.zip", createFileName(frmParent.m_strVersion.Split('@')[0]), MaQHNS, frmParent.m_strNamBC);
           if (DialogResult.OK == sd.ShowDialog())
           {
               this.txtPath.Text = sd.FileName.ToString();
               tempCZIP = this.txtPath.Text;
           }
       }

       private static string addZero(string strInput)
       {
           // Hàm kiểm tra chuỗi có 2 ký tự chưa nếu chưa thì thêm 0 vào trước
           if (strInput.Length >= 2)
           {
               return strInput;
           }
           return "0" + strInput;
       }
       public static string createFileName(String DBName)
       {
           // Appends "__" and today's date as ddMMyyyy, so day 5 of month 3 gives "__0503"
           // followed by the four-digit year. On an exception the handler is notified and the text
           // built so far is returned.
           StringBuilder sbFileName = new StringBuilder();
           {
               try
               {
                   sbFileName.Append(DBName);
                   sbFileName.AppendFormat("__{0}", addZero(DateTime.Now.Day.ToString()));
                   sbFileName.Append(addZero(DateTime.Now.Month.ToString()));
                   sbFileName.Append(DateTime.Now.Year.ToString());
               }
               catch (Exception ex)
               {
                   WELTADOR.ExceptionHandler.Process(ex);
               }
           }
           return sbFileName.ToString();
       }
       private void btnCancel_Click_1(object sender, EventArgs e)
       {
           this.Close();
       }

       private void btnExportXML_Click(object sender, EventArgs e)
       {
           // A chosen zip path is required. The thread starts before the modal waiting dialog is
           // shown, and ShowDialog blocks this handler until onDone closes it. Without the
           // registry key, it offers to run the installer from the startup folder with elevation
           // instead of exporting.
           if (!txtPath.Text.Equals(""))
           {
               if (checkInstalled("AccessDatabaseEngine") == true)
               {
                   Thread thread = new Thread(new ThreadStart(DoWork));
                   thread.Start();
                   this.dialogWating = new frmWaiting();
                   this.dialogWating.ShowDialog();
               }
               else
               {
                   if (DialogResult.OK == IFS2008_Controls.alert.showDialog("Việc xuất XML cần bộ thư viện Microsoft.ACE.OLEDB.12.0\nBấm OK để tiếp tục.", alertStyle.Warning))
                   {
                       CSupportForDR.ExecuteAsAdmin(Application.StartupPath + "\\AccessDatabaseEngine.exe");
                   }
               }
           }
           else
           {
               IFS2008_Controls.alert.showDialog("Bạn hãy chọn nơi lưu.", alertStyle.Warning);
           }
       }
       /// <summary>
       /// Kiem tra registryKey cua Office 14.0 ton tai hay chua?
       /// </summary>
       /// <returns>Tra ve true neu ton tai</returns>
       public bool checkInstalled(string c_name)
       {
           // Looks for the Office 14.0 key in HKLM in both the native and the 32-bit-on-64-bit
           // view; the result is true when either key opens.
           string registryKey = @"Software\Microsoft\Office\14.0";
           string registryKey64Bit = @"Software\Wow6432Node\Microsoft\Office\14.0";
           return (CheckRegistyKey(registryKey) || CheckRegistyKey(registryKey64Bit));
       }
       /// <summary>
       /// Hàm kiểm tra registry key
       /// </summary>
       private bool CheckRegistyKey(string registryKey)
       {
           // OpenSubKey returns null when the key is absent, and an opened key is closed at once
           // because only its presence matters.
           Microsoft.Win32.RegistryKey rkMainKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKey);
           if (rkMainKey != null)
           {
               rkMainKey.Close();
               return true;
           }
           else
               return false;
       }

       private void cbbDM_BACAO__CHOICE1_SelectedIndexChanged(object sender, EventArgs e)
       {
           // Recomputes the bounds and the date boxes whenever the preset changes.
           getValuesDatefromDB(cbbDM_BACAO__CHOICE1.SelectedIndex);
       }

       private void cbbDM_BACAO__CHOICE_THANGQUY_SelectedIndexChanged(object sender, EventArgs e)
       {
           // CHOICE1 is a drop-down list, so setting Text selects the item with the same text; for
           // example, "Q2 - Quý 2" selects index 14.
           cbbDM_BACAO__CHOICE1.Text = cbbDM_BACAO__CHOICE_THANGQUY.Text;
           // For two-digit months the key ends in the month number, so "10 - Tháng 10" appends
           // "10" to the year text.
           pathquynam = cbbDM_BACAO__CHOICE_THANGQUY.Text.Substring(0, 2);
           pathquynam = frmParent.m_strNamBC + pathquynam;
       }
    }
}
