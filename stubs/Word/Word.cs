// Stand-in for Microsoft Word's interop API, with only what word87's Form1 calls. Word is a host
// program these machines lack and Mono has no COM: this keeps what is typed in the main text, the
// header or the footer, as the view's SeekView says, and SaveAs writes them as plain UTF-8 text.
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSeekView { wdSeekMainDocument, wdSeekCurrentPageHeader, wdSeekCurrentPageFooter }

    public enum WdFieldType { wdFieldDate, wdFieldTime, wdFieldPage, wdFieldNumPages }

    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter, wdAlignParagraphRight }

    public interface _Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        Window ActiveWindow { get; }
        Selection Selection { get; }
        void Activate();
        void Quit(ref object saveChanges, ref object option2, ref object option3);
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Selection = new Selection(this);
        }

        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        public Window ActiveWindow { get; } = new Window();
        public Selection Selection { get; }

        public void Activate()
        {
        }

        /// <summary>
        /// This stub ignores its arguments and does nothing, whereas Word's Quit closes the
        /// application and saves or discards open documents as saveChanges says.
        /// </summary>
        public void Quit(ref object saveChanges, ref object option2, ref object option3)
        {
        }
    }

    public class Documents
    {
        internal DocumentClass Active;

        /// <summary>
        /// All four arguments are ignored here, while Word builds the new document from the
        /// template and visibility it is given.
        /// </summary>
        public Document Add(ref object template, ref object newTemplate, ref object documentType, ref object visible)
        {
            return Active = new DocumentClass();
        }
    }

    public interface _Document
    {
        void SaveAs(ref object fileName, ref object option2, ref object option3, ref object option4, ref object option5, ref object option6, ref object option7, ref object option8, ref object option9, ref object option10, ref object option11, ref object option12, ref object option13, ref object option14, ref object option15, ref object option16);
        void Close(ref object saveChanges, ref object option2, ref object option3);
    }

    public interface Document : _Document
    {
    }

    public class DocumentClass : Document
    {
        // One text a WdSeekView: main text, header, footer.
        internal readonly StringBuilder[] Stories = { new StringBuilder(), new StringBuilder(), new StringBuilder() };

        public void SaveAs(ref object fileName, ref object option2, ref object option3, ref object option4, ref object option5, ref object option6, ref object option7, ref object option8, ref object option9, ref object option10, ref object option11, ref object option12, ref object option13, ref object option14, ref object option15, ref object option16)
        {
            File.WriteAllText((string)fileName, Stories[1] + "\n" + Stories[0] + Stories[2] + "\n");
        }

        /// <summary>
        /// Close only returns in this stub; Word's Close shuts the document, saving it first as
        /// saveChanges directs.
        /// </summary>
        public void Close(ref object saveChanges, ref object option2, ref object option3)
        {
        }
    }

    public class Window
    {
        public Pane ActivePane { get; } = new Pane();
    }

    public class Pane
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdSeekView SeekView { get; set; }
    }

    public class ParagraphFormat
    {
        /// <summary>
        /// Alignment is only stored and never changes the saved text, unlike Word, which aligns the
        /// selected paragraphs.
        /// </summary>
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Range
    {
        internal StringBuilder Story;
    }

    public class Fields
    {
        // A field goes in as its code, e.g. wdFieldNumPages as { NUMPAGES }.
        public void Add(Range range, ref object type, ref object text, ref object preserveFormatting)
        {
            range.Story.Append("{ " + type.ToString().Substring("wdField".Length).ToUpperInvariant() + " }");
        }
    }

    public class Selection
    {
        private readonly ApplicationClass app;

        internal Selection(ApplicationClass app)
        {
            this.app = app;
        }

        private StringBuilder Story
        {
            get { return app.Documents.Active.Stories[(int)app.ActiveWindow.ActivePane.View.SeekView]; }
        }

        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Range Range { get { return new Range { Story = Story }; } }
        public Fields Fields { get; } = new Fields();

        public void TypeText(string text)
        {
            Story.Append(text);
        }

        public void TypeParagraph()
        {
            Story.AppendLine();
        }
    }
}
