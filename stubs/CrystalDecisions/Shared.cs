// Stand-in for Crystal Reports' CrystalDecisions.Shared: parameter fields and their values, paper and export
// settings, the load error. Plain holders of what the code hands them.
using System;
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Declares the paper, export and parameter types that the report code uses, as plain data
    /// holders with no report engine behind them. A ParameterField keeps a current value list and a
    /// default value list, and assigning null to either gives an empty list. ParameterFields finds
    /// a field by its name and its report name, both compared ignoring case. A null report name
    /// matches the main report's empty one, and no match gives null.
    /// </summary>
    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }

    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperLegal = 5,
        PaperA3 = 8,
        PaperA4 = 9,
        PaperA5 = 11
    }

    public enum ExportFormatType
    {
        NoFormat,
        CrystalReport,
        RichText,
        WordForWindows,
        Excel,
        PortableDocFormat,
        HTML32,
        HTML40,
        ExcelRecord,
        Text,
        CharacterSeparatedValues,
        TabSeperatedText,
        EditableRTF,
        Xml,
        RPTR,
        ExcelWorkbook
    }

    public class CrystalReportsException : Exception
    {
        public CrystalReportsException(string message) : base(message) { }
        public CrystalReportsException(string message, Exception inner) : base(message, inner) { }
    }

    public abstract class ParameterValue
    {
        public abstract object Display { get; }
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }

        public override object Display
        {
            get { return Value; }
        }
    }

    public class ParameterRangeValue : ParameterValue
    {
        public object StartValue { get; set; }
        public object EndValue { get; set; }

        public override object Display
        {
            get { return StartValue + " - " + EndValue; }
        }
    }

    public class ParameterValues : List<ParameterValue>
    {
        public void AddValue(object value)
        {
            Add(new ParameterDiscreteValue { Value = value });
        }

        internal string Text()
        {
            List<string> s = new List<string>();
            foreach (ParameterValue v in this)
                if (v != null) s.Add(Stubs.StubFiles.Text(v.Display));
            return string.Join(", ", s.ToArray());
        }
    }

    public class ParameterField
    {
        private ParameterValues currentValues = new ParameterValues();
        private ParameterValues defaultValues = new ParameterValues();

        public string Name
        {
            get { return ParameterFieldName; }
            set { ParameterFieldName = value; }
        }

        public string ParameterFieldName { get; set; }
        public string PromptText { get; set; }
        public string ReportName { get; set; }

        public ParameterValues CurrentValues
        {
            get { return currentValues; }
            set { currentValues = value ?? new ParameterValues(); }
        }

        public ParameterValues DefaultValues
        {
            get { return defaultValues; }
            set { defaultValues = value ?? new ParameterValues(); }
        }

        public bool HasCurrentValue
        {
            get { return currentValues.Count > 0; }
        }
    }

    public class ParameterFields : List<ParameterField>
    {
        public ParameterField this[string name]
        {
            get { return Find(name, ""); }
        }

        public ParameterField this[string name, string subreport]
        {
            get { return Find(name, subreport); }
        }

        public ParameterField Find(string name, string subreport)
        {
            foreach (ParameterField f in this)
                if (string.Equals(f.ParameterFieldName, name, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(f.ReportName ?? "", subreport ?? "", StringComparison.OrdinalIgnoreCase))
                    return f;
            return null;
        }
    }
}

namespace CrystalDecisions.ReportSource
{
    public interface IReportSource
    {
    }
}
