#region Using Directives

using System;

#endregion

namespace WelbeDex.Search
{

    #region SearchCriteria Class
    /// <summary>
    /// Summary description for SearchCriteria.
    /// </summary>
    public class SearchCriteria
    {

        /// <summary>
        /// Search for specific text
        /// </summary>
        public const int SCF_TEXT = 0;

        /// <summary>
        /// Search a range of numeric values
        /// </summary>
        public const int SCF_VALUE_RANGE = 1;

        /// <summary>
        /// Search a date range
        /// </summary>
        public const int SCF_DATE_RANGE = 2;

        /// <summary>
        /// Maximum number of options
        /// </summary>
        public const int SCF_MAX = 3;

        #region Public Data Members

        /// <summary>
        /// The fields to search in
        /// </summary>
        public int[] m_nField;

        public int m_nSearchFor = 0;
        public bool m_bMatchCase = false;
        public bool m_bWholeWordOnly = false;
        public bool m_bMatchEntirePhrase = false;
        public bool m_bStartsWith = false;
        public bool m_bFuzzyMatch = false;
        public bool m_bCurrentOnly = true;
        public int m_nFuzzyMatchSetting = 0;
        public string m_strSearchText = "";
        public DateTime m_dtSearchDate = DateTime.MinValue;
        public DateTime m_dtMinDate = DateTime.MinValue;
        public DateTime m_dtMaxDate = DateTime.MinValue;
        public bool m_bInvalidDate = false;
        public double m_fSearchValue = 0;
        public double m_fMinValue = 0;
        public double m_fMaxValue = 0;

        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public SearchCriteria()
        {
            // The size must match GetMaxFields and the loop in ClearFields; the 75 is hard-coded
            // in all three places.
            m_nField = new int[75];
            Init();
        } // SearchCriteria

        /// <summary>
        /// Returns the maximum number of fields that this object supports
        /// </summary>
        public int GetMaxFields()
        {
            return 75;

        } // GetMaxFields


        /// <summary>
        /// Initializes the search generate object
        /// </summary>
        public void Init()
        {
            m_nSearchFor = SCF_TEXT;
            m_bMatchCase = false;
            m_bWholeWordOnly = false;
            m_bMatchEntirePhrase = false;
            m_bStartsWith = false;
            m_bFuzzyMatch = false;
            // The fuzzy threshold is compared against the score returned by
            // StringSearch.FuzzyMatch; a match needs a score of at least this value.
            m_nFuzzyMatchSetting = 80;
            m_bCurrentOnly = true;
            m_strSearchText = "";
            // Init runs in the constructor, so the default date window is one day either side of
            // the construction time.
            m_dtSearchDate = DateTime.Now;
            m_dtMinDate = DateTime.Now.AddDays(-1);
            m_dtMaxDate = DateTime.Now.AddDays(1);
            m_bInvalidDate = false;
            m_fSearchValue = 0;
            m_fMinValue = 0;
            m_fMaxValue = 0;
            ClearFields();

        } // Init

        /// <summary>
        /// Clears the fields
        /// </summary>
        public void ClearFields()
        {
            for (int i = 0;i < 75;i++)
            {
                m_nField[i] = 0;
            }
        } // ClearFields


        /// <summary>
        /// Find the text in the search criteria
        /// </summary>
        /// <param name="strSourceParameter"></param>
        public bool FindText(string strSourceParameter)
        {
            // A null argument throws here; an empty source never matches.
            if (strSourceParameter.Length == 0)
                return false;

            // An empty search text never matches anything, not even an empty field.
            if (m_strSearchText == string.Empty)
                return false;

            int nPos = -1;

            // Handle fuzzy search first as it is different then the other search types
            if (m_bFuzzyMatch)
            {
                int nScore = StringSearch.FuzzyMatch(strSourceParameter, m_strSearchText);
                if (nScore >= m_nFuzzyMatchSetting)
                {
                    return true;
                }
                else
                    return false;
            }

            // Handle string starts with search 
            else if( m_bStartsWith )
            {
                if( m_bMatchCase )
                {
                    if( StringSearch.StartsWith( strSourceParameter, m_strSearchText ) )
                        return true;
                }
                else
                {
                    // Case folding uses the current culture, in the same way for source and search
                    // text.
                    string strSource = strSourceParameter.ToLower();
                    if( StringSearch.StartsWith( strSource, m_strSearchText.ToLower() ) )
                        return true;
                }

                return false;
            }

            // Handle entire phrase search
            else if( m_bMatchEntirePhrase )
            {
                if( m_bMatchCase )
                {
                    // CompareTo is culture-sensitive, so zero means culturally equal rather than
                    // an ordinal match.
                    nPos = strSourceParameter.CompareTo( m_strSearchText );
                    if( nPos == 0 )
                        return true;

                }
                else
                {
                    string strTemp = strSourceParameter.ToLower();
                    nPos = strTemp.CompareTo( m_strSearchText.ToLower() );
                    if( nPos == 0 )
                        return true;
                }

                return false;

                // Handle standard search as the default
            }
            else
            {
                nPos = StringSearch.Find(strSourceParameter, m_strSearchText, 0, m_bMatchCase, m_bWholeWordOnly);
                if (nPos >= 0)
                    return true;
            }
            return false;
        } // FindText

        public bool FindValue(double fValue)
        {
            // Is the search result between the minimum and maximum amounts?
            if( fValue <= m_fMaxValue && fValue >= m_fMinValue )
                return true;

            return false;
        
        } // FindValue

        public bool FindDate(DateTime dtValue)
        {
            // if the date we are checking is valid then check to see if the value is within the range of min and max dates.
            if( DateFunctions.IsDateValid( dtValue ) )
            {
                // Is the search result between the minimum and maximum dates?
                if( dtValue >= m_dtMinDate && dtValue <= m_dtMaxDate )
                    return true;
            }
            
            // If the search date is not valid then we will only find a match if this flag is set.
            else
            {
                if( m_bInvalidDate )
                    return true;
            }

            return false;

        } // FindDate


        protected bool ValueInField( int nValue )
        {
            // The array is initialised to zeros, so asking for 0 is true whenever any slot is
            // unused.
            for( int i = 0; i < m_nField.Length; i++ )
            {
                if( m_nField[i] == nValue )
                    return true;
            }

            return false;
        
        } // ValueInField


        // Convert search in number to text
        public static string GetSearchInText(int nSearchIn)
        {
            // SCF_MAX and unknown values map to an empty string.
            switch (nSearchIn)
            {
                case SearchCriteria.SCF_TEXT:
                    return "Text";
                case SearchCriteria.SCF_VALUE_RANGE:
                    return "Value Range";
                case SearchCriteria.SCF_DATE_RANGE:
                    return "Date Range";
                default:
                    return "";
            }
        } // GetSearchInText

    }
    #endregion
}
