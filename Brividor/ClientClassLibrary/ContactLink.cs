/*
 * Represents a named relation between two clients, with the label read from the first contact
 * toward the second. Flags choose how the link is described and whether it is marked for deletion.
 * GetTheLinkedContactTo gives the other side of the link for a known client ID, and Clone returns
 * a shallow copy that shares the same Client objects.
 */
using System;

namespace Brividor.ClientClassLibrary
{
    [Serializable()]
    public class ContactLink: ICloneable
    {
        private int id;
        private Client firstContact;
        private Client secondContact;
        private string firstToSecondRelation;
        private bool toBeDeleted = false;
        /// <summary>
        /// Chooses which sentence ToString builds: true describes the link from the first contact's
        /// side and names the second contact, while false names the first contact.
        /// </summary>
        private bool relativeToFirstContact = true;

        public ContactLink()
        {
            
        }

        #region Public Accessors

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public Client FirstContact
        {
            get { return firstContact; }
            set { firstContact = value; }
        }

        public Client SecondContact
        {
            get { return secondContact; }
            set { secondContact = value; }
        }

        public string FirstToSecondRelation
        {
            get { return firstToSecondRelation; }
            set { firstToSecondRelation = value; }
        }

        public bool RelativeToFirstContact
        {
            get { return relativeToFirstContact; }
            set { relativeToFirstContact = value; }
        }

        public bool ToBeDeleted
        {
            get { return toBeDeleted; }
            set { toBeDeleted = value; }
        }
        #endregion

        /// <summary>
        /// Returns the opposite end for a client on either side. The second contact is tested
        /// first, so if both sides carry the same ID the first contact is returned; an ID matching
        /// neither side throws.
        /// </summary>
        public Client GetTheLinkedContactTo(int contactID)
        {
            if (this.SecondContact.ID == contactID)
            {
                return this.FirstContact;
            }
            else if (this.FirstContact.ID == contactID)
            {
                return this.SecondContact;
            }
            else
            {
                throw new Exception("Contact link parameter wrong!");
            }
        }

        public override string ToString()
        {
            // A link marked for deletion shows only the deletion message, whatever the perspective
            // flag says.
            if (this.toBeDeleted)
            {
                return "Le lien va être supprimé";
            }
            else if (this.relativeToFirstContact)
            {
                return string.Format("Le client est {0} de {1}", this.firstToSecondRelation, this.secondContact.FullName);
            }
            else
            {
                return string.Format("Le client {0} est {1}", this.firstContact.FullName, this.firstToSecondRelation);
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
