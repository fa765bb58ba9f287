// Stand-in for Xamarin.Essentials (its NuGet build throws on net10.0): only the members the app
// calls. App package files are the Assets/ folder copied beside the app in its output folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static Task<Stream> OpenAppPackageFileAsync(string filename)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Assets", filename);
            return Task.FromResult<Stream>(File.OpenRead(path));
        }
    }
}
