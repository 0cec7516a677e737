using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MsgReader.Outlook;
using MsgReader;
using Xunit;

namespace incredimailcontact.Tests
{
    // The export formats, and what an export wrote, read back.
    internal static class Exported
    {
        /// <summary>
        /// Word indexes a parallel array by position in this list, so adding or reordering a format
        /// needs the same change there. WithEachFormat also yields rows in this order.
        /// </summary>
        public static readonly string[] Formats = { "CSV", "Outlook", "MSG", "vCard" };

        /// <summary>
        /// This is the exact card expected for Ann Lee, with CRLF line ends and the address comma
        /// escaped as "\,". It is matched as a substring, so any change in field order, TYPE
        /// parameters or line endings breaks it.
        /// </summary>
        private const string AnnCard = "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Lee;Ann;;;\r\nFN:Ann Lee\r\nEMAIL;TYPE=INTERNET:ann@example.com\r\nTEL;TYPE=HOME,VOICE:555-0101\r\nTEL;TYPE=WORK,VOICE:555-0102\r\nTEL;TYPE=CELL,VOICE:555-0103\r\nADR;TYPE=WORK:;;1 Main St\\, Springfield;;;;\r\nURL:http://ann.example.com\r\nNOTE:Met at work\r\nEND:VCARD\r\n";

        /// <summary>
        /// Rows are grouped by format. For values 0, 1, 2 this gives 12 rows: (0, CSV), (1, CSV),
        /// (2, CSV), (0, Outlook) and so on.
        /// </summary>
        public static TheoryData<T, string> WithEachFormat<T>(params T[] values)
        {
            TheoryData<T, string> data = new TheoryData<T, string>();
            foreach (string format in Formats)
            {
                foreach (T value in values)
                {
                    data.Add(value, format);
                }
            }
            return data;
        }

        // How the dialogs' messages name the format.
        public static string Word(string format)
        {
            // Array.IndexOf gives -1 for a name not in Formats, so an unknown format throws
            // IndexOutOfRangeException.
            return new[] { "CSV", "outlook", "MSG", "VCF" }[Array.IndexOf(Formats, format)];
        }

        // Asserts that the folder holds the named contacts, and no other, in that format.
        public static void Check(string folder, string format, params string[] names)
        {
            if (format == "CSV")
            {
                // Blank lines are dropped so a trailing empty line is not taken for a contact.
                string[] lines = File.ReadAllLines(Path.Combine(folder, "IncredimailContact.csv")).Where(line => line != "").ToArray();
                Assert.Equal("ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes,", lines[0]);
                // Field 2 is DisplayName. The plain Split is enough because the only quoted comma
                // is in Address, after that field. Rows must come in the order of names.
                Assert.Equal(names, lines.Skip(1).Select(line => line.Split(',')[2]));
                // The Address is quoted because it holds a comma. Every row, like the header, ends
                // with a comma.
                Assert.True(!names.Contains("Ann Lee") || lines.Contains("1,ann@example.com,Ann Lee,Ann,Lee,555-0101,555-0102,555-0103,http://ann.example.com,\"1 Main St, Springfield\",Met at work,"));
            }
            else if (format == "Outlook")
            {
                // Single throws if there is no .pst file or more than one.
                string store = Directory.GetFiles(folder, "IncredimailContact*.pst").Single();
                // The "/" assumes Unix separators. The name carries a four-digit year, two-digit
                // month and day, a space, then six digits.
                Assert.Matches(@"/IncredimailContact\d{4}-\d\d-\d\d \d{6}\.pst$", store);
                // The store is read as plain text and held to the same FN lines and card as the
                // .vcf export, with names in the order given.
                CheckCards(File.ReadAllText(store), names);
            }
            else
            {
                string extension = format == "MSG" ? ".msg" : ".vcf";
                // Both sides are sorted so the check does not depend on directory listing order.
                string[] files = Directory.GetFiles(folder, "*" + extension).OrderBy(file => file).ToArray();
                Assert.Equal(names.OrderBy(name => name).Select(name => Path.Combine(folder, name + extension)), files);
                if (format == "vCard")
                {
                    // The files are joined in sorted order, so their FN lines come in sorted name
                    // order.
                    CheckCards(string.Concat(files.Select(File.ReadAllText)), names.OrderBy(name => name).ToArray());
                }
                // The filter depends only on the extension, so this loop runs for MSG alone.
                foreach (string file in files.Where(file => extension == ".msg"))
                {
                    using (Storage.Message message = new Storage.Message(file))
                    {
                        Storage.Contact contact = message.Contact;
                        Assert.Equal(MessageType.Contact, message.Type);
                        Assert.Equal(Path.GetFileNameWithoutExtension(file), contact.GivenName + " " + contact.SurName);
                        if (file.EndsWith("Ann Lee.msg"))
                        {
                            // The body is trimmed at the end so trailing whitespace or newlines do
                            // not fail the comparison. Phone maps to home, Phone2 to business 2,
                            // and Mobile to cellular.
                            Assert.Equal(new[] { "ann@example.com", "555-0101", "555-0102", "555-0103", "1 Main St, Springfield", "http://ann.example.com", "Met at work" }, new[] { contact.Email1EmailAddress, contact.HomeTelephoneNumber, contact.BusinessTelephoneNumber2, contact.CellularTelephoneNumber, contact.WorkAddress, contact.BusinessHomePage, message.BodyText.TrimEnd() });
                        }
                    }
                }
            }
        }

        private static void CheckCards(string text, string[] names)
        {
            // With Multiline, $ matches before \n, so \r is part of the pattern. Every FN line
            // must end in CRLF, and names must match in count and order.
            Assert.Equal(names, Regex.Matches(text, "^FN:(.*)\r$", RegexOptions.Multiline).Cast<Match>().Select(match => match.Groups[1].Value));
            Assert.True(!names.Contains("Ann Lee") || text.Contains(AnnCard));
        }
    }
}
