using System;

namespace Pelroren.Generator.Common.GeneratorFramework
{
    /// <summary>
    /// A generator model, saved as a .wsgen file. The company and project names are the first
    /// parts of the namespaces generated from it, as in Acme.Demo.EFDAL.
    /// </summary>
    [Serializable]
    public class GeneratorProject
    {
        public string CompanyName { get; set; }
        public string ProjectName { get; set; }
    }
}
