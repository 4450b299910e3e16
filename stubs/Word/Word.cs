// Stand-in for the Word automation library (Microsoft.Office.Interop.Word), written from the program's
// callers. There is no Word behind it, no layout and no printer: Documents.Open/Save/SaveAs2/Close work
// on the .docx file itself. Text, bookmarks and fields are read and written in word/document.xml with the
// framework's zip and XML classes; every other part of the package is copied unchanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToItem { wdGoToBookmark = -1, wdGoToField = 7 }

    public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMaximize = 1, wdWindowStateMinimize = 2 }

    public class Application
    {
        public Application()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }

        // The document opened or activated last; null when none is open.
        public Document ActiveDocument { get; internal set; }

        // The cursor in the active document.
        public Selection Selection => ActiveDocument?.Selection;

        public bool Visible { get; set; }
        public WdWindowState WindowState { get; set; }

        // Macros are not run by the stand-in.
        public object Run(string MacroName) => null;

        public void Quit([Optional] object SaveChanges, [Optional] object OriginalFormat, [Optional] object RouteDocument)
        {
            foreach (Document doc in Documents.ToList())
                doc.Close(SaveChanges);
        }
    }

    // Count and enumeration of a live list; the collections below are 1-based where they have an indexer.
    public abstract class WordCollection<T> : IEnumerable<T>
    {
        internal abstract List<T> Items();

        public int Count => Items().Count;
        public IEnumerator<T> GetEnumerator() => Items().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal T At(int index)
        {
            List<T> items = Items();
            if (index < 1 || index > items.Count)
                throw new ArgumentOutOfRangeException("Index", index, "Index outside 1.." + items.Count);
            return items[index - 1];
        }
    }

    public class Documents : WordCollection<Document>
    {
        private readonly Application app;
        internal readonly List<Document> List = new List<Document>();

        internal Documents(Application app)
        {
            this.app = app;
        }

        internal override List<Document> Items() => List;

        // Reads the .docx into memory (the file is not kept open) and makes it the active document.
        public Document Open(object FileName, [Optional] object ConfirmConversions, [Optional] object ReadOnly,
            [Optional] object AddToRecentFiles, [Optional] object PasswordDocument, [Optional] object PasswordTemplate,
            [Optional] object Revert, [Optional] object WritePasswordDocument, [Optional] object WritePasswordTemplate,
            [Optional] object Format, [Optional] object Encoding, [Optional] object Visible)
        {
            Document doc = new Document(Path.GetFullPath(FileName.ToString())) { App = app };
            List.Add(doc);
            app.ActiveDocument = doc;
            return doc;
        }
    }

    public class Document
    {
        private const string MainPart = "word/document.xml";
        private static int untitled;
        private byte[] package;
        internal XDocument Xml;
        internal Application App;
        internal readonly Selection Selection;

        // An empty document without a file until SaveAs2.
        public Document() : this(null)
        {
        }

        internal Document(string path)
        {
            if (path == null)
            {
                Xml = new XDocument(new XElement(Dom.W + "document", new XAttribute(XNamespace.Xmlns + "w", Dom.W.NamespaceName),
                    new XElement(Dom.W + "body", new XElement(Dom.W + "p"))));
                FullName = Name = "Document" + (++untitled);
            }
            else
            {
                package = File.ReadAllBytes(path);
                using (ZipArchive zip = new ZipArchive(new MemoryStream(package)))
                using (Stream part = zip.GetEntry(MainPart).Open())
                    Xml = XDocument.Load(part, LoadOptions.PreserveWhitespace);
                SetPath(path);
            }
            Selection = new Selection(this);
        }

        public string FullName { get; private set; }
        public string Name { get; private set; }
        public Bookmarks Bookmarks => new Bookmarks(this);
        public Fields Fields => new Fields(this);

        // The whole text, paragraphs separated by "\r".
        public Range Content => new Range(this, () => new Pos(Paragraphs.First(), null), () => new Pos(Paragraphs.Last(), Paragraphs.Last().LastNode),
            get: () => string.Join("\r", Paragraphs.Select(p => Dom.Text(p.Descendants(Dom.W + "r"), false))));

        internal XElement Body => Xml.Root.Element(Dom.W + "body");
        internal IEnumerable<XElement> Paragraphs => Body.Descendants(Dom.W + "p");

        public void Activate()
        {
            if (App != null)
                App.ActiveDocument = this;
        }

        // Writes the changed document.xml back into the same .docx.
        public void Save()
        {
            if (package == null)
                throw new InvalidOperationException("The document has no file yet; use SaveAs2.");
            Write(FullName);
        }

        // Writes the document to a new path, which becomes its FullName.
        public void SaveAs2([Optional] object FileName, [Optional] object FileFormat)
        {
            if (Dom.Missing(FileName))
            {
                Save();
                return;
            }
            string path = Path.GetFullPath(FileName.ToString());
            Write(path);
            SetPath(path);
        }

        // SaveChanges true (or -1) saves first; anything else discards the changes.
        public void Close([Optional] object SaveChanges, [Optional] object OriginalFormat, [Optional] object RouteDocument)
        {
            if (Dom.Flag(SaveChanges))
                Save();
            if (App != null)
            {
                App.Documents.List.Remove(this);
                if (App.ActiveDocument == this)
                    App.ActiveDocument = App.Documents.List.LastOrDefault();
                App = null;
            }
        }

        // No printer: copies the document as it is now into the folder named by ONDOC_PRINTER, if set.
        public void PrintOut()
        {
            string folder = Environment.GetEnvironmentVariable("ONDOC_PRINTER");
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, Path.HasExtension(Name) ? Name : Name + ".docx"), Pack());
            }
        }

        private void SetPath(string path)
        {
            FullName = path;
            Name = path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }

        private void Write(string path)
        {
            byte[] data = Pack();
            File.WriteAllBytes(path, data);
            package = data;
        }

        // The package with the current document.xml and every other part copied; a new document gets a minimal one.
        private byte[] Pack()
        {
            MemoryStream result = new MemoryStream();
            using (ZipArchive source = package == null ? null : new ZipArchive(new MemoryStream(package)))
            using (ZipArchive target = new ZipArchive(result, ZipArchiveMode.Create, true))
            {
                string[] names = source?.Entries.Select(e => e.FullName).ToArray() ?? new[] { "[Content_Types].xml", "_rels/.rels", MainPart };
                foreach (string name in names)
                {
                    using (Stream output = target.CreateEntry(name).Open())
                    {
                        if (name == MainPart)
                        {
                            using (XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                                Xml.Save(writer);
                        }
                        else if (source != null)
                        {
                            using (Stream input = source.GetEntry(name).Open())
                                input.CopyTo(output);
                        }
                        else
                        {
                            byte[] bytes = Encoding.UTF8.GetBytes(name == "_rels/.rels" ? MinimalRels : MinimalTypes);
                            output.Write(bytes, 0, bytes.Length);
                        }
                    }
                }
            }
            return result.ToArray();
        }

        private const string MinimalTypes = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
            + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
            + "<Default Extension=\"xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>";

        private const string MinimalRels = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
            + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"" + MainPart + "\"/></Relationships>";
    }

    // The cursor: a collapsed position in the document; after Open at the end of the last paragraph.
    public class Selection
    {
        private readonly Document doc;
        internal Pos Cursor;

        internal Selection(Document doc)
        {
            this.doc = doc;
            XElement last = doc.Paragraphs.LastOrDefault();
            if (last == null)
            {
                last = new XElement(Dom.W + "p");
                doc.Body.AddFirst(last);
            }
            Cursor = new Pos(last, last.LastNode);
        }

        // A collapsed range at the cursor; setting its Text inserts there and the range then covers the text.
        public Range Range
        {
            get
            {
                Pos here = Cursor;
                return new Range(doc, () => here, () => here);
            }
        }

        // Inserts the text as a new run at the cursor and leaves the cursor after it.
        public void TypeText(string Text)
        {
            XElement run = Dom.Run(Text, (Cursor.After as XElement)?.Element(Dom.W + "rPr"), false);
            Dom.Insert(Cursor, run);
            Cursor = new Pos(run.Parent, run);
        }

        // wdGoToBookmark + Name: to the end of that bookmark. wdGoToField + Name: to the end of the next
        // field whose code contains Name (from the cursor on, then from the top). Otherwise the cursor stays.
        public Range GoTo([Optional] object What, [Optional] object Which, [Optional] object Count, [Optional] object Name)
        {
            string name = Name as string;
            int what = Dom.Missing(What) ? 0 : Convert.ToInt32(What);
            if (name != null && what == (int)WdGoToItem.wdGoToBookmark && doc.Bookmarks.Exists(name))
            {
                Bookmark mark = doc.Bookmarks[name];
                Cursor = Dom.GapAfter(mark.EndMarker ?? mark.StartMarker);
            }
            else if (name != null && what == (int)WdGoToItem.wdGoToField)
            {
                List<Field> hits = doc.Fields.Where(f => f.Code.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
                Field next = hits.FirstOrDefault(f => !Dom.Before(f.Simple ?? f.Begin, Cursor)) ?? hits.FirstOrDefault();
                Cursor = next != null ? Dom.GapAfter(next.Simple ?? next.End) : Cursor;
            }
            return Range;
        }
    }

    // A stretch of the document between two positions; setting Text replaces the runs in it with one run.
    public class Range
    {
        private readonly Document doc;
        private readonly bool instr;
        private readonly Func<string> get;
        private readonly Action<string> set;
        internal readonly Func<Pos> Start;
        internal Func<Pos> End;

        // instr: the text is the field instruction (w:instrText); get/set replace the default text handling.
        internal Range(Document doc, Func<Pos> start, Func<Pos> end, bool instr = false, Func<string> get = null, Action<string> set = null)
        {
            this.doc = doc;
            Start = start;
            End = end;
            this.instr = instr;
            this.get = get;
            this.set = set;
        }

        public string Text
        {
            get { return get != null ? get() : Dom.Text(Runs(Start(), End()), instr); }
            set
            {
                if (set != null)
                {
                    set(value);
                    return;
                }
                Pos start = Start(), end = End();
                List<XElement> runs = Runs(start, end);
                XElement format = runs.Select(r => r.Element(Dom.W + "rPr")).FirstOrDefault(f => f != null) ?? (start.After as XElement)?.Element(Dom.W + "rPr");
                runs.ForEach(r => r.Remove());
                XElement run = Dom.Run(value, format, instr);
                Dom.Insert(start, run);
                if (start.Parent == end.Parent && start.After == end.After)
                    End = () => new Pos(run.Parent, run);
            }
        }

        private List<XElement> Runs(Pos start, Pos end) => doc.Body.Descendants(Dom.W + "r").Where(r => !Dom.Before(r, start) && Dom.Before(r, end)).ToList();
    }

    // Bookmarks in document order; Count, the int index and enumeration skip hidden ones (name starting with "_").
    public class Bookmarks : WordCollection<Bookmark>
    {
        private readonly Document doc;

        internal Bookmarks(Document doc)
        {
            this.doc = doc;
        }

        // By name (case-insensitive), or by 1-based position.
        public Bookmark this[object Index]
        {
            get
            {
                if (!(Index is string))
                    return At(Convert.ToInt32(Index));
                XElement start = Find((string)Index);
                return start != null ? new Bookmark(doc, start) : throw new ArgumentException("No bookmark named " + Index, "Index");
            }
        }

        public bool Exists(string Name) => Find(Name) != null;

        // Wraps the range (or the collapsed cursor) in a new bookmark; one of the same name is replaced.
        public Bookmark Add(string Name, [Optional] object Range)
        {
            Range range = Range as Range ?? doc.Selection.Range;
            XElement old = Find(Name);
            int id = Starts().Select(s => { int n; return int.TryParse((string)s.Attribute(Dom.W + "id"), out n) ? n : 0; }).DefaultIfEmpty(0).Max() + 1;
            XElement start = new XElement(Dom.W + "bookmarkStart", new XAttribute(Dom.W + "id", id), new XAttribute(Dom.W + "name", Name));
            Pos from = range.Start(), to = range.End();
            Dom.Insert(to, new XElement(Dom.W + "bookmarkEnd", new XAttribute(Dom.W + "id", id)));
            Dom.Insert(from, start);
            if (old != null)
                new Bookmark(doc, old).Delete();
            return new Bookmark(doc, start);
        }

        internal override List<Bookmark> Items() => Starts().Where(s => !((string)s.Attribute(Dom.W + "name") ?? "").StartsWith("_")).Select(s => new Bookmark(doc, s)).ToList();

        private IEnumerable<XElement> Starts() => doc.Body.Descendants(Dom.W + "bookmarkStart");

        private XElement Find(string name) => Starts().FirstOrDefault(s => string.Equals((string)s.Attribute(Dom.W + "name"), name, StringComparison.OrdinalIgnoreCase));
    }

    public class Bookmark
    {
        private readonly Document doc;
        internal readonly XElement StartMarker;

        internal Bookmark(Document doc, XElement start)
        {
            this.doc = doc;
            StartMarker = start;
        }

        public string Name => (string)StartMarker.Attribute(Dom.W + "name");

        // The runs between bookmarkStart and bookmarkEnd.
        public Range Range => new Range(doc, () => Dom.GapAfter(StartMarker), () => EndMarker != null ? Dom.GapBefore(EndMarker) : Dom.GapAfter(StartMarker));

        internal XElement EndMarker
        {
            get
            {
                string id = (string)StartMarker.Attribute(Dom.W + "id");
                return doc.Body.Descendants(Dom.W + "bookmarkEnd").FirstOrDefault(e => (string)e.Attribute(Dom.W + "id") == id);
            }
        }

        // Removes the bookmark; its text stays.
        public void Delete()
        {
            EndMarker?.Remove();
            StartMarker.Remove();
        }
    }

    // Simple fields (w:fldSimple) and complex ones (w:fldChar begin/separate/end) in document order.
    public class Fields : WordCollection<Field>
    {
        private readonly List<Field> list = new List<Field>();

        internal Fields(Document doc)
        {
            Stack<Field> open = new Stack<Field>();
            foreach (XElement e in doc.Body.Descendants().Where(e => e.Name == Dom.W + "fldSimple" || e.Name == Dom.W + "fldChar"))
            {
                string type = (string)e.Attribute(Dom.W + "fldCharType");
                if (e.Name == Dom.W + "fldSimple" || type == "begin")
                {
                    list.Add(new Field(doc, type == null ? e : null, type == null ? null : e.Parent));
                    if (type != null)
                        open.Push(list.Last());
                }
                else if (type == "separate" && open.Count > 0)
                    open.Peek().Separate = e.Parent;
                else if (type == "end" && open.Count > 0)
                    open.Pop().End = e.Parent;
            }
            list.RemoveAll(f => f.Simple == null && f.End == null);
        }

        public Field this[int Index] => At(Index);

        internal override List<Field> Items() => list;
    }

    public class Field
    {
        private readonly Document doc;
        internal readonly XElement Simple, Begin;
        internal XElement Separate, End;

        internal Field(Document doc, XElement simple, XElement begin)
        {
            this.doc = doc;
            Simple = simple;
            Begin = begin;
        }

        // The field instruction, e.g. " MERGEFIELD Name ".
        public Range Code
        {
            get
            {
                if (Simple == null)
                    return new Range(doc, () => Dom.GapAfter(Begin), () => Dom.GapBefore(Separate ?? End), true);
                return new Range(doc, () => Dom.GapBefore(Simple), () => Dom.GapBefore(Simple),
                    get: () => (string)Simple.Attribute(Dom.W + "instr") ?? "", set: v => Simple.SetAttributeValue(Dom.W + "instr", v));
            }
        }

        // The displayed result.
        public Range Result
        {
            get
            {
                if (Simple != null)
                    return new Range(doc, () => new Pos(Simple, null), () => new Pos(Simple, Simple.LastNode));
                if (Separate == null)
                {
                    Separate = new XElement(Dom.W + "r", new XElement(Dom.W + "fldChar", new XAttribute(Dom.W + "fldCharType", "separate")));
                    End.AddBeforeSelf(Separate);
                }
                return new Range(doc, () => Dom.GapAfter(Separate), () => Dom.GapBefore(End));
            }
        }
    }

    // A place between two nodes: right after After inside Parent, or at Parent's start when After is null.
    internal class Pos
    {
        public readonly XElement Parent;
        public readonly XNode After;

        public Pos(XElement parent, XNode after)
        {
            Parent = parent;
            After = after;
        }
    }

    internal static class Dom
    {
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public static bool Missing(object value) => value == null || value is System.Reflection.Missing;
        public static bool Flag(object value) => value is bool ? (bool)value : value is int && (int)value == -1;

        // Positions next to a node; a node between paragraphs maps to the nearest paragraph.
        public static Pos GapAfter(XNode node) => InText(node.Parent) ? new Pos(node.Parent, node) : Block(node, true);
        public static Pos GapBefore(XNode node) => InText(node.Parent) ? new Pos(node.Parent, node.PreviousNode) : Block(node, false);

        // Whether the node comes before the position.
        public static bool Before(XNode node, Pos pos)
        {
            pos = Valid(pos);
            if (pos.After == null)
                return XNode.CompareDocumentOrder(node, pos.Parent) < 0;
            return node == pos.After || XNode.CompareDocumentOrder(node, pos.After) < 0 || node.Ancestors().Contains(pos.After);
        }

        public static void Insert(Pos pos, XNode node)
        {
            pos = Valid(pos);
            XElement properties = pos.Parent.Element(W + "pPr");
            if (pos.After != null)
                pos.After.AddAfterSelf(node);
            else if (properties != null)
                properties.AddAfterSelf(node);
            else
                pos.Parent.AddFirst(node);
        }

        // A run with the text: tabs become w:tab, line ends w:br; instr makes w:instrText instead of w:t.
        public static XElement Run(string text, XElement format, bool instr)
        {
            XElement run = new XElement(W + "r", format == null ? null : new XElement(format));
            foreach (string part in Regex.Split(text ?? "", "(\t|\r\n|\r|\n|\v)").Where(p => p.Length > 0))
            {
                run.Add(part == "\t" ? new XElement(W + "tab") : "\r\n\v".IndexOf(part[0]) >= 0 ? new XElement(W + "br")
                    : new XElement(W + (instr ? "instrText" : "t"), new XAttribute(XNamespace.Xml + "space", "preserve"), part));
            }
            return run;
        }

        // The runs' text, "\r" between paragraphs; w:tab is "\t", w:br "\v".
        public static string Text(IEnumerable<XElement> runs, bool instr)
        {
            StringBuilder text = new StringBuilder();
            XElement paragraph = null;
            foreach (XElement run in runs)
            {
                XElement p = run.Ancestors(W + "p").FirstOrDefault();
                text.Append(paragraph != null && p != paragraph ? "\r" : "");
                paragraph = p;
                foreach (XElement e in run.Elements())
                {
                    string name = e.Name.LocalName;
                    text.Append(instr ? (name == "instrText" ? e.Value : "") : name == "t" ? e.Value : name == "tab" ? "\t" : name == "br" || name == "cr" ? "\v" : "");
                }
            }
            return text.ToString();
        }

        private static bool InText(XElement parent) => parent.Name == W + "p" || parent.Ancestors(W + "p").Any();

        // A position that still exists: one whose node was removed falls back to the end of its parent.
        private static Pos Valid(Pos pos) => pos.After != null && pos.After.Parent != pos.Parent ? new Pos(pos.Parent, pos.Parent.LastNode) : pos;

        private static Pos Block(XNode node, bool preferNext)
        {
            XElement next = node.ElementsAfterSelf().SelectMany(e => e.DescendantsAndSelf(W + "p")).FirstOrDefault();
            XElement previous = node.ElementsBeforeSelf().SelectMany(e => e.DescendantsAndSelf(W + "p")).LastOrDefault();
            return next != null && (preferNext || previous == null) ? new Pos(next, null) : new Pos(previous, previous.LastNode);
        }
    }
}
