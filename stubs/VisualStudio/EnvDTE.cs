// Stand-in for Visual Studio's EnvDTE automation model: only the members the package calls or
// implements, with the Visual Studio 2008 names and signatures. Host/ implements them.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace EnvDTE
{
    public interface _DTE
    {
        Document ActiveDocument { get; }
        UndoContext UndoContext { get; }
        object ActiveSolutionProjects { get; }
    }

    [Guid("b0bf7803-dc2f-4e72-9976-4701123b6c3c")]
    public interface DTE : _DTE
    {
    }

    public interface Document
    {
        object Selection { get; }
    }

    public interface TextPoint
    {
        int Line { get; }
        EditPoint CreateEditPoint();
    }

    public interface EditPoint : TextPoint
    {
        void EndOfLine();
        void Insert(string Text);
    }

    public interface TextSelection
    {
        TextPoint BottomPoint { get; }
        string Text { get; }
        void MoveToLineAndOffset(int Line, int Offset, bool Extend);
    }

    public interface UndoContext
    {
        void Open(string Name, bool Strict);
        void Close();
    }

    public interface Project
    {
        ProjectItems ProjectItems { get; }
    }

    public interface ProjectItems : IEnumerable
    {
        ProjectItem AddFromFile(string FileName);
    }

    public interface ProjectItem
    {
        string get_FileNames(short index);
    }

    /// <summary>
    /// The values here run 0, 1 and 2 in the order shown; in EnvDTE, Success is -1, Failure 0 and
    /// Cancel 1, and a BackOut member follows them.
    /// </summary>
    public enum wizardResult
    {
        wizardResultSuccess,
        wizardResultFailure,
        wizardResultCancel
    }

    public interface IDTWizard
    {
        void Execute(object Application, int hwndOwner, ref object[] ContextParams, ref object[] CustomParams, ref wizardResult retval);
    }
}
