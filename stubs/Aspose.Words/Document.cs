// Stand-in for Aspose.Words (a paid word-processing library): a Document that holds paragraphs and tables and is
// saved through NPOI 2.7.2 as a Word (OOXML) document, whatever extension the name has.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Unknown = 0,
        Doc = 10,
        Dot = 11,
        Docx = 20,
        Docm = 21,
        Dotx = 22,
        Text = 70,
        Pdf = 40
    }

    public class Document
    {
        internal readonly List<object> Blocks = new List<object>();

        internal double PageWidthCm = 21.0;
        internal double PageHeightCm = 29.7;
        internal double TopMarginCm = 2.0;
        internal double BottomMarginCm = 2.0;
        internal double LeftMarginCm = 2.0;
        internal double RightMarginCm = 2.0;

        public Document()
        {
        }

        internal void AddParagraph(string text)
        {
            Blocks.Add(text ?? "");
        }

        internal void AddTable(List<string[]> rows)
        {
            Blocks.Add(rows);
        }

        private static ulong Twips(double cm)
        {
            return (ulong)Math.Max(0, Math.Round(cm / 2.54 * 1440));
        }

        /// <summary>
        /// Always Docx in this stub, whatever the extension; Aspose.Words picks the format from the
        /// name, such as PDF for .pdf or plain text for .txt.
        /// </summary>
        public void Save(string fileName)
        {
            Save(fileName, SaveFormat.Docx);
        }

        /// <summary>Doc, Docx and the like are written as OOXML (Word and LibreOffice open it under a .doc name too);
        /// Text as plain lines.</summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Text)
            {
                List<string> lines = new List<string>();
                foreach (object b in Blocks)
                {
                    if (b is string) lines.Add((string)b);
                    else foreach (string[] r in (List<string[]>)b) lines.Add(string.Join("\t", r));
                }
                File.WriteAllLines(fileName, lines.ToArray());
                return;
            }
            // A plain listing of the text, one line per paragraph or table row, unlike the
            // laid-out PDF Aspose.Words renders.
            if (saveFormat == SaveFormat.Pdf)
            {
                List<string> lines = new List<string>();
                foreach (object b in Blocks)
                {
                    if (b is string) lines.Add((string)b);
                    else foreach (string[] r in (List<string[]>)b) lines.Add(string.Join(" | ", r));
                }
                File.WriteAllBytes(fileName, Stubs.StubFiles.Pdf(lines));
                return;
            }
            XWPFDocument doc = new XWPFDocument();
            foreach (object b in Blocks)
            {
                string text = b as string;
                if (text != null)
                {
                    doc.CreateParagraph().CreateRun().SetText(text);
                    continue;
                }
                List<string[]> rows = (List<string[]>)b;
                if (rows.Count == 0) continue;
                int cols = 1;
                foreach (string[] r in rows) cols = Math.Max(cols, r.Length);
                XWPFTable t = doc.CreateTable(rows.Count, cols);
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        t.GetRow(r).GetCell(c).SetText(rows[r][c] ?? "");
            }
            CT_SectPr sect = doc.Document.body.sectPr ?? (doc.Document.body.sectPr = new CT_SectPr());
            sect.pgSz = new CT_PageSz();
            sect.pgSz.w = Twips(PageWidthCm);
            sect.pgSz.h = Twips(PageHeightCm);
            if (PageWidthCm > PageHeightCm)
            {
                sect.pgSz.orient = ST_PageOrientation.landscape;
                sect.pgSz.orientSpecified = true;
            }
            sect.pgMar = new CT_PageMar();
            sect.pgMar.top = Twips(TopMarginCm);
            sect.pgMar.bottom = Twips(BottomMarginCm);
            sect.pgMar.left = Twips(LeftMarginCm);
            sect.pgMar.right = Twips(RightMarginCm);
            using (MemoryStream ms = new MemoryStream())
            {
                doc.Write(ms);
                File.WriteAllBytes(fileName, ms.ToArray());
            }
        }
    }
}

namespace Aspose.Words.Drawing
{
    public class Shape
    {
    }
}

namespace Aspose.Words.Tables
{
    public class Table
    {
    }
}
