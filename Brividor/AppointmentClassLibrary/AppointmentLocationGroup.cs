/*
 * Represents a named group of locations. The nested LocationGroupLocalSetting class persists the
 * default group choice to a binary file in the user's local application data folder. Loading reads
 * that file and deserializes it through a binder that resolves only the settings type. It falls
 * back to a fresh settings object when the file is missing or anything fails. Saving serializes
 * the object and writes the bytes back to the same path, and NoLocationGroup and AllLocationGroups
 * supply groups with IDs 0 and int.MaxValue.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Brividor.AppointmentClassLibrary;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// A group of locations
    /// </summary>
    [Serializable]
    public class AppointmentLocationGroup
    {
        public AppointmentLocationGroup() { }
        public AppointmentLocationGroup(int id, string name, string notes)
        {
            this.Name = name;
            this.ID = id;
            this.Notes = notes;
        }

        public int ID { get; set; }

        public string Name { get; set; }

        public string Notes { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns a new instance on every read, so compare these groups by ID, not by reference.
        /// </summary>
        public static AppointmentLocationGroup NoLocationGroup
        {
            get { return new AppointmentLocationGroup() { ID = 0, Name = ResourceDecoding.StringResources.ReadEncodedString(459) }; }
        }

        public static AppointmentLocationGroup AllLocationGroups { 
            get { return new AppointmentLocationGroup() { ID = int.MaxValue, Name = ResourceDecoding.StringResources.ReadEncodedString(484) }; }
        }

        [Serializable]
        public class LocationGroupLocalSetting
        {
            public LocationGroupLocalSetting() { }
            /// <summary>
            /// Computed once per process; load and save both use this path.
            /// </summary>
            static string settingFileName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/Locationsettings.bin";

            public static LocationGroupLocalSetting LoadDefaultLocationsGroupSettings()
            {
                LocationGroupLocalSetting defaultLocationSetting;
                // A missing file, unreadable data or a rejected type all come back as null. That
                // gives a settings object with DefaultLocationGroupID 0 and
                // AskEachStartForDefaultLocationGroup false.
                object object_ = Deserialize(settingFileName);
                if (object_ != null)
                    defaultLocationSetting = (LocationGroupLocalSetting)object_;
                else
                    defaultLocationSetting = new LocationGroupLocalSetting();

                return defaultLocationSetting;
            }

            public int DefaultLocationGroupID { get; set; }
            public bool AskEachStartForDefaultLocationGroup { get; set; }

            public static void SaveDefaultLocationsGroupSettings(LocationGroupLocalSetting settings)
            {
                // Exceptions from File.WriteAllBytes, such as a missing folder or denied access,
                // are not caught and reach the caller.
                bool _success = SerializeToFile(settings, settingFileName);
            }

            public static object Deserialize(string file)
            {
                if (!File.Exists(file))
                {
                    return null;
                }

                return Deserialize(File.ReadAllBytes(file));
            }

            public static object Deserialize(byte[] buffer)
            {
                MemoryStream mStream = null;
                try
                {
                    mStream = new MemoryStream(buffer);
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new SettingsBinder();
                    // Any failure is reported as null, including the SerializationException that
                    // SettingsBinder throws for other types. Callers therefore cannot tell a
                    // corrupt file from a rejected type.
                    return bf.Deserialize(mStream);
                }
                catch (Exception)
                {
                    return null;
                }
                finally
                {
                    if (mStream != null)
                    {
                        mStream.Close();
                        mStream.Dispose();
                    }
                }
            }

            public static bool SerializeToFile(object graph, String fileName)
            {
                byte[] _data = SerializeToBinary(graph);
                if (_data != null)
                {
                    File.WriteAllBytes(fileName, _data);
                    return true;
                }
                // Reached only when SerializeToBinary returned null; nothing is written in that
                // case.
                return false;
            }

            public static byte[] SerializeToBinary(Object graph)
            {
                MemoryStream mStream = null;

                try
                {
                    mStream = new MemoryStream();
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(mStream, graph);
                    return mStream.ToArray();
                }
                catch { return null; }
                finally
                {
                    if (mStream != null)
                    {
                        mStream.Close();
                        mStream.Dispose();
                    }
                }
            }

            /// <summary>
            /// Only lets the settings type be read back from the settings file
            /// </summary>
            sealed class SettingsBinder : SerializationBinder
            {
                public override Type BindToType(string assemblyName, string typeName)
                {
                    // Matches on the type's full name alone and ignores assemblyName.
                    Type settingType = typeof(LocationGroupLocalSetting);
                    if (typeName == settingType.FullName)
                        return settingType;
                    throw new SerializationException("Unexpected type in settings file: " + typeName);
                }
            }
        }

    }
    
}
