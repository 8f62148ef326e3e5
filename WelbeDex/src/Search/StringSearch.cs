using System;

namespace WelbeDex.Search
{
	public class StringSearch
	{
		/// <summary>
		/// Replaces the next instance of 'strTarget' in 'strSource' starting at 'nStartIndex'.
		/// This method can restrict replacements to whole words.
		/// </summary>
		protected static bool ReplaceSubStringHelper
            (	ref string	strSource, string strTarget, string strSub,
                bool bMatchCase, bool bWholeWordOnly, ref int nStartIndex)
		{
			int	nPos;
			string	sTemp;


			if(bMatchCase)
			{
				if(bWholeWordOnly)
				{
					nPos = FindWholeWord(strSource, strTarget, nStartIndex);
				}
				else
				{
					nPos = strSource.IndexOf(strTarget, nStartIndex);
				}
			}
			else
			{
				if(bWholeWordOnly)
					nPos = FindWholeWordNoCase(strSource, strTarget, nStartIndex);
				else
				{
					nPos = FindNoCase(strSource, strTarget, nStartIndex);
				}
			}


			if(nPos == -1)
				return false;

			// The match is cut out and the substitute inserted at the same position, so text
			// before nPos keeps its indices.
			sTemp = strSource.Remove(nPos, strTarget.Length);
			strSource = sTemp.Insert(nPos, strSub);

			// The next search starts right after the inserted text, so it never matches in or
			// before the substitute. For example, target "ab" replaced by "xyz" at position 4
			// gives a next start of 4 + 3 = 7. An empty target matches everywhere, so it steps
			// one character further.
			nStartIndex = nPos + strSub.Length + (strTarget.Length == 0 ? 1 : 0);

			return true;
		}

		public static int ReplaceSubString(
                ref string	strSource, string strTarget, string strSub,
                bool bMatchCase, bool bWholeWordOnly)
		{
			int			nReplacements = 0;
			int			nStartIndex = 0;


			// Each successful call advances nStartIndex, and the loop stops on the first call that
			// finds no match. The return value is the number of replacements made.
			while(ReplaceSubStringHelper(
                    	ref strSource, strTarget, strSub, bMatchCase,
                        bWholeWordOnly, ref nStartIndex))
			            nReplacements++;

			return nReplacements;
		}

		public static void ReplaceSubString(
			ref string	strSource, int nIndex, int nLength, string strSub)
		{
			string	sTemp;

			// bounds check
			if (nIndex < 0)
				return;

			// Callers must also keep nIndex + nLength within the string, because String.Remove
			// throws past the end.
			if (nIndex >= strSource.Length)
				return;

			sTemp = strSource.Remove(nIndex, nLength);
			strSource = sTemp.Insert(nIndex, strSub);
		}

		public static void ReplaceSubString(ref string strSource, string strOld, string strNew)
		{
			int nIndex = strSource.IndexOf(strOld);

			if (nIndex < 0)
				return;

			ReplaceSubString(ref strSource, nIndex, strOld.Length, strNew);
		}

		public static void ReplaceSubStringAllOccurrences(ref string strSource, string strOld, string strNew)
		{
			int nStartIndex = 0;
			int nIncrement = strNew.Length;
			int nPos = strSource.IndexOf(strOld, nStartIndex);

			while (nPos >= 0)
			{
				ReplaceSubString(ref strSource, nPos, strOld.Length, strNew);

				// Searching resumes after the inserted text, so a replacement that contains strOld
				// is not matched again. For example, "a" replaced by "aa" at 0 resumes at 2.
				nStartIndex = nPos + nIncrement;
				nPos = strSource.IndexOf(strOld, nStartIndex);
			} // end while not found
		}

		public static int Find(
                string strSource, string szSub, int nStart, 
                bool bMatchCase, bool bWholeWordOnly)
		{
			if (bMatchCase)
			{
				if (bWholeWordOnly)
					return FindWholeWord(strSource, szSub, nStart);

				return strSource.IndexOf(szSub, nStart);
			}

			if (bWholeWordOnly)
				return FindWholeWordNoCase(strSource, szSub, nStart);

			return FindNoCase(strSource, szSub, nStart);
		}

		public static int FindNoCase(string strSource, string strSub, int nStart)
		{
			// Both strings are lowered the same way, so an index found in the copies is used as a
			// position in strSource.
			string strSource2 = strSource.ToLower();
			string strSub2 = strSub.ToLower();

			return strSource2.IndexOf(strSub2, nStart);
		}

		/// <summary>
		/// Look for quotes in the source string, and if found, replace the content between the first
		/// and last quotes with strReplacement.
		/// </summary>
		public static void ReplaceQuotedSubstring(ref string sSource, string strReplacement)
		{
			int nQuoteStart = sSource.IndexOf('\"', 0);
			int nQuoteEnd;

			if (nQuoteStart == -1)
				return;

			nQuoteEnd = sSource.LastIndexOf('\"');

			// With a single quote there is no closing pair, and the string is left unchanged.
			if (nQuoteStart == nQuoteEnd)
				return;

			// Only the text between the first and last quote is replaced and both quotes stay. For
			// example, say "hi" now becomes say "X" now.
			ReplaceSubString(ref sSource, nQuoteStart + 1, nQuoteEnd - nQuoteStart - 1, strReplacement);
        }

		public static int FindWholeWordNoCase(string strSource, string strSub, int nStart)
		{
			string strSource2 = strSource.ToLower();
			string strSub2 = strSub.ToLower();

			return FindWholeWord(strSource2, strSub2, nStart);
		}

		public static int FindWholeWord(string strSource, string strSub, int nStart)
		{
			int	nIndex = -1;

			// Without this check IndexOf would match an empty substring at every position.
			if (strSub == string.Empty)
				return -1;


			while(true)
			{
				nIndex = strSource.IndexOf(strSub, nStart);

				if (nIndex == -1)
					return -1;


				// Check to see if the string is to close to the end
				// of the string and will cause an overflow error when
				// checking the next character to make sure we have a 
				// "whole word".
				//
				if (nIndex > 0)
				{
					// Only space, tab, CR and LF count as boundaries, so a match preceded by
					// punctuation is skipped.
					switch(strSource[nIndex-1])
					{
						case ' ':
						case '\t':
						case '\r':
						case '\n':
						{
							break;
						}
						default :
						{
							// The search retries one character further on, so overlapping
							// candidates are still tried.
							nStart = nIndex + 1;
							continue;
						}
					}
				}


				// A match that ends at the end of the string counts as ending on a boundary.
				if (nIndex + strSub.Length < strSource.Length)
				{
					switch(strSource[nIndex + strSub.Length])
					{
						case ' ':
						case '\t':
						case '\r':
						case '\n':
						{
							break;
						}
						default :
						{
							nStart = nIndex + 1;
							continue;
						}
					}
				}

				break;
			} // end while not found

			return nIndex;
		}

		public static int FuzzyMatch(string s1, string s2)
		{
			string	sShort, sLong;
			int		nShortLen, nLongLen;
			int		nFwdMatch	= 0;
			int		nRevMatch	= 0;


			nShortLen = s1.Length;
			nLongLen = s2.Length;

			if (nShortLen == 0 || nLongLen == 0)
				return 0;

			// Make the first string the shorter of the two,
			// if need be, so things don't get confused in the
			// loop.
			//
			if (nShortLen < nLongLen)
			{
				sShort = s1;
				sLong = s2;
			}
			else
			{
				int nTemp = nShortLen;
				
				nShortLen = nLongLen;
				nLongLen = nTemp;
				sShort = s2;
				sLong = s1;
			}

			// Change everything to lower case.
			//
			sShort = sShort.ToLower();
			sLong = sLong.ToLower();

			// Calculate the forward match.
			//
			for (int i=0; i<nShortLen; i++)
			{
				// Indexing is in range because sShort is never longer than sLong.
				if (sShort[i] == sLong[i])
					nFwdMatch++;
			} // end for forward match.


			// Calculate the reverse match.
			//
			for(int i=0; i<nShortLen; i++)
			{
				if (sShort[nShortLen-i-1] == sLong[nLongLen-i-1])
					nRevMatch++;
			}

            // Both scores divide by the longer length, so the result is between 0 and 100. For
            // example, "abc" vs "abcd" gives forward 3*100/4 = 75 and reverse 0, so the result is
            // 75.
            int nFwdPercentage = (nFwdMatch * 100) / nLongLen;
            int nRevPercentage = (nRevMatch * 100) / nLongLen;

			return Math.Max(nFwdPercentage, nRevPercentage);
		}

		/// <summary>
		/// Looks for the passed in char within the pass in nMax string chars.
		/// This is a faster version of the String.IndexOf() method, because it
		/// can control the maximum number of characters to search through.
		/// </summary>
		/// <param name="nMax">Maximum number of characters to search through</param>
		public static int FindChar(string strSource, char ch, int nMax)
		{
			// The search limit is clamped to the string length, so nMax may exceed it.
			nMax	= nMax > strSource.Length ? strSource.Length : nMax;

			for(int i=0; i<nMax; i++)
				if (strSource[i]	== ch)
					return i;

			return -1;
		}

		public static int FindSubString(string strSource, string strSubstring)
		{
			return strSource.IndexOf(strSubstring);
		}

		public static bool StartsWith(string strSource, string strSubstring)
		{
			// An empty source always gives false, even for an empty substring.
			if(strSource.Length == 0)
				return false;

			int nMin = Math.Min(strSource.Length, strSubstring.Length);

			// if substring is longer than the source string we are comparing against, return false
			if (strSubstring.Length > strSource.Length)
				return false;

			for(int i=0; i<nMin; i++)
			{
				if(strSource[i] != strSubstring[i])
					return false;
			}

			return true;
		}
	} // end class StringSearch
} // end namespace WelbeDex.Search
