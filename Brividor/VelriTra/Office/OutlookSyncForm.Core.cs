/*
 * Moves contact and appointment data between the Outlook object model and the application's
 * database, one sync operation at a time. Contacts are copied field by field in either direction.
 * Each database-side add or modify ends by calling ModifyOutlookContact, which writes the database
 * ID onto the Outlook item as a user-defined property. Appointments flow only from Outlook to the
 * database, and the new ID and custom values are written back onto the Outlook item. Adds and
 * deletes keep the in-memory lists _outlookContacts, _dbOrganizerContacts and
 * _dbOrganizerAppointments in step, and the two IsDifferent overloads return true at the first
 * mismatched field.
 */
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.ClientClassLibrary;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Brividor.VelriTra.Office
{
	using UIText = App.Resources.LocalizedStrings;

	partial class OutlookSyncForm
	{
		/// <summary>
		/// Creates a new item in the session's default Contacts folder and fills it from
		/// op.dbContact, using the same field mapping as ModifyOutlookContact, so a change to one
		/// mapping should be made in both.
		/// </summary>
		void AddOutlookContact( ContactSyncOperation op )
		{
			// Create contact in outlook
			var folder = outlookApplication.Session.GetDefaultFolder( OlDefaultFolders.olFolderContacts );

			var outlookContact = ((ContactItem)folder.Items.Add( OlItemType.olContactItem ));

			GenericContact c = op.dbContact;

			outlookContact.LastName = c.Surname;
			outlookContact.FirstName = c.Name;
			// A missing birth date is written as GenericContact.nullOutlookDate, the value that
			// AddDatabaseContact, ModifyDatabaseContact and IsDifferent read back as "no
			// birthday".
			if( c.BirthDate.HasValue )
				outlookContact.Birthday = c.BirthDate.Value;
			else
				outlookContact.Birthday = GenericContact.nullOutlookDate;
			outlookContact.Body = c.Body;
			outlookContact.HomeAddress = c.HomeAddress;
			outlookContact.BusinessAddress = c.BusinessAddress;
			outlookContact.OtherAddress = c.OtherAddress;
			outlookContact.Email1Address = c.Email;
			outlookContact.Email1Address = c.Email;
			outlookContact.HomeTelephoneNumber = c.HomePhone;
			outlookContact.BusinessTelephoneNumber = c.BusinessPhone;
			outlookContact.MobileTelephoneNumber = c.MobilePhone;
			outlookContact.BusinessFaxNumber = c.FaxPhone;
			outlookContact.Profession = c.Profession;
			// A Sex value outside these three cases leaves the item's Gender untouched.
			switch( c.Sex )
			{
				case Gender.Female: outlookContact.Gender = OlGender.olFemale; break;
				case Gender.Male: outlookContact.Gender = OlGender.olMale; break;
				case Gender.Unspecified: outlookContact.Gender = OlGender.olUnspecified; break;
			}

			// custom
			SetOutlookContactUDA( outlookContact, Definition.ITEMIDUDA, op.dbContact.ID );
			// Birth place and the two tax IDs are stored as user-defined properties under the same
			// Definition keys that IsDifferent and the database-side methods read back with
			// OutlookUDA.
			SetOutlookContactUDA( outlookContact, Definition.GenericContactOutlookBirthPlaceProperty, op.dbContact.BirthPlace );
			SetOutlookContactUDA( outlookContact, Definition.GenericContactOutlookPersonalTaxIDProperty, op.dbContact.PersonalTaxID );
			SetOutlookContactUDA( outlookContact, Definition.GenericContactOutlookBusinessTaxIDProperty, op.dbContact.BusinessTaxID );
			// Custom properties are written under their own dictionary keys, so a key equal to one
			// of the Definition names above replaces the value just set.
			foreach( var cp in op.dbContact.CustomProperties )
				SetOutlookContactUDA( outlookContact, cp.Key, cp.Value );


			// The new item joins _outlookContacts, the list that DeleteOutlookContact removes
			// from.
			_outlookContacts.Add( outlookContact );
		}

		// Modify only Outlook contact
		void ModifyOutlookContact( ContactSyncOperation op )
		{
			// Overwrites every mapped field of an existing Outlook item with the database values.
			// AddDatabaseContact and ModifyDatabaseContact call it after their database write, and
			// that call is how a new database ID reaches Outlook.
			Outlook._ContactItem o = op.outlookContact;
			GenericContact d = op.dbContact;

			o.LastName = d.Surname;
			o.FirstName = d.Name;
			if( d.BirthDate.HasValue )
				o.Birthday = d.BirthDate.Value;
			else
				o.Birthday = GenericContact.nullOutlookDate;
			o.Body = d.Body;
			o.HomeAddress = d.HomeAddress;
			o.BusinessAddress = d.BusinessAddress;
			o.OtherAddress = d.OtherAddress;
			o.Email1Address = d.Email;
			o.Email1Address = d.Email;
			o.HomeTelephoneNumber = d.HomePhone;
			o.BusinessTelephoneNumber = d.BusinessPhone;
			o.MobileTelephoneNumber = d.MobilePhone;
			o.BusinessFaxNumber = d.FaxPhone;
			o.Profession = d.Profession;
			switch( d.Sex )
			{
				case Gender.Female: o.Gender = OlGender.olFemale; break;
				case Gender.Male: o.Gender = OlGender.olMale; break;
				case Gender.Unspecified: o.Gender = OlGender.olUnspecified; break;
			}

			// Custom
			SetOutlookContactUDA( o, Definition.ITEMIDUDA, d.ID );
			SetOutlookContactUDA( o, Definition.GenericContactOutlookBirthPlaceProperty, d.BirthPlace );
			SetOutlookContactUDA( o, Definition.GenericContactOutlookPersonalTaxIDProperty, op.dbContact.PersonalTaxID );
			SetOutlookContactUDA( o, Definition.GenericContactOutlookBusinessTaxIDProperty, op.dbContact.BusinessTaxID );
			// Properties are only set, never cleared, so a user-defined property whose key is
			// absent from d.CustomProperties keeps its old value on the Outlook item.
			foreach( var cp in d.CustomProperties )
				SetOutlookContactUDA( o, cp.Key, cp.Value );

		}

		void DeleteOutlookContact( ContactSyncOperation op )
		{
			// The empty catch means a failure while updating the tracking list does not stop the
			// Outlook item from being deleted on the next line.
			try { _outlookContacts.Remove( op.outlookContact ); } catch { }
			op.outlookContact.Delete();
		}

		void AddAppointment( AppointmentSyncOperation op )
		{
			// Builds a new database appointment from an Outlook item. The contact IDs come from
			// GetOutlookContactID for each contact that GetOutlookAppointmentContacts returns for
			// the item.
			Outlook._AppointmentItem aitem = op.outlookAppointment;
			GenericAppointment i = new GenericAppointment();
			i.DateTime = aitem.Start;
			i.DurationMinutes = aitem.Duration;
			i.Subject = aitem.Subject;
			i.Location = aitem.Location;
			i.Body = aitem.Body;
			i.Created = aitem.CreationTime;
			i.LastModified = aitem.LastModificationTime;
			
			// Each configured custom property name gets an entry, holding whatever OutlookUDA
			// returns for it, which may be null.
			foreach( string p in _options.appointmentCustomProperties )
				i.CustomProperties.Add( p, OutlookUDA( aitem, p ) );

			var contacts = GetOutlookAppointmentContacts( aitem );
			foreach( var c in contacts )
			{
				var cid = GetOutlookContactID( c );
				i.ContactIDs.Add( cid );
			}

			// CreateAppointment returns the new ID, and 0 is treated as failure: a message is
			// shown, the appointment is not tracked and the Outlook item gets no ID property.
			i.ID = _dbConnectionToUse.CreateAppointment( i );
			if( i.ID == 0 )
				MessageBox.Show( UIText.ErrorWhileCreatingAppointmentString + "\r\n\r\nUnknown error." );
			else
			{
				_dbOrganizerAppointments.Add( i );
				// On success the database ID and every custom value are stamped back onto the
				// Outlook item.
				SetOutlookAppointmentUDA( aitem, Definition.ITEMIDUDA, i.ID );
				foreach( var cp in i.CustomProperties )
					SetOutlookAppointmentUDA( aitem, cp.Key, cp.Value );
			}
		}

		void ModifyAppointment( AppointmentSyncOperation op )
		{
			// Outlook wins: every mapped field, including Created and LastModified, is copied onto
			// the existing database record before it is saved.
			Outlook._AppointmentItem o = op.outlookAppointment;
			GenericAppointment d = op.dbAppointment;
			
			d.DateTime = o.Start;
			d.DurationMinutes = o.Duration;
			d.Subject = o.Subject;
			d.Location = o.Location;
			d.Body = o.Body;
			d.Created = o.CreationTime;
			d.LastModified = o.LastModificationTime;
			// The indexer is used here because the existing record may already hold these keys,
			// whereas AddAppointment fills a fresh object with Add.
			foreach( string p in _options.appointmentCustomProperties )
				d.CustomProperties[p] = OutlookUDA( o, p );

			var contacts = GetOutlookAppointmentContacts( o );
			// ContactIDs is rebuilt from scratch, so contacts removed from the Outlook item also
			// drop off the record.
			d.ContactIDs.Clear();
			foreach( var c in contacts )
			{
				var cid = GetOutlookContactID( c );
				d.ContactIDs.Add( cid );
			}

			bool ret = _dbConnectionToUse.ModifyAppointment( d );

			// For configured names these are the values just read from Outlook; any other keys the
			// record carried are written to the item as well.
			foreach( var cp in d.CustomProperties )
				SetOutlookAppointmentUDA( o, cp.Key, cp.Value );
		}

		void DeleteAppointment( AppointmentSyncOperation op )
		{
			// Removes the appointment from the tracking list and, by ID, from the database; the
			// Outlook item is left as it is.
			bool ret = _dbOrganizerAppointments.Remove( op.dbAppointment );
			_dbConnectionToUse.DeleteAppointment( op.dbAppointment.ID );
		}

		/// <summary>
		/// Builds a database contact from an Outlook item and applies a naming rule first. With an
		/// empty LastName, the whole name moves into Surname: FirstName "Anna" gives Surname "Anna"
		/// and Name null, and if both are empty FileAs is used instead.
		/// </summary>
		void AddDatabaseContact( ContactSyncOperation op )
		{
			Outlook._ContactItem o = op.outlookContact;
			GenericContact d = new GenericContact();
			
			d.Surname = op.outlookContact.LastName;
			d.Name = op.outlookContact.FirstName;
			if( string.IsNullOrEmpty( d.Surname ) )
			{
				if( string.IsNullOrEmpty( d.Name ) )
					d.Surname = op.outlookContact.FileAs;
				else
					d.Surname = d.Name;
				
				// Name is cleared so the chosen name sits only in Surname.
				d.Name = null;

				// With no last name, first name or FileAs, the contact is skipped after a message.
				if( string.IsNullOrEmpty( d.Surname ) )
				{
					MessageBox.Show( UIText.SkippedNonNamedString );
					return; // Continue;
				}

				// Si chiede se si vuole il rename
				bool doRename = renameInvalidNames == TriState.Yes;
				if( renameInvalidNames == TriState.Some )
				{
					// The prompt shows the original Outlook last and first names next to
					// d.FullName, the name the record would get.
					switch( MessageBox.Show( string.Format( UIText.InvalidContactName, op.outlookContact.LastName, op.outlookContact.FirstName, d.FullName ), UIText.SomeUpperCase, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning ) )
					{
						case DialogResult.Yes: doRename = true; break;
						case DialogResult.No: doRename = false; break;
						// Cancel turns the question into a standing answer: renameInvalidNames is
						// a field, so setting it to Yes or No stops later calls from asking again.
						case DialogResult.Cancel:
							if( MessageBox.Show( UIText.AlwaysRenameContact, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
							{
								renameInvalidNames = TriState.Yes;
								doRename = true;
							}
							else
							{
								renameInvalidNames = TriState.No;
								doRename = false;
							}
							break;
					}
				}

				if( !doRename )
					return; // Continue;

			}

			// The sentinel date maps back to null, mirroring AddOutlookContact.
			if( o.Birthday == GenericContact.nullOutlookDate )
				d.BirthDate = null;
			else
				d.BirthDate = o.Birthday;
			d.Body = o.Body;
			d.HomeAddress = o.HomeAddress;
			d.BusinessAddress = o.BusinessAddress;
			d.OtherAddress = o.OtherAddress;
			d.Email = o.Email1Address;
			d.HomePhone = o.HomeTelephoneNumber;
			d.BusinessPhone = o.BusinessTelephoneNumber;
			d.MobilePhone = o.MobileTelephoneNumber;
			d.FaxPhone = o.BusinessFaxNumber;
			d.Profession = o.Profession;
			switch( o.Gender )
			{
				case OlGender.olFemale: d.Sex = Gender.Female; break;
				case OlGender.olMale: d.Sex = Gender.Male; break;
				case OlGender.olUnspecified: d.Sex = Gender.Unspecified; break;
			}

			// These casts expect the property to hold a string or null; any other type throws
			// InvalidCastException out of this method.
			d.BirthPlace = ( string )OutlookUDA( o, Definition.GenericContactOutlookBirthPlaceProperty );
			d.PersonalTaxID = ( string )OutlookUDA( o, Definition.GenericContactOutlookPersonalTaxIDProperty );
			d.BusinessTaxID = ( string )OutlookUDA( o, Definition.GenericContactOutlookBusinessTaxIDProperty );
			foreach( string p in _options.contactCustomProperties )
				d.CustomProperties.Add( p, OutlookUDA( o, p ) );

			// CreateContact returns the new ID, with 0 treated as failure; on failure the contact
			// is neither tracked nor written back to Outlook.
			d.ID = _dbConnectionToUse.CreateContact( d );
				
			if( d.ID == 0 )
			{
				DialogResult mboxRes = MessageBox.Show( UIText.ErrorWhileCreatingContactString + "\r\n\r\nUnknown error." );
			}
			else
			{
				// The new record is pushed back through ModifyOutlookContact, which stamps the ID
				// and writes the renamed fields. An item with only FirstName "Anna" ends up with
				// LastName "Anna" and an empty FirstName.
				_dbOrganizerContacts.Add( d );

				// Modifico il contatto Outlook per inserire il codice del contatto
				ContactSyncOperation csyncOp = new ContactSyncOperation();
				csyncOp.dbContact = d;
				csyncOp.outlookContact = o;
				csyncOp.type = SyncOperationType.Modify;
				ModifyOutlookContact( csyncOp );
				
			}

		}

		/// <summary>
		/// Copies Outlook values over an existing database record without applying the naming rule
		/// of AddDatabaseContact, then writes the record back to Outlook so the item carries the
		/// ID.
		/// </summary>
		void ModifyDatabaseContact( ContactSyncOperation op )
		{
			Outlook._ContactItem o = op.outlookContact;
			GenericContact d = op.dbContact;
	
			d.Surname = o.LastName;
			d.Name = o.FirstName;
			if( o.Birthday == GenericContact.nullOutlookDate )
				d.BirthDate = null;
			else
				d.BirthDate = o.Birthday;
			d.Body = o.Body;
			d.HomeAddress = o.HomeAddress;
			d.BusinessAddress = o.BusinessAddress;
			d.OtherAddress = o.OtherAddress;
			d.Email = o.Email1Address;
			d.HomePhone = o.HomeTelephoneNumber;
			d.BusinessPhone = o.BusinessTelephoneNumber;
			d.MobilePhone = o.MobileTelephoneNumber;
			d.FaxPhone = o.BusinessFaxNumber;
			d.Profession = o.Profession;
			switch( o.Gender )
			{
				case OlGender.olFemale: d.Sex = Gender.Female; break;
				case OlGender.olMale: d.Sex = Gender.Male; break;
				case OlGender.olUnspecified: d.Sex = Gender.Unspecified; break;
			}

			d.BirthPlace = ( string )OutlookUDA( o, Definition.GenericContactOutlookBirthPlaceProperty );
			d.PersonalTaxID = ( string )OutlookUDA( o, Definition.GenericContactOutlookPersonalTaxIDProperty );
			d.BusinessTaxID = ( string )OutlookUDA( o, Definition.GenericContactOutlookBusinessTaxIDProperty );
			// The indexer replaces values already present on the record.
			foreach( string p in _options.contactCustomProperties )
				d.CustomProperties[p] = OutlookUDA( o, p );


			// The Outlook item is rewritten below whatever ModifyContact returns.
			bool ret = _dbConnectionToUse.ModifyContact( d );

		

			// Modifico il contatto Outlook per inserire il codice del contatto
			ContactSyncOperation csyncOp = new ContactSyncOperation();
			csyncOp.dbContact = d;
			csyncOp.outlookContact = o;
			csyncOp.type = SyncOperationType.Modify;
			ModifyOutlookContact( csyncOp );
	
		}

		void DeleteDatabaseContact( ContactSyncOperation op )
		{
			// Removes the contact from the tracking list and, by ID, from the database; the
			// Outlook item stays.
			bool ret = _dbOrganizerContacts.Remove( op.dbContact );
			bool ret2 = _dbConnectionToUse.DeleteContact( op.dbContact.ID );
		}

		// Ritorna true se sono differenti
		bool IsDifferent( GenericAppointment db, _AppointmentItem outlook )
		{
			// Fields are checked in order: start, duration, location, the subject as extended by
			// GetAppointmentSubjectExtended, custom properties, then attendees when
			// _contactsToSync is not No. Any exception lands in the catch below and counts as
			// different, so the pair is synced rather than skipped.
			try
			{
				// Compare starting time
				if( db.DateTime != outlook.Start )
					return true;

				// Compare duration
				if( db.DurationMinutes != outlook.Duration )
					return true;

				// Compare location
				if( OutlookSyncErrors( db.Location, outlook.Location ) )
					return true;

				// Compare subject
				if( OutlookSyncErrors( GetAppointmentSubjectExtended( db ), outlook.Subject ) )
					return true;

				// Compare Custom Fields
				foreach( string cp in _options.appointmentCustomProperties )
				{
					// Get Outlook Custom Property
					object outlookValue = OutlookUDA( outlook, cp );
					// Get db Custom Property
					object dbValue = null;
					// A key missing from the record is treated as null.
					if( db.CustomProperties.ContainsKey( cp ) )
						dbValue = db.CustomProperties[cp];

					bool isEqual;
					// Both null counts as equal and exactly one null as different; otherwise the
					// values are compared as text.
					if( outlookValue == null && dbValue == null )
						isEqual = true;
					else if( outlookValue == null || dbValue == null )
						isEqual = false;
					else
					{
						// Show message
						var mboxRes = MessageBox.Show( UIText.CustomPropertyCompared + outlookValue.ToString() + " vs " + dbValue.ToString() );
						// Comparing through ToString lets values of different types match when
						// their text agrees, for example an int 5 and a string "5".
						isEqual = outlookValue.ToString() == dbValue.ToString();
					}

					// The first custom property that differs ends the comparison.
					if( !isEqual )
						return true;
				}

				// Compare attendees
				if( _contactsToSync != TriState.No )
				{
					// Take contacts of the outlook appointment (same as GenericAppointment c)
					var outContacts = GetOutlookAppointmentContacts( outlook );

					// Quickly compare number of contacts
					if( outContacts.Count != db.ContactIDs.Count )
						return true;

					// Check each contact
					foreach( _ContactItem oItem in outContacts )
					{
						// Find out id of contact
						int id = GetOutlookContactID( oItem );
						// Check if database appointment has that contact
						if( !db.ContactIDs.Contains( id ) )
							return true;
					}

					// These are the same
					return false;
				}
				else
				{
					// Return false to ignore contacts
					return false;
				}
			}
			catch
			{
				// Different by force
				return true;
			}

		}

		// Ritorna true se sono differenti
		bool IsDifferent( GenericContact db, _ContactItem outlook )
		{
			// Surname and Name use plain inequality, while the other text fields go through
			// OutlookSyncErrors. Gender counts as different only when db.Sex is one of the three
			// mapped values and Outlook disagrees. Custom properties are compared with the same
			// null and text rules as for appointments.
			try
			{
				// Compare contact's name
				if( db.Surname != outlook.LastName )
					return true;

				// Compare contact's first name
				if( db.Name != outlook.FirstName )
					return true;

				// HomeAddress
				if( OutlookSyncErrors( db.HomeAddress, outlook.HomeAddress ) )
					return true;

				// BusinessAddress
				if( OutlookSyncErrors( db.BusinessAddress, outlook.BusinessAddress ) )
					return true;

				// OtherAddress
				if( OutlookSyncErrors( db.OtherAddress, outlook.OtherAddress ) )
					return true;

				// HomePhone
				if( OutlookSyncErrors( db.HomePhone, outlook.HomeTelephoneNumber ) )
					return true;

				// BusinessPhone
				if( OutlookSyncErrors( db.BusinessPhone, outlook.BusinessTelephoneNumber ) )
					return true;


				// MobilePhone
				if( OutlookSyncErrors( db.MobilePhone, outlook.MobileTelephoneNumber ) )
					return true;

				// FaxPhone
				if( OutlookSyncErrors( db.FaxPhone, outlook.BusinessFaxNumber ) )
					return true;

				// Email
				if( OutlookSyncErrors( db.Email, outlook.Email1Address ) )
					return true;

				// Profession
				if( OutlookSyncErrors( db.Profession, outlook.Profession ) )
					return true;

				// The birthdate should be compared
				// may be one of it is null

				if( outlook.Birthday == GenericContact.nullOutlookDate )
				{
					// An Outlook birthday equal to the sentinel matches only a database contact
					// with no birth date.
					if( db.BirthDate.HasValue )
						return true;
				}
				else
				{
					// outlook.Birthday is not null
					if( db.BirthDate != outlook.Birthday )
						return true;
				}

				// BirthPlace
				if( OutlookSyncErrors( db.BirthPlace, ( string )OutlookUDA( outlook, Definition.GenericContactOutlookBirthPlaceProperty ) ) )
					return true;

				// PersonalTaxID
				if( OutlookSyncErrors( db.PersonalTaxID, ( string )OutlookUDA( outlook, Definition.GenericContactOutlookPersonalTaxIDProperty ) ) )
					return true;

				// BusinessTaxID
				if( OutlookSyncErrors( db.BusinessTaxID, ( string )OutlookUDA( outlook, Definition.GenericContactOutlookBusinessTaxIDProperty ) ) )
					return true;

				// Gender
				if( ( db.Sex == Gender.Male ) && ( outlook.Gender != OlGender.olMale ) )
					return true;
				else if( ( db.Sex == Gender.Female ) && ( outlook.Gender != OlGender.olFemale ) )
					return true;
				else if( ( db.Sex == Gender.Unspecified ) && ( outlook.Gender != OlGender.olUnspecified ) )
					return true;

				// Compare Custom Fields
				foreach( string cp in _options.contactCustomProperties )
				{
					// Get Outlook Custom Property
					object outlookValue = OutlookUDA( outlook, cp );
					// Get db Custom Property
					object dbValue = null;
					// A key missing from the record is treated as null.
					if( db.CustomProperties.ContainsKey( cp ) )
						dbValue = db.CustomProperties[cp];

					bool isEqual;
					if( outlookValue == null && dbValue == null )
						isEqual = true;
					else if( outlookValue == null || dbValue == null )
						isEqual = false;
					else
					{
						// Show message
						var mboxRes = MessageBox.Show( UIText.CustomPropertyCompared + outlookValue.ToString() + " vs " + dbValue.ToString() );
						// Values are compared by their ToString text, so an int and a string with
						// the same digits count as equal.
						isEqual = outlookValue.ToString() == dbValue.ToString();
					}

					if( !isEqual )
						return true;
				}

				// These are the same
				return false;
			}
			catch
			{
				// Different by force
				return true;
			}

		}


	}

}
