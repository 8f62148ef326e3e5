using System;


namespace WelbeDex
{
    /// <summary>
    /// Summary description for StringParser.
    /// </summary>
    public static class StringParser
    {
        /// <summary>
        /// The -1 offsets the one inside RightFromIndex, so the result starts right after the
        /// token. For "a=b" and "=" the result is "b".
        /// </summary>
        public static string RightFromString(string strSource,string strToken)
        {
            int nTokenLen = strToken.Length;
            int nTokenIndex = strSource.IndexOf(strToken);
            if(nTokenIndex < 0)
                return "";

            // An empty token matches at index 0, giving the whole text.
            return RightFromIndex(strSource,nTokenIndex+nTokenLen-1);

        } // RightFromString()


        public static string RightFromChar(string strSource,char chChar)
        {
            int nTokenIndex = strSource.IndexOf(chChar);
            if(nTokenIndex < 0)
                return "";

            // Passing the character's own index returns the text that follows it. For "k:v" and
            // ':' the result is "v".
            return RightFromIndex(strSource,nTokenIndex);

        } // RightFromChar()


        public static string RightFromIndex(string strSource,int nIndex)
        {
            // Get the number of characters from the left

            int nCharCount = strSource.Length;
            // Takes the characters after nIndex, so nIndex is the last excluded position, not the
            // first one kept.
            return StringFunctions.Right(strSource,nCharCount - nIndex - 1);

        } // RightFromIndex()


        public static string Mid(string strSource,string strStartToken,string strEndToken)
        {
            // A missing start token starts the slice at zero.
            int nStartIndex = strSource.IndexOf(strStartToken);
            nStartIndex = nStartIndex < 0 ? 0 : nStartIndex + strStartToken.Length;
            // A missing end token gives -1 here, which makes Substring throw.
            int nEndIndex   = Math.Min(strSource.IndexOf(strEndToken),strSource.Length);
            return strSource.Substring(nStartIndex,nEndIndex - nStartIndex);
        }


        public static string Mid(string strSource,char chStartToken,char chEndToken)
        {
            int nStartIndex = Math.Max(0,strSource.IndexOf(chStartToken) + 1);
            int nEndIndex   = Math.Min(strSource.IndexOf(chEndToken),strSource.Length);
            return strSource.Substring(nStartIndex,nEndIndex - nStartIndex);
        }


        public static string CutToken(string strSource,string strToken)
        {
            int nIndex = strSource.IndexOf(strToken);
            if(nIndex < 0)
                return strSource;

            string strLeft  = StringFunctions.Left(strSource,nIndex);
            // The -1 is needed because RightFromIndex keeps only the text after its index. Cutting
            // "," from "a,b" gives "a" + "b".
            string strRight = RightFromIndex(strSource,nIndex+strToken.Length-1);

            string strRet = string.Format("{0}{1}",strLeft,strRight);
            return strRet;

        } // CutToken
    }
}
