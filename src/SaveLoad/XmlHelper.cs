/*
 * Reads and writes the single save file in a storage container. Each method picks a storage
 * device, waits for the container to open, works with one file in it and disposes the container.
 * Load returns null when the file is missing, SaveGameExists only checks for it, and Save replaces
 * it with a fresh XML serialization.
 */
using System.IO;
using Microsoft.Xna.Framework.Storage;
using System.Xml;
using System.Xml.Serialization;
using System;

namespace SurvivalGame.SaveLoad
{
    internal class XmlHelper
    {
        private static readonly string _containerName = "ForsakenIsle";

        private static readonly string _filePath = "ForsakenIsleSave.dat";

        public static SaveData Load<T>()
        {
            SaveData saveData = null;

            IAsyncResult result = StorageDevice.BeginShowSelector(null, null);
            StorageDevice device = StorageDevice.EndShowSelector(result);

            result = device.BeginOpenContainer(_containerName, null, null);
            result.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();         

            // The container is disposed here because the using block below is reached only when
            // the file exists.
            if (!container.FileExists(_filePath))
            {
                container.Dispose();
                return null;
            }

            using (container)
            using (Stream stream = container.OpenFile(_filePath, FileMode.Open))
            {
                XmlSerializer serializer =
                  new XmlSerializer(typeof(SaveData));
                // A document with a DTD makes reading throw. With no resolver set, no external
                // resources are fetched.
                XmlReaderSettings readerSettings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null
                };
                using (XmlReader reader = XmlReader.Create(stream, readerSettings))
                {
                    // The file is always read as SaveData, so one written from any other type will
                    // not load.
                    saveData = (SaveData)serializer.Deserialize(reader);
                }
            }

            return saveData;
        }

        public static bool SaveGameExists()
        {
            IAsyncResult result = StorageDevice.BeginShowSelector(null, null);
            StorageDevice device = StorageDevice.EndShowSelector(result);

            result = device.BeginOpenContainer(_containerName, null, null);
            result.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(result);

            result.AsyncWaitHandle.Close();
            bool exists = container.FileExists(_filePath);
            container.Dispose();
            return exists;
        }
        public static void Save(object toSave)
        {
            result = StorageDevice.BeginShowSelector(null, null);
            StorageDevice device = StorageDevice.EndShowSelector(result);

            IAsyncResult containerResult = device.BeginOpenContainer(_containerName, null, null);
            containerResult.AsyncWaitHandle.WaitOne();
            StorageContainer container = device.EndOpenContainer(containerResult);

            containerResult.AsyncWaitHandle.Close();
			// The old file is removed before a new one is created in its place.
			if (container.FileExists(_filePath))
			{
                container.DeleteFile(_filePath);
			}

            using (Stream stream = container.CreateFile(_filePath))
            {
                XmlSerializer serializer =
                  new XmlSerializer(toSave.GetType());
                serializer.Serialize(stream, toSave);
            }

            container.Dispose();
        }

        public static IAsyncResult result;
    }
}
