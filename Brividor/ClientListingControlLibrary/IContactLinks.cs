/*
 * Declares contact-link management shared by both client interfaces: create a link, delete one or
 * all, and list a contact's links.
 */
using System.Collections.Generic;
using Brividor.ClientClassLibrary;

namespace Brividor.ClientListingControlLibrary
{
    // Fait pour s'appliquer à IBillingClientDatabase et IClientDatabase
    public interface IContactLinks
    {
        bool CreateContactLink(ContactLink contactLink);
        bool DeleteContactLink(int linkID);
        bool DeleteAllContactLinks(int anyContactID);

        List<ContactLink> GetAllContactLinks(int contactID);
    }
}
