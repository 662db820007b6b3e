using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Welmeren
{
	/// <summary>a library for manipulating ini files</summary>
	public class CIniManager
	{
		private string _FullIniPath;
		private List<CSection> _Sections;

		/// <summary>constructor with the ini filename as argument.</summary>
		/// <param name="p_Filename">a full path, e.g. "d:\\abc.ini", a path rooted on the drive of the calling assembly, e.g. "\\abc.ini", or a filename relative to the folder of the calling assembly, e.g. "abc.ini".</param>
		public CIniManager(string p_Filename)
		{
			// p_Filename must be at least two characters, or Substring throws. A ':' at index 1
			// means a drive path is used as given. A leading backslash borrows the first two
			// characters, the drive, of the calling assembly's location. Anything else is placed
			// under that assembly's folder.
			if (p_Filename.Substring(1, 1) == ":")
				_FullIniPath = p_Filename;
			else if (p_Filename.Substring(0, 1) == "\\")
				_FullIniPath = System.Reflection.Assembly.GetCallingAssembly().Location.Substring(0, 2) + p_Filename;
			else
				_FullIniPath = Tools.toPath(Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location)) + p_Filename;

			_Sections = new List<CSection>();
		}

		/// <summary>the name of the ini file without the path</summary>
		public string IniFileName
		{
			get { return Path.GetFileName(_FullIniPath); }
		}

		/// <summary>the name of the ini file with the path</summary>
		public string FullIniPath
		{
			get { return _FullIniPath; }
		}

		/// <summary>returns if the ini file exists</summary>
		/// <returns>true if it exists</returns>
		public bool IniFileExists
		{
			get { return File.Exists(_FullIniPath); }
		}

		/// <summary>adds a section to the collection</summary>
		/// <param name="p_Section">the name of the new section</param>
		/// <returns>false if I couldn't add it, true if successfull</returns>
		public bool AddSection(string p_Section)
		{
			// Brackets are refused because the name is written as "[name]" and read back by
			// trimming brackets. A name that already exists still returns true but adds nothing.
			if (p_Section == null || p_Section == string.Empty || p_Section.Contains("[") || p_Section.Contains("]"))
				return false;
			if (!Exists(p_Section))
				_Sections.Add(new CSection(p_Section));
			return true;
		}

		/// <summary>adds a section object to the collection</summary>
		/// <param name="p_Section">the new section</param>
		/// <returns>false if I couldn't add it, true if successfull</returns>
		public bool AddSection(CSection p_Section)
		{
			if (p_Section == null)
				return false;
			// If the name already exists, the stored section is kept, the passed object is not
			// added, and the result is still true.
			if (!Exists(p_Section.Name))
				_Sections.Add(p_Section);
			return true;
		}

		/// <summary>accesses the section objects by index</summary>
		public CSection this[int index]
		{
			get { return _Sections[index]; }
		}

		/// <summary>accesses the section object by name</summary>
		public CSection this[string key]
		{
			get
			{
				// Exact, case-sensitive match on the first section with that name; null if none.
				return _Sections.Find(delegate(CSection Section) { return Section.Name == key; });
			}
		}

		/// <summary>removes a section from the collection</summary>
		/// <param name="p_Key">the name of the section to remove</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool RemoveSection(string p_Key)
		{
			foreach (CSection l_Section in _Sections)
				if (l_Section.Name == p_Key)
				{
					// Returning straight after removal avoids continuing to enumerate the changed
					// list.
					_Sections.RemoveAt(_Sections.IndexOf(l_Section));
					return true;
				}

			return false; // didn't find it
		}

		/// <summary>removes all entries from the collection</summary>
		public void Clear()
		{
			_Sections = new List<CSection>();
		}

		/// <summary>returns the number of sections</summary>
		public int CountSections
		{
			get { return _Sections.Count; }
		}

		/// <summary>checks if a section exists in the collection</summary>
		/// <param name="p_Key">the name of the section to find</param>
		/// <returns>true if found, false otherwise</returns>
		public bool Exists(string p_Key)
		{
			return (this[p_Key] != null);
		}

		/// <summary>attempts to rename the file</summary>
		/// <param name="p_NewFilename">the new name. It can include path or just the file name.</param>
		/// <returns>true if successful, false otherwise</returns>
		public bool Rename(string p_NewFilename)
		{
			// Names are resolved as in the constructor, but relative to the current ini file's
			// drive or folder. The path changes only if the move succeeds; any failure, such as an
			// existing target, returns false.
			if (p_NewFilename.Substring(0, 1) == "\\")
				p_NewFilename = _FullIniPath.Substring(0, 2) + p_NewFilename;
			else if (p_NewFilename.Substring(1, 1) != ":")
				p_NewFilename = Tools.toPath(Path.GetDirectoryName(_FullIniPath)) + p_NewFilename;

			try
			{
				File.Move(_FullIniPath, p_NewFilename);
				_FullIniPath = p_NewFilename;
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>writes the ini file to disk.</summary>
		/// <returns>true if successful, false otherwise</returns>
		public bool WriteIni()
		{
			CSection l_Section;
			CSection.CElement l_Element;

			StreamWriter l_Stream = null;

			try
			{
				// CreateText overwrites the whole file. Sections and elements are written in list
				// order with a blank line after each section, so lines skipped on reading are not
				// kept.
				l_Stream = File.CreateText(_FullIniPath);

				for (int l_Run = 0; l_Run < _Sections.Count; l_Run++)
				{
					l_Section = this[l_Run];
					l_Stream.WriteLine("[" + l_Section.Name + "]");
					for (int l_Run2 = 0; l_Run2 < l_Section.CountElements; l_Run2++)
					{
						l_Element = l_Section[l_Run2];
						l_Stream.WriteLine(l_Element.Key + "=" + l_Element.Value);
					}
					l_Stream.WriteLine();
				}
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (l_Stream != null)
					l_Stream.Close();
			}
		}

		/// <summary>attempts to read the ini file from disk</summary>
		/// <returns>true if successful, false otherwise</returns>
		public bool ReadIni()
		{
			// Reading merges into the current sections rather than replacing them, and existing
			// keys get the file's value. Lines before the first header are ignored, because the
			// empty section name can never be added. A header must start with '[' and end with ']'
			// with nothing outside them. A line is split at its first '=', so values may contain
			// '='. Lines without '=' are skipped, and keys are not trimmed.
			string l_CurrentSection = "";
			string[] l_Temp;
			string l_Line;
			StreamReader l_Stream = null;

			if (File.Exists(_FullIniPath))
			{
				try
				{
					l_Stream = File.OpenText(_FullIniPath);

					while (!l_Stream.EndOfStream)
					{
						l_Line = l_Stream.ReadLine();
						if (l_Line.StartsWith("[") && l_Line.EndsWith("]"))
						{
							l_CurrentSection = l_Line.Trim(new char[] { '[', ']' });
							AddSection(l_CurrentSection);
						}
						else if (this[l_CurrentSection] != null)
						{
							l_Temp = l_Line.Split(new char[] { '=' }, 2);
							if (l_Temp.Length == 2)
								this[l_CurrentSection].AddElement(l_Temp[0], l_Temp[1]);
						}
					}
					return true;
				}
				catch
				{
					return false;
				}
				finally
				{
					if (l_Stream != null) l_Stream.Close();
				}
			}

			return false;
		}

		/// <summary>class representing a section (i.e. a group of elements) in the ini file</summary>
		public class CSection
		{
			private string _Name;
			private List<CElement> _Elements;

			/// <summary>constructor with the section name</summary>
			/// <param name="p_Name">the name of the section</param>
			public CSection(string p_Name)
			{
				_Name = p_Name;
				_Elements = new List<CElement>();
			}

			/// <summary>read/write property for the section name</summary>
			public string Name
			{
				get
				{
					return _Name;
				}
				set
				{
					_Name = value;
				}
			}
			/// <summary>adds an element to the collection</summary>
			/// <param name="p_Key">the name of the element</param>
			/// <param name="p_Value">the value of the element</param>
			/// <returns>false if I couldn't add it, true if successfull</returns>
			public bool AddElement(string p_Key, string p_Value)
			{
				// A key containing '=' would split differently when read back. An existing key has
				// its value replaced in place, keeping its position.
				if (p_Key == null || p_Value == null || p_Key.Contains("="))
					return false;
				if (!Exists(p_Key))
					_Elements.Add(new CElement(p_Key, p_Value));
				else
					this[p_Key].Value = p_Value;
				return true;
			}
			public bool AddElement(string p_Key, int p_Value)
			{
				return AddElement(p_Key, p_Value.ToString());
			}

			/// <summary>accesses the element object by index</summary>
			public CElement this[int index]
			{
				get { return _Elements[index]; }
			}

			/// <summary>accesses the element object by key</summary>
			public CElement this[string key]
			{
				get
				{
					return _Elements.Find(delegate(CElement Element) { return Element.Key == key; });
				}
			}

			/// <summary>removes an element from the collection</summary>
			/// <param name="p_Key">the name of the element to remove</param>
			/// <returns>true if successful, false otherwise</returns>
			public bool RemoveElement(string p_Key)
			{
				foreach (CElement l_Element in _Elements)
					if (l_Element.Key == p_Key)
					{
						_Elements.RemoveAt(_Elements.IndexOf(l_Element));
						return true;
					}

				return false; // didn't find it
			}

			/// <summary>removes all entries from the collection</summary>
			public void Clear()
			{
				_Elements = new List<CElement>();
			}

			/// <summary>returns the number of elements</summary>
			public int CountElements
			{
				get { return _Elements.Count; }
			}

			/// <summary>checks if an element exists in the collection</summary>
			/// <param name="p_Key">the name of the element to find</param>
			/// <returns>true if found, false otherwise</returns>
			public bool Exists(string p_Key)
			{
				return (this[p_Key] != null);
			}

			/// <summary>class representing an element (i.e. a key=value pair) in the ini file</summary>
			public class CElement
			{
				public string Key;
				private string _Value;

				/// <summary>constructor with key and value arguments</summary>
				/// <param name="p_Key">the key of the new entry</param>
				/// <param name="p_Value">the value of the new entry</param>
				public CElement(string p_Key, string p_Value)
				{
					Key = p_Key;
					Value = p_Value;
				}

				/// <summary>read/write property for the value of this entry</summary>
				public string Value
				{
					get
					{
						return _Value;
					}
					set
					{
						_Value = value;
					}
				}

				/// <summary>read/write property for the converted int value of this entry</summary>
				/// <remarks>the getter returns 0 if the value is not a valid integer.</remarks>
				public int IntValue
				{
					// An unparsable value, including null, reads as 0.
					get
					{
						int l_IntValue;
						int.TryParse(_Value, out l_IntValue);
						return l_IntValue;
					}
					set
					{
						_Value = value.ToString();
					}
				}

				/// <summary>get a line to store in the ini file</summary>
				/// <returns>the entry as a line to store in the ini file</returns>
				public string GetLine()
				{
					return Key + "=" + Value;
				}
			}
		}
	}
}
