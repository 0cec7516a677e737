// Replacement for Outlook Redemption, a Windows COM library over Outlook's MAPI that no registry
// serves and that cannot run here. It holds only the members the program calls.
// - RDOSession.Logon / Logoff: a plain stand-in for logging on to the Outlook profile; no Outlook
//   is reached, LoggedOn only tells whether Logon was called.
// - MSG: an item made by CreateMessageFromMsgFile writes, on Save(), an Outlook contact message
//   (.msg) at that path through the MsgKit package.
// - vCard: SaveAs(path, olVCard) writes the item as a vCard 3.0 file.
// - Outlook store (PST): a plain stand-in, as no served package writes PST files. AddPSTStore
//   creates the file at its path and registers a store of that name in the session; its folders
//   live in memory, and a contact saved in one of them is appended to the store's file as a vCard
//   entry, so what was exported can be read back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MsgKit;
using MsgKit.Enums;

namespace Redemption
{
    public enum rdoSaveAsType
    {
        olVCard = 6
    }

    public enum rdoDefaultFolders
    {
        olFolderContacts = 10
    }

    public class RDOSession
    {
        private readonly RDOStores stores = new RDOStores();

        public bool LoggedOn { get; private set; }

        public RDOStores Stores
        {
            get { return stores; }
        }

        public void Logon(object ProfileName, object Password, object ShowDialog, object NewSession, object ParentWindowHandle, object NoMailIntegration)
        {
            LoggedOn = true;
        }

        public void Logoff()
        {
            LoggedOn = false;
        }

        // path is \\StoreName or \\StoreName\Folder\...
        public RDOFolder GetFolderFromPath(string path)
        {
            string[] names = path.TrimStart('\\').Split('\\');
            RDOFolder folder = stores.Find(names[0]);
            for (int i = 1; folder != null && i < names.Length; i++)
            {
                folder = folder.Folders.Find(names[i]);
            }
            if (folder == null)
            {
                throw new ArgumentException("Could not open the folder " + path);
            }
            return folder;
        }

        public RDOContactItem CreateMessageFromMsgFile(string path, object MessageClass, object FileFormat)
        {
            return new RDOContactItem(path, null);
        }
    }

    public class RDOStores
    {
        private readonly Dictionary<string, RDOFolder> stores = new Dictionary<string, RDOFolder>();

        public void AddPSTStore(string Path, object Format, object DisplayName)
        {
            File.WriteAllText(Path, "");
            stores[DisplayName.ToString()] = new RDOFolder(DisplayName.ToString(), Path);
        }

        internal RDOFolder Find(string name)
        {
            RDOFolder folder;
            stores.TryGetValue(name, out folder);
            return folder;
        }
    }

    public class RDOFolder
    {
        internal RDOFolder(string name, string storePath)
        {
            Name = name;
            Folders = new RDOFolders(storePath);
            Items = new RDOItems(storePath);
        }

        public string Name { get; private set; }

        public RDOFolders Folders { get; private set; }

        public RDOItems Items { get; private set; }
    }

    public class RDOFolders
    {
        private readonly string storePath;

        private readonly List<RDOFolder> folders = new List<RDOFolder>();

        internal RDOFolders(string storePath)
        {
            this.storePath = storePath;
        }

        public RDOFolder Add(string Name, rdoDefaultFolders Type)
        {
            RDOFolder folder = new RDOFolder(Name, storePath);
            folders.Add(folder);
            return folder;
        }

        internal RDOFolder Find(string name)
        {
            return folders.Find(folder => folder.Name == name);
        }
    }

    public class RDOItems
    {
        private readonly string storePath;

        internal RDOItems(string storePath)
        {
            this.storePath = storePath;
        }

        public RDOContactItem Add(object Type)
        {
            return new RDOContactItem(null, storePath);
        }
    }

    public class RDOContactItem
    {
        private readonly string msgPath;

        private readonly string storePath;

        internal RDOContactItem(string msgPath, string storePath)
        {
            this.msgPath = msgPath;
            this.storePath = storePath;
        }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string Email1Address { get; set; }
        public string Email1DisplayName { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string BusinessAddress { get; set; }
        public string WebPage { get; set; }
        public string Body { get; set; }

        public void Save()
        {
            if (storePath != null)
            {
                File.AppendAllText(storePath, ToVCard());
                return;
            }
            using (Contact contact = new Contact(new Sender(Email1Address, Email1DisplayName), FullName))
            {
                contact.GivenName = FirstName;
                contact.SurName = LastName;
                contact.Email1 = new Address(Email1Address, Email1DisplayName, AddressType.Smtp);
                contact.Home = new ContactHome { TelephoneNumber = HomeTelephoneNumber };
                contact.AddProperty(PropertyTags.PR_BUSINESS2_TELEPHONE_NUMBER_W, Business2TelephoneNumber);
                contact.MobileTelephoneNumber = MobileTelephoneNumber;
                contact.Work = new ContactWork { Address = BusinessAddress };
                contact.Business = new ContactBusiness { HomePage = WebPage };
                contact.BodyText = Body;
                contact.Save(msgPath);
            }
        }

        public void SaveAs(string Path, rdoSaveAsType Type)
        {
            File.WriteAllText(Path, ToVCard());
        }

        private string ToVCard()
        {
            StringBuilder card = new StringBuilder("BEGIN:VCARD\r\nVERSION:3.0\r\n");
            card.Append("N:" + Escape(LastName) + ";" + Escape(FirstName) + ";;;\r\n");
            card.Append("FN:" + Escape(FullName) + "\r\n");
            AddLine(card, "EMAIL;TYPE=INTERNET:", Escape(Email1Address), "");
            AddLine(card, "TEL;TYPE=HOME,VOICE:", HomeTelephoneNumber, "");
            AddLine(card, "TEL;TYPE=WORK,VOICE:", Business2TelephoneNumber, "");
            AddLine(card, "TEL;TYPE=CELL,VOICE:", MobileTelephoneNumber, "");
            AddLine(card, "ADR;TYPE=WORK:;;", Escape(BusinessAddress), ";;;;");
            AddLine(card, "URL:", WebPage, "");
            AddLine(card, "NOTE:", Escape(Body), "");
            return card.Append("END:VCARD\r\n").ToString();
        }

        private static void AddLine(StringBuilder card, string start, string value, string end)
        {
            if (!string.IsNullOrEmpty(value))
            {
                card.Append(start + value + end + "\r\n");
            }
        }

        private static string Escape(string text)
        {
            return (text ?? "").Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }
    }
}
