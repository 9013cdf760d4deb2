// Stand-in host, not part of the product: the automation model of the stand-in Visual Studio,
// an active text document with a selection, edit points and undo, and an active project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using EnvDTE;

namespace VisualStudio.Host
{
    public class HostDTE : DTE
    {
        public HostDTE()
        {
            UndoContext = new HostUndoContext(this);
            Project = new HostProject();
        }

        public HostTextDocument ActiveDocument { get; set; }
        public HostUndoContext UndoContext { get; private set; }
        public HostProject Project { get; private set; }

        Document _DTE.ActiveDocument { get { return ActiveDocument; } }
        UndoContext _DTE.UndoContext { get { return UndoContext; } }
        /// <summary>
        /// This always gives the one host project; in Visual Studio the result holds the projects
        /// selected in Solution Explorer.
        /// </summary>
        object _DTE.ActiveSolutionProjects { get { return new object[] { Project }; } }
    }

    /// <summary>
    /// A text document: its lines, and a selection between two points (line, offset), both
    /// counted from 1.
    /// </summary>
    public class HostTextDocument : Document
    {
        public HostTextDocument(string text)
        {
            Lines = new List<string>(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
            Selection = new HostTextSelection(this);
        }

        public List<string> Lines { get; private set; }
        public HostTextSelection Selection { get; private set; }
        public string Text { get { return string.Join(Environment.NewLine, Lines); } }

        object Document.Selection { get { return Selection; } }
    }

    public class HostTextSelection : TextSelection
    {
        private readonly HostTextDocument document;

        public HostTextSelection(HostTextDocument document)
        {
            this.document = document;
            TopLine = TopOffset = BottomLine = BottomOffset = 1;
        }

        public int TopLine { get; private set; }
        public int TopOffset { get; private set; }
        public int BottomLine { get; private set; }
        public int BottomOffset { get; private set; }

        /// <summary>
        /// Selects whole lines, from the start of the first to the end of the last.
        /// </summary>
        public void SelectLines(int first, int last)
        {
            TopLine = first;
            TopOffset = 1;
            BottomLine = last;
            BottomOffset = document.Lines[last - 1].Length + 1;
        }

        public TextPoint BottomPoint { get { return new HostEditPoint(document, BottomLine, BottomOffset); } }

        public string Text
        {
            get
            {
                string text = string.Join(Environment.NewLine, document.Lines.GetRange(TopLine - 1, BottomLine - TopLine + 1));
                int end = text.Length - (document.Lines[BottomLine - 1].Length - BottomOffset + 1);
                return text.Substring(TopOffset - 1, end - TopOffset + 1);
            }
        }

        public void MoveToLineAndOffset(int Line, int Offset, bool Extend)
        {
            BottomLine = Line;
            BottomOffset = Offset;
            if (!Extend)
            {
                TopLine = Line;
                TopOffset = Offset;
            }
        }
    }

    public class HostEditPoint : EditPoint
    {
        private readonly HostTextDocument document;
        private int offset;

        public HostEditPoint(HostTextDocument document, int line, int offset)
        {
            this.document = document;
            Line = line;
            this.offset = offset;
        }

        public int Line { get; private set; }

        public EditPoint CreateEditPoint()
        {
            return new HostEditPoint(document, Line, offset);
        }

        public void EndOfLine()
        {
            offset = document.Lines[Line - 1].Length + 1;
        }

        /// <summary>
        /// Inserts the text here; the point moves to the end of what it inserted.
        /// </summary>
        public void Insert(string Text)
        {
            string current = document.Lines[Line - 1];
            string after = current.Substring(offset - 1);
            string[] parts = Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            document.Lines[Line - 1] = current.Substring(0, offset - 1) + parts[0];
            for (int i = 1; i < parts.Length; i++)
            {
                document.Lines.Insert(Line - 1 + i, parts[i]);
            }
            Line += parts.Length - 1;
            offset = document.Lines[Line - 1].Length + 1;
            document.Lines[Line - 1] += after;
        }
    }

    /// <summary>
    /// Groups the edits made between Open and Close into one step that Undo takes back. As in
    /// Visual Studio, only one undo context can be open at a time.
    /// </summary>
    public class HostUndoContext : UndoContext
    {
        private readonly HostDTE dte;
        private readonly Stack<KeyValuePair<HostTextDocument, List<string>>> steps = new Stack<KeyValuePair<HostTextDocument, List<string>>>();
        private KeyValuePair<HostTextDocument, List<string>> open;

        public HostUndoContext(HostDTE dte)
        {
            this.dte = dte;
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Name and Strict are ignored here; Visual Studio shows Name in its undo list. The stub
        /// copies all lines of the active document, and Undo puts that copy back.
        /// </summary>
        public void Open(string Name, bool Strict)
        {
            if (IsOpen)
            {
                throw new InvalidOperationException("An undo context is already open.");
            }
            IsOpen = true;
            HostTextDocument document = dte.ActiveDocument;
            open = new KeyValuePair<HostTextDocument, List<string>>(document, document == null ? null : new List<string>(document.Lines));
        }

        public void Close()
        {
            if (!IsOpen)
            {
                throw new InvalidOperationException("No undo context is open.");
            }
            IsOpen = false;
            steps.Push(open);
        }

        /// <summary>
        /// Takes back the last closed context's edits; false when there is none.
        /// </summary>
        public bool Undo()
        {
            if (steps.Count == 0)
            {
                return false;
            }
            var step = steps.Pop();
            if (step.Key != null)
            {
                step.Key.Lines.Clear();
                step.Key.Lines.AddRange(step.Value);
            }
            return true;
        }
    }

    public class HostProject : Project
    {
        public HostProject()
        {
            ProjectItems = new HostProjectItems();
        }

        public HostProjectItems ProjectItems { get; private set; }

        ProjectItems Project.ProjectItems { get { return ProjectItems; } }
    }

    public class HostProjectItems : ProjectItems
    {
        private readonly List<HostProjectItem> items = new List<HostProjectItem>();

        public int Count { get { return items.Count; } }

        public ProjectItem AddFromFile(string FileName)
        {
            var item = new HostProjectItem(Path.GetFullPath(FileName));
            items.Add(item);
            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class HostProjectItem : ProjectItem
    {
        public HostProjectItem(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        /// <summary>
        /// The index is ignored and the one full path is returned; in Visual Studio the index,
        /// counted from 1, picks one of the item's file names.
        /// </summary>
        public string get_FileNames(short index)
        {
            return FileName;
        }
    }
}
