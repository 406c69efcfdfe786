/*
 * Reads and writes JSON files with Newtonsoft.Json, using the shared CsJsonSerializerSettings both
 * ways. Single objects are saved whole. SerializeObjectsAndWriteToDisk appends one object to a
 * JSON array file by reading the list, adding to it and rewriting it. Every disk method creates
 * the directory first, so reading from a missing folder creates that folder and returns a default
 * result. Serialization errors are logged and give null; deserialization errors are logged and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using Newtonsoft.Json;

// ReSharper disable once CheckNamespace

namespace talretra.cs.devops.cscli.shared.net.Helpers
{
    public static class SerializationHelper
    {
        /// <summary>
        /// Class name passed to CsLogHelper with each logged error.
        /// </summary>
        private static string ClassName { get; } = "SerializationHelper";
        /// <summary>
        /// Always true; passed to CsLogHelper as its debugging flag.
        /// </summary>
        private static bool IsDebugging { get; } = true;

        public static T DeSerializeObjectFromDisk<T>(string directory, string fileName)
        {
            // Activator.CreateInstance needs a public parameterless constructor for reference
            // types; this instance is returned when the file is missing.
            var newObject = Activator.CreateInstance<T>();

            Directory.CreateDirectory(directory);

            // Only this method and SerializeObjectAndWriteToDisk add a separator; the other methods
            // join directory and file name as given.
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString())) directory += Path.DirectorySeparatorChar;

            var outputFile = directory + fileName;

            // A file that exists but is empty gives default(T), e.g. null for classes, instead of
            // the new instance.
            if (File.Exists(outputFile)) newObject = DeSerializeObject<T>(File.ReadAllText(outputFile));

            return newObject;
        }

        public static List<T> DeSerializeObjectsFromDisk<T>(string directory, string fileName)
        {
            var objects = new List<T>();

            Directory.CreateDirectory(directory);

            // The directory must already end with a separator: "data/" plus "x.json" reads
            // data/x.json, but "data" plus "x.json" reads datax.json.
            var outputFile = directory + fileName;

            // A file that exists but is empty gives null rather than an empty list.
            if (File.Exists(outputFile)) objects = DeSerializeObject<List<T>>(File.ReadAllText(outputFile));

            return objects;
        }

        public static void SerializeObjectAndWriteToDisk<T>(T objectToWrite, string directory, string fileName)
        {
            Directory.CreateDirectory(directory);

            var outputFile = Path.Combine(directory, fileName);
            // When serialization fails the text is null and the existing file is left untouched.
            var jsonString = SerializeObject<T>(objectToWrite);
            if (jsonString == null && objectToWrite != null) return;
            // A null objectToWrite passes the guard above and reaches this write with null text.
            File.WriteAllText(outputFile, jsonString);
        }

        public static void SerializeObjectsAndWriteToDisk<T>(T objectToWrite, string directory, string fileName)
        {
            Directory.CreateDirectory(directory);

            var outputFile = directory + fileName;

            // Each call re-reads and rewrites every stored object, and the file must hold a JSON
            // array of T or the read throws.
            if (File.Exists(outputFile))
            {
                var objects = DeSerializeObject<List<T>>(File.ReadAllText(outputFile)) ?? new List<T>();
                // An empty existing file gives a null list, which is replaced by a new empty list.
                objects.Add(objectToWrite);

                var jsonStringExisting = SerializeObject<List<T>>(objects);
                if (jsonStringExisting == null) return;
                File.WriteAllText(outputFile, jsonStringExisting);
            }
            else
            {
                var jsonStringNew = SerializeObject<List<T>>(new List<T> { objectToWrite });
                // The first write creates the file with a one-element array.
                File.WriteAllText(outputFile, jsonStringNew);
            }
        }

        public static string SerializeObject<T>(T serializableObject)
        {
            // Null input returns null without logging, the same result a failure gives.
            if (serializableObject == null) return null;

            try
            {
                return JsonConvert.SerializeObject(serializableObject,
                    talretra.cs.core.net.Models.Helper.CsJsonSerializerSettings.SharedInstance);
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, IsDebugging, ClassName, "SerializeObject<T>",
                    null, ex);
            }

            return null;
        }

        public static T DeSerializeObject<T>(string data)
        {
            // Null or empty text returns default(T) without calling Json.NET.
            if (string.IsNullOrEmpty(data)) return default;

            var @object = default(T);

            try
            {
                @object = JsonConvert.DeserializeObject<T>(data,
                    talretra.cs.core.net.Models.Helper.CsJsonSerializerSettings.SharedInstance);
            }
            catch (Exception ex)
            {
                CsLogHelper.Log(CsEnums.CsLogTypeEnum.ERROR, IsDebugging, ClassName, "DeSerializeObject<T>",
                    null, ex);
                // Rethrown after logging, unlike SerializeObject, which returns null, so malformed
                // JSON reaches callers as an exception.
                throw;
            }

            return @object;
        }
    }
}
