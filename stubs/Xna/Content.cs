// Stand-in for the Microsoft XNA Framework 3.1: loads the game's assets as plain files under
// RootDirectory, beside the executable, instead of compiled .xnb files.
using System;
using System.IO;
using System.Reflection;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentManager
    {
        internal ContentManager() { }

        public string RootDirectory { get; set; }

        /// <summary>
        /// Finds the file whose name without its extension is the asset's, ignoring case as
        /// Windows does, and hands it to the asset type's (name, file) constructor.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string path = Path.Combine(AppContext.BaseDirectory, RootDirectory, assetName.Replace('\\', '/'));
            string folder = Path.GetDirectoryName(path);
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder))
                    if (string.Equals(Path.GetFileNameWithoutExtension(file), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
                        return (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { assetName, file }, null);
            throw new FileNotFoundException("Content not found: " + assetName, assetName);
        }
    }
}
