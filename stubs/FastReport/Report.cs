// Stand-in for the FastReport .NET report engine (no registry serves it; a report renderer can't be had here).
// A Report loads a report layout (.frx, an XML file) and keeps its pages, objects, data sources and parameters;
// the program registers data, sets parameters, "prepares", "shows", "prints" and exports it. Nothing is rendered:
// Prepare counts the pages to print, Show and Print only mark the report as shown or printed,
// and an export writes a file without the report's content (see Export/ExportBase.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    /// <summary>Base of every report element: a name, visibility, the report it belongs to and its layout element.</summary>
    public class Base : Component
    {
        internal XElement Element;
        private string _name = "";
        private bool _visible = true;

        public string Name
        {
            get { return _name; }
            set { _name = value ?? ""; Element?.SetAttributeValue("Name", _name); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Element?.SetAttributeValue("Visible", value ? null : "false"); }
        }

        public Base Parent { get; internal set; }

        public Report Report
        {
            get
            {
                Base b = this;
                while (b != null && !(b is Report)) b = b.Parent;
                return b as Report;
            }
        }

        public ObjectCollection ChildObjects { get; } = new ObjectCollection();

        /// <summary>This object and every object below it.</summary>
        public ObjectCollection AllObjects
        {
            get
            {
                var all = new ObjectCollection();
                Collect(this, all);
                return all;
            }
        }

        private static void Collect(Base b, ObjectCollection into)
        {
            foreach (Base child in b.ChildObjects)
            {
                into.Add(child);
                Collect(child, into);
            }
        }

        public Base FindObject(string name)
        {
            return AllObjects.Cast<Base>().FirstOrDefault(o => o.Name == name);
        }

        internal void AddChild(Base child)
        {
            child.Parent = this;
            ChildObjects.Add(child);
        }

        public override string ToString() { return GetType().Name + " " + Name; }
    }

    public class ObjectCollection : CollectionBase, IEnumerable<Base>
    {
        public Base this[int index] => (Base)List[index];

        public int Add(Base obj) { return List.Add(obj); }

        public void Remove(Base obj) { List.Remove(obj); }

        public bool Contains(Base obj) { return List.Contains(obj); }

        public Base[] ToArray() { return InnerList.Cast<Base>().ToArray(); }

        public new IEnumerator<Base> GetEnumerator() { return InnerList.Cast<Base>().GetEnumerator(); }
    }

    /// <summary>A report element of the layout that the stand-in knows only by its kind and name.</summary>
    public class ReportComponentBase : Base
    {
        public string TypeName { get; internal set; }
    }

    public class TextObject : ReportComponentBase
    {
        public string Text
        {
            get { return (string)Element?.Attribute("Text") ?? ""; }
            set { Element?.SetAttributeValue("Text", value); }
        }
    }

    public class PictureObject : ReportComponentBase
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class Watermark : IDisposable
    {
        public bool Enabled { get; set; }

        public System.Drawing.Image Image { get; set; }

        public string Text { get; set; } = "";

        public void Dispose() { }
    }

    public class ReportPage : Base
    {
        public bool Landscape
        {
            get { return (bool?)Element?.Attribute("Landscape") ?? false; }
            set { Element?.SetAttributeValue("Landscape", value ? "true" : null); }
        }

        /// <summary>Paper width in millimetres (A4 unless the layout says otherwise).</summary>
        public float PaperWidth
        {
            get { return ReadFloat("PaperWidth", Landscape ? 297f : 210f); }
            set { Element?.SetAttributeValue("PaperWidth", value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        }

        /// <summary>Paper height in millimetres (A4 unless the layout says otherwise).</summary>
        public float PaperHeight
        {
            get { return ReadFloat("PaperHeight", Landscape ? 210f : 297f); }
            set { Element?.SetAttributeValue("PaperHeight", value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        }

        public Watermark Watermark { get; set; } = new Watermark();

        private float ReadFloat(string attr, float fallback)
        {
            string s = (string)Element?.Attribute(attr);
            return s != null && float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float f) ? f : fallback;
        }
    }

    public class PrintSettings
    {
        public int Copies { get; set; } = 1;

        public string[] CopyNames { get; set; } = new string[0];

        public bool ShowDialog { get; set; } = true;

        public string Printer { get; set; } = "";

        public bool Collate { get; set; } = true;
    }

    public class Report : Base, ISupportInitialize
    {
        private XDocument _layout;
        private readonly Dictionary<string, object> _registeredData = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Report()
        {
            Dictionary = new Dictionary { Owner = this };
            New();
        }

        public Dictionary Dictionary { get; private set; }

        public ObjectCollection Pages { get; } = new ObjectCollection();

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        public FastReport.Export.Email.EmailSettings EmailSettings { get; } = new FastReport.Export.Email.EmailSettings();

        public bool DoublePass { get; set; }

        public string FileName { get; set; } = "";

        /// <summary>True after a successful Prepare, until the layout or data change.</summary>
        public bool IsPrepared { get; private set; }

        /// <summary>The number of pages the last Prepare produced (one per visible page, per copy).</summary>
        public int PreparedPageCount { get; private set; }

        /// <summary>How often the report was shown or printed; nothing is drawn.</summary>
        public int ShowCount { get; private set; }

        public int PrintCount { get; private set; }

        public event EventHandler StartReport;

        public event EventHandler FinishReport;

        /// <summary>The layout as text, as the forms' resources hold it.</summary>
        public string ReportResourceString
        {
            get { return SaveToString(); }
            set { if (!string.IsNullOrEmpty(value)) LoadFromString(value); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>The preview control Show puts the report into, when the program gives one.</summary>
        public FastReport.Preview.PreviewControl Preview { get; set; }

        /// <summary>The last report shown without a preview control (FastReport's own preview window; none is drawn).</summary>
        public static Report LastShown { get; private set; }

        /// <summary>Drops the layout, the registered data and the prepared state: an empty report again.</summary>
        public void Clear()
        {
            _registeredData.Clear();
            New();
            PreparedPageCount = 0;
        }

        /// <summary>Starts an empty layout with one page.</summary>
        public void New()
        {
            LoadFromString("<?xml version=\"1.0\" encoding=\"utf-8\"?><Report><Dictionary/><ReportPage Name=\"Page1\"/></Report>");
            FileName = "";
        }

        public void Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                Load(stream);
            }
            FileName = fileName;
        }

        public void Load(Stream stream)
        {
            ReadLayout(XDocument.Load(stream));
        }

        public void LoadFromString(string layout)
        {
            ReadLayout(XDocument.Parse(layout.TrimStart('\uFEFF')));
        }

        public void Save(string fileName)
        {
            File.WriteAllText(fileName, SaveToString(), new UTF8Encoding(false));
            FileName = fileName;
        }

        public void Save(Stream stream)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(SaveToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        public string SaveToString()
        {
            Dictionary.WriteTo(_layout.Root);
            return _layout.Declaration + _layout.Root.ToString();
        }

        private void ReadLayout(XDocument doc)
        {
            if (doc.Root == null || doc.Root.Name.LocalName != "Report")
                throw new FormatException("The file is not a report layout.");
            _layout = doc;
            Element = doc.Root;
            ChildObjects.Clear();
            Pages.Clear();
            IsPrepared = false;

            Dictionary = new Dictionary { Owner = this };
            XElement dict = doc.Root.Element("Dictionary");
            if (dict == null)
            {
                dict = new XElement("Dictionary");
                doc.Root.AddFirst(dict);
            }
            Dictionary.ReadFrom(dict);

            foreach (XElement pageElement in doc.Root.Elements().Where(e => e.Name.LocalName.EndsWith("Page")))
            {
                var page = new ReportPage { Element = pageElement };
                ReadCommon(page, pageElement);
                AddChild(page);
                Pages.Add(page);
                ReadObjects(page, pageElement);
            }

            // Data registered before the layout was loaded is joined to the new layout's data sources.
            foreach (var reg in _registeredData.ToList())
                Connect(reg.Key, reg.Value);
        }

        private static void ReadCommon(Base obj, XElement e)
        {
            obj.Element = null;
            obj.Name = (string)e.Attribute("Name") ?? "";
            obj.Visible = !string.Equals((string)e.Attribute("Visible"), "false", StringComparison.OrdinalIgnoreCase);
            obj.Element = e;
        }

        private static void ReadObjects(Base parent, XElement parentElement)
        {
            foreach (XElement e in parentElement.Elements())
            {
                if (e.Attribute("Name") == null)
                    continue;
                ReportComponentBase obj;
                switch (e.Name.LocalName)
                {
                    case "PictureObject": obj = new PictureObject(); break;
                    case "TextObject": obj = new TextObject(); break;
                    default: obj = new ReportComponentBase(); break;
                }
                obj.TypeName = e.Name.LocalName;
                ReadCommon(obj, e);
                parent.AddChild(obj);
                ReadObjects(obj, e);
            }
        }

        /// <summary>Gives data to the report under a name: a DataTable, DataView, DataSet (each table by its
        /// name) or a list of objects. The layout's data source of that name gets it; without one, a new data
        /// source is made, switched off until the program enables it.</summary>
        public void RegisterData(DataTable data, string name)
        {
            RegisterObject(data, name);
        }

        public void RegisterData(DataView data, string name)
        {
            RegisterObject(data, name);
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable t in data.Tables)
                RegisterObject(t, t.TableName);
        }

        public void RegisterData(DataSet data, string name)
        {
            foreach (DataTable t in data.Tables)
                RegisterObject(t, t.TableName);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            RegisterObject(data, name);
        }

        public void RegisterData(IEnumerable data, string name, int maxNestingLevel)
        {
            RegisterObject(data, name);
        }

        private void RegisterObject(object data, string name)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("A name is needed to register data.", nameof(name));
            _registeredData[name] = data;
            Connect(name, data);
            IsPrepared = false;
        }

        private void Connect(string name, object data)
        {
            DataSourceBase ds = Dictionary.DataSources.FindByReferenceName(name)
                ?? Dictionary.DataSources.FindByName(name)
                ?? Dictionary.DataSources.FindByAlias(name);
            if (ds == null)
            {
                ds = new TableDataSource { ReferenceName = name, Enabled = false };
                ds.Name = name;
                ds.Alias = name;
                Dictionary.DataSources.Add(ds);
            }
            ds.Data = data;
        }

        /// <summary>The data source of that alias (or name), or null.</summary>
        public DataSourceBase GetDataSource(string alias)
        {
            return Dictionary.DataSources.FindByAlias(alias) ?? Dictionary.DataSources.FindByName(alias);
        }

        public void SetParameterValue(string complexName, object value)
        {
            Parameter p = Dictionary.Parameters.FindByName(complexName);
            if (p == null)
            {
                p = new Parameter(complexName);
                Dictionary.Parameters.Add(p);
            }
            p.Value = value;
            IsPrepared = false;
        }

        public object GetParameterValue(string complexName)
        {
            return Dictionary.Parameters.FindByName(complexName)?.Value;
        }

        public Parameter GetParameter(string complexName)
        {
            return Dictionary.Parameters.FindByName(complexName);
        }

        /// <summary>"Prepares" the report: each visible page counts once per copy (an enabled data source
        /// without data counts as empty). Returns false when there is no page to prepare.</summary>
        public bool Prepare()
        {
            return Prepare(false);
        }

        public bool Prepare(bool append)
        {
            StartReport?.Invoke(this, EventArgs.Empty);
            int pages = Pages.Cast<ReportPage>().Count(p => p.Visible) * Math.Max(1, PrintSettings.Copies);
            PreparedPageCount = (append ? PreparedPageCount : 0) + pages;
            IsPrepared = PreparedPageCount > 0;
            FinishReport?.Invoke(this, EventArgs.Empty);
            return IsPrepared;
        }

        /// <summary>"Shows" the report: prepares it when needed; no preview window is drawn.</summary>
        public void Show()
        {
            Show(true);
        }

        public void Show(bool modal)
        {
            Show(modal, null);
        }

        public void Show(bool modal, System.Windows.Forms.IWin32Window owner)
        {
            if (!IsPrepared && !Prepare())
                return;
            ShowCount++;
            if (Preview != null) Preview.Report = this;
            else LastShown = this;
        }

        public void ShowPrepared()
        {
            if (IsPrepared) ShowCount++;
        }

        /// <summary>"Prints" the report: prepares it when needed; nothing goes to a printer.</summary>
        public bool Print()
        {
            if (!IsPrepared && !Prepare())
                return false;
            PrintCount++;
            return true;
        }

        public void PrintPrepared()
        {
            if (IsPrepared) PrintCount++;
        }

        public void Export(ExportBase export, string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                Export(export, stream);
            }
        }

        public void Export(ExportBase export, Stream stream)
        {
            if (export == null) throw new ArgumentNullException(nameof(export));
            if (!IsPrepared && !Prepare())
                throw new InvalidOperationException("The report has no pages to export.");
            export.Export(this, stream);
        }

        /// <summary>Opens the designer on this report; with no designer window here it returns at once.</summary>
        public bool Design()
        {
            return true;
        }

        public bool Design(bool modal)
        {
            return true;
        }
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;

        public bool ShowPerformance { get; set; }
    }

    public class PreviewSettings
    {
        public System.Drawing.Icon Icon { get; set; }

        public string Text { get; set; } = "";

        public bool TopMost { get; set; }

        public bool ShowInTaskbar { get; set; }
    }

    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(Report report, string message, int progress, int total)
        {
            Report = report;
            Message = message;
            Progress = progress;
            Total = total;
        }

        public Report Report { get; }

        public string Message { get; }

        public int Progress { get; }

        public int Total { get; }
    }

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    public class DatabaseLoginEventArgs : EventArgs
    {
        public DatabaseLoginEventArgs(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }

    public delegate void DatabaseLoginEventHandler(object sender, DatabaseLoginEventArgs e);

    /// <summary>Settings shared by every report and designer in the program: kept as set.</summary>
    public class EnvironmentSettings : Component
    {
        public FastReport.Design.DesignerSettings DesignerSettings { get; set; } = new FastReport.Design.DesignerSettings();

        public FastReport.Export.Email.EmailSettings EmailSettings { get; set; } = new FastReport.Export.Email.EmailSettings();

        public PreviewSettings PreviewSettings { get; set; } = new PreviewSettings();

        public ReportSettings ReportSettings { get; set; } = new ReportSettings();

        public FastReport.Utils.UIStyle UIStyle { get; set; }

        public event ProgressEventHandler Progress;

        public event DatabaseLoginEventHandler DatabaseLogin;

        public event FastReport.Design.OpenSaveDialogEventHandler CustomOpenDialog;

        public event FastReport.Design.OpenSaveDialogEventHandler CustomSaveDialog;

        public event FastReport.Design.OpenSaveReportEventHandler CustomOpenReport;

        public event FastReport.Design.OpenSaveReportEventHandler CustomSaveReport;
    }
}

namespace FastReport.Utils
{
    public enum UIStyle
    {
        VisualStudio2005,
        Office2003,
        Office2007Blue,
        Office2007Silver,
        Office2007Black,
        VistaGlass,
        VisualStudio2010,
        Office2010Blue,
        Office2010Silver,
        Office2010Black,
        Office2013
    }

    /// <summary>Program-wide report settings.</summary>
    public static class Config
    {
        public static FastReport.PreviewSettings PreviewSettings { get; } = new FastReport.PreviewSettings();

        public static FastReport.ReportSettings ReportSettings { get; } = new FastReport.ReportSettings();
    }
}
