/*
 * Copies a connection's current settings to a file and back as a raw byte blob. Each method
 * catches every exception from the connection or the file system and reports it only as a false
 * return, so callers learn nothing about the cause.
 */
using System;
using System.IO;

namespace GenDaq.Api
{
    public class GenDaqApiHelper
    {
        public static bool SaveCurrentSettingsToFile(IGenDaqApiConnection genDaqApiConnection, string fileName)
        {
            byte[] settings;
            try
            {
                settings = genDaqApiConnection.GetCurrentSettings();
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                // File.Create replaces any existing file, and Write(byte[]) adds no length prefix,
                // so the file holds just the blob that LoadSettingsFromFile later reads back
                // whole.
                using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
                {
                    writer.Write(settings);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static bool LoadSettingsFromFile(IGenDaqApiConnection genDaqApiConnection, string fileName)
        {
            byte[] bytes;
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
                {
                    int length = (int)reader.BaseStream.Length;
                    bytes = new byte[length];
                    reader.Read(bytes, 0, length);
                    reader.Close();
                }
            }
            catch
            {
                return false;
            }

            try
            {
                // Reached only after the file read succeeded, so a missing or unreadable file
                // leaves the connection's settings unchanged.
                genDaqApiConnection.SetCurrentSettings(bytes);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
