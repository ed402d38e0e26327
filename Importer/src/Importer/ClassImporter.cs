/*
 * Static entry points that open import sources. They build the fuses and data readers for .mdb
 * files, let the user pick a fuses file through a dialog, find a registered executable through the
 * registry, and list which importable items a folder holds based on fixed file names. The reader
 * factories catch construction errors, show the message to the user and return null, so callers
 * must check the result for null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Importer
{
    /// <summary>
    /// ClassImporter - wszelkie funkcje o statycznym zakresie nazw używane w WLista, obłsugujący rózne typy danych.
    /// </summary>
    public class ClassImporter
    {
        public static ImportFusesFromMDB.ClassImportFusesFromMDB ImportFusesFromMDA(string plik)
        {
            ImportFusesFromMDB.ClassImportFusesFromMDB importFusesFromMDB1 = null;

            try
            {
                importFusesFromMDB1 = new ImportFusesFromMDB.ClassImportFusesFromMDB(plik);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return importFusesFromMDB1;
        }

        /// <summary>
        /// Shows a file dialog limited to *.mdb files. Cancelling returns null without opening
        /// anything; otherwise the chosen path is passed to the overload above.
        /// </summary>
        public static ImportFusesFromMDB.ClassImportFusesFromMDB ImportFusesFromMDA()
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "*.mdb|*.mdb";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return ImportFusesFromMDA(openFileDialog1.FileName);
            }
            return null;
        }

        /// <summary>
        /// Zwraca ścieżkę do programu PE4 odczytaną z rejestru lub null, jeżeli program nie został znaleziony.
        /// </summary>
        public static string DetectPE4Path()
        {
            RegistryKey reg = Registry.LocalMachine;
            // The App Paths key is opened read-only, and its default (unnamed) value holds the
            // executable path. A missing key leaves reg null and the method returns null.
            reg = reg.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\TelbetorPE4.exe", false);
            if (reg != null)
            {
                string value = reg.GetValue("", "").ToString();
                // A registered path whose file no longer exists is treated as not found.
                if (File.Exists(value))
                    return value;
                reg.Close();
                reg = null;
            }
            return null;
        }

        public enum enumImportElements { Users, Meter, TestPoint, ObjectAndOwner, Fuses, Logo, Dictionary, Harmonogram }

        /// <summary>
        /// Maps known file names in the folder to importable items. For example, a folder holding
        /// data.mdb and logo.png yields Meter, ObjectAndOwner, TestPoint, Users, Harmonogram and
        /// Logo in that order; a folder holding none of the names yields an empty list.
        /// </summary>
        public static List<enumImportElements> DetectDataFileInPath(string path)
        {
            // Adding the separator lets the file names below be joined by plain concatenation.
            if (!path.EndsWith(@"\"))
                path += @"\";

            List<enumImportElements> enums = new List<enumImportElements>();

            if (File.Exists(path + "data.mdb"))
            {
                enums.Add(enumImportElements.Meter);
                enums.Add(enumImportElements.ObjectAndOwner);
                enums.Add(enumImportElements.TestPoint);
                enums.Add(enumImportElements.Users);
                enums.Add(enumImportElements.Harmonogram);
            }

            if (File.Exists(path + "Fuses.mdb"))
                enums.Add(enumImportElements.Fuses);

            if (File.Exists(path + "logo.png"))
                enums.Add(enumImportElements.Logo);

            if (File.Exists(path + "slownik.xml"))
                enums.Add(enumImportElements.Dictionary);

            return enums;
        }

        /// <summary>
        /// Uses the same error handling as ImportFusesFromMDA: if the constructor throws, its
        /// message is shown and null is returned.
        /// </summary>
        public static ImportDataFromMDB.ClassImportDataFromMDB ImportDataFromMDA(string plik)
        {
            ImportDataFromMDB.ClassImportDataFromMDB importDataFromMDB1 = null;

            try
            {
                importDataFromMDB1 = new ImportDataFromMDB.ClassImportDataFromMDB(plik);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return importDataFromMDB1;
        }
    }
}
