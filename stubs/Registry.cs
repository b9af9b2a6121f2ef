// Replacement for the Telnorel.Registry library that the generated program links (not in this
// repository), over Microsoft.Win32.Registry (under Mono a registry kept in files).
using Microsoft.Win32;

namespace Telnorel.Registry
{
	public class Registry
	{
		RegistryKey root;
		// A hive by its number: 0x80000001 is the current user.
		public void RootKey(uint hive) { root = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)hive), RegistryView.Default); }
		public void CreateSubKey(string parent, string name) { Key((parent + "\\" + name).Trim('\\')); }
		public void SetStringValue(string subKey, string name, string value) { Key(subKey).SetValue(name, value); }
		RegistryKey Key(string path) { return path == "" ? root : root.CreateSubKey(path); }
	}
}
