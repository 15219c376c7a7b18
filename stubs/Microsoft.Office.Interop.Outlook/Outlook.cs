// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook): Outlook is a host
// program that cannot be had here. Only the members the project calls. Items hold the data set
// on them, and folders hold the items added to them, in memory: one store for the process, which
// every Application reaches, as Outlook's own store; calls that need Outlook itself
// (sending, showing an item) throw.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Keeps Outlook items in memory rather than in a mail store. NameSpace hands out one
    /// MAPIFolder per default-folder kind from a static dictionary, so every Application in the
    /// process shares the same folders. Items.Add ties a new item to its folder, and Save then puts
    /// the item into that folder's list. Sending, displaying and name resolution never reach
    /// Outlook.
    /// </summary>
    public enum OlItemType
    {
        olMailItem = 0,
        olAppointmentItem = 1,
        olContactItem = 2,
        olTaskItem = 3
    }

    public enum OlDefaultFolders
    {
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderTasks = 13
    }

    public enum OlUserPropertyType
    {
        olOutlookInternal = 0,
        olText = 1,
        olNumber = 3,
        olDateTime = 5,
        olYesNo = 6,
        olDuration = 7,
        olKeywords = 11,
        olPercent = 12,
        olCurrency = 14,
        olFormula = 18,
        olCombination = 19
    }

    public enum OlGender
    {
        olUnspecified = 0,
        olFemale = 1,
        olMale = 2
    }

    public enum OlRecurrenceState
    {
        olApptNotRecurring = 0,
        olApptMaster = 1,
        olApptOccurrence = 2,
        olApptException = 3
    }

    public enum OlAttachmentType
    {
        olByValue = 1,
        olByReference = 4,
        olEmbeddeditem = 5
    }

    public enum OlInspectorClose
    {
        olSave = 0,
        olDiscard = 1,
        olPromptForSave = 2
    }

    public class _Application
    {
        NameSpace session = new NameSpace();

        public NameSpace Session
        {
            get { return session; }
        }

        public NameSpace GetNamespace(string type)
        {
            // The type argument is ignored, and the same NameSpace always comes back.
            return session;
        }

        public object CreateItem(OlItemType itemType)
        {
            // The item gets no folder, so its Save and Delete change nothing, whereas Outlook
            // saves a created item to the default folder for its type.
            return Items.NewItem(itemType);
        }

        public void Quit()
        {
        }
    }

    public class Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public class NameSpace
    {
        static Dictionary<OlDefaultFolders, MAPIFolder> folders = new Dictionary<OlDefaultFolders, MAPIFolder>();

        public void Logon(object profile = null, object password = null, object showDialog = null, object newSession = null)
        {
        }

        public void Logoff()
        {
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            if (!folders.ContainsKey(folderType))
            {
                folders.Add(folderType, new MAPIFolder());
            }
            return folders[folderType];
        }
    }

    public class MAPIFolder
    {
        Items items;
        Folders folders = new Folders();

        public Folders Folders
        {
            get { return folders; }
        }

        public MAPIFolder()
        {
            items = new Items(this);
        }

        public Items Items
        {
            get { return items; }
        }
    }

    /// <summary>Subfolders by name; a name that is not there throws, as in Outlook.</summary>
    public class Folders
    {
        Dictionary<string, MAPIFolder> folders = new Dictionary<string, MAPIFolder>();

        public MAPIFolder this[object index]
        {
            get
            {
                MAPIFolder folder;
                // Nothing ever adds to this dictionary, so every lookup throws. The index is also
                // cast to string, so a number throws InvalidCastException, while Outlook accepts a
                // one-based number as well.
                if (!folders.TryGetValue((string)index, out folder))
                {
                    throw new System.Runtime.InteropServices.COMException("The folder " + index + " could not be found.");
                }
                return folder;
            }
        }
    }

    public class Items : IEnumerable
    {
        internal List<OutlookItem> list = new List<OutlookItem>();
        MAPIFolder parent;

        internal Items(MAPIFolder parent)
        {
            this.parent = parent;
        }

        internal static OutlookItem NewItem(OlItemType itemType)
        {
            switch (itemType)
            {
                case OlItemType.olAppointmentItem:
                    return new AppointmentItem();
                case OlItemType.olContactItem:
                    return new ContactItem();
                case OlItemType.olTaskItem:
                    return new TaskItem();
                default:
                    return new MailItem();
            }
        }

        public object Add(object type)
        {
            OutlookItem item = NewItem((OlItemType)type);
            item.folder = this;
            return item;
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>One-based, as in Outlook.</summary>
        public object this[object index]
        {
            get { return list[(int)index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerates a copy, so calling Delete inside a foreach still visits every item.
            return list.ToArray().GetEnumerator();
        }
    }

    /// <summary>What all items share: user properties, links, saving into their folder.</summary>
    public class OutlookItem
    {
        internal Items folder;
        UserProperties userProperties = new UserProperties();
        Links links = new Links();

        public UserProperties UserProperties
        {
            get { return userProperties; }
        }

        public Links Links
        {
            get { return links; }
        }

        public string Subject { get; set; }
        public string Body { get; set; }
        public string Categories { get; set; }
        public string BillingInformation { get; set; }

        public void Save()
        {
            if (folder != null && !folder.list.Contains(this))
            {
                folder.list.Add(this);
            }
        }

        public void Delete()
        {
            if (folder != null)
            {
                folder.list.Remove(this);
            }
        }

        public void Close(OlInspectorClose saveMode)
        {
            if (saveMode == OlInspectorClose.olSave)
            {
                Save();
            }
        }

        public void Display(object modal = null)
        {
            throw new InvalidOperationException("Outlook is not available.");
        }
    }

    public class _AppointmentItem : OutlookItem
    {
        public DateTime CreationTime { get; set; } = DateTime.Now;
        public DateTime LastModificationTime { get; set; } = DateTime.Now;
        public DateTime Start { get; set; }
        public DateTime End
        {
            get { return Start.AddMinutes(Duration); }
            // Duration is in whole minutes, so the setter drops seconds: an End 90.5 minutes after
            // Start stores 90.
            set { Duration = (int)(value - Start).TotalMinutes; }
        }
        public int Duration { get; set; }
        public string Location { get; set; }
        public OlRecurrenceState RecurrenceState { get; set; }
    }

    public class AppointmentItem : _AppointmentItem
    {
    }

    public class _ContactItem : OutlookItem
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string FileAs { get; set; }
        /// <summary>
        /// 4501-01-01 is Outlook's value for "no date", so an unset birthday reads as it would in
        /// Outlook.
        /// </summary>
        public DateTime Birthday { get; set; } = new DateTime(4501, 1, 1);
        public OlGender Gender { get; set; }
        public string Profession { get; set; }
        public string ReferredBy { get; set; }
        public string Email1Address { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string HomeAddress { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string OtherAddress { get; set; }
        public string OtherAddressStreet { get; set; }
        public string OtherAddressCity { get; set; }
        public string OtherAddressState { get; set; }
        public string OtherAddressPostalCode { get; set; }
    }

    public class ContactItem : _ContactItem
    {
    }

    public class _TaskItem : OutlookItem
    {
    }

    public class TaskItem : _TaskItem
    {
    }

    public class _MailItem : OutlookItem
    {
        Recipients recipients = new Recipients();
        Attachments attachments = new Attachments();

        public string To { get; set; }
        public string CC { get; set; }
        public string HTMLBody { get; set; }

        public Inspector GetInspector
        {
            get { return new Inspector(); }
        }

        public Recipients Recipients
        {
            get { return recipients; }
        }

        public Attachments Attachments
        {
            get { return attachments; }
        }

        public void Send()
        {
            throw new InvalidOperationException("Outlook is not available.");
        }
    }

    public class MailItem : _MailItem
    {
    }

    public class _PostItem : OutlookItem
    {
    }

    public class Inspector
    {
        public void Display(object modal = null)
        {
            throw new InvalidOperationException("Outlook is not available.");
        }
    }

    public class Recipient
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public bool Resolve()
        {
            // Always fails, where Outlook checks the name against its address books.
            return false;
        }
    }

    public class Recipients : List<Recipient>
    {
        public new Recipient Add(string name)
        {
            Recipient recipient = new Recipient { Name = name, Address = name };
            base.Add(recipient);
            return recipient;
        }
    }

    public class Attachment
    {
        public string PathName { get; set; }
        public string DisplayName { get; set; }
        public OlAttachmentType Type { get; set; }
        public int Position { get; set; }
    }

    public class Attachments : List<Attachment>
    {
        public Attachment Add(object source, object type, object position, object displayName)
        {
            Attachment attachment = new Attachment { PathName = (string)source, Type = (OlAttachmentType)type, Position = Convert.ToInt32(position), DisplayName = (string)displayName };
            base.Add(attachment);
            return attachment;
        }
    }

    public class Link
    {
        public object Item { get; set; }
        public string Name { get; set; }
    }

    public class Links : List<Link>
    {
        public Link Add(object item)
        {
            Link link = new Link { Item = item, Name = item is _ContactItem ? ((_ContactItem)item).FullName : null };
            base.Add(link);
            return link;
        }
    }

    public class UserProperty
    {
        public string Name { get; set; }
        public OlUserPropertyType Type { get; set; }
        public object Value { get; set; }
    }

    public class UserProperties : IEnumerable
    {
        List<UserProperty> list = new List<UserProperty>();

        public UserProperty Add(string name, OlUserPropertyType type, object addToFolderFields = null, object displayFormat = null)
        {
            UserProperty property = new UserProperty { Name = name, Type = type };
            list.Add(property);
            return property;
        }

        /// <summary>By name (null when there is none) or by one-based index.</summary>
        public UserProperty this[object index]
        {
            get
            {
                if (index is int)
                {
                    return list[(int)index - 1];
                }
                return list.Find(p => p.Name == (string)index);
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
