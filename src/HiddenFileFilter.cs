/*
 * Filters files and zip entries by their Hidden, System, ReadOnly, Archive and NotContentIndexed
 * attributes. ParseAttributeLetters turns letters into the required flag set, which
 * FormatAttributeLetters and ToString render back. MatchesPath reads attributes from disk and
 * MatchesEntry reads them from a zip entry, and both decide through MatchesAttributes. A file
 * matches when it has every required flag, with extra flags ignored, and the result is inverted
 * for any operator other than EqualTo.
 */
using System;
using System.Text;
using System.IO;
using BrimeTra.Utils;

internal sealed class HiddenFileFilter : FileFilter
{
	/// <summary>
	/// Required flags. ParseAttributeLetters resets this to Normal, which no check inspects, so an
	/// empty letter string requires nothing and every file matches under EqualTo.
	/// </summary>
	private FileAttributes attributes;

	internal ComparisonOperator comparisonOperator;

	internal override bool MatchesEntry(BrimeTra.Utils.Zip.ZipEntry e)
	{
		FileAttributes fileAttributes= e.Attributes;
		return this.MatchesAttributes(fileAttributes);
	}

	/// <summary>
	/// Emits one resource string per set flag in the fixed order Hidden, System, ReadOnly, Archive,
	/// NotContentIndexed, whatever order the letters were parsed in.
	/// </summary>
	internal string FormatAttributeLetters()
	{
		string text= string.Empty;
		if ((this.attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
		{
			text += ResourceStrings.GetString(861997821);
		}
		if ((this.attributes & FileAttributes.System) == FileAttributes.System)
		{
			text += ResourceStrings.GetString(861997813);
		}
		if ((this.attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
		{
			text += ResourceStrings.GetString(861997773);
		}
		if ((this.attributes & FileAttributes.Archive) == FileAttributes.Archive)
		{
			text += ResourceStrings.GetString(861997765);
		}
		if ((this.attributes & FileAttributes.NotContentIndexed) == FileAttributes.NotContentIndexed)
		{
			text += ResourceStrings.GetString(861997789);
		}
		return text;
	}

	/// <summary>
	/// Letters are case-insensitive. A repeated letter throws ArgumentException, and so does any
	/// other character, so "hr" gives Hidden|ReadOnly while "HH" or "HX" fails. A throw leaves the
	/// flags parsed before it in the field.
	/// </summary>
	internal void ParseAttributeLetters(string desc)
	{
		this.attributes= FileAttributes.Normal;
		string text= desc.ToUpper();
		for (int i= 0; i < text.Length; i++)
		{
			char c= text[i];
			switch (c)
			{
			case 'A':
				if ((this.attributes & FileAttributes.Archive) == FileAttributes.Archive)
				{
					throw new ArgumentException(string.Format(ResourceStrings.GetString(861997781), c), ResourceStrings.GetString(862036046));
				}
				this.attributes |= FileAttributes.Archive;
				break;
			case 'H':
				if ((this.attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
				{
					throw new ArgumentException(string.Format(ResourceStrings.GetString(861997781), c), ResourceStrings.GetString(862036046));
				}
				this.attributes |= FileAttributes.Hidden;
				break;
			case 'I':
				if ((this.attributes & FileAttributes.NotContentIndexed) == FileAttributes.NotContentIndexed)
				{
					throw new ArgumentException(string.Format(ResourceStrings.GetString(861997781), c), ResourceStrings.GetString(862036046));
				}
				this.attributes |= FileAttributes.NotContentIndexed;
				break;
			case 'R':
				if ((this.attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
				{
					throw new ArgumentException(string.Format(ResourceStrings.GetString(861997781), c), ResourceStrings.GetString(862036046));
				}
				this.attributes |= FileAttributes.ReadOnly;
				break;
			case 'S':
				if ((this.attributes & FileAttributes.System) == FileAttributes.System)
				{
					throw new ArgumentException(string.Format(ResourceStrings.GetString(861997781), c), ResourceStrings.GetString(862036046));
				}
				this.attributes |= FileAttributes.System;
				break;
			default:
				throw new ArgumentException(desc);
			}
		}
	}

	public override string ToString()
	{
		var stringBuilder= new StringBuilder(ResourceStrings.GetString(861997626));
		stringBuilder.Append(EnumDescriptionHelper.GetDescription(this.comparisonOperator)).Append(' ').Append(this.FormatAttributeLetters());
		return stringBuilder.ToString();
	}

	/// <summary>
	/// A flag outside the required set always passes. A required flag passes only if the file has
	/// it too.
	/// </summary>
	private bool IsAttributeSatisfied(FileAttributes fileAttrs, FileAttributes set)
	{
		bool flag= false;
		if ((this.attributes & set) == set)
		{
			flag= ((fileAttrs & set) == set);
		}
		else
		{
			flag= true;
		}
		return flag;
	}

	internal override bool MatchesPath(string s)
	{
		// File.GetAttributes throws for a path that does not exist, so callers must pass an
		// existing file or directory.
		FileAttributes fileAttributes= File.GetAttributes(s);
		return this.MatchesAttributes(fileAttributes);
	}

	/// <summary>
	/// Ands the five flag checks. For example, required Hidden|ReadOnly against a file with
	/// Hidden|Archive fails on ReadOnly, giving false under EqualTo and true otherwise.
	/// </summary>
	private bool MatchesAttributes(FileAttributes fileAttrs)
	{
		bool flag= this.IsAttributeSatisfied(fileAttrs, FileAttributes.Hidden);
		if (flag)
		{
			flag= this.IsAttributeSatisfied(fileAttrs, FileAttributes.System);
		}
		if (flag)
		{
			flag= this.IsAttributeSatisfied(fileAttrs, FileAttributes.ReadOnly);
		}
		if (flag)
		{
			flag= this.IsAttributeSatisfied(fileAttrs, FileAttributes.Archive);
		}
		if (flag)
		{
			flag= this.IsAttributeSatisfied(fileAttrs, FileAttributes.NotContentIndexed);
		}
		if (this.comparisonOperator != ComparisonOperator.EqualTo)
		{
			flag= !flag;
		}
		return flag;
	}
}
