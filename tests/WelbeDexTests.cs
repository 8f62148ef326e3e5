/*
 * Tests cover the WelbeDex helpers without a live database: Blob byte handling, the AdoNet row
 * helpers over an in-memory DataTable, the provider factories and the SQL literals of
 * DatabaseConnection, date and text conversions, the text-based Profile store, and the search and
 * string parsing functions. Each test builds its input inline and checks the results directly; the
 * date test changes the thread culture and restores it in a finally block.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using WelbeDex;
using WelbeDex.Database;
using WelbeDex.Mfc;
using WelbeDex.Search;
using Xunit;
using StringSearch = WelbeDex.Search.StringSearch;

namespace BackEnd.Tests
{
    public class WelbeDexTests
    {
        #region Blob

        [Fact]
        public void Blob_RoundTripsTextThroughBytesFileCopyAndStream()
        {
            Blob blob = new Blob();
            blob.BuildFromString("a\u20AC");
            // BuildFromString stores each char as a little-endian UTF-16 code unit: 'a' becomes 61
            // 00 and U+20AC becomes AC 20.
            Assert.Equal(new byte[] { 0x61, 0x00, 0xAC, 0x20 }, blob.m_Bytes);

            string strPath = Path.GetTempFileName();
            blob.WriteToFile(strPath);
            Blob fromFile = new Blob();
            fromFile.ReadFromFile(strPath);
            Blob copy = new Blob();
            copy.Copy(fromFile);
            // Changing fromFile after the copy must leave copy equal to blob, so Copy cannot share
            // the byte array.
            fromFile.m_Bytes[0] = 0x62;

            Assert.True(copy.IsEqual(blob));
            Assert.False(fromFile.IsEqual(blob));
            Assert.Equal("a\u20AC", copy.ToUnicodeString());
            Assert.Equal(0x61, copy.WriteToStream().ReadByte());
        }

        [Fact]
        public void Blob_GivesHashHexBase64AndLatin1Text()
        {
            Blob blob = new Blob();
            blob.MakeHash("\u20AC");
            // MakeHash must equal an MD5 of the string's UTF-16 bytes, and GetBase64String must
            // give the Base64 of those bytes.
            byte[] expected = new MD5CryptoServiceProvider().ComputeHash(Encoding.Unicode.GetBytes("\u20AC"));
            Assert.Equal(expected, blob.m_Bytes);
            Assert.Equal(Convert.ToBase64String(expected), blob.GetBase64String());

            blob.m_Bytes = new byte[] { 0x41, 0x0A, 0xE9 };
            // GetHexString writes each byte in lowercase hex without a leading zero and follows
            // each with a space, so 0x0A gives "a ".
            Assert.Equal("41 a e9 ", blob.GetHexString());
            // ToAnsiString maps each byte to the char with the same code, so 0xE9 becomes U+00E9.
            Assert.Equal("A\n\u00E9", blob.ToAnsiString());
            blob.Clear();
            Assert.True(blob.IsEmpty());
            Assert.Equal("", blob.ToUnicodeString());
            Assert.Equal("", blob.GetHexString());
        }

        #endregion

        #region Database

        [Fact]
        public void AdoNet_ReadsTypedFieldsAndKeepsDefaultsForDBNull()
        {
            DataTable table = new DataTable();
            table.Columns.Add("d", typeof(decimal));
            table.Columns.Add("dt", typeof(DateTime));
            table.Columns.Add("f", typeof(double));
            table.Columns.Add("n", typeof(int));
            table.Columns.Add("b", typeof(bool));
            table.Columns.Add("s", typeof(string));
            table.Columns.Add("blob", typeof(byte[]));
            table.Rows.Add(1.5m, new DateTime(2024, 1, 2), 2.5, 7, true, "x", new byte[] { 1, 2, 3 });
            table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value);
            // DataTableReader gives a DbDataReader over the in-memory table, so ReadRow runs
            // without a database.
            DbDataReader reader = new DataTableReader(table);

            decimal d = 0; DateTime dt = DateTime.MinValue; double f = 0; int n = 0; bool b = false; string s = "";
            Blob blob = new Blob();
            reader.Read();
            // ReadRow picks its overload from the type of the ref argument and writes the column's
            // value into it.
            AdoNet.ReadRow(reader, "d", ref d);
            AdoNet.ReadRow(reader, "dt", ref dt);
            AdoNet.ReadRow(reader, "f", ref f);
            AdoNet.ReadRow(reader, "n", ref n);
            AdoNet.ReadRow(reader, "b", ref b);
            AdoNet.ReadRow(reader, "s", ref s);
            AdoNet.ReadRow(reader, "blob", ref blob);
            Assert.Equal(1.5m, d);
            Assert.Equal(new DateTime(2024, 1, 2), dt);
            Assert.Equal(2.5, f);
            Assert.Equal(7, n);
            Assert.True(b);
            Assert.Equal("x", s);
            Assert.Equal(new byte[] { 1, 2, 3 }, blob.m_Bytes);

            reader.Read();
            // In the all-DBNull row, ReadRow leaves the decimal and the int at the values read
            // from the first row, sets the string to empty and leaves the Blob null.
            AdoNet.ReadRow(reader, "d", ref d);
            AdoNet.ReadRow(reader, "n", ref n);
            AdoNet.ReadRow(reader, "s", ref s);
            AdoNet.ReadRow(reader, "blob", ref blob);
            Assert.Equal(1.5m, d);
            Assert.Equal(7, n);
            Assert.Equal("", s);
            Assert.True(blob.IsNull());
            Assert.ThrowsAny<Exception>(() => AdoNet.ReadRow(reader, "missing", ref n));
        }

        [Fact]
        public void AdoNet_WritesTypedValuesIntoARow()
        {
            DataTable table = new DataTable();
            table.Columns.Add("s", typeof(string));
            table.Columns.Add("n", typeof(int));
            table.Columns.Add("dt", typeof(DateTime));
            table.Columns.Add("d", typeof(decimal));
            table.Columns.Add("blob", typeof(byte[]));
            DataRow row = table.NewRow();
            Blob blob = new Blob();
            blob.BuildFromString("a");

            AdoNet.WriteRow(row, "s", "text");
            AdoNet.WriteRow(row, "n", 3);
            AdoNet.WriteRow(row, "dt", new DateTime(2024, 1, 2));
            AdoNet.WriteRow(row, "d", 2.5m);
            AdoNet.WriteRow(row, "blob", blob);

            Assert.Equal("text", row["s"]);
            Assert.Equal(3, row["n"]);
            Assert.Equal(new DateTime(2024, 1, 2), row["dt"]);
            Assert.Equal(2.5m, row["d"]);
            // The Blob built from "a" is written into the row as its two UTF-16 bytes, 61 00.
            Assert.Equal(new byte[] { 0x61, 0 }, (byte[])row["blob"]);
        }

        /// <summary>
        /// Each row pairs a provider with its own classes; every factory must return that
        /// provider's type and carry the connection string, command text and connection object it
        /// was given.
        /// </summary>
        [Theory]
        [InlineData(DataProviderType.SqlServer, typeof(SqlConnection), typeof(SqlCommand), typeof(SqlDataAdapter), typeof(SqlCommandBuilder), typeof(SqlParameter))]
        [InlineData(DataProviderType.Oracle, typeof(OracleConnection), typeof(OracleCommand), typeof(OracleDataAdapter), typeof(OracleCommandBuilder), typeof(OracleParameter))]
        public void Factories_MakeTheProvidersOwnObjects(DataProviderType provider, Type connection, Type command, Type adapter, Type builder, Type parameter)
        {
            DbConnection con = ConnectionFactory.GetConnection(new DatabaseConnection("Data Source=x", provider));
            DbCommand cmd = CommandFactory.GetCommand("SELECT 1", con);
            DbDataAdapter da = DataAdapterFactory.GetDataAdapter("SELECT 2", con);

            Assert.IsType(connection, con);
            Assert.Equal("Data Source=x", con.ConnectionString);
            Assert.IsType(command, cmd);
            Assert.Same(con, cmd.Connection);
            Assert.Equal("SELECT 1", cmd.CommandText);
            Assert.IsType(adapter, da);
            Assert.Equal("SELECT 2", da.SelectCommand.CommandText);
            Assert.IsType(builder, CommandBuilderFactory.GetCommandBuilder(da));
            Assert.IsType(parameter, DbParameterFactory.GetDbParameter(provider));
        }

        [Fact]
        public void DatabaseCalls_RejectAConnectionTypeTheFactoriesDoNotKnow()
        {
            // An ODBC connection is a type the factories do not handle, so each call below must
            // fail.
            OdbcConnection con = new OdbcConnection();

            Exception exp = Assert.ThrowsAny<Exception>(() => CommandFactory.GetCommand("SELECT 1", con));
            // The message is compared exactly, so any change to its wording fails this test.
            Assert.Equal("Unknown database connection typeclass System.Data.Odbc.OdbcConnection.", exp.Message);
            Assert.ThrowsAny<Exception>(() => DataAdapterFactory.GetDataAdapter("SELECT 1", con));
            Assert.ThrowsAny<Exception>(() => CommandBuilderFactory.GetCommandBuilder(new OdbcDataAdapter()));
            Assert.ThrowsAny<Exception>(() => TransactionFactory.BeginTransaction(con));
            // The DatabaseConnection and DatabaseHelper calls put their own prefix before the
            // factory's message, while AppendPicklistRecord at the end passes it on without one.
            exp = Assert.ThrowsAny<Exception>(() => DatabaseConnection.ExecuteSQLCommand(con, "DELETE FROM t", null));
            Assert.StartsWith("Failed to execute SQL command. Unknown database connection", exp.Message);
            exp = Assert.ThrowsAny<Exception>(() => DatabaseConnection.GetDatabaseValue(con, "SELECT 1", "f", "x"));
            Assert.StartsWith("Failed to read value. Unknown database connection", exp.Message);
            exp = Assert.ThrowsAny<Exception>(() => DatabaseHelper.GetDatabaseValue(con, "SELECT 1", "f", "x"));
            Assert.StartsWith("Failed to read value. Unknown database connection", exp.Message);
            exp = Assert.ThrowsAny<Exception>(() => DatabaseConnection.AppendPicklistRecord(new DatabaseConnection("x", DataProviderType.OleDb), con, "t", "f", "v"));
            Assert.StartsWith("Unknown database connection", exp.Message);
        }

        [Fact]
        public void DatabaseConnection_TellsTheDatabaseTypeFromProviderAndConnectionString()
        {
            // With OleDb, the database type comes from the Provider or driver named in the
            // connection string.
            Assert.Equal("(Microsoft SQL Server Database)", new DatabaseConnection("Provider=SQLOLEDB;Data Source=x", DataProviderType.OleDb).GetDatabaseTypeString());
            Assert.Equal(DatabaseType.Access, new DatabaseConnection("Driver={Microsoft Access Driver (*.mdb)}", DataProviderType.OleDb).GetDatabaseType());
            Assert.Equal(DatabaseType.Access, new DatabaseConnection("Provider=Microsoft.Jet.OLEDB.4.0", DataProviderType.OleDb).GetDatabaseType());
            Assert.Equal(DatabaseType.Oracle, new DatabaseConnection("Provider=OraOLEDB.Oracle", DataProviderType.OleDb).GetDatabaseType());
            Assert.Equal("(Unknown Database)", new DatabaseConnection("Provider=MSDASQL", DataProviderType.OleDb).GetDatabaseTypeString());
            // With a provider other than OleDb the provider decides, so an Oracle connection
            // counts as Oracle even though its string names SQLOLEDB.
            Assert.Equal("(Oracle Database)", new DatabaseConnection("Provider=SQLOLEDB", DataProviderType.Oracle).GetDatabaseTypeString());
            Assert.Equal(DatabaseType.SqlServer, new DatabaseConnection("", DataProviderType.SqlServer).GetDatabaseType());
            // The type is known from the provider alone, but GetConnectionString must throw for
            // this empty string.
            Assert.ThrowsAny<Exception>(() => new DatabaseConnection("", DataProviderType.SqlServer).GetConnectionString());
        }

        [Fact]
        public void DatabaseConnection_WritesBooleanDateAndLikeLiteralsForItsDatabase()
        {
            DatabaseConnection access = new DatabaseConnection("Provider=Microsoft.Jet.OLEDB.4.0", DataProviderType.OleDb);
            DatabaseConnection sql = new DatabaseConnection("Provider=SQLOLEDB", DataProviderType.OleDb);
            DatabaseConnection oracle = new DatabaseConnection("x", DataProviderType.Oracle);
            DateTime dt = new DateTime(2024, 3, 4);

            // Literals differ by database: Access writes True, SqlServer writes 0 for false,
            // Access wraps dates in #, SqlServer in single quotes, and Oracle uses TO_DATE with a
            // fixed MM/DD/YYYY format.
            Assert.Equal("True", access.GetSQLBoolean(true));
            Assert.Equal("0", sql.GetSQLBoolean(false));
            Assert.Equal("#" + dt.ToShortDateString() + "#", access.GetSQLDate(dt));
            Assert.Equal("'" + dt.ToShortDateString() + "'", sql.GetSQLDate(dt));
            Assert.Equal("TO_DATE('03/04/2024', 'MM/DD/YYYY')", oracle.GetSQLDate(dt));
            // GetSQLWildcard appends % after the text; a single quote is doubled for SqlServer,
            // null gives just %, and Access quotes with double quotes, doubling those inside.
            Assert.Equal("Like 'O''Brien%'", DatabaseConnection.GetSQLWildcard("O'Brien", DatabaseType.SqlServer));
            Assert.Equal("Like '%'", DatabaseConnection.GetSQLWildcard(null, DatabaseType.Oracle));
            Assert.Equal("Like \"say \"\"hi\"\"%\"", DatabaseConnection.GetSQLWildcard("say \"hi\"", DatabaseType.Access));
        }

        #endregion

        #region Dates and conversions

        [Fact]
        public void DateFunctions_MoveToWeekEndsAndTreatEmptyDatesAsInvalid()
        {
            DateTime wednesday = new DateTime(2024, 1, 3, 10, 30, 0);
            // A Wednesday moves back three days to Sunday and forward three days to Saturday,
            // keeping its time of day; a date already on Sunday or Saturday stays where it is.
            Assert.Equal(new DateTime(2023, 12, 31, 10, 30, 0), DateFunctions.MoveBackToSunday(wednesday));
            Assert.Equal(new DateTime(2024, 1, 6, 10, 30, 0), DateFunctions.MoveForwardToSaturday(wednesday));
            Assert.Equal(new DateTime(2023, 12, 31), DateFunctions.MoveBackToSunday(new DateTime(2023, 12, 31)));
            Assert.Equal(new DateTime(2024, 1, 6), DateFunctions.MoveForwardToSaturday(new DateTime(2024, 1, 6)));

            // DateTime.MinValue and the value from InitializeDate both count as no date, and text
            // that does not parse gives an empty date string or 0.
            Assert.False(DateFunctions.IsDateValid(DateTime.MinValue));
            Assert.False(DateFunctions.IsDateValid(Utility.InitializeDate()));
            Assert.Equal("", DateFunctions.DateToString(Utility.StringToDate("not a date")));
            Assert.Equal("", Utility.CNavDateTimeToString(Utility.InitializeDate()));
            Assert.Equal(new DateTime(2024, 1, 3), Utility.StringToDate("2024-01-03"));
            Assert.Equal(0, Utility.GetDbDateFromString("not a date"));

            // SetDate runs under a fixed culture, and the old culture is put back in finally so
            // that later tests are not affected.
            CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(new DateTime(2024, 3, 4), DateFunctions.SetDate(2024, 3, 4));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = oldCulture;
            }
        }

        [Fact]
        public void Utility_ConvertsTextNumbersAndBooleans()
        {
            Assert.True(Utility.IsNumeric("12"));
            // IsNumeric accepts only whole numbers that fit an int; 3000000000 is above the int
            // maximum of 2147483647.
            Assert.False(Utility.IsNumeric("12.5"));
            Assert.False(Utility.IsNumeric("3000000000"));
            Assert.Equal(0, Utility.StringToInteger("x"));
            // Numeric objects are rounded half to even, so 12.5 becomes 12 and 13.5 becomes 14;
            // DBNull becomes 0.
            Assert.Equal(12, Utility.StringToInteger((object)12.5));
            Assert.Equal(14, Utility.StringToInteger((object)13.5));
            Assert.Equal(0, Utility.StringToInteger((object)DBNull.Value));
            // StringToBoolean reads "no" and "f" as false but empty text as true, while
            // FormCheckboxToBoolean reads empty text as false and any other text, even "off", as
            // true.
            Assert.False(Utility.StringToBoolean("no"));
            Assert.False(Utility.StringToBoolean("f"));
            Assert.True(Utility.StringToBoolean(""));
            Assert.False(Utility.FormCheckboxToBoolean(""));
            Assert.True(Utility.FormCheckboxToBoolean("off"));
            // IsWebLink needs the scheme at the start of the text; one found later does not count.
            Assert.True(Utility.IsWebLink("ftp://x"));
            Assert.False(Utility.IsWebLink("see http://x"));
        }

        #endregion

        #region Profile

        [Fact]
        public void Profile_ReadsBackWhatItWroteWithDefaultsForTheRest()
        {
            DateTime dtSaved = new DateTime(2024, 1, 2, 3, 4, 5);
            Profile profile = new Profile();
            // SetKey with true makes a new key and returns true, and the writes that follow go
            // under that key.
            Assert.True(profile.SetKey("Window", true));
            profile.WriteString("Title", "Main");
            profile.WriteInt("Width", 640);
            profile.WriteBool("Visible", true);
            profile.WriteFloat("Scale", 1.5);
            profile.WriteDateTime("Saved", dtSaved);
            profile.CloseKey();
            // Key names ignore case, so asking to create window again fails because Window already
            // exists.
            Assert.False(profile.SetKey("window", true));
            Assert.True(profile.SetKey("Other", true));
            profile.WriteInt("Width", 2);
            profile.WriteInt("Depth", 3);
            profile.CloseKey();
            // The text form writes each key and value name in uppercase as a tag on its own line.
            Assert.StartsWith("<WINDOW>\n<TITLE>Main</TITLE>\n<WIDTH>640</WIDTH>\n", profile.GetText());

            Profile reader = new Profile();
            reader.SetText(profile.GetText());
            Assert.True(reader.SetKey("window", false));
            Assert.Equal("Main", reader.ReadString("title", ""));
            Assert.Equal(640, reader.ReadInt("Width", 0));
            Assert.True(reader.ReadBool("Visible", false));
            // ReadBool on the text 640 gives false, and ReadInt on text that is not a number gives
            // its default, 7.
            Assert.False(reader.ReadBool("Width", true));
            Assert.Equal(1.5, reader.ReadFloat("Scale", 0));
            Assert.Equal(dtSaved, reader.ReadDateTime("Saved", DateTime.MinValue));
            Assert.Equal(7, reader.ReadInt("Title", 7));
            // A missing value gives the default, and Depth, written only under Other, is not seen
            // under Window.
            Assert.Equal(480, reader.ReadLong("Height", 480));
            Assert.False(reader.ValueExists("Depth"));
            Assert.True(reader.SetKey("Other", false));
            Assert.Equal(2, reader.ReadDword("Width", 0));
            Assert.True(reader.ValueExists("Depth"));
            // SetKey with false only opens a key that already exists.
            Assert.False(reader.SetKey("Missing", false));
        }

        #endregion

        #region Search

        [Fact]
        public void SearchCriteria_MatchesTextInEachMode()
        {
            SearchCriteria criteria = new SearchCriteria();
            criteria.m_strSearchText = "Fox";
            // By default FindText matches the search text anywhere in the text, ignoring case;
            // empty text never matches.
            Assert.True(criteria.FindText("the quick fox"));
            Assert.False(criteria.FindText(""));
            criteria.m_bMatchCase = true;
            Assert.False(criteria.FindText("the quick fox"));
            criteria.m_bWholeWordOnly = true;
            // With whole words on, Fox inside Foxes does not match, but a standalone Fox does.
            Assert.False(criteria.FindText("Foxes run"));
            Assert.True(criteria.FindText("a Fox runs"));

            // Init clears the flags set above, as the case-insensitive StartsWith match below
            // shows.
            criteria.Init();
            criteria.m_strSearchText = "The q";
            criteria.m_bStartsWith = true;
            Assert.True(criteria.FindText("the quick"));
            Assert.False(criteria.FindText("at the quick"));

            criteria.Init();
            criteria.m_strSearchText = "The Fox";
            criteria.m_bMatchEntirePhrase = true;
            Assert.True(criteria.FindText("the fox"));
            // Entire phrase means the whole text must equal the search text, ignoring case.
            Assert.False(criteria.FindText("the fox runs"));

            criteria.Init();
            criteria.m_strSearchText = "colour";
            criteria.m_bFuzzyMatch = true;
            Assert.True(criteria.FindText("Colours"));
            // Fuzzy matching accepts Colours for colour but not color.
            Assert.False(criteria.FindText("color"));
            Assert.Equal(75, StringSearch.FuzzyMatch("abc", "abcd"));

            criteria.Init();
            Assert.False(criteria.FindText("anything"));
        }

        [Fact]
        public void SearchCriteria_MatchesValueAndDateRanges()
        {
            SearchCriteria criteria = new SearchCriteria();
            criteria.m_fMinValue = 1;
            criteria.m_fMaxValue = 5;
            Assert.True(criteria.FindValue(5));
            // The value range includes its maximum: 5 is found but 5.5 is not.
            Assert.False(criteria.FindValue(5.5));

            // With no dates set, the range takes in now but not three days ahead, and MinValue
            // matches only once m_bInvalidDate is true.
            Assert.True(criteria.FindDate(DateTime.Now));
            Assert.False(criteria.FindDate(DateTime.Now.AddDays(3)));
            Assert.False(criteria.FindDate(DateTime.MinValue));
            criteria.m_bInvalidDate = true;
            Assert.True(criteria.FindDate(DateTime.MinValue));
        }

        [Fact]
        public void StringSearch_FindsAndReplaces()
        {
            string s = "cat catalog Cat";
            // Case-insensitive whole-word replacement changes cat and Cat but not catalog, and
            // returns the count, 2.
            Assert.Equal(2, StringSearch.ReplaceSubString(ref s, "CAT", "dog", false, true));
            Assert.Equal("dog catalog dog", s);
            s = "aXa";
            // Scanning resumes after each inserted text, so a replacement that contains the search
            // text is not replaced again.
            Assert.Equal(2, StringSearch.ReplaceSubString(ref s, "a", "bb", true, false));
            Assert.Equal("bbXbb", s);
            s = "aabb";
            // Removing ab from aabb leaves ab, because the pair formed by the removal is not
            // searched again; the count is 1.
            Assert.Equal(1, StringSearch.ReplaceSubString(ref s, "ab", "", true, false));
            Assert.Equal("ab", s);
            s = "a-a";
            // ReplaceSubStringAllOccurrences also makes one pass, turning each a into aa once.
            StringSearch.ReplaceSubStringAllOccurrences(ref s, "a", "aa");
            Assert.Equal("aa-aa", s);
            s = "x y x";
            // The three-argument ReplaceSubString changes only the first occurrence.
            StringSearch.ReplaceSubString(ref s, "x", "z");
            Assert.Equal("z y x", s);
            s = "say \"hi\" now";
            // The text between the double quotes is replaced and the quotes are kept.
            StringSearch.ReplaceQuotedSubstring(ref s, "X");
            Assert.Equal("say \"X\" now", s);

            // The cat after the comma is not taken as a whole word, so the one at index 6 is
            // returned; an empty word gives -1.
            Assert.Equal(6, StringSearch.FindWholeWord("x,cat cat", "cat", 0));
            Assert.Equal(-1, StringSearch.FindWholeWord("abc", "", 0));
            // The search starts at index 1 and ignores case here, so ABC at index 4 is found.
            Assert.Equal(4, StringSearch.Find("abc ABC", "abc", 1, false, false));
            Assert.Equal(-1, StringSearch.FindChar("abc", 'c', 2));
            Assert.False(StringSearch.StartsWith("", ""));
        }

        [Fact]
        public void StringParser_SlicesAroundTokens()
        {
            // RightFromString returns the text after the token, whatever the token's length, and
            // empty text when the token is missing.
            Assert.Equal("value", StringParser.RightFromString("key=value", "="));
            Assert.Equal("b", StringParser.RightFromString("a=b", "="));
            Assert.Equal("b", StringParser.RightFromString("a::b", "::"));
            Assert.Equal("", StringParser.RightFromString("abc", "="));
            Assert.Equal("v", StringParser.RightFromChar("k:v", ':'));
            // CutToken removes the token and joins the two sides.
            Assert.Equal("ab", StringParser.CutToken("a,b", ","));
            Assert.Equal("x", StringParser.Mid("[x]", "[", "]"));
            // When the opening token is missing, Mid takes the text from the start up to the
            // closing token.
            Assert.Equal("abc", StringParser.Mid("abc]", "<<", "]"));
            Assert.Equal("x", StringParser.Mid("(x)", '(', ')'));
            // FindNoCase gives the zero-based index of a match ignoring case, or -1 when there is
            // none.
            Assert.Equal(2, WelbeDex.StringSearch.FindNoCase("Hello", "LL"));
            Assert.Equal(-1, WelbeDex.StringSearch.FindNoCase("Hello", "z"));
        }

        #endregion
    }
}
