// Stand-in for ConverterXls2Doc, Aspose's sample converter (not part of the product) that turns an Aspose.Cells
// workbook into an Aspose.Words document: each sheet's cells as shown become a table, on the sheet's paper size and
// orientation, with the margins given (cm).
using System;
using System.Collections.Generic;
using Aspose.Words;

public class ConverterXls2Doc
{
    public double TopMargin { get; set; }
    public double BottomMargin { get; set; }
    public double LeftMargin { get; set; }
    public double RightMargin { get; set; }

    public Document Convert(Aspose.Cells.Workbook workbook)
    {
        Document doc = new Document();
        doc.TopMarginCm = TopMargin;
        doc.BottomMarginCm = BottomMargin;
        doc.LeftMarginCm = LeftMargin;
        doc.RightMarginCm = RightMargin;
        bool first = true;
        foreach (Aspose.Cells.Worksheet ws in workbook.Worksheets)
        {
            if (first)
            {
                bool a3 = ws.PageSetup.PaperSize == Aspose.Cells.PaperSizeType.PaperA3;
                double w = a3 ? 29.7 : 21.0, h = a3 ? 42.0 : 29.7;
                bool landscape = ws.PageSetup.Orientation == Aspose.Cells.PageOrientationType.Landscape;
                doc.PageWidthCm = landscape ? h : w;
                doc.PageHeightCm = landscape ? w : h;
                first = false;
            }
            int maxRow = ws.Cells.MaxRow, maxCol = ws.Cells.MaxColumn;
            if (maxCol < 0) continue;
            string[][] grid = new string[maxRow + 1][];
            foreach (Aspose.Cells.Cell c in ws.Cells)
            {
                if (grid[c.Row] == null) grid[c.Row] = new string[maxCol + 1];
                grid[c.Row][c.Column] = c.StringValue;
            }
            List<string[]> rows = new List<string[]>();
            foreach (string[] r in grid)
                if (r != null) rows.Add(Array.ConvertAll(r, s => s ?? ""));
            if (workbook.Worksheets.Count > 1) doc.AddParagraph(ws.Name);
            doc.AddTable(rows);
        }
        return doc;
    }
}
