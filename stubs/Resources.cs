// Stand-in for the Windows loader and the MFC module state. A module instance (HINSTANCE__) holds the
// resources of a resource script (.rc): DIALOG(EX) templates (their control ids in order),
// STRINGTABLE as RT_STRING blocks of 16 entries (UInt16 length, then UTF-16 characters) and ICON.
// The library's own script is src/Burner.rc; LoadModule loads another, as a resource DLL would be.
using System;

using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

internal unsafe partial class Module
{
	/// <summary>
	/// The module state (+8 the library's instance, +12 the resource handle) and the chain of
	/// loaded modules. A module is: next module, resource count, then 16 bytes a resource (type,
	/// id, size, data).
	/// </summary>
	private static AFX_MODULE_STATE* moduleState;
	private static HINSTANCE__* modules;
	public static partial AFX_MODULE_STATE* AfxGetModuleState()
	{
		if (Module.moduleState == null)
		{
			Module.moduleState = (AFX_MODULE_STATE*)Module.malloc((UInt32)sizeof(AFX_MODULE_STATE));
			*(int*)Module.moduleState = 0;
			*(int*)((byte*)Module.moduleState + 4) = 0;
			using (StreamReader reader = new StreamReader(typeof(Module).Assembly.GetManifestResourceStream("Burner.rc")))
				*(int*)((byte*)Module.moduleState + 8) = (int)Module.LoadModule(reader.ReadToEnd());
			*(int*)((byte*)Module.moduleState + 12) = *(int*)((byte*)Module.moduleState + 8);
		}
		return Module.moduleState;
	}
	/// <summary>
	/// Loads a resource script as a new module at the end of the chain.
	/// </summary>
	public static HINSTANCE__* LoadModule(String script)
	{
		List<Int32[]> dialogs = new List<Int32[]>();
		List<Int32> icons = new List<Int32>();
		SortedDictionary<Int32, String[]> blocks = new SortedDictionary<Int32, String[]>();
		String[] lines = script.Split('\n');
		for (Int32 index = 0; index < lines.Length; index++)
		{
			String[] words = lines[index].Trim().Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length >= 2 && (words[1] == "DIALOG" || words[1] == "DIALOGEX"))
			{
				List<Int32> dialog = new List<Int32> { Int32.Parse(words[0]) };
				while (lines[index].Trim() != "BEGIN")
					index++;
				while ((words = Regex.Replace(lines[++index], "\"([^\"]|\"\")*\"", "").Trim().Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))[0] != "END")
					dialog.Add(Int32.Parse(words[1]));
				dialogs.Add(dialog.ToArray());
			}
			else if (words.Length >= 2 && words[1] == "ICON")
				icons.Add(Int32.Parse(words[0]));
			else if (words.Length == 1 && words[0] == "STRINGTABLE")
			{
				while (lines[index].Trim() != "BEGIN")
					index++;
				for (String line = lines[++index].Trim(); line != "END"; line = lines[++index].Trim())
				{
					Int32 id = Int32.Parse(line.Substring(0, line.IndexOf('"')).Trim(' ', '\t', ','));
					if (!blocks.ContainsKey(id / 16 + 1))
						blocks[id / 16 + 1] = new String[16];
					blocks[id / 16 + 1][id % 16] = line.Substring(line.IndexOf('"') + 1, line.LastIndexOf('"') - line.IndexOf('"') - 1).Replace("\"\"", "\"");
				}
			}
		}
		Int32 count = dialogs.Count + icons.Count + blocks.Count;
		HINSTANCE__* instance = (HINSTANCE__*)Module.malloc((UInt32)(8 + count * 16));
		*(int*)instance = 0;
		*(int*)((byte*)instance + 4) = count;
		int* resource = (int*)((byte*)instance + 8);
		foreach (Int32[] dialog in dialogs)
		{
			resource = Module.AddResource(resource, 5, dialog[0], (UInt32)(dialog.Length * 4));
			*(int*)resource[-1] = dialog.Length - 1;
			for (Int32 control = 1; control < dialog.Length; control++)
				((int*)resource[-1])[control] = dialog[control];
		}
		foreach (Int32 icon in icons)
			resource = Module.AddResource(resource, 14, icon, 0u);
		foreach (KeyValuePair<Int32, String[]> block in blocks)
		{
			Int32 size = 32;
			foreach (String text in block.Value)
				size += text == null ? 0 : text.Length * 2;
			resource = Module.AddResource(resource, 6, block.Key, (UInt32)size);
			UInt16* entry = (UInt16*)resource[-1];
			foreach (String text in block.Value)
			{
				*entry++ = (UInt16)(text == null ? 0 : text.Length);
				foreach (char character in text ?? "")
					*entry++ = character;
			}
		}
		if (Module.modules == null)
			Module.modules = instance;
		else
		{
			HINSTANCE__* last = Module.modules;
			while (*(int*)last != 0)
				last = (HINSTANCE__*)*(int*)last;
			*(int*)last = (int)instance;
		}
		return instance;
	}
	/// <summary>
	/// Writes one resource entry with a new data block of size bytes and returns the next entry.
	/// </summary>
	private static int* AddResource(int* resource, Int32 type, Int32 id, UInt32 size)
	{
		resource[0] = type;
		resource[1] = id;
		resource[2] = (int)size;
		resource[3] = (int)Module.malloc(size);
		return resource + 4;
	}
	public static partial HRSRC__* FindResourceA(HINSTANCE__* instance, SByte* name, SByte* type)
	{
		for (Int32 index = 0; index < *(int*)((byte*)instance + 4); index++)
		{
			int* resource = (int*)((byte*)instance + 8 + index * 16);
			if (resource[0] == (int)type && resource[1] == (int)name)
				return (HRSRC__*)resource;
		}
		Module.lastError = 1814u;
		return null;
	}
	public static partial void* LoadResource(HINSTANCE__* instance, HRSRC__* resource)
	{
		return (void*)*(int*)((byte*)resource + 12);
	}
	public static partial void* LockResource(void* data)
	{
		return data;
	}
	/// <summary>
	/// The handle of an icon is its resource entry.
	/// </summary>
	public static partial HICON__* LoadIconA(HINSTANCE__* instance, SByte* name)
	{
		return (HICON__*)Module.FindResourceA(instance, name, (SByte*)14);
	}
	/// <summary>
	/// The module that holds string id: the resource handle first, then the chain in load order.
	/// </summary>
	public static partial HINSTANCE__* AfxFindStringResourceHandle(UInt32 id)
	{
		for (HINSTANCE__* instance = (HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 12), next = Module.modules; instance != null; instance = next, next = next == null ? null : (HINSTANCE__*)*(int*)next)
		{
			ATLSTRINGRESOURCEIMAGE* entry = Module.AtlGetStringResourceImage(instance, id);
			if (entry != null && *(UInt16*)entry != 0)
				return instance;
		}
		return null;
	}
}
