/*
 * Reads, writes and deletes values under one registry key, by default the machine-wide Run key
 * under HKEY_LOCAL_MACHINE; the root and subkey path can be changed through properties. Each call
 * opens the key afresh from RootKey and SubKeyPath and closes it before returning, so a changed
 * property takes effect on the next call. Failures are caught and reported as null, false or 0
 * rather than thrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace pspVideo9
{
    public class RunKeyRegistry
    {

		private bool enabled = false;
		private string subKeyPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
		/// <summary>
		/// Writing under LocalMachine normally needs administrator rights; without them the write
		/// and delete methods return false.
		/// </summary>
		private RegistryKey rootKey = Registry.LocalMachine;
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        public string SubKeyPath
        {
            get
            {
                return subKeyPath;
            }
            set
            {
                subKeyPath = value;
            }
        }

        public RegistryKey RootKey
        {
            get
            {
                return rootKey;
            }
            set
            {
                rootKey = value;
            }
        }

        public string ReadValue(string name)
        {
            RegistryKey root = rootKey;
            // Opened read-only; a missing key gives null the same way a missing value does.
            RegistryKey key = root.OpenSubKey(subKeyPath);
            if (key == null)
            {
                return null;
            }
            try
            {
                // The name is read as given, as WriteValue and DeleteValue use it; a non-string
                // value makes the cast throw and null is returned.
                return (string)key.GetValue(name);
            }
            catch (Exception e)
            {
                return null;
            }
            finally
            {
                key.Close();
            }
        }

        /// <summary>
        /// CreateSubKey opens the key for writing and creates it, with any missing parents, if
        /// absent; any failure, such as missing rights, returns false.
        /// </summary>
        public bool WriteValue(string name, object value)
        {
            try
            {
                RegistryKey root = rootKey;
                using (RegistryKey key = root.CreateSubKey(subKeyPath))
                    key.SetValue(name, value);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool DeleteValue(string name)
        {
            try
            {
                RegistryKey root = rootKey;
                // Opened for writing, not created: a missing key has nothing to delete.
                RegistryKey key = root.OpenSubKey(subKeyPath, true);
                if (key == null)
                {
                    return true;
                }
                // Deleting a name the key does not hold throws, so that case returns false, unlike
                // a missing key, which returns true.
                using (key)
                    key.DeleteValue(name);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public bool DeleteSubKeyTree()
        {
            try
            {
                RegistryKey root = rootKey;
                // The key is opened only to test that it exists and is closed before the delete,
                // so no handle stays open on the tree being removed; a missing key counts as
                // success.
                RegistryKey key = root.OpenSubKey(subKeyPath);
                if (key != null)
                {
                    key.Close();
                    root.DeleteSubKeyTree(subKeyPath);
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing key and a failed read both give 0, so a result of 0 does not show whether the
        /// key exists.
        /// </summary>
        public int GetSubKeyCount()
        {
            try
            {
                RegistryKey root = rootKey;
                RegistryKey key = root.OpenSubKey(subKeyPath);
                if (key != null)
                {
                    using (key)
                        return key.SubKeyCount;
                }
                return 0;
            }
            catch (Exception e)
            {
                return 0;
            }
        }

        /// <summary>
        /// Counts values under the same rules: a missing key or any failure gives 0.
        /// </summary>
        public int GetValueCount()
        {
            try
            {
                RegistryKey root = rootKey;
                RegistryKey key = root.OpenSubKey(subKeyPath);
                if (key != null)
                {
                    using (key)
                        return key.ValueCount;
                }
                return 0;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
    }
}
