/*
 * Stores the first argument (default "fox") under a profile key and prints the profile text. It
 * then loads that text into a second Profile and prints the three values read back, each with a
 * fallback default. Last, it reports whether the word is found as a whole word in a fixed
 * sentence, and prints a Blob hash of the word.
 */
using System;
using WelbeDex.Mfc;
using WelbeDex.Search;

namespace WelbeDex.Example
{
	/// <summary>
	/// A caller's use of WelbeDex: profile text, a text search and an MD5 hash of the first argument.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string strWord = args.Length > 0 ? args[0] : "fox";

			Profile profile = new Profile();
			profile.SetKey("Example", true);
			profile.WriteString("Word", strWord);
			profile.WriteInt("Length", strWord.Length);
			// True when ToUpper changes nothing, so "FOX" gives true and "fox" gives false.
			profile.WriteBool("Upper", strWord == strWord.ToUpper());
			profile.CloseKey();
			Console.Write(profile.GetText());

			Profile reader = new Profile();
			// The second Profile gets only the text, so the values printed below are those parsed
			// back from it.
			reader.SetText(profile.GetText());
			reader.SetKey("Example", false);
			Console.WriteLine("Word {0}, length {1}, upper case {2}", reader.ReadString("Word", ""),
				reader.ReadInt("Length", 0), reader.ReadBool("Upper", false));

			string strText = "The quick brown fox jumps over the lazy dog";
			SearchCriteria criteria = new SearchCriteria();
			criteria.m_strSearchText = strWord;
			criteria.m_bWholeWordOnly = true;
			Console.WriteLine("\"{0}\" is a word of \"{1}\": {2}", strWord, strText, criteria.FindText(strText));

			Blob blob = new Blob();
			blob.MakeHash(strWord);
			Console.WriteLine("MD5 of \"{0}\" (UTF-16): {1}", strWord, blob.GetHexString());
		}
	}
}
