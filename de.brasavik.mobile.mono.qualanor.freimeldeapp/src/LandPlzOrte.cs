/*
 * Looks up countries, country codes and places by postal code in a SQLite database shipped inside
 * the app package. On first use, openDB copies the packaged file into the documents folder and
 * keeps one static connection. Every query goes through that connection and maps its rows onto
 * LandPlzOrt, so the SQL column aliases must match that class's property names.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using Xamarin.Essentials;
using SQLite;

namespace de.brasavik.mobile.mono.qualanor.freimeldeapp
{
    public class LandPlzOrte
    {
        /// <summary>
        /// Created lazily and never closed here, so all callers share one connection for the
        /// process lifetime.
        /// </summary>
        private static SQLiteConnection con { get; set; }

        private static SQLiteConnection openDB()
        {
            if (con == null)
            {
                var sqliteFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "LandPlzOrte.db");
                // The file is copied only when it is absent, so an existing copy is kept even if
                // the packaged database changes.
                if (!File.Exists(sqliteFilename))
                {
                    // .Result blocks the calling thread until the package file is open.
                    using (BinaryReader br = new BinaryReader(FileSystem.OpenAppPackageFileAsync("LandPlzOrte.db").Result))
                    using (BinaryWriter bw = new BinaryWriter(new FileStream(sqliteFilename, FileMode.Create)))
                    {
                        byte[] buffer = new byte[2048];
                        int length = 0;
                        // Copies in 2048-byte chunks until Read returns 0 at the end of the
                        // stream.
                        while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            bw.Write(buffer, 0, length);
                        }
                    } 
                }
                con = new SQLiteConnection(sqliteFilename);
            }
            return con;
        }

        public static List<string> getLaender()
        {
            SQLiteConnection db = openDB();
            // The alias maps the Land column onto LandPlzOrt.LandBezeichnung; without it that
            // property would stay null.
            string sqlString = "SELECT Land AS LandBezeichnung FROM Laender ORDER BY Land";
            var query = db.CreateCommand(sqlString).ExecuteQuery<LandPlzOrt>();
            return query.Select(s => s.LandBezeichnung).ToList();
        }

        public static string getLandByLKZ(string lkz)
        {
            SQLiteConnection db = openDB();
            string sqlString = "SELECT Land AS LandBezeichnung FROM Laender WHERE LKZ = ?";
            var query = db.CreateCommand(sqlString, lkz).ExecuteQuery<LandPlzOrt>();
            // Returns null when no row has the given code.
            return query.Select(s => s.LandBezeichnung).FirstOrDefault();
        }

        public static string getLKZbyLand(string land)
        {
            SQLiteConnection db = openDB();
            string sqlString = "SELECT LKZ FROM Laender WHERE Land = ?";
            var query = db.CreateCommand(sqlString, land).ExecuteQuery<LandPlzOrt>();
            return query.Select(s => s.LKZ).FirstOrDefault();
        }

        public static IEnumerable<LandPlzOrt> getOrte(string lkz, string plz)
        {
            SQLiteConnection db = openDB();
            // Filters by the country ID found for the code and by the exact postal code, sorted by
            // place. An unknown code or postal code gives an empty result.
            string sqlString = "SELECT Laender.Land AS LandBezeichnung, Laender.LKZ as LKZ, PLZOrte.PLZ as PLZ, PLZOrte.Ort as Ort FROM PLZOrte LEFT JOIN Laender ON (PLZOrte.LandID = Laender.ID) WHERE LandID = (SELECT ID FROM Laender WHERE LKZ = ?) AND PLZ = ? ORDER BY Ort";
            return db.CreateCommand(sqlString, lkz, plz).ExecuteQuery<LandPlzOrt>();
        }
    }

    /// <summary>
    /// Hilfsobjekt zur serialisierung der von der LocalDevice Datenbank gelesenen Datensätze.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "Item")]
    public class LandPlzOrt
    {
        [XmlAttribute("Land")]
        public string LandBezeichnung { get; set; }
        [XmlAttribute("LKZ")]
        public string LKZ { get; set; }
        [XmlAttribute("PLZ")]
        public string PLZ { get; set; }
        [XmlAttribute("Ort")]
        public string Ort { get; set; } 
    }
}
