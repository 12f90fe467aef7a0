/*
 * Holds lookup tables that map lowercase, punctuation-free field keys to C# source text calling a
 * variable named faker, plus a parser that builds a map of the same shape from plain "key: value"
 * text. The strings are code to be written into generated source; nothing here runs them.
 * BogusGenerateDefaultFormat values are templates with one {0} slot, while BogusGenerateDefault
 * values are complete expressions. The dictionaries are static and readonly only as references, so
 * their contents can still be changed at runtime. A key can map to different calls in different
 * tables: "name" gives FirstName in the format table but UserName in the plain one.
 */
using System.Collections.Generic;
using SqlAutoGen.Extensions.StringExtensions;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// Static class providing fake data generation utilities using the Bogus library.
    /// Contains mappings from common data field names to appropriate Bogus faker methods,
    /// and formatting templates for generating realistic test data for various field types.
    /// </summary>
    public static class BogusStatics
    {
        /// <summary>
        /// Reads lines of the form "key: value" into a map. Example: "First Name :
        /// faker.Name.FirstName()" is expected to give key "firstname" and value
        /// "faker.Name.FirstName()", assuming RemoveSpecialCharacters strips the space.
        /// </summary>
        public static Dictionary<string, string> ParseBogusDefault(string fileContent)
        {
            // A new dictionary is made on every call and handed to the caller, so the method never
            // returns null and never shares state between calls. The dictionary uses the default
            // string comparer, which is case-sensitive. Lookups therefore only match because the
            // keys below are lowercased before they are stored. A caller that looks up a key with
            // capital letters will find nothing, even if the matching line was in the input.
            Dictionary<string, string> result = [];
            // A null input gives an empty map instead of throwing; empty or blank input also ends
            // up empty, because every line is skipped.
            if (fileContent == null) return result;

            // Trimming the whole text first removes blank lines and spaces at both ends before
            // splitting, so fewer empty pieces reach the loop. The null check above comes first
            // because Trim cannot be called on null. Blank lines inside the text are still
            // produced by the split, and the per-line check below skips them.
            fileContent = fileContent.Trim();
            // Splitting on '\n' alone leaves "\r" on lines with Windows endings; the Trim below
            // removes it.
            foreach (string line in fileContent.Split('\n'))
            {
                // Each line is trimmed again so that an indented line such as "  email :
                // faker.Internet.Email()" parses the same as one with no leading or trailing
                // spaces. The colon split below then works on text with no padding at its edges.
                string trimmed = line.Trim();
                // Lines that are empty or only whitespace are dropped here, before any split is
                // attempted. That includes lines that held nothing but a "\r" before trimming.
                // Such lines never produce a key, so blank separator lines in the input are
                // harmless.
                if (string.IsNullOrWhiteSpace(trimmed)) continue;

                // A count of 2 splits only at the first colon, so a value that contains colons of
                // its own keeps them whole. For example, "time: DateTime.Now.ToString(\"HH:mm\")"
                // gives the key part "time" and the value part "DateTime.Now.ToString(\"HH:mm\")".
                // Without the count, the value would be cut into three pieces, the length check
                // below would fail, and the line would be lost.
                string[] parts = trimmed.Split([':'], 2);
                // Lines without a colon are skipped silently.
                if (parts.Length != 2) continue;

                // Keys are normalised this way so they match the lowercase, punctuation-free keys
                // of the built-in dictionaries below.
                string key = parts[0].Trim().RemoveSpecialCharacters().ToLower();
                // The value is only trimmed, not lowercased or stripped, because it is C# text
                // whose case and punctuation must stay as written. Nothing here checks that it is
                // valid code. A typo in the value passes through unchanged and only shows up when
                // the generated source that contains it is compiled.
                string value = parts[1].Trim();

                // A line with an empty key or value is ignored. A repeated key overwrites the
                // earlier one, so the last occurrence wins.
                if (!string.IsNullOrWhiteSpace(value) && !string.IsNullOrWhiteSpace(key))
                    result[key] = value;
            }
            // A worked example: for the input "A: 1\nB\na: 2", the line "B" has no colon and is
            // skipped. Both "A" and "a" lowercase to the key "a", so the later value wins and the
            // result is a single entry mapping "a" to "2". ToLower with no argument uses the
            // current culture's casing rules.
            return result;
        }
        /// <summary>
        /// Dictionary containing Bogus faker format string templates that accept two string arguments.
        /// Used for generating formatted strings with randomized data.
        /// </summary>
        public static readonly Dictionary<string, string> BogusGenerateDefaultDoubleFormat = [];
        /// <summary>
        /// Empty, like the double-format map; any lookup here finds nothing unless entries are
        /// added at runtime.
        /// </summary>
        public static readonly Dictionary<string, string> BogusGenerateDefaultTripleFormat = [];
        /// <summary>
        /// Each value holds one {0} placeholder for string.Format; the text put in its place
        /// becomes the argument list of the faker call in generated code, so it must be valid C#.
        /// </summary>
        public static readonly Dictionary<string, string> BogusGenerateDefaultFormat = new()
        {
            // Internet-related
            ["username"] = "faker.Internet.UserName({0})",
            ["usernameunicode"] = "faker.Internet.UserNameUnicode({0})",
            ["email"] = "faker.Internet.Email({0})",
            ["exampleemail"] = "faker.Internet.ExampleEmail({0})",
            ["urlwithpath"] = "faker.Internet.UrlWithPath({0})",
            ["urlrootedpath"] = "faker.Internet.UrlRootedPath({0})",
            ["url"] = "faker.Internet.Url({0})",

            // Name-related
            ["name"] = "faker.Name.FirstName({0})",
            ["firstname"] = "faker.Name.FirstName({0})",
            ["lastname"] = "faker.Name.LastName({0})",
            ["fullname"] = "faker.Name.FullName({0})",
            ["findname"] = "faker.Name.FindName({0})",
            ["prefix"] = "faker.Name.Prefix({0})",
            ["suffix"] = "faker.Name.Suffix({0})",

            ["jobtitle"] = "faker.Name.JobTitle({0})",
            ["companyname"] = "faker.Company.CompanyName({0})",
            ["companycatchphrase"] = "faker.Company.CatchPhrase({0})",
            ["companybs"] = "faker.Company.Bs({0})",

            // Phone-related
            ["phonenumber"] = "faker.Phone.PhoneNumber({0})",
            ["phonenumberformat"] = "faker.Phone.PhoneNumberFormat({0})",

            // Random text
            ["randomword"] = "faker.Random.Word({0})",
            ["randomwords"] = "faker.Random.Words({0})",

            ["addresscity"] = "faker.Address.City({0})",
            ["addresszipcode"] = "faker.Address.ZipCode({0})",
            ["addressstate"] = "faker.Address.State({0})"
        };
        /// <summary>
        /// Dictionary containing Bogus faker format string templates for standard single-value fields.
        /// Used for generating many specific fake data types.
        /// </summary>
        public static readonly Dictionary<string, string> BogusGenerateDefault = new()
        {
            // Basic Random
            ["udouble"] = "faker.Random.Double(min: 1, max: double.MaxValue)",
            ["ufloat"] = "faker.Random.Float(min: 1, max: float.MaxValue)",
            ["uint"] = "faker.Random.Int(min: 1, max: int.MaxValue)",
            ["normalized"] = "faker.Random.Float(min: 0, max: 1)", // Normalized value between 0 and 1
            ["alphanumeric"] = "faker.Random.AlphaNumeric(10)", // 10 characters of alphanumeric text
            ["boolean"] = "faker.Random.Bool()",

            ["decimal"] = "faker.Random.Decimal()",
            ["double"] = "faker.Random.Double()",
            ["float"] = "faker.Random.Float()",
            ["int"] = "faker.Random.Int()",
            ["long"] = "faker.Random.Long()",
            ["uuid"] = "faker.Random.Uuid().ToString()",
            ["bytes"] = "new byte[4].Select(b => (byte)faker.Random.Int(0, 255)).ToArray()",
            ["byte"] = "faker.Random.Byte()",
            ["id"] = "faker.Random.Int(min: 1, max: 100000)",

            // Internet
            ["avatar"] = "faker.Internet.Avatar()",
            ["email"] = "faker.Internet.Email()",
            ["exampleemail"] = "faker.Internet.ExampleEmail()",
            ["username"] = "faker.Internet.UserName()",
            ["name"] = "faker.Internet.UserName()",
            ["usernameunicode"] = "faker.Internet.UserNameUnicode()",
            ["domainname"] = "faker.Internet.DomainName()",
            ["domainword"] = "faker.Internet.DomainWord()",
            ["domainsuffix"] = "faker.Internet.DomainSuffix()",
            ["ip"] = "faker.Internet.Ip()",
            ["port"] = "faker.Internet.Port()",
            ["ipendpoint"] = "faker.Internet.IpEndPoint()",
            ["ipv6"] = "faker.Internet.Ipv6()",
            ["ipv6address"] = "faker.Internet.Ipv6Address()",
            ["ipv6endpoint"] = "faker.Internet.Ipv6EndPoint()",
            ["useragent"] = "faker.Internet.UserAgent()",
            ["mac"] = "faker.Internet.Mac()",
            ["password"] = "faker.Internet.Password()",
            ["internetcolor"] = "faker.Internet.Color()",
            ["protocol"] = "faker.Internet.Protocol()",
            ["url"] = "faker.Internet.Url()",
            ["urlwithpath"] = "faker.Internet.UrlWithPath()",
            ["urlrootedpath"] = "faker.Internet.UrlRootedPath()",


            // Hacker Slang
            ["abbreviation"] = "faker.Hacker.Abbreviation()",
            ["adjective"] = "faker.Hacker.Adjective()",
            ["noun"] = "faker.Hacker.Noun()",
            ["verb"] = "faker.Hacker.Verb()",
            ["ingverb"] = "faker.Hacker.IngVerb()",
            ["phrase"] = "faker.Hacker.Phrase()",

            // Phone Number
            ["phone"] = "faker.Phone.PhoneNumber()",
            ["phonenumber"] = "faker.Phone.PhoneNumber()", // Same as phone
            ["phonenumberformat"] = "faker.Phone.PhoneNumberFormat()",


            // Names
            ["firstname"] = "faker.Name.FirstName()",
            ["lastname"] = "faker.Name.LastName()",
            ["fullname"] = "faker.Name.FullName()",
            ["prefix"] = "faker.Name.Prefix()",
            ["suffix"] = "faker.Name.Suffix()",
            ["findname"] = "faker.Name.FindName()",
            ["jobtitle"] = "faker.Name.JobTitle()",
            ["jobdescriptor"] = "faker.Name.JobDescriptor()",
            ["jobarea"] = "faker.Name.JobArea()",
            ["jobtype"] = "faker.Name.JobType()",

            // Lorem
            ["word"] = "faker.Lorem.Word()",
            ["words"] = "string.Join(\", \", faker.Lorem.Words())",
            ["letter"] = "faker.Lorem.Letter()",
            ["sentence"] = "faker.Lorem.Sentence()",
            ["sentences"] = "faker.Lorem.Sentences()",
            ["paragraph"] = "faker.Lorem.Paragraph()",
            ["paragraphs"] = "faker.Lorem.Paragraphs()",
            ["text"] = "faker.Lorem.Text()",
            ["lines"] = "faker.Lorem.Lines()",
            ["slug"] = "faker.Lorem.Slug()",

            // Image
            ["datauri"] = "faker.Image.DataUri(256,256)",
            ["placeimgurl"] = "faker.Image.PlaceImgUrl()",
            ["picsumurl"] = "faker.Image.PicsumUrl()",
            ["placeholderurl"] = "faker.Image.PlaceholderUrl(256,256)",
            ["loremflickrurl"] = "faker.Image.LoremFlickrUrl()",
            ["lorempixelurl"] = "faker.Image.LoremPixelUrl()",

            // Finance
            ["account"] = "faker.Finance.Account()",
            ["accountname"] = "faker.Finance.AccountName()",
            ["amount"] = "faker.Finance.Amount()",
            ["transactiontype"] = "faker.Finance.TransactionType()",
            ["currency"] = "faker.Finance.Currency().ToString()",
            ["creditcardnumber"] = "faker.Finance.CreditCardNumber()",
            ["creditcardcvv"] = "faker.Finance.CreditCardCvv()",
            ["bitcoinaddress"] = "faker.Finance.BitcoinAddress()",
            ["ethereumaddress"] = "faker.Finance.EthereumAddress()",
            ["litecoinaddress"] = "faker.Finance.LitecoinAddress()",
            ["routingnumber"] = "faker.Finance.RoutingNumber()",
            ["bic"] = "faker.Finance.Bic()",
            ["iban"] = "faker.Finance.Iban()",

            // Address
            ["zipcode"] = "faker.Address.ZipCode()",
            ["postalcode"] = "faker.Address.ZipCode()", // Same as zipCode
            ["postal"] = "faker.Address.ZipCode()", // Same as zipCode
            ["city"] = "faker.Address.City()",
            ["street"] = "faker.Address.StreetAddress()",
            ["cityprefix"] = "faker.Address.CityPrefix()",
            ["citysuffix"] = "faker.Address.CitySuffix()",
            ["streetname"] = "faker.Address.StreetName()",
            ["buildingnumber"] = "faker.Address.BuildingNumber()",
            ["streetsuffix"] = "faker.Address.StreetSuffix()",
            ["secondaryaddress"] = "faker.Address.SecondaryAddress()",
            ["county"] = "faker.Address.County()",
            ["country"] = "faker.Address.Country()",
            ["fulladdress"] = "faker.Address.FullAddress()",
            ["countrycode"] = "faker.Address.CountryCode()",
            ["state"] = "faker.Address.State()",
            ["stateabbr"] = "faker.Address.StateAbbr()",
            ["latitude"] = "faker.Address.Latitude()",
            ["lat"] = "faker.Address.Latitude()", // Same as latitude
            ["longitude"] = "faker.Address.Longitude()",
            ["lon"] = "faker.Address.Longitude()", // Same as longitude
            ["direction"] = "faker.Address.Direction()",
            ["cardinaldirection"] = "faker.Address.CardinalDirection()",
            ["ordinaldirection"] = "faker.Address.OrdinalDirection()",

            // Date
            ["past"] = "faker.Date.Past().ToOADate()",
            ["pastoffset"] = "faker.Date.PastOffset().DateTime.ToOADate()",
            ["soon"] = "faker.Date.Soon().ToOADate()",
            ["soonoffset"] = "faker.Date.SoonOffset().DateTime.ToOADate()",
            ["future"] = "faker.Date.Future().ToOADate()",
            ["futureoffset"] = "faker.Date.FutureOffset().DateTime.ToOADate()",
            ["between"] = "faker.Date.Between(DateTime.Now.AddYears(-2), DateTime.Now).ToOADate()",
            ["betweenoffset"] = "faker.Date.BetweenOffset(DateTimeOffset.Now.AddYears(-2), DateTimeOffset.Now).DateTime.ToOADate()",
            ["recent"] = "faker.Date.Recent().ToOADate()",
            ["recentoffset"] = "faker.Date.RecentOffset().DateTime.ToOADate()",
            ["timespan"] = "faker.Date.Timespan().TotalDays",
            ["month"] = "faker.Date.Month()",
            ["weekday"] = "faker.Date.Weekday()",
            ["timezonestring"] = "faker.Date.TimeZoneString()",

            // Company
            ["companysuffix"] = "faker.Company.CompanySuffix()",
            ["companyname"] = "faker.Company.CompanyName()",
            ["catchphrase"] = "faker.Company.CatchPhrase()",
            ["bs"] = "faker.Company.Bs()",

            // Commerce
            ["department"] = "faker.Commerce.Department()",
            ["price"] = "faker.Commerce.Price()",
            ["categories"] = "string.Join(\", \", faker.Commerce.Categories(5))",
            ["productname"] = "faker.Commerce.ProductName()",
            ["commercecolor"] = "faker.Commerce.Color()",
            ["product"] = "faker.Commerce.Product()",
            ["productadjective"] = "faker.Commerce.ProductAdjective()",
            ["productmaterial"] = "faker.Commerce.ProductMaterial()",
            ["productdescription"] = "faker.Commerce.ProductDescription()",

            // System
            ["filename"] = "faker.System.FileName()",
            ["directorypath"] = "faker.System.DirectoryPath()",
            ["filepath"] = "faker.System.FilePath()",
            ["commonfilename"] = "faker.System.CommonFileName()",
            ["mimetype"] = "faker.System.MimeType()",
            ["commonfiletype"] = "faker.System.CommonFileType()",
            ["commonfileext"] = "faker.System.CommonFileExt()",
            ["filetype"] = "faker.System.FileType()",
            ["fileext"] = "faker.System.FileExt()",
            ["semver"] = "faker.System.Semver()",
            ["version"] = "faker.System.Version().ToString()",
            ["exception"] = "faker.System.Exception().ToString()",
            ["androidid"] = "faker.System.AndroidId()",
            ["applepushtoken"] = "faker.System.ApplePushToken()",
            ["blackberrypin"] = "faker.System.BlackBerryPin()",

            // Database
            ["column"] = "faker.Database.Column()",
            ["databasetype"] = "faker.Database.Type()",
            ["collation"] = "faker.Database.Collation()",
            ["engine"] = "faker.Database.Engine()",

            // Rant
            ["review"] = "faker.Rant.Review()",
            ["reviews"] = "string.Join(\"\\n\", faker.Rant.Reviews(\"Product\", 5))",

            // Vehicle
            ["vin"] = "faker.Vehicle.Vin()",
            ["manufacturer"] = "faker.Vehicle.Manufacturer()",
            ["model"] = "faker.Vehicle.Model()",
            ["vehicletype"] = "faker.Vehicle.Type()",
            ["fuel"] = "faker.Vehicle.Fuel()",


            // Special Extensions
            ["guid"] = "Guid.NewGuid().ToString()",
            ["hash"] = "Guid.NewGuid().ToString().Replace(\"-\", \"\")",
            ["day"] = "faker.Date.Weekday()",
            ["year"] = "faker.Date.Past().Year.ToString()",
            ["number"] = "faker.Random.Number()",
            ["productcategory"] = "faker.Commerce.Categories(1)[0]", // simple hack
            ["currencysymbol"] = "faker.Finance.Currency().Symbol",
            ["creditcardexpiry"] = "faker.Finance.CreditCardExpiry()",
            ["dateofbirth"] = "faker.Date.Past(50).ToOADate()",
            ["height"] = "faker.Random.Double(1.5, 2.5).ToString(\"0.00\") + \" m\"",
            ["width"] = "faker.Random.Int(min: 1, max: 100000)",
            ["createdate"] = "faker.Date.Recent(30).ToOADate()",
            ["datetimeupdate"] = "faker.Date.Recent(10).ToOADate()",

            // Compound
            ["datemonthyear"] = "faker.Date.Past().Day" + " + \"/\" + " + "faker.Date.Past().Month + \"/\" + " + "faker.Date.Past().Year",
            ["dateyearmonth"] = "faker.Date.Past().Year" + " + \"/\" + " + "faker.Date.Past().Month",
            ["monthdateyear"] = "faker.Date.Past().Month" + " + \"/\" + " + "faker.Date.Past().Day + \"/\" + " + "faker.Date.Past().Year",
            ["monthyeardate"] = "faker.Date.Past().Month" + " + \"/\" + " + "faker.Date.Past().Year + \"/\" + " + "faker.Date.Past().Day",
            ["yearmonthdate"] = "faker.Date.Past().Year" + " + \"/\" + " + "faker.Date.Past().Month + \"/\" + " + "faker.Date.Past().Day",
            ["yeardatemonth"] = "faker.Date.Past().Year" + " + \"/\" + " + "faker.Date.Past().Day + \"/\" + " + "faker.Date.Past().Month",

            ["addresscity"] = "faker.Address.StreetAddress() + " + "\", \"" + " + faker.Address.City()",
            ["addresspostalcode"] = "faker.Address.StreetAddress() + " + "\", \" + faker.Address.ZipCode()",
            ["cityaddress"] = "faker.Address.City() + " + "\", \"" + " + faker.Address.StreetAddress()",
            ["citypostalcode"] = "faker.Address.City() + " + "\", \"" + " + faker.Address.ZipCode()",
            ["postalcodeaddress"] = "faker.Address.ZipCode() + " + "\", \"" + " + faker.Address.StreetAddress()",
            ["postalcodecity"] = "faker.Address.ZipCode() + " + "\", \"" + " + faker.Address.City()",

            ["addresscitypostalcode"] = "faker.Address.StreetAddress()" + " + \", \" + " + "faker.Address.City()" + " + \", \" + " + "faker.Address.ZipCode()",
            ["addresspostalcodecity"] = "faker.Address.StreetAddress()" + " + \", \" + " + "faker.Address.ZipCode()" + " + \", \" + " + "faker.Address.City()",
            ["cityaddresspostalcode"] = "faker.Address.City()" + " + \", \" + " + "faker.Address.StreetAddress()" + " + \", \" + " + "faker.Address.ZipCode()",
            ["citypostalcodeaddress"] = "faker.Address.City()" + " + \", \" + " + "faker.Address.ZipCode()" + " + \", \" + " + "faker.Address.StreetAddress()",
            ["postalcodeaddresscity"] = "faker.Address.ZipCode()" + " + \", \" + " + "faker.Address.StreetAddress()" + " + \", \" + " + "faker.Address.City()",
            ["postalcodecityaddress"] = "faker.Address.ZipCode()" + " + \", \" + " + "faker.Address.City()" + " + \", \" + " + "faker.Address.StreetAddress()",

            ["hour24minutesecond"] = "faker.Random.Number(1, 24)" + " + \":\" + " + "faker.Random.Number(1, 60)" + " + \":\" + " + "faker.Random.Number(1, 60)",
            ["second"] = "faker.Random.Number(1, 60).ToString()",
            ["secondminute"] = "faker.Random.Number(1, 60)" + " + \":\" + " + "faker.Random.Number(1, 60)",
            ["secondhour"] = "faker.Random.Number(1, 60)" + " + \":\" + " + "faker.Random.Number(1, 24)",
            ["secondminutehour"] = "faker.Random.Number(1, 60)" + " + \":\" + " + "faker.Random.Number(1, 60)" + " + \":\" + " + "faker.Random.Number(1, 24)",
            ["hourminute"] = "faker.Random.Number(1, 24).ToString()" + " + \":\" + " + "faker.Random.Number(1, 60).ToString()",

            ["currencycode"] = "faker.Finance.Currency().Code",

            ["duration"] = "faker.Random.Int(min: 1, max: 60)",
            ["durationdouble"] = "faker.Random.Double(min: 1, max: 60)",
            ["durationfloat"] = "faker.Random.Float(min: 1, max: 60)",
            ["gender"] = "faker.PickRandom<Name.Gender>()",
            ["age"] = "faker.Random.Int(min: 1, max: 90)",
            ["ageadult"] = "faker.Random.Int(min: 18, max: 90)",
            ["ageteen"] = "faker.Random.Int(min: 10, max: 17)",
            ["agechild"] = "faker.Random.Int(min: 1, max: 10)",
            ["agetwenties"] = "faker.Random.Int(min: 18, max: 29)",
            ["agethirties"] = "faker.Random.Int(min: 30, max: 39)",
            ["agefourties"] = "faker.Random.Int(min: 40, max: 49)",
            ["agefifties"] = "faker.Random.Int(min: 50, max: 59)",
            ["agesixties"] = "faker.Random.Int(min: 60, max: 69)"
        };
    }
}
