// Stand-in for Word (host program): application, documents, windows, selection, text ranges and Word enums.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentChangeEventHandler();

    public class Application
    {
        private Document _activeDocument;
        private int _activations;

        public Application()
        {
            Documents = new Documents(this);
        }

        public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;

        public Documents Documents { get; }

        /// <summary>Throws COMException when no document is open, as Word does.</summary>
        public Document ActiveDocument => _activeDocument ?? throw new COMException("This command is not available because no document is open.", unchecked((int)0x800A1098));

        public Window ActiveWindow => ActiveDocument.ActiveWindow;

        public Selection Selection => ActiveWindow.Selection;

        public bool ScreenUpdating { get; set; } = true;

        public CommandBars CommandBars { get; } = new CommandBars();

        /// <summary>
        /// Build is a fixed string here, whereas Word reports the build of the running program.
        /// </summary>
        public string Build => "16.0 stand-in";

        /// <summary>
        /// Width, Height, Top, Left, WindowState and Visible are fixed and read-only in this stub,
        /// whereas in Word they can be set and follow the real window.
        /// </summary>
        public float Width { get; } = 1024;

        public float Height { get; } = 768;

        public float Top { get; }

        public float Left { get; }

        public WdWindowState WindowState { get; } = WdWindowState.wdWindowStateNormal;

        public bool Visible { get; } = true;

        internal void Activate(Document document)
        {
            document.ActivationOrder = ++_activations;
            _activeDocument = document;
            DocumentChange?.Invoke();
        }

        /// <summary>After a close, the most recently active open document becomes active.</summary>
        internal void Closed(Document document)
        {
            if (_activeDocument == document)
            {
                _activeDocument = Documents.OrderByDescending(d => d.ActivationOrder).FirstOrDefault();
            }
            DocumentChange?.Invoke();
        }
    }

    public class Documents : IEnumerable<Document>
    {
        private readonly Application _application;
        private readonly List<Document> _documents = new List<Document>();
        private int _newDocuments;

        internal Documents(Application application)
        {
            _application = application;
        }

        public int Count => _documents.Count;

        /// <summary>A new blank document, which becomes the active one.</summary>
        public Document Add()
        {
            var name = "Document" + ++_newDocuments;
            return AddDocument(new Document(_application, name, name, false, true));
        }

        /// <summary>Opens an existing file as a document, which becomes the active one.</summary>
        public Document Open(string FileName, bool ReadOnly = false, bool Visible = true)
        {
            if (!File.Exists(FileName))
            {
                throw new COMException("Sorry, we couldn't find your file: " + FileName, unchecked((int)0x800A1436));
            }
            // The new document's content stays empty because the file is only checked for
            // existence, whereas Word loads its text; ReadOnly is only stored.
            return AddDocument(new Document(_application, Path.GetFileName(FileName), Path.GetFullPath(FileName), ReadOnly, Visible));
        }

        internal void Remove(Document document)
        {
            _documents.Remove(document);
        }

        private Document AddDocument(Document document)
        {
            _documents.Add(document);
            _application.Activate(document);
            return document;
        }

        public IEnumerator<Document> GetEnumerator() => _documents.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Document
    {
        private readonly Application _application;
        private readonly Window _window;
        private readonly Range _content = new Range();
        private int _lastShapeId;

        internal Document(Application application, string name, string fullName, bool readOnly, bool visible)
        {
            _application = application;
            Name = name;
            FullName = fullName;
            ReadOnly = readOnly;
            Visible = visible;
            _window = new Window(this);
            Windows = new Windows(_window);
            Shapes = new Shapes(this);
        }

        public string Name { get; }

        public string FullName { get; }

        public bool ReadOnly { get; }

        public bool Visible { get; }

        public Windows Windows { get; }

        public Window ActiveWindow => _window;

        public OfficeTheme DocumentTheme { get; } = new OfficeTheme();

        public bool ShowGrammaticalErrors { get; set; } = true;

        public bool ShowRevisions { get; set; } = true;

        public bool ShowSpellingErrors { get; set; } = true;

        public Shapes Shapes { get; }

        /// <summary>Times SendMail was called: Word opens a new mail with the document attached.</summary>
        public int MailsSent { get; private set; }

        internal int ActivationOrder { get; set; }

        internal Selection Selection => _window.Selection;

        /// <summary>
        /// Takes no start or end, unlike Word, and every call returns the same object, so text set
        /// through one result is seen by the next.
        /// </summary>
        public Range Range() => _content;

        public void Activate()
        {
            _application.Activate(this);
        }

        /// <summary>
        /// SaveChanges is ignored and nothing is ever written, whereas Word can save or prompt
        /// before closing.
        /// </summary>
        public void Close(WdSaveOptions SaveChanges = WdSaveOptions.wdDoNotSaveChanges)
        {
            if (Windows.Count == 0)
            {
                throw new COMException("The object has been deleted.", unchecked((int)0x800A16BE));
            }
            Windows.Clear();
            _application.Documents.Remove(this);
            _application.Closed(this);
        }

        public void SendMail()
        {
            MailsSent++;
        }

        internal int NextShapeId() => ++_lastShapeId;
    }

    public class Windows : IEnumerable<Window>
    {
        private readonly List<Window> _windows = new List<Window>();

        internal Windows(Window window)
        {
            _windows.Add(window);
        }

        public int Count => _windows.Count;

        internal void Clear() => _windows.Clear();

        public IEnumerator<Window> GetEnumerator() => _windows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Window
    {
        private static int _lastHwnd = 0x10000;

        internal Window(Document document)
        {
            Document = document;
            // A counter shared by all windows, not a real window handle as Word's Hwnd is.
            Hwnd = ++_lastHwnd;
            Selection = new Selection(document);
        }

        public int Hwnd { get; }

        public Selection Selection { get; }

        public Document Document { get; }
    }

    public class Selection
    {
        private readonly Document _document;

        internal Selection(Document document)
        {
            _document = document;
        }

        /// <summary>Selected shapes, in selection order.</summary>
        internal List<Shape> Shapes { get; } = new List<Shape>();

        /// <summary>A new range of the currently selected shapes.</summary>
        public ShapeRange ShapeRange => new ShapeRange(Shapes);

        /// <summary>Times Paste was called.</summary>
        public int PasteCount { get; private set; }

        /// <summary>
        /// Paste only counts; nothing from the clipboard reaches the document, unlike Word.
        /// </summary>
        public void Paste()
        {
            PasteCount++;
        }

        /// <summary>Collapses the selection to an insertion point: no shape stays selected.</summary>
        public void Collapse()
        {
            Shapes.Clear();
        }
    }

    public class Range
    {
        public string Text { get; set; } = string.Empty;

        public Font Font { get; } = new Font();

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();

        /// <summary>Picture of the range: a blank A4 page (210 x 297 px) as PNG bytes.</summary>
        public byte[] EnhMetaFileBits
        {
            get
            {
                // Word gives enhanced-metafile data for this property, not PNG bytes of a blank
                // page.
                using (var bitmap = new Bitmap(210, 297))
                using (var graphics = Graphics.FromImage(bitmap))
                using (var stream = new MemoryStream())
                {
                    graphics.Clear(Color.White);
                    bitmap.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }

    public class Font
    {
        public float Size { get; set; } = 11;

        /// <summary>-1 bold, 0 not bold.</summary>
        public int Bold { get; set; }

        public WdColor Color { get; set; } = WdColor.wdColorAutomatic;

        public ReflectionFormat Reflection { get; } = new ReflectionFormat();

        public GlowFormat Glow { get; } = new GlowFormat();

        public int Shadow { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; } = WdParagraphAlignment.wdAlignParagraphLeft;
    }

    public enum WdWindowState
    {
        wdWindowStateNormal = 0,
        wdWindowStateMaximize = 1,
        wdWindowStateMinimize = 2
    }

    /// <summary>Values as Word's: index + 1 is the MsoThemeColorSchemeIndex.</summary>
    public enum WdThemeColorIndex
    {
        wdNotThemeColor = -1,
        wdThemeColorMainDark1 = 0,
        wdThemeColorMainLight1 = 1,
        wdThemeColorMainDark2 = 2,
        wdThemeColorMainLight2 = 3,
        wdThemeColorAccent1 = 4,
        wdThemeColorAccent2 = 5,
        wdThemeColorAccent3 = 6,
        wdThemeColorAccent4 = 7,
        wdThemeColorAccent5 = 8,
        wdThemeColorAccent6 = 9
    }

    public enum WdSaveOptions
    {
        wdDoNotSaveChanges = 0
    }

    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphCenter = 1
    }

    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorBlack = 0
    }
}
