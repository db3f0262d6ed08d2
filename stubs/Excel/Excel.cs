// Stand-in for Microsoft Excel reached through Microsoft.Office.Interop.Excel (a host program that cannot run
// here). Plain: cells are kept in memory; SaveAs writes the written cells of each sheet as tab-separated UTF-8
// text to the given path. Templates are not read. Only the members the report screens call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>
        /// The Template argument is ignored and the workbook starts empty, whereas Excel builds the
        /// new workbook from the template it is given.
        /// </summary>
        public Workbook Add(object Template) { return new Workbook(); }
    }

    public interface _Workbook
    {
        Sheets Sheets { get; }
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru,
            object TextCodepage, object TextVisualLayout, object Local);
    }

    public class Workbook : _Workbook
    {
        public Sheets Sheets { get; } = new Sheets();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru,
            object TextCodepage, object TextVisualLayout, object Local)
        {
            var text = new StringBuilder();
            foreach (Worksheet ws in Sheets.All)
            {
                var cells = ws.Cells.Values;
                if (cells.Count == 0) continue;
                int rows = cells.Keys.Max(k => k.Key), cols = cells.Keys.Max(k => k.Value);
                for (int r = 1; r <= rows; r++)
                {
                    var line = new string[cols];
                    for (int c = 1; c <= cols; c++)
                    {
                        object v;
                        line[c - 1] = cells.TryGetValue(new KeyValuePair<int, int>(r, c), out v) ? System.Convert.ToString(v) : "";
                    }
                    text.Append(string.Join("\t", line)).Append('\n');
                }
            }
            // FileFormat and the other options are ignored, so the file is always tab-separated
            // text rather than the format Excel would save in.
            File.WriteAllText(Filename.ToString().Replace('\\', '/'), text.ToString(), new UTF8Encoding(false));
        }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> All = new List<Worksheet> { new Worksheet() };

        [IndexerName("_Default")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index) { return All[(int)Index - 1]; }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        Range Columns { get; }
        Range get_Range(object Cell1, object Cell2);
    }

    public class Worksheet : _Worksheet
    {
        public Range Cells { get; }
        public Range Columns { get { return Cells; } }

        public Worksheet() { Cells = new Range(this); }

        public Range get_Range(object Cell1, object Cell2) { return Cells.get_Range(Cell1, Cell2); }
    }

    public class Range
    {
        internal readonly Dictionary<KeyValuePair<int, int>, object> Values = new Dictionary<KeyValuePair<int, int>, object>();
        private readonly Worksheet sheet;

        internal Range(Worksheet sheet) { this.sheet = sheet; }

        [IndexerName("_Default")]
        public object this[object RowIndex, object ColumnIndex]
        {
            // Reading a cell gives a new empty Range, not that cell as in Excel, so values or
            // formatting set on the result are not kept.
            get { return new Range(sheet); }
            set { Values[new KeyValuePair<int, int>((int)RowIndex, (int)ColumnIndex)] = value; }
        }

        public Borders Borders { get; } = new Borders();

        public Range get_Range(object Cell1, object Cell2) { return new Range(sheet); }

        /// <summary>
        /// Merge, like AutoFit below, changes nothing here, while Excel merges and resizes the
        /// cells.
        /// </summary>
        public void Merge(object Across) { }

        public object AutoFit() { return true; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }
}
