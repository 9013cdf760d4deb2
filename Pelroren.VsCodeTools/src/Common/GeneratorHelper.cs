/*
 * Saves a model as XML and loads it back through one shared serializer, opening the file anew on
 * each call.
 */
using System.IO;
using System.Xml.Serialization;
using Pelroren.Generator.Common.GeneratorFramework;

namespace Pelroren.Generator.Common
{
    /// <summary>
    /// Writes a model to its .wsgen file as XML, and reads it back.
    /// </summary>
    public static class GeneratorHelper
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(GeneratorProject));

        public static void SaveModelFile(GeneratorProject model, string fileName)
        {
            // File.Create replaces any file of that name, so each save writes the whole model over
            // the old file.
            using (var stream = File.Create(fileName))
            {
                serializer.Serialize(stream, model);
            }
        }

        public static GeneratorProject LoadModelFile(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (GeneratorProject)serializer.Deserialize(stream);
            }
        }
    }
}
