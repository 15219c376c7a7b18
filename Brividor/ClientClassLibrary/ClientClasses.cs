/*
 * Models a tree of referral levels and lets the user pick one of them in a dialog. ReferralLevel
 * nodes hold an ID, a name and notes. They link up through Parent and down through SubLevels, and
 * offer recursive helpers for depth, deep copy, backslash path, lookup by ID and leaf collection.
 * The interfaces describe optional groups of client fields such as address, phone, tax numbers and
 * referral. ReferralTreeDialog takes a root node, uses GetDepth to make one column per level, and
 * writes every node as a row in preorder. On double-click it exposes the clicked node through
 * SelectedReferralLevel and returns an OK result.
 */
#region References

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brividor.CommonElleliaHelpers;

#endregion

namespace Brividor.ClientClassLibrary
{
    #region ReferralLevel

    /// <summary>
    /// GetDepth and GetFullPath walk up through Parent, while Find, GetLastLevels and Clone walk
    /// down through SubLevels. A node added to SubLevels without its Parent being set is therefore
    /// seen by the second group but not by the first.
    /// </summary>
    [Serializable]
    public class ReferralLevel : ICloneable
    {
        public ReferralLevel()
        {
            // SubLevels starts as an empty list so that every recursive helper can iterate a new
            // node without a null check.
            SubLevels = new List<ReferralLevel>();
        }

        #region Properties

        public int ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public ReferralLevel Parent { get; set; }
        /// <summary>
        /// Not read by any method here and not copied by Clone.
        /// </summary>
        public int TempParentID { get; set; }
        public List<ReferralLevel> SubLevels { get; set; }
        /// <summary>
        /// Computed by a full tree walk on every read; see GetDepth for how the number is formed.
        /// </summary>
        public int Depth { get { return GetDepth(this); } }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the larger of two counts: how many ancestors this node has, and the highest such
        /// count found anywhere in its subtree. Because each descendant counts its ancestors all
        /// the way to the top, the result is measured from the topmost node, not from this one.
        /// Example: for R with child A and grandchild B, R's own walk gives 0, A gives 1 and B
        /// gives 2, so GetDepth(R) is 2, and GetDepth(A) is also 2.
        /// </summary>
        internal static int GetDepth(ReferralLevel referral)
        {
            var depth = 0;
            var parent = referral.Parent;

            // Climb to the top, adding one per ancestor.
            while (parent != null)
            {
                depth++;
                parent = parent.Parent;
            }

            // Then let any deeper node in the subtree raise the result.
            foreach (var sub in referral.SubLevels)
            {
                var subDepth = GetDepth(sub);

                if (subDepth > depth)
                    depth = subDepth;
            }

            return depth;
        }

        #region ICloneable Members

        /// <summary>
        /// Deep copy of ID, Name, Notes and the whole subtree, in which each copied child has its
        /// Parent pointed at its new copied parent. The returned top node keeps Parent null and
        /// TempParentID 0, so its Depth and GetFullPath count only levels inside the copy.
        /// </summary>
        public object Clone()
        {
            var cloned = new ReferralLevel();

            cloned.ID = ID;
            cloned.Name = Name;
            cloned.Notes = Notes;

            foreach (var sub in SubLevels)
            {
                var clonedSub = (ReferralLevel)sub.Clone();
                clonedSub.Parent = cloned;
                cloned.SubLevels.Add(clonedSub);
            }
            return cloned;
        }

        #endregion

        /// <summary>
        /// Lets list and combo controls show the node by its Name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Builds the path from the topmost ancestor down to this node by prepending each parent's
        /// name and a backslash. Example: C under B under A goes C, then B\C, then A\B\C.
        /// </summary>
        internal string GetFullPath()
        {
            var path = Name;
            var currentParent = Parent;

            while (currentParent != null)
            {
                path = path.Insert(0, currentParent.Name + @"\");
                currentParent = currentParent.Parent;
            }

            return path;
        }

        #region Static Methods

        /// <summary>
        /// Depth-first preorder search below root: each child is compared before its own subtree is
        /// searched, and root itself is never compared. With duplicate IDs the first match in that
        /// order wins, and null is returned when nothing matches.
        /// </summary>
        public static ReferralLevel Find(int referralID, ReferralLevel root)
        {
            ReferralLevel referral = null;

            foreach (var lev in root.SubLevels)
            {
                if (lev.ID == referralID)
                    return lev;
                // Leaves are not searched further, since recursion into them could only return
                // null.
                if (lev.SubLevels.Count > 0)
                {
                    referral = ReferralLevel.Find(referralID, lev);
                    if (referral != null)
                        return referral;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends every leaf under referral to lastLevels in child order, without clearing the
        /// list first. A node with no sublevels is added itself, so a lone root yields a list
        /// holding just that root.
        /// </summary>
        public static void GetLastLevels(ReferralLevel referral, List<ReferralLevel> lastLevels)
        {
            if (referral.SubLevels.Count == 0)
            {
                lastLevels.Add(referral);
                return;
            }

            foreach (var referralLevel in referral.SubLevels)
            {
                GetLastLevels(referralLevel, lastLevels);
            }
        }

        #endregion

        #endregion
    }

    #endregion
}

namespace Brividor.ClientClassLibrary
{
    #region Interfaces

    /// <summary>
    /// Address parts as settable strings, plus read-only formatted forms whose content is left to
    /// each implementer.
    /// </summary>
    public interface IHasAddress
    {
        #region Properties

        string Address { get; set; }
        string PostalCode { get; set; }
        string City { get; set; }
        string Province { get; set; }
        string OneLineAddress { get; }
        string FullAddress { get; }
        string OneLineFullAddress { get; }
        string AddressNoNumber { get; }
        string AddressNumber { get; }

        #endregion
    }

    public interface IHasBillingAddress
    {
        #region Properties

        string BillingAddress { get; set; }
        int DefaultPaymentMethod { get; set; }

        #endregion
    }

    public interface IHasBirthPlace
    {
        #region Properties

        string BirthPlace { get; set; }
        string Nationality { get; set; }

        #endregion
    }

    public interface IHasCategory
    {
        #region Properties

        string Category { get; set; }
        List<PatientCategoryLink> Categories { get; set; }

        #endregion
    }

    /// <summary>
    /// Besides the link list and its two helpers, this contract also requires billing, discounted
    /// price list and schedule settings.
    /// </summary>
    public interface IHasContactLinks
    {
        #region Properties

        List<ContactLink> ContactLinks { get; set; }

        #endregion

        #region Methods

        string GetContactLinksText();
        List<Client> GetLinkedContacts();

        #endregion

        #region Properties

        bool BillLinkedWithCompany { get; set; }
        int DiscountedPriceListID { get; set; }
        DateTime DiscountedPriceListExpiration { get; set; }
        int ScheduleID { get; set; }

        #endregion
    }

    public interface IHasDidNotCome
    {
        #region Properties

        bool DidNotCome { get; set; }
        bool InternetRegistration { get; set; }

        #endregion
    }

    public interface IHasEmail
    {
        #region Properties

        string Email { get; set; }
        string PEC { get; set; }
        string EmailorPEC { get; }

        #endregion
    }

    public interface IHasGender
    {
        #region Properties

        Gender Gender { get; set; }
        bool IsSociety { get; set; }
        string GenderString { get; }

        #endregion
    }

    public interface IHasInsurance
    {
        #region Properties

        string InsuranceAsl { get; set; }
        string InsuranceType { get; set; }
        string InsuranceName { get; set; }

        #endregion
    }

    public interface IHasOtherID
    {
        #region Properties

        string OtherID { get; set; }

        #endregion
    }

    public interface IHasPhoneNumber
    {
        #region Properties

        string PhoneNumber { get; set; }
        string MobileNumber { get; set; }
        string OfficeNumber { get; set; }

        #endregion
    }

    public interface IHasPrivacyModule
    {
        #region Properties

        bool PrivacyModule { get; set; }

        #endregion
    }

    public interface IHasProfession
    {
        #region Properties

        string Profession { get; set; }

        #endregion
    }

    public interface IHasProfile
    {
        #region Properties

        string Profile { get; set; }

        #endregion
    }

    public interface IHasReferral
    {
        #region Properties

        int ReferralID { get; set; }
        string Referral { get; }
        ReferralLevel ReferralLevel { get; }
        string ReferralFullPath { get; }

        #endregion
    }

    public interface IHasSSNumber
    {
        #region Properties

        string SSNumber { get; set; }

        #endregion
    }

    public interface IHasTaxIDNumber
    {
        #region Properties

        string TaxIDNumber { get; set; }
        string TaxIDNumber2 { get; set; }
        string TaxIDNumber1or2 { get; }

        #endregion
    }

    #endregion

    #region Delegate Methods

    /// <summary>
    /// Callback shape for code that receives a single Patient.
    /// </summary>
    public delegate void PatientHandler(Patient patient);

    #endregion

    #region DateRangePreset

    /// <summary>
    /// XmlType makes XmlSerializer write this enum under the type name ClientDateRange instead of
    /// DateRangePreset.
    /// </summary>
    [XmlType("ClientDateRange")]
    [Serializable]
    public enum DateRangePreset
    {
        Any,
        Custom,
        Today,
        Yesterday,
        ThisWeek,
        LastWeek,
        ThisMonth,
        LastMonth,
        ThisYear,
        LastYear
    }

    #endregion

    [Serializable]
    public enum Gender
    {
        Male,
        Female,
        Unspecified,
    }

    public class ReferralTreeDialog : Form
    {
        private int m_treeMaxDepth = 0;
        private ReferralLevel m_SelectedReferralLevel;

        public ReferralTreeDialog(ReferralLevel root)
        {
            InitializeComponent();

            // The column count follows tree depth: for R, A, B the depth is 2, so columns "1" and
            // "2" are added after the unnamed first column from InitializeComponent, which holds
            // the root.
            m_treeMaxDepth = ReferralLevel.GetDepth(root);

            for (int i = 1; i <= m_treeMaxDepth; i++)
            {
                var column = referralTreeView.Columns.Add(i.ToString(), 150);
            }
            var level = 0;

            // Start at level 0 so the root's name fills the first column.
            WriteReferrals(root, level);
        }

        /// <summary>
        /// Adds one row per node in preorder, so each node's row sits just above its subtree, and
        /// indents by column. A node at level L gets empty cells for columns 1 to L-1 and its name
        /// in column L. Example: B at level 2 gets empty item text, an empty subitem 1 and "B" in
        /// subitem 2.
        /// </summary>
        private void WriteReferrals(ReferralLevel referral, int level)
        {
            ListViewItem item;

            if (level == 0)
            {
                item = referralTreeView.Items.Add(referral.Name);
            }
            else
            {
                item = referralTreeView.Items.Add(string.Empty);

                for (int i = 1; i <= m_treeMaxDepth; i++)
                {
                    if (level == i)
                    {
                        item.SubItems.Add(referral.Name);
                        // Stop once the name is placed, so no cells follow it in this row.
                        break;
                    }
                    else
                    {
                        var sub = item.SubItems.Add(string.Empty);
                    }
                }
            }

            // Tag keeps the node so the double-click handler can hand it back.
            item.Tag = referral;

            foreach (var sub in referral.SubLevels)
            {
                this.WriteReferrals(sub, level + 1);
            }
        }

        public ReferralLevel SelectedReferralLevel
        {
            get { return m_SelectedReferralLevel; }
            private set { m_SelectedReferralLevel = value; }
        }

        /// <summary>
        /// Takes the node of the first selected row and sets DialogResult to OK, which closes a
        /// form shown with ShowDialog.
        /// </summary>
        private void referralTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.SelectedReferralLevel = referralTreeView.SelectedItems[0].Tag as ReferralLevel;
            this.DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView referralTreeView;
        private System.Windows.Forms.ColumnHeader columnName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.referralTreeView = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // referralTreeView
            // 
            this.referralTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.referralTreeView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.referralTreeView.FullRowSelect = true;
            this.referralTreeView.GridLines = true;
            this.referralTreeView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.referralTreeView.HideSelection = false;
            this.referralTreeView.Location = new System.Drawing.Point(12, 12);
            this.referralTreeView.Name = "referralTreeView";
            this.referralTreeView.Size = new System.Drawing.Size(968, 462);
            this.referralTreeView.TabIndex = 0;
            this.referralTreeView.UseCompatibleStateImageBehavior = false;
            this.referralTreeView.View = System.Windows.Forms.View.Details;
            this.referralTreeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.referralTreeView_MouseDoubleClick);
            // 
            // columnName
            // 
            this.columnName.Width = 206;
            // 
            // ReferralTreeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 486);
            this.Controls.Add(this.referralTreeView);
            this.Name = "ReferralTreeDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Referrals Tree";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
