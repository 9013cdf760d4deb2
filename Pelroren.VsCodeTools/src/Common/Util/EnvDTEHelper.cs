/*
 * Keeps one process-wide automation object, which SetDTE must set before AddProjectItem runs.
 * AddProjectItem adds a file to the first active project unless that project already holds it.
 */
using System;
using System.IO;
using EnvDTE;

namespace Pelroren.Generator.Common.Util
{
    /// <summary>
    /// Holds the Visual Studio automation object for the generator's helpers.
    /// </summary>
    public class EnvDTEHelper
    {
        private static readonly EnvDTEHelper instance = new EnvDTEHelper();

        private EnvDTEHelper()
        {
        }

        public static EnvDTEHelper Instance
        {
            get { return instance; }
        }

        public _DTE ApplicationObject { get; private set; }

        public void SetDTE(_DTE dte)
        {
            ApplicationObject = dte;
        }

        /// <summary>
        /// Adds the file to the active project, unless the project already holds it.
        /// </summary>
        public void AddProjectItem(string fileName, out FileStateInfo info)
        {
            string fullName = Path.GetFullPath(fileName);
            // Only the first of the active solution projects is used; if none is active, reading
            // element 0 throws.
            Project project = (Project)((Array)ApplicationObject.ActiveSolutionProjects).GetValue(0);
            foreach (ProjectItem item in project.ProjectItems)
            {
                // File name index 1 is compared with the full path, ignoring case, so C:\A.cs and
                // c:\a.cs match and the file is reported as AlreadyInProject.
                if (string.Equals(item.get_FileNames(1), fullName, StringComparison.OrdinalIgnoreCase))
                {
                    info = new FileStateInfo(fullName, FileStateConstants.AlreadyInProject);
                    return;
                }
            }
            project.ProjectItems.AddFromFile(fullName);
            info = new FileStateInfo(fullName, FileStateConstants.Added);
        }
    }
}
