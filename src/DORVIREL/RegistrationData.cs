using System;
using System.Collections.Generic;
using System.IO;
using Metadata;

namespace DORVIREL
{
	/// <summary>
	/// The program's INI-style settings file, held in a TagHelpers.TagRecord: Title is the file's
	/// path, Length the number of lines in use. Line i is a section header when Values[i] is null
	/// (Names[i] = section), a comment when Names[i] is null (Values[i] = text), else an entry
	/// Names[i]=Values[i]. Indexes[i] is the number of the section the line belongs to (-1 before
	/// the first header), Offsets[i] the line's number in the file it was read from (-1 when
	/// written since), and Flags is 1 while there are changes not yet saved.
	/// </summary>
	internal class RegistrationData
	{
		public void LoadSettings(ref TagHelpers.TagRecord tag)
		{
			ClearLines(ref tag);
			tag.Flags = 0;
			// A file that is not there reads as an empty store.
			if (!File.Exists(tag.Title))
			{
				return;
			}
			short section = -1;
			string[] lines = File.ReadAllLines(tag.Title);
			for (int lineNo = 0; lineNo < lines.Length; lineNo++)
			{
				string line = lines[lineNo].Trim();
				int equals = lines[lineNo].IndexOf('=');
				if (line.Length == 0)
				{
					continue;
				}
				// Keys and values may be bracketed too, so a header is a bracketed line without '='.
				if (line.StartsWith("[") && line.EndsWith("]") && equals < 0)
				{
					section = SectionCount(ref tag);
					AddLine(ref tag, line.Substring(1, line.Length - 2), null, section, lineNo);
				}
				else if (line.StartsWith(";"))
				{
					AddLine(ref tag, null, line.Substring(1), section, lineNo);
				}
				else if (equals > 0 && lines[lineNo].Substring(0, equals).Trim().Length > 0)
				{
					// The value is kept as written, spaces included.
					AddLine(ref tag, lines[lineNo].Substring(0, equals).Trim(), lines[lineNo].Substring(equals + 1), section, lineNo);
				}
			}
		}

		public string ReadSetting(ref TagHelpers.TagRecord tag, string section, ref string key, ref string defaultValue)
		{
			int line = FindEntry(ref tag, section, key);
			return line < 0 ? defaultValue : tag.Values[line];
		}

		public void WriteEntry(ref TagHelpers.TagRecord tag, string section, ref string key, ref string value)
		{
			int line = FindEntry(ref tag, section, key);
			if (line >= 0)
			{
				tag.Values[line] = value;
			}
			else
			{
				short number = FindSection(ref tag, section);
				if (number < 0)
				{
					number = SectionCount(ref tag);
					AddLine(ref tag, section, null, number, -1);
				}
				AddLine(ref tag, key, value, number, -1);
			}
			tag.Flags = 1;
		}

		/// <summary>
		/// Adds the comment at the end of the file, once: a comment already there is kept as it is.
		/// </summary>
		public void WriteComment(ref TagHelpers.TagRecord tag, ref string comment)
		{
			for (int line = 0; line < tag.Length; line++)
			{
				if (tag.Names[line] == null && tag.Values[line] == comment)
				{
					return;
				}
			}
			AddLine(ref tag, null, comment, (short)(SectionCount(ref tag) - 1), -1);
			tag.Flags = 1;
		}

		/// <summary>
		/// Writes every section with its lines, in the order the sections first appeared.
		/// </summary>
		public void Save(ref TagHelpers.TagRecord tag)
		{
			List<string> lines = new List<string>();
			for (short section = -1; section < SectionCount(ref tag); section++)
			{
				for (int line = 0; line < tag.Length; line++)
				{
					if (tag.Indexes[line] != section)
					{
						continue;
					}
					if (tag.Values[line] == null)
					{
						if (lines.Count > 0)
						{
							lines.Add("");
						}
						lines.Add("[" + tag.Names[line] + "]");
					}
					else if (tag.Names[line] == null)
					{
						lines.Add(";" + tag.Values[line]);
					}
					else
					{
						lines.Add(tag.Names[line] + "=" + tag.Values[line]);
					}
				}
			}
			File.WriteAllLines(tag.Title, lines.ToArray());
			tag.Flags = 0;
		}

		private static short SectionCount(ref TagHelpers.TagRecord tag)
		{
			short count = 0;
			for (int line = 0; line < tag.Length; line++)
			{
				if (tag.Values[line] == null)
				{
					count++;
				}
			}
			return count;
		}

		private static short FindSection(ref TagHelpers.TagRecord tag, string section)
		{
			for (int line = 0; line < tag.Length; line++)
			{
				if (tag.Values[line] == null && string.Equals(tag.Names[line], section, StringComparison.OrdinalIgnoreCase))
				{
					return tag.Indexes[line];
				}
			}
			return -1;
		}

		private static int FindEntry(ref TagHelpers.TagRecord tag, string section, string key)
		{
			short number = FindSection(ref tag, section);
			for (int line = 0; number >= 0 && line < tag.Length; line++)
			{
				if (tag.Indexes[line] == number && tag.Values[line] != null && string.Equals(tag.Names[line], key, StringComparison.OrdinalIgnoreCase))
				{
					return line;
				}
			}
			return -1;
		}

		private static void AddLine(ref TagHelpers.TagRecord tag, string name, string value, short section, int lineNo)
		{
			if (tag.Names == null)
			{
				ClearLines(ref tag);
			}
			if (tag.Length == tag.Names.Length)
			{
				Array.Resize(ref tag.Names, tag.Length * 2);
				Array.Resize(ref tag.Values, tag.Length * 2);
				Array.Resize(ref tag.Offsets, tag.Length * 2);
				Array.Resize(ref tag.Indexes, tag.Length * 2);
			}
			tag.Names[tag.Length] = name;
			tag.Values[tag.Length] = value;
			tag.Indexes[tag.Length] = section;
			tag.Offsets[tag.Length] = lineNo;
			tag.Length++;
		}

		private static void ClearLines(ref TagHelpers.TagRecord tag)
		{
			tag.Length = 0;
			tag.Names = new string[16];
			tag.Values = new string[16];
			tag.Offsets = new int[16];
			tag.Indexes = new short[16];
		}
	}
}
