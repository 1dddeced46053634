using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using GarneVo;

namespace ServiceManager
{
    /// <summary>
    /// Checks and repairs the installed files of the three programs GarneVo looks after, by their
    /// file sets: LocalService (ValdeTia), PeripheralService and PaymentService (SyvaTra).
    /// </summary>
    public static class IntegrityManager
    {
        // The good copy of each set ships beside GarneVo, for example <app>\Services\LocalService.
        private static readonly string PackageRoot = Path.Combine(AppContext.BaseDirectory, "Services");

        // Where each set is installed and run from, for example C:\ProgramData\SOLMEREN\LocalService.
        private static readonly string InstallRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SOLMEREN");

        internal static string InstallFolder(string set)
        {
            return Path.Combine(InstallRoot, set);
        }

        public static bool VerifyFileIntegrity(string set)
        {
            try
            {
                List<string> damaged = FindDamaged(set);
                foreach (string file in damaged)
                {
                    MainWindow.AppendLog(string.Format("{0}: {1} is missing or changed", set, file));
                }
                return damaged.Count == 0;
            }
            catch (Exception e)
            {
                MainWindow.AppendLog(e.ToString());
                return false;
            }
        }

        public static bool VerifyAndFixFileIntegrity(string set)
        {
            try
            {
                foreach (string file in FindDamaged(set))
                {
                    string target = Path.Combine(InstallFolder(set), file);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(PackageRoot, set, file), target, true);
                    MainWindow.AppendLog(string.Format("{0}: {1} restored", set, file));
                }
                return FindDamaged(set).Count == 0;
            }
            catch (Exception e)
            {
                MainWindow.AppendLog(e.ToString());
                return false;
            }
        }

        public static bool DeleteService(string set)
        {
            try
            {
                if (Directory.Exists(InstallFolder(set)))
                {
                    Directory.Delete(InstallFolder(set), true);
                }
                return true;
            }
            catch (Exception e)
            {
                MainWindow.AppendLog(e.ToString());
                return false;
            }
        }

        // The files of the set, relative to its folder, whose installed copy is missing or whose
        // SHA256 differs from the good copy. A settings file (.config) holds the site's own values
        // once installed, so only a missing one counts.
        private static List<string> FindDamaged(string set)
        {
            string source = Path.Combine(PackageRoot, set);
            return Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories)
                .Select(file => Path.GetRelativePath(source, file))
                .Where(file =>
                {
                    string installed = Path.Combine(InstallFolder(set), file);
                    return !File.Exists(installed)
                        || (!file.EndsWith(".config", StringComparison.OrdinalIgnoreCase) && Checksum(installed) != Checksum(Path.Combine(source, file)));
                })
                .ToList();
        }

        private static string Checksum(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return Convert.ToHexString(SHA256.HashData(stream));
            }
        }
    }
}
